/*
 * Preference records grouped under T_PREFERENCE_CS, which owns one instance each of the analysis,
 * data, general and report records. Initialize on the top record builds new sub-records whose own
 * constructors set their defaults, so a single call at the top resets everything, including the
 * four font records inside the report record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_PREFER_ANAL_CS
	{
		public bool bFlip64bit;
		public bool bOutPlstrnForce;
		public uint nWaterPressure;
		public string strGmatPath;
		public string strSolverPath;
		public bool bShowCMD;

		public T_PREFER_ANAL_CS() { Initialize(); }

		public void Initialize()
		{
			bFlip64bit = false;
			bOutPlstrnForce = false;
			nWaterPressure = 0;
			strGmatPath = string.Empty;
			strSolverPath = string.Empty;
			bShowCMD = false;
		}
	}

	public partial class T_PREFER_FONT_CS
	{
		public uint FontColor;
		public uint nEffect;
		public uint nFontSize;
		public string strFontName;

		public T_PREFER_FONT_CS() { Initialize(); }

		public void Initialize()
		{
			FontColor = 0;
			nEffect = 0;
			nFontSize = 0;
			strFontName = string.Empty;
		}
	}

	public partial class T_PREFER_REPORT_CS
	{
		public bool bRepeatAtTop;
		public uint CellShadingColor;
		public uint HeaderShadingColor;
		/// <summary>
		/// The four font settings are separate instances, so changing the size or color of one
		/// leaves the others unchanged.
		/// </summary>
		public T_PREFER_FONT_CS ImageCaption;
		public T_PREFER_FONT_CS TableCell;
		public T_PREFER_FONT_CS TableHeader;
		public T_PREFER_FONT_CS Text;
		public int nForce;
		public int nLength;
		public uint nOutputUnit;

		public T_PREFER_REPORT_CS() { Initialize(); }

		public void Initialize()
		{
			bRepeatAtTop = false;
			CellShadingColor = 0;
			HeaderShadingColor = 0;
			ImageCaption = new T_PREFER_FONT_CS();
			TableCell = new T_PREFER_FONT_CS();
			TableHeader = new T_PREFER_FONT_CS();
			Text = new T_PREFER_FONT_CS();
			nForce = 0;
			nLength = 0;
			nOutputUnit = 0;
		}
	}

	public partial class T_PREFERENCE_CS
	{
		public T_PREFER_ANAL_CS AnalOpt;
		public T_PREFERENCE_DATA_CS Data;
		public T_PREFERENCE_GENERAL_CS General;
		public T_PREFER_REPORT_CS Report;

		public T_PREFERENCE_CS() { Initialize(); }

		public void Initialize()
		{
			// Replacing the sub-records instead of resetting them in place means that references
			// taken earlier to AnalOpt, Data, General or Report keep their old values.
			AnalOpt = new T_PREFER_ANAL_CS();
			Data = new T_PREFERENCE_DATA_CS();
			General = new T_PREFERENCE_GENERAL_CS();
			Report = new T_PREFER_REPORT_CS();
		}
	}

	public partial class T_PREFERENCE_DATA_CS
	{
		public double dblDuplicateTolerance;
		public double dblIntersectTolerance;

		public T_PREFERENCE_DATA_CS() { Initialize(); }

		public void Initialize()
		{
			// the tolerance page takes only positive values; 1e-5 is the coincident-node tolerance of MergeNode
			dblDuplicateTolerance = 1.0E-05;
			// dblIntersectTolerance gets the same value as dblDuplicateTolerance but is a separate
			// field, so changing one leaves the other as it was.
			dblIntersectTolerance = 1.0E-05;
		}
	}

	public partial class T_PREFERENCE_GENERAL_CS
	{

		public T_PREFERENCE_GENERAL_CS() { Initialize(); }

		/// <summary>
		/// There are no fields to set, so this does nothing. T_PREFERENCE_CS still constructs the
		/// record, so General is never null.
		/// </summary>
		public void Initialize()
		{
		}
	}

}
