/*
 * Defines the records for named functions kept in the model database: point tables such as
 * displacement against force, time against value, or depth against value, and one compound
 * function (T_USPF_CS) that nests two sub-records. Most follow one shape: a header class with
 * strName, a few scalar options and either a List of small point objects (the *_BASE_* classes) or
 * two or more List<double> columns. Each constructor calls Initialize, which empties strings and
 * lists and zeroes numbers, so collections are never null on a new object. These classes only hold
 * data: they do not sort points, check values or keep their columns the same length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	// One point of an anisotropy function: the factor on the strength at an inclination of the slip surface.
	public partial class T_ANFC_BASE_CS
	{
		public double dAngle;
		public double dFactor;

		public T_ANFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dAngle = 0;
			dFactor = 0;
		}
	}

	public partial class T_ANFC_CS
	{
		/// <summary>
		/// aData starts empty and Initialize replaces it with a new list; points stay in the order
		/// callers add them, since nothing here sorts them by angle.
		/// </summary>
		public List<T_ANFC_BASE_CS> aData;
		public string strName;

		public T_ANFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_ANFC_BASE_CS>();
			strName = string.Empty;
		}
	}

	public partial class T_ASFT_BASE_CS
	{
		/// <summary>
		/// One point pairing dDu with dN; both reset to 0.
		/// </summary>
		public double dDu;
		public double dN;

		public T_ASFT_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dDu = 0;
			dN = 0;
		}
	}

	public partial class T_ASFT_CS
	{
		/// <summary>
		/// Besides its point list the record carries scalar stiffness, axial and displacement
		/// values and a uint nType; Initialize zeroes them all, so a reset record has nType 0 and
		/// an empty aData.
		/// </summary>
		public List<T_ASFT_BASE_CS> aData;
		public double dAxial1;
		public double dAxial2;
		public double dAxialDisp;
		public double dDe;
		public double dDeAxial;
		public double dDeDisp;
		public double dStiff1;
		public double dStiff2;
		public double dStiff3;
		public uint nType;
		public string strName;

		public T_ASFT_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_ASFT_BASE_CS>();
			dAxial1 = 0;
			dAxial2 = 0;
			dAxialDisp = 0;
			dDe = 0;
			dDeAxial = 0;
			dDeDisp = 0;
			dStiff1 = 0;
			dStiff2 = 0;
			dStiff3 = 0;
			nType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_CPFC_BASE_CS
	{
		public double p;
		public double x;

		public T_CPFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			p = 0;
			x = 0;
		}
	}

	public partial class T_CPFC_CS
	{
		/// <summary>
		/// dXValueAll is a single value held beside the per-point x values in aData; Initialize
		/// sets it to 0, empties the list and clears the name.
		/// </summary>
		public List<T_CPFC_BASE_CS> aData;
		public double dXValueAll;
		public D_CPF_OPT nUseOpt;
		public string strName;

		public T_CPFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_CPFC_BASE_CS>();
			dXValueAll = 0;
			strName = string.Empty;
		}
	}

	public partial class T_EARTHQ_CS
	{
		/// <summary>
		/// aTime and aValue are separate lists that Initialize empties together; no code here
		/// checks that their counts match, so a caller reading them as pairs by index has to append
		/// to both.
		/// </summary>
		public List<double> aTime;
		public List<double> aValue;
		public double dGravity;
		public double dMaxValue;
		/// <summary>
		/// A fresh record has dScaleFactor 0 and dGravity 0; multiplying aValue by that factor
		/// gives all zeros, and dividing by that gravity gives infinity or NaN, until real values
		/// are set.
		/// </summary>
		public double dScaleFactor;
		public int nScaleMethod;
		public string strDesc;
		public string strName;

		public T_EARTHQ_CS() { Initialize(); }

		public void Initialize()
		{
			aTime = new List<double>();
			aValue = new List<double>();
			dGravity = 0;
			dMaxValue = 0;
			dScaleFactor = 0;
			nScaleMethod = 0;
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_EPFC_BASE_CS
	{
		public double p;
		public double x;

		public T_EPFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			p = 0;
			x = 0;
		}
	}

	public partial class T_EPFC_CS
	{
		/// <summary>
		/// Same layout as the record above, but nUseOpt here is a plain int, and Initialize resets
		/// it to 0 along with dXValueAll.
		/// </summary>
		public List<T_EPFC_BASE_CS> aData;
		public double dXValueAll;
		public int nUseOpt;
		public string strName;

		public T_EPFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_EPFC_BASE_CS>();
			dXValueAll = 0;
			nUseOpt = 0;
			strName = string.Empty;
		}
	}

	public partial class T_FDFC_BASE_CS
	{
		public double dDisplacement;
		public double dForce;

		public T_FDFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dDisplacement = 0;
			dForce = 0;
		}
	}

	public partial class T_FDFC_CS
	{
		/// <summary>
		/// A displacement–force table: aData starts empty and holds T_FDFC_BASE_CS points in the
		/// order they are appended.
		/// </summary>
		public List<T_FDFC_BASE_CS> aData;
		public string strName;

		public T_FDFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_FDFC_BASE_CS>();
			strName = string.Empty;
		}
	}

	public partial class T_FUNT_CS
	{
		/// <summary>
		/// aLength and aValue are two columns emptied together; nXorZ is an int set to 0 on reset,
		/// and nothing here limits it to particular values.
		/// </summary>
		public List<double> aLength;
		public List<double> aValue;
		public int nXorZ;
		public string strDesc;
		public string strName;

		public T_FUNT_CS() { Initialize(); }

		public void Initialize()
		{
			aLength = new List<double>();
			aValue = new List<double>();
			nXorZ = 0;
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_HBFC_BASE_CS
	{
		public double dDepth;
		public double dValue;

		public T_HBFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dDepth = 0;
			dValue = 0;
		}
	}

	public partial class T_HBFC_CS
	{
		/// <summary>
		/// A depth–value table with the same empty-list start; points are not ordered by depth
		/// here.
		/// </summary>
		public List<T_HBFC_BASE_CS> aData;
		public string strName;

		public T_HBFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_HBFC_BASE_CS>();
			strName = string.Empty;
		}
	}

	public partial class T_MPFC_BASE_CS
	{
		public double p;
		public double x;

		public T_MPFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			p = 0;
			x = 0;
		}
	}

	public partial class T_MPFC_CS
	{
		/// <summary>
		/// nUseOpt is an int and dXValueAll a double, both reset to 0, beside a p/x point list.
		/// </summary>
		public List<T_MPFC_BASE_CS> aData;
		public double dXValueAll;
		public int nUseOpt;
		public string strName;

		public T_MPFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_MPFC_BASE_CS>();
			dXValueAll = 0;
			nUseOpt = 0;
			strName = string.Empty;
		}
	}

	public partial class T_NLFC_BASE_CS
	{
		public double dSigma;
		public double dTau;

		public T_NLFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dSigma = 0;
			dTau = 0;
		}
	}

	public partial class T_NLFC_CS
	{
		/// <summary>
		/// A sigma–tau table; aData is a new empty list after each Initialize.
		/// </summary>
		public List<T_NLFC_BASE_CS> aData;
		public string strName;

		public T_NLFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_NLFC_BASE_CS>();
			strName = string.Empty;
		}
	}

	public partial class T_PDFC_BASE_CS
	{
		public double dDisplacement;
		public double dUnitForce;

		public T_PDFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dDisplacement = 0;
			dUnitForce = 0;
		}
	}

	public partial class T_PDFC_CS
	{
		public List<T_PDFC_BASE_CS> aData;
		public string strName;

		public T_PDFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_PDFC_BASE_CS>();
			strName = string.Empty;
		}
	}

	public partial class T_SEFC_CS
	{
		/// <summary>
		/// Time and value columns with a description; like the other column pairs, nothing keeps
		/// aTime and aValue the same length.
		/// </summary>
		public List<double> aTime;
		public List<double> aValue;
		public string strDesc;
		public string strName;

		public T_SEFC_CS() { Initialize(); }

		public void Initialize()
		{
			aTime = new List<double>();
			aValue = new List<double>();
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_SFFC_CS
	{
		/// <summary>
		/// Carries only a name, which Initialize sets to an empty string, never null.
		/// </summary>
		public string strName;

		public T_SFFC_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
		}
	}

	public partial class T_SHFC_BASE_CS
	{
		/// <summary>
		/// A two-column point whose columns are generic doubles; both reset to 0.
		/// </summary>
		public double dCol1;
		public double dCol2;

		public T_SHFC_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dCol1 = 0;
			dCol2 = 0;
		}
	}

	public partial class T_SHFC_CS
	{
		public List<T_SHFC_BASE_CS> aData;
		/// <summary>
		/// nType is an int reset to 0; this class does not read it to interpret dCol1 or dCol2.
		/// </summary>
		public int nType;
		public string strName;

		public T_SHFC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_SHFC_BASE_CS>();
			nType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_SRFC_CS
	{
		public List<double> aAngle;
		public List<double> aValue;
		public string strDesc;
		public string strName;

		public T_SRFC_CS() { Initialize(); }

		public void Initialize()
		{
			aAngle = new List<double>();
			aValue = new List<double>();
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_STCO_CS
	{
		/// <summary>
		/// Four separate double lists emptied together; no code here ties their lengths or indexes
		/// to one another.
		/// </summary>
		public List<double> aDamp;
		public List<double> aShear1;
		public List<double> aShear2;
		public List<double> aStiff;
		public string strName;

		public T_STCO_CS() { Initialize(); }

		public void Initialize()
		{
			aDamp = new List<double>();
			aShear1 = new List<double>();
			aShear2 = new List<double>();
			aStiff = new List<double>();
			strName = string.Empty;
		}
	}

	public partial class T_ULFC_CS
	{
		/// <summary>
		/// An x/y table plus an int nFuncType; a reset gives empty columns and nFuncType 0.
		/// </summary>
		public List<double> aXValue;
		public List<double> aYValue;
		public int nFuncType;
		public string strName;

		public T_ULFC_CS() { Initialize(); }

		public void Initialize()
		{
			aXValue = new List<double>();
			aYValue = new List<double>();
			nFuncType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_USPF_BASE_CS
	{
		/// <summary>
		/// T_USPF_BASE_CS pairs dKRatio with dPHead, while the _K_ and _P_ classes each pair one of
		/// them with dT_Sr; they are distinct types, so a point cannot move between their lists
		/// without copying fields.
		/// </summary>
		public double dKRatio;
		public double dPHead;

		public T_USPF_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dKRatio = 0;
			dPHead = 0;
		}
	}

	public partial class T_USPF_BASE_K_CS
	{
		public double dKRatio;
		public double dT_Sr;

		public T_USPF_BASE_K_CS() { Initialize(); }

		public void Initialize()
		{
			dKRatio = 0;
			dT_Sr = 0;
		}
	}

	public partial class T_USPF_BASE_P_CS
	{
		public double dPHead;
		public double dT_Sr;

		public T_USPF_BASE_P_CS() { Initialize(); }

		public void Initialize()
		{
			dPHead = 0;
			dT_Sr = 0;
		}
	}

	public partial class T_USPF_CS
	{
		/// <summary>
		/// aKData and aPData hold different point types and are emptied together; the four log
		/// flags are independent bools, all false after reset.
		/// </summary>
		public List<T_USPF_BASE_K_CS> aKData;
		public List<T_USPF_BASE_P_CS> aPData;
		public bool bPXLog;
		public bool bPYLog;
		public bool bWXLog;
		public bool bWYLog;
		public double dScaleFactor;
		public int nFuncType;
		public int nKType;
		public int nPType;
		public string strName;
		/// <summary>
		/// Initialize always allocates both Uspf_pm and Uspf_wc, each with its own empty aData, so
		/// both sub-records exist even when callers fill only one; a later reset replaces them with
		/// new objects.
		/// </summary>
		public T_USPF_PM_CS Uspf_pm;
		public T_USPF_WC_CS Uspf_wc;

		public T_USPF_CS() { Initialize(); }

		public void Initialize()
		{
			aKData = new List<T_USPF_BASE_K_CS>();
			aPData = new List<T_USPF_BASE_P_CS>();
			bPXLog = false;
			bPYLog = false;
			bWXLog = false;
			bWYLog = false;
			dScaleFactor = 0;
			nFuncType = 0;
			nKType = 0;
			nPType = 0;
			strName = string.Empty;
			Uspf_pm = new T_USPF_PM_CS();
			Uspf_wc = new T_USPF_WC_CS();
		}
	}

	public partial class T_USPF_PM_CS
	{
		/// <summary>
		/// aData holds T_USPF_BASE_CS points; dValue1, dValue2 and nFuncType reset to 0.
		/// </summary>
		public List<T_USPF_BASE_CS> aData;
		public double dValue1;
		public double dValue2;
		public int nFuncType;

		public T_USPF_PM_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_USPF_BASE_CS>();
			dValue1 = 0;
			dValue2 = 0;
			nFuncType = 0;
		}
	}

	public partial class T_USPF_WC_CS
	{
		public List<T_USPF_BASE_CS> aData;
		public double dA;
		public double dM;
		public double dMv;
		public double dN;
		public double dTheta_r;
		public double dTheta_s;
		/// <summary>
		/// IsMv and dMv are reset together to false and 0; this class does not make one depend on
		/// the other.
		/// </summary>
		public bool IsMv;
		public int nFuncType;

		public T_USPF_WC_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_USPF_BASE_CS>();
			dA = 0;
			dM = 0;
			dMv = 0;
			dN = 0;
			dTheta_r = 0;
			dTheta_s = 0;
			IsMv = false;
			nFuncType = 0;
		}
	}

	public partial class T_WLFC_CS
	{
		/// <summary>
		/// aCurvK is a list of uint keys, emptied and replaced on each Initialize; dLevel is reset
		/// to 0.
		/// </summary>
		public List<uint> aCurvK;
		// FOUNDATION (no geometry): the typed elevation of the water level.
		public double dLevel;

		public T_WLFC_CS() { Initialize(); }

		public void Initialize()
		{
			aCurvK = new List<uint>();
			dLevel = 0;
		}
	}

}
