/*
 * Result and report records for consolidation and settlement output, filled by callers field by
 * field. T_CONS_POSI_CS gathers lists of T_CONS_TIME_SETTLE_CS, T_CONS_EMBANK_CS and
 * T_CONS_WEAKLAYER_CS, and T_DCON_CS owns a T_DCON_REPT_CS whose list holds T_DCON_REPT_BASE_CS
 * entries. Each constructor calls Initialize, which zeroes numbers, sets strings to string.Empty
 * and allocates new empty lists and nested records, so containers are never null after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_CN1D_GRPRESULT_CS
	{
		public List<double> aY;

		public T_CN1D_GRPRESULT_CS() { Initialize(); }

		public void Initialize()
		{
			aY = new List<double>();
		}
	}

	public partial class T_CN1D_INCSTRENGTH_CS
	{
		/// <summary>
		/// aC and aPhi are separate lists, and nothing here keeps their lengths equal, so code that
		/// reads them in step must check both counts.
		/// </summary>
		public List<double> aC;
		public List<double> aPhi;
		public string strDproType;
		public string strGmatName;
		public string strLayrName;

		public T_CN1D_INCSTRENGTH_CS() { Initialize(); }

		public void Initialize()
		{
			aC = new List<double>();
			aPhi = new List<double>();
			strDproType = string.Empty;
			strGmatName = string.Empty;
			strLayrName = string.Empty;
		}
	}

	public partial class T_CN1D_INCSTRESS_CS
	{
		public List<double> aIncP;
		public double dP0;
		public string strDproType;
		public string strGmatName;
		public string strLayrName;

		public T_CN1D_INCSTRESS_CS() { Initialize(); }

		public void Initialize()
		{
			aIncP = new List<double>();
			dP0 = 0;
			strDproType = string.Empty;
			strGmatName = string.Empty;
			strLayrName = string.Empty;
		}
	}

	public partial class T_CN1D_RESULT_CS
	{
		public string name;
		/// <summary>
		/// time is an int here, while T_CN1D_STAG_LCOMPAC_CS and T_CN1D_STAG_LSETTLE_CS store time
		/// as a double. Copying a value into this field needs a conversion, and any fraction is
		/// lost.
		/// </summary>
		public int time;
		public double totCsol;
		public double totResSettle;
		public double totSettle;

		public T_CN1D_RESULT_CS() { Initialize(); }

		public void Initialize()
		{
			name = string.Empty;
			time = 0;
			totCsol = 0;
			totResSettle = 0;
			totSettle = 0;
		}
	}

	public partial class T_CN1D_RESULT_SETTLE_CS
	{
		public double d1stSettlement;
		public double d2ndSettlement;

		public T_CN1D_RESULT_SETTLE_CS() { Initialize(); }

		public void Initialize()
		{
			d1stSettlement = 0;
			d2ndSettlement = 0;
		}
	}

	public partial class T_CN1D_STAG_LCOMPAC_CS
	{
		public double dCompac;
		public double dDeltaP;
		public double time;

		public T_CN1D_STAG_LCOMPAC_CS() { Initialize(); }

		public void Initialize()
		{
			dCompac = 0;
			dDeltaP = 0;
			time = 0;
		}
	}

	public partial class T_CN1D_STAG_LSETTLE_CS
	{
		public double dDeltaP;
		public double dSettle;
		public double time;

		public T_CN1D_STAG_LSETTLE_CS() { Initialize(); }

		public void Initialize()
		{
			dDeltaP = 0;
			dSettle = 0;
			time = 0;
		}
	}

	public partial class T_CONS_POSI_CS
	{
		/// <summary>
		/// Each list starts empty and holds references to record objects, so editing an entry after
		/// adding it changes what the list holds.
		/// </summary>
		public List<T_CONS_TIME_SETTLE_CS> arSettle;
		public List<T_CONS_EMBANK_CS> arStageEmbank;
		public List<T_CONS_WEAKLAYER_CS> arWeakLayer;
		public double dSettle_End;

		public T_CONS_POSI_CS() { Initialize(); }

		public void Initialize()
		{
			arSettle = new List<T_CONS_TIME_SETTLE_CS>();
			arStageEmbank = new List<T_CONS_EMBANK_CS>();
			arWeakLayer = new List<T_CONS_WEAKLAYER_CS>();
			dSettle_End = 0;
		}
	}

	public partial class T_CONS_EMBANK_CS
	{
		public double dH_Embank;
		public double dRectLoad;

		public T_CONS_EMBANK_CS() { Initialize(); }

		public void Initialize()
		{
			dH_Embank = 0;
			dRectLoad = 0;
		}
	}

	public partial class T_CONS_WEAKLAYER_CS
	{
		public double dH;
		public uint nDproKey;
		public uint nGmatKey;

		public T_CONS_WEAKLAYER_CS() { Initialize(); }

		public void Initialize()
		{
			dH = 0;
			nDproKey = 0;
			nGmatKey = 0;
		}
	}

	public partial class T_CONS_TIME_SETTLE_CS
	{
		public double dSettle;
		public double dTime;

		public T_CONS_TIME_SETTLE_CS() { Initialize(); }

		public void Initialize()
		{
			dSettle = 0;
			dTime = 0;
		}
	}

	public partial class T_COPT_CS
	{
		public double dAllowResidualSettle;

		public T_COPT_CS() { Initialize(); }

		public void Initialize()
		{
			dAllowResidualSettle = 0;
		}
	}

	public partial class T_DCON_CS
	{
		// One switch per part of the consolidation report (design, weak-ground design, settlement and
		// compaction by time, strength); every part is printed until the user turns it off.
		public bool[] bReptOutput;
		public T_DCON_REPT_CS Rept;

		public T_DCON_CS() { Initialize(); }

		public void Initialize()
		{
			// The literal fixes the length at five, and an index of five or more throws
			// IndexOutOfRangeException. Initialize also replaces any array a caller assigned
			// earlier.
			bReptOutput = new bool[] { true, true, true, true, true };
			Rept = new T_DCON_REPT_CS();
		}
	}

	public partial class T_DCON_REPT_CS
	{
		public List<T_DCON_REPT_BASE_CS> aBase;
		/// <summary>
		/// aCheckDate holds plain ints, not DateTime values, and starts empty.
		/// </summary>
		public List<int> aCheckDate;

		public T_DCON_REPT_CS() { Initialize(); }

		public void Initialize()
		{
			aBase = new List<T_DCON_REPT_BASE_CS>();
			aCheckDate = new List<int>();
		}
	}

	public partial class T_DCON_REPT_BASE_CS
	{
		public List<uint> aStlpK;
		public bool bCheck;
		public string strRefGroupName;

		public T_DCON_REPT_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			aStlpK = new List<uint>();
			bCheck = false;
			strRefGroupName = string.Empty;
		}
	}

	public partial class T_P1DCS_CS
	{
		/// <summary>
		/// T_P1DCS_CS, T_PCRSF_CS, T_POSIF_CS and T_PSURF_CS each wrap one unsigned field that
		/// starts at 0. As classes they are passed by reference, so a callee's change is seen by
		/// the caller.
		/// </summary>
		public uint POsifK;

		public T_P1DCS_CS() { Initialize(); }

		public void Initialize()
		{
			POsifK = 0;
		}
	}

	public partial class T_PCRSF_CS
	{
		public uint PSurfK;

		public T_PCRSF_CS() { Initialize(); }

		public void Initialize()
		{
			PSurfK = 0;
		}
	}

	public partial class T_POSIF_CS
	{
		public uint nAcasK;

		public T_POSIF_CS() { Initialize(); }

		public void Initialize()
		{
			nAcasK = 0;
		}
	}

	public partial class T_PSURF_CS
	{
		public uint SurfK;

		public T_PSURF_CS() { Initialize(); }

		public void Initialize()
		{
			SurfK = 0;
		}
	}

}
