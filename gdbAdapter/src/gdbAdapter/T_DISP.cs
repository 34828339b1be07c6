/*
 * Defines the display settings for the model view as plain mutable records. A root options record
 * (T_DISP_OPT_CS) owns one record each for element, geometry, node, structural-member and view
 * display, plus two lists of label records for loads and boundaries. Each constructor runs its
 * class's Initialize, which zeroes numbers, clears flags, empties strings and allocates fresh
 * nested objects, so a new record never holds a null sub-object or list. Calling Initialize again
 * resets a live object in place but swaps in new sub-objects, so references a caller took earlier
 * keep pointing at the old ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_DISP_FONT_CS
	{
		/// <summary>
		/// FontColor is held as a raw uint and nothing here converts it; after Initialize the
		/// color, size and name are all zero or empty, so a reset font names no face and has size 0
		/// until a caller fills it.
		/// </summary>
		public uint FontColor;
		public int nFontSize;
		public string strFontName;

		public T_DISP_FONT_CS() { Initialize(); }

		public void Initialize()
		{
			FontColor = 0;
			nFontSize = 0;
			strFontName = string.Empty;
		}
	}

	public partial class T_DISP_GENERAL_ELEMDISP_CS
	{
		/// <summary>
		/// Each element-display record gets its own font object; Initialize replaces it with a new
		/// one rather than clearing the old one, so this code never makes two records share a font.
		/// </summary>
		public T_DISP_FONT_CS ElemIDFont;
		public int nDisplayMode;
		public uint nEdgeColor;

		public T_DISP_GENERAL_ELEMDISP_CS() { Initialize(); }

		public void Initialize()
		{
			ElemIDFont = new T_DISP_FONT_CS();
			nDisplayMode = 0;
			nEdgeColor = 0;
		}
	}

	public partial class T_DISP_GENERAL_GEOMDISP_CS
	{
		/// <summary>
		/// Initialize resets all of these colors, sizes and flags to zero or false; nLineThickness
		/// and nSeedSize are plain ints with no range check here.
		/// </summary>
		public bool bAntiAliasing;
		public int nDisplayMode;
		public int nLineThickness;
		public int nSeedSize;
		public uint RubberBandColor;
		public uint SeedColor;
		public uint SeedSelectedColor;
		public uint SelectedCurveColor;
		public uint SelectedMeshColor;
		public uint SelectedPointColor;
		public uint SelectedSurfaceColor;

		public T_DISP_GENERAL_GEOMDISP_CS() { Initialize(); }

		public void Initialize()
		{
			bAntiAliasing = false;
			nDisplayMode = 0;
			nLineThickness = 0;
			nSeedSize = 0;
			RubberBandColor = 0;
			SeedColor = 0;
			SeedSelectedColor = 0;
			SelectedCurveColor = 0;
			SelectedMeshColor = 0;
			SelectedPointColor = 0;
			SelectedSurfaceColor = 0;
		}
	}

	public partial class T_DISP_GENERAL_NODEDISP_CS
	{
		public uint NodeColor;
		public T_DISP_FONT_CS NodeIDFont;

		public T_DISP_GENERAL_NODEDISP_CS() { Initialize(); }

		public void Initialize()
		{
			NodeColor = 0;
			NodeIDFont = new T_DISP_FONT_CS();
		}
	}

	public partial class T_DISP_GENERAL_SPRODISP_CS
	{
		/// <summary>
		/// Every structural-member color, including nSproTransparent, is a uint reset to 0; the
		/// class only stores them and does no lookup or conversion.
		/// </summary>
		public uint nAnchColor;
		public uint nBeamColor;
		public uint nElnkColor;
		public uint nEmtrsColor;
		public uint nFlipBeamColor;
		public uint nFlipDampColor;
		public uint nFlipFStructColor;
		public uint nFlipGPileColor;
		public uint nFlipJointColor;
		public uint nFlipLSpringColor;
		public uint nFlipMPCColor;
		public uint nFlipNodalMassColor;
		public uint nFlipNSpringColor;
		public uint nFlipVBoundColor;
		public uint nGgrdColor;
		public uint nIntfColor;
		public uint nLiqcaBeamColor;
		public uint nLiqcaJointColor;
		public uint nLiqcaMpcColor;
		public uint nNailColor;
		public uint nPileColor;
		public uint nPsprColor;
		public uint nRbltColor;
		public uint nRlnkColor;
		public uint nSproTransparent;
		public uint nStrpLEMColor;
		public uint nStrtLEMColor;
		public uint nTrusColor;
		public uint nLiqcaJointNSprColor;

		public T_DISP_GENERAL_SPRODISP_CS() { Initialize(); }

		public void Initialize()
		{
			nAnchColor = 0;
			nBeamColor = 0;
			nElnkColor = 0;
			nEmtrsColor = 0;
			nFlipBeamColor = 0;
			nFlipDampColor = 0;
			nFlipFStructColor = 0;
			nFlipGPileColor = 0;
			nFlipJointColor = 0;
			nFlipLSpringColor = 0;
			nFlipMPCColor = 0;
			nFlipNodalMassColor = 0;
			nFlipNSpringColor = 0;
			nFlipVBoundColor = 0;
			nGgrdColor = 0;
			nIntfColor = 0;
			nLiqcaBeamColor = 0;
			nLiqcaJointColor = 0;
			nLiqcaMpcColor = 0;
			nNailColor = 0;
			nPileColor = 0;
			nPsprColor = 0;
			nRbltColor = 0;
			nRlnkColor = 0;
			nSproTransparent = 0;
			nStrpLEMColor = 0;
			nStrtLEMColor = 0;
			nTrusColor = 0;
			nLiqcaJointNSprColor = 0;
		}
	}

	public partial class T_DISP_GENERAL_VIEWDISP_CS
	{
		/// <summary>
		/// Two background colors, a gradation flag and nBackgroundColorMode are stored side by
		/// side; nothing in this class picks which one applies.
		/// </summary>
		public uint BackgroundColor1;
		public uint BackgroundColor2;
		public bool bBackgroundGradation;
		public bool bDispalyGlobalAxis;
		public bool bDispalyRuler;
		public bool bDisplayMatName;
		public bool bFillSelectionWindow;
		public int nBackgroundColorMode;

		public T_DISP_GENERAL_VIEWDISP_CS() { Initialize(); }

		public void Initialize()
		{
			BackgroundColor1 = 0;
			BackgroundColor2 = 0;
			bBackgroundGradation = false;
			bDispalyGlobalAxis = false;
			bDispalyRuler = false;
			bDisplayMatName = false;
			bFillSelectionWindow = false;
			nBackgroundColorMode = 0;
		}
	}

	public partial class T_DISP_LABEL_CS
	{
		public bool bProportionalSize;
		public bool bShowSettleLine;
		public bool bValueDisplay;
		public int nSymbolSize;
		/// <summary>
		/// Initialize always makes SymbolColor a new three-slot array of zeros, so indexes 0 to 2
		/// are valid on a fresh or reset label and index 3 throws IndexOutOfRangeException; a
		/// caller that assigns another array changes that length.
		/// </summary>
		public uint[] SymbolColor;
		public T_DISP_FONT_CS ValueFont;

		public T_DISP_LABEL_CS() { Initialize(); }

		public void Initialize()
		{
			bProportionalSize = false;
			bShowSettleLine = false;
			bValueDisplay = false;
			nSymbolSize = 0;
			SymbolColor = new uint[3];
			ValueFont = new T_DISP_FONT_CS();
		}
	}

	public partial class T_DISP_OPT_CS
	{
		public List<T_DISP_LABEL_CS> Boundary;
		public T_DISP_GENERAL_ELEMDISP_CS ElemDisplay;
		public T_DISP_GENERAL_GEOMDISP_CS GeomDisplay;
		public List<T_DISP_LABEL_CS> Load;
		public T_DISP_GENERAL_NODEDISP_CS NodeDisplay;
		public T_DISP_GENERAL_SPRODISP_CS SproDisplay;
		public T_DISP_GENERAL_VIEWDISP_CS ViewDisplay;

		public T_DISP_OPT_CS() { Initialize(); }

		public void Initialize()
		{
			// Both lists are created anew before the loops fill them, so a second Initialize still
			// leaves exactly 19 load and 35 boundary labels rather than 38 and 70; each slot is
			// its own T_DISP_LABEL_CS with its own font and color array.
			Boundary = new List<T_DISP_LABEL_CS>();
			ElemDisplay = new T_DISP_GENERAL_ELEMDISP_CS();
			GeomDisplay = new T_DISP_GENERAL_GEOMDISP_CS();
			Load = new List<T_DISP_LABEL_CS>();
			NodeDisplay = new T_DISP_GENERAL_NODEDISP_CS();
			SproDisplay = new T_DISP_GENERAL_SPRODISP_CS();
			ViewDisplay = new T_DISP_GENERAL_VIEWDISP_CS();
			// One label a load section (Nodal Load to Solifluk load) and a boundary section (Support
			// to Water Surface) of the display settings.
			for (int i = 0; i < 19; i++) Load.Add(new T_DISP_LABEL_CS());
			for (int i = 0; i < 35; i++) Boundary.Add(new T_DISP_LABEL_CS());
		}
	}

}
