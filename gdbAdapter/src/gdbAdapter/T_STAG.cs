/*
 * Defines the records that describe analysis cases, analysis sets, stages, load sets, output
 * selection, and time-history or spectrum inputs. Most records group lists of uint values whose
 * names end in K together with a name, a type code and flags. Initialize gives each list a new
 * empty instance, sets strings to string.Empty and numbers to 0. The exceptions are in T_FTGA_CS,
 * T_SPLC_CS, T_THLC_CS, T_THFC_CS, T_SPFC_CS and T_DNLD_CS, which start scales at 1.0, an output
 * step at 1 or a code at -1. Child lists such as T_ASET_CS.aData, T_LSET_CS.aBase and
 * T_STAG_D_CS.aLDF start empty, and callers add to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_ACAS_CS
	{
		/// <summary>
		/// Ten separate uint lists record what is active. After Initialize each has its own empty
		/// instance, so adding to one does not show up in another.
		/// </summary>
		public List<uint> aActiveBsetK;
		public List<uint> aActiveEoutK;
		public List<uint> aActiveFdniK;
		public List<uint> aActiveLayrK;
		public List<uint> aActiveLsetK;
		public List<uint> aActiveMeshK;
		public List<uint> aActiveNoutK;
		public List<uint> aActivePrevK;
		public List<uint> aActiveSplcK;
		public List<uint> aActiveThlcK;
		public bool bSolveEachLset;
		public int nAnalysisType;
		public string strName;

		public T_ACAS_CS() { Initialize(); }

		public void Initialize()
		{
			aActiveBsetK = new List<uint>();
			aActiveEoutK = new List<uint>();
			aActiveFdniK = new List<uint>();
			aActiveLayrK = new List<uint>();
			aActiveLsetK = new List<uint>();
			aActiveMeshK = new List<uint>();
			aActiveNoutK = new List<uint>();
			aActivePrevK = new List<uint>();
			aActiveSplcK = new List<uint>();
			aActiveThlcK = new List<uint>();
			bSolveEachLset = false;
			nAnalysisType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_ASET_BASE_CS
	{
		public uint AcasK;
		public bool bInitDisp;

		public T_ASET_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			AcasK = 0;
			bInitDisp = false;
		}
	}

	public partial class T_ASET_CS
	{
		/// <summary>
		/// aData starts empty. Each entry pairs an AcasK value with bInitDisp, and duplicates are
		/// not filtered here.
		/// </summary>
		public List<T_ASET_BASE_CS> aData;
		public uint nAnalSetType;
		public string strName;

		public T_ASET_CS() { Initialize(); }

		public void Initialize()
		{
			aData = new List<T_ASET_BASE_CS>();
			nAnalSetType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_BSET_CS
	{
		public string strDesc;
		public string strName;

		public T_BSET_CS() { Initialize(); }

		public void Initialize()
		{
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_EOUT_CS
	{
		public string strName;
		/// <summary>
		/// aElemK starts empty. List&lt;uint&gt; accepts repeated values, so the same element value
		/// can be added twice unless callers check.
		/// </summary>
		public List<uint> aElemK;
		public uint nElemType;
		public uint nType;

		public T_EOUT_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			aElemK = new List<uint>();
			nElemType = 0;
			nType = 0;
		}
	}

	public partial class T_FDNI_CS
	{
		public uint nType;
		public string strName;

		public T_FDNI_CS() { Initialize(); }

		public void Initialize()
		{
			nType = 0;
			strName = string.Empty;
		}
	}

	// Ground acceleration: the X and Z time-history functions with their scales, the arrival time,
	// and the time-history load case (0 for the dynamic module) and analysis (0 dynamic, else METHOD_TYPE).
	public partial class T_FTGA_CS
	{
		public int nAnalType;
		public uint ThlcK;
		public uint FuncXK;
		public double dScaleX;
		public uint FuncZK;
		public double dScaleZ;
		public double dArrivalTime;

		public T_FTGA_CS() { Initialize(); }

		public void Initialize()
		{
			nAnalType = 0;
			ThlcK = 0;
			FuncXK = 0;
			// Scales start at 1.0 rather than 0, while FuncXK and FuncZK start at 0.
			dScaleX = 1.0;
			FuncZK = 0;
			dScaleZ = 1.0;
			dArrivalTime = 0;
		}
	}

	public partial class T_LCOM_BASE_CS
	{
		public double dFactor;
		public uint LsetK;

		public T_LCOM_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			dFactor = 0;
			LsetK = 0;
		}
	}

	public partial class T_LSET_CS
	{
		/// <summary>
		/// aBase starts empty. Each T_LCOM_BASE_CS entry starts with dFactor 0, so an entry added
		/// without setting its factor carries 0.
		/// </summary>
		public List<T_LCOM_BASE_CS> aBase;
		public uint nCase;
		public uint nType;
		public string strDesc;
		public string strName;

		public T_LSET_CS() { Initialize(); }

		public void Initialize()
		{
			aBase = new List<T_LCOM_BASE_CS>();
			nCase = 0;
			nType = 0;
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_NOUT_CS
	{
		public string strName;
		/// <summary>
		/// aNodeK starts empty and, like aElemK in T_EOUT_CS, can hold the same value more than
		/// once.
		/// </summary>
		public List<uint> aNodeK;
		public uint nType;
		public uint nComp;

		public T_NOUT_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			aNodeK = new List<uint>();
			nType = 0;
			nComp = 0;
		}
	}

	public partial class T_OCTL_CS
	{
		/// <summary>
		/// There are fifteen output items, each a distinct T_OCTL_ITEM_CS built in Initialize, so
		/// changing DISP.bOutput leaves the other fourteen untouched. All start with bOutput false
		/// and both counts at 0.
		/// </summary>
		public T_OCTL_ITEM_CS DISP;
		public T_OCTL_ITEM_CS DPRM;
		public T_OCTL_ITEM_CS DPRS;
		public T_OCTL_ITEM_CS DSPM;
		public T_OCTL_ITEM_CS PRES;
		public T_OCTL_ITEM_CS PRSM;
		public T_OCTL_ITEM_CS REAC;
		public T_OCTL_ITEM_CS SNMN;
		public T_OCTL_ITEM_CS SNMX;
		public T_OCTL_ITEM_CS SSMN;
		public T_OCTL_ITEM_CS SSMX;
		public T_OCTL_ITEM_CS STNM;
		public T_OCTL_ITEM_CS STRN;
		public T_OCTL_ITEM_CS STRS;
		public T_OCTL_ITEM_CS STSM;

		public T_OCTL_CS() { Initialize(); }

		public void Initialize()
		{
			DISP = new T_OCTL_ITEM_CS();
			DPRM = new T_OCTL_ITEM_CS();
			DPRS = new T_OCTL_ITEM_CS();
			DSPM = new T_OCTL_ITEM_CS();
			PRES = new T_OCTL_ITEM_CS();
			PRSM = new T_OCTL_ITEM_CS();
			REAC = new T_OCTL_ITEM_CS();
			SNMN = new T_OCTL_ITEM_CS();
			SNMX = new T_OCTL_ITEM_CS();
			SSMN = new T_OCTL_ITEM_CS();
			SSMX = new T_OCTL_ITEM_CS();
			STNM = new T_OCTL_ITEM_CS();
			STRN = new T_OCTL_ITEM_CS();
			STRS = new T_OCTL_ITEM_CS();
			STSM = new T_OCTL_ITEM_CS();
		}
	}

	public partial class T_PAFT_D_CS
	{
		public double dAng;
		public double dCoh;
		public double dDrainCoh;
		public double dMatlW;
		public double dReinf;
		public double dSlidingR;
		/// <summary>
		/// Permanent and Variable are separate factor objects, and each starts with dFav and dUnFav
		/// at 0.
		/// </summary>
		public T_PAFT_FACTOR_CS Permanent;
		public T_PAFT_FACTOR_CS Variable;

		public T_PAFT_D_CS() { Initialize(); }

		public void Initialize()
		{
			dAng = 0;
			dCoh = 0;
			dDrainCoh = 0;
			dMatlW = 0;
			dReinf = 0;
			dSlidingR = 0;
			Permanent = new T_PAFT_FACTOR_CS();
			Variable = new T_PAFT_FACTOR_CS();
		}
	}

	public partial class T_PAFT_FACTOR_CS
	{
		public double dFav;
		public double dUnFav;

		public T_PAFT_FACTOR_CS() { Initialize(); }

		public void Initialize()
		{
			dFav = 0;
			dUnFav = 0;
		}
	}

	public partial class T_PREV_CS
	{
		public int iPrevType;
		public uint SproK;
		public string strPrevSet;

		public T_PREV_CS() { Initialize(); }

		public void Initialize()
		{
			iPrevType = 0;
			SproK = 0;
			strPrevSet = string.Empty;
		}
	}

	public partial class T_PSTAG_CS
	{

		/// <summary>
		/// No fields are declared and Initialize does nothing, so a new instance carries no data.
		/// </summary>
		public T_PSTAG_CS() { Initialize(); }

		public void Initialize()
		{
		}
	}

	public partial class T_SCTL_CS
	{
		/// <summary>
		/// Actl and Octl are created together, and Octl builds its fifteen output items in turn, so
		/// a new T_SCTL_CS already has every output item in place under Octl.
		/// </summary>
		public T_ACTL_FLIP_CS Actl;
		public T_OCTL_CS Octl;

		public T_SCTL_CS() { Initialize(); }

		public void Initialize()
		{
			Actl = new T_ACTL_FLIP_CS();
			Octl = new T_OCTL_CS();
		}
	}

	public partial class T_OCTL_ITEM_CS
	{
		public bool bOutput;
		public uint nOutIntv;
		public uint nOutNum;

		public T_OCTL_ITEM_CS() { Initialize(); }

		public void Initialize()
		{
			bOutput = false;
			nOutIntv = 0;
			nOutNum = 0;
		}
	}

	// Response spectrum load case: spectrum function, direction, scale and modal combination.
	public partial class T_SPLC_CS
	{
		public string strName;
		public string strDesc;
		public uint SpfcK;
		public int nDir;
		public double dScale;
		public int nModeComb;

		public T_SPLC_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			strDesc = string.Empty;
			SpfcK = 0;
			nDir = 0;
			dScale = 1.0;
			nModeComb = 0;
		}
	}

	public partial class T_STAG_D_CS
	{
		/// <summary>
		/// aLDF and aTimeStep start empty. The bLDF and bLoadStep flags, nNumStep and nSaveStep are
		/// kept apart from these lists, and nothing here updates them when entries are added.
		/// </summary>
		public List<T_STAG_LDF_CS> aLDF;
		public List<T_STAG_STEP_CS> aTimeStep;
		public bool bClearDisp;
		public bool bLDF;
		public bool bLoadStep;
		public bool bStagWL;
		public bool bSubStage;
		public bool bUndrained;
		public double dConsDay;
		public double dLeavDay;
		public double dLeavPer;
		public double dStagWL;
		public uint masterStagK;
		public int nLeavStd;
		public int nNumStep;
		public int nSaveStep;
		public uint nType;
		public uint PaftK;
		public string strName;
		public uint WlfcK;

		public T_STAG_D_CS() { Initialize(); }

		public void Initialize()
		{
			aLDF = new List<T_STAG_LDF_CS>();
			aTimeStep = new List<T_STAG_STEP_CS>();
			bClearDisp = false;
			bLDF = false;
			bLoadStep = false;
			bStagWL = false;
			bSubStage = false;
			bUndrained = false;
			dConsDay = 0;
			dLeavDay = 0;
			dLeavPer = 0;
			dStagWL = 0;
			masterStagK = 0;
			nLeavStd = 0;
			nNumStep = 0;
			nSaveStep = 0;
			nType = 0;
			PaftK = 0;
			strName = string.Empty;
			WlfcK = 0;
		}
	}

	public partial class T_STAG_LDF_CS
	{
		public double dFactor;
		public uint nAfterCurStag;

		public T_STAG_LDF_CS() { Initialize(); }

		public void Initialize()
		{
			dFactor = 0;
			nAfterCurStag = 0;
		}
	}

	public partial class T_STAG_STEP_CS
	{
		public bool bSaveStep;
		public double dFactor;
		public double dTime;

		public T_STAG_STEP_CS() { Initialize(); }

		public void Initialize()
		{
			bSaveStep = false;
			dFactor = 0;
			dTime = 0;
		}
	}

	public partial class T_STGM_D_CS
	{
		/// <summary>
		/// Active and deactivated selections are separate lists, and nothing here stops the same
		/// value from appearing in both. Meshes are activated as T_STGM_MESH_CS entries carrying
		/// options but deactivated by bare uint values in aDeactiveMeshK.
		/// </summary>
		public List<uint> aActiveBsetK;
		public List<uint> aActiveEoutK;
		public List<uint> aActiveLayrK;
		public List<uint> aActiveLsetK;
		public List<T_STGM_MESH_CS> aActiveMeshD;
		public List<uint> aActiveNoutK;
		public List<uint> aDeactiveBsetK;
		public List<uint> aDeactiveLayrK;
		public List<uint> aDeactiveLsetK;
		public List<uint> aDeactiveMeshK;
		public List<uint> aOptionMeshK;
		public uint nSort;

		public T_STGM_D_CS() { Initialize(); }

		public void Initialize()
		{
			aActiveBsetK = new List<uint>();
			aActiveEoutK = new List<uint>();
			aActiveLayrK = new List<uint>();
			aActiveLsetK = new List<uint>();
			aActiveMeshD = new List<T_STGM_MESH_CS>();
			aActiveNoutK = new List<uint>();
			aDeactiveBsetK = new List<uint>();
			aDeactiveLayrK = new List<uint>();
			aDeactiveLsetK = new List<uint>();
			aDeactiveMeshK = new List<uint>();
			aOptionMeshK = new List<uint>();
			nSort = 0;
		}
	}

	public partial class T_STGM_MESH_CS
	{
		public uint MeshK;
		public bool bDensity;
		public bool bIAABB;
		public bool bKill;
		public bool bStiff;
		public uint nRefStep;

		public T_STGM_MESH_CS() { Initialize(); }

		public void Initialize()
		{
			MeshK = 0;
			bDensity = false;
			bIAABB = false;
			bKill = false;
			bStiff = false;
			nRefStep = 0;
		}
	}

	public partial class T_STLP_CS
	{
		public bool bCalc;
		public double X;

		public T_STLP_CS() { Initialize(); }

		public void Initialize()
		{
			bCalc = false;
			X = 0;
		}
	}

	// Time-history load case: analysis (0 dynamic, else METHOD_TYPE), end time, increment, output step.
	public partial class T_THLC_CS
	{
		public string strName;
		public string strDesc;
		public int nAnalType;
		public double dEndTime;
		public double dTimeInc;
		public int nOutStep;

		public T_THLC_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			strDesc = string.Empty;
			nAnalType = 0;
			dEndTime = 0;
			dTimeInc = 0;
			// nOutStep starts at 1, the only int in this file that starts at 1.
			nOutStep = 1;
		}
	}

	// Time-history function: time and value columns, the value kind and a scale.
	public partial class T_THFC_CS
	{
		public string strName;
		public string strDesc;
		public int nAnalType;
		public int nValueType;
		public double dScale;
		/// <summary>
		/// aTime and aValue are separate empty lists. The time at index i belongs with the value at
		/// index i only if callers add them in step, since nothing here compares their Count.
		/// </summary>
		public List<double> aTime;
		public List<double> aValue;

		public T_THFC_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			strDesc = string.Empty;
			nAnalType = 0;
			nValueType = 0;
			dScale = 1.0;
			aTime = new List<double>();
			aValue = new List<double>();
		}
	}

	// Response spectrum function: period and value columns, scale and design code (-1 none).
	public partial class T_SPFC_CS
	{
		public string strName;
		public string strDesc;
		public int nSpdb;
		public double dScale;
		/// <summary>
		/// The same pairing rule applies as in T_THFC_CS: aPeriod[i] goes with aValue[i] only when
		/// callers keep the two lists the same length.
		/// </summary>
		public List<double> aPeriod;
		public List<double> aValue;

		public T_SPFC_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			strDesc = string.Empty;
			nSpdb = -1;
			dScale = 1.0;
			aPeriod = new List<double>();
			aValue = new List<double>();
		}
	}

	// Time-history result function: node and result kind/component.
	public partial class T_THRF_CS
	{
		public string strName;
		public uint NodeK;
		public uint nType;
		public uint nComp;

		public T_THRF_CS() { Initialize(); }

		public void Initialize()
		{
			strName = string.Empty;
			NodeK = 0;
			nType = 0;
			nComp = 0;
		}
	}

	// Dynamic nodal load: time-history load case, function, direction, scale and arrival time.
	public partial class T_DNLD_CS
	{
		/// <summary>
		/// Follows the layout of T_FTGA_CS for a single direction: one FuncK with nDir instead of
		/// separate X and Z function values. Scale starts at 1.0 and arrival time at 0.
		/// </summary>
		public uint ThlcK;
		public uint FuncK;
		public int nDir;
		public double dScale;
		public double dArrivalTime;

		public T_DNLD_CS() { Initialize(); }

		public void Initialize()
		{
			ThlcK = 0;
			FuncK = 0;
			nDir = 0;
			dScale = 1.0;
			dArrivalTime = 0;
		}
	}

}
