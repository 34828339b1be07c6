/*
 * Plain analysis-control records, one class per analysis kind. Each class holds only public fields
 * and an Initialize that puts every field back to its default. Every constructor calls Initialize,
 * so a new record and a reset record look the same. Defaults are zero, false or an empty list,
 * apart from two counters of the FLIP record. The classes are partial: GetDefault on the base
 * record calls Initialize and then stamps the analysis type, and the stage-control conversion
 * copies the FLIP record field by field through reflection, which reads public fields only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_ACTL_BASE_CS
	{
		/// <summary>
		/// Initialize replaces this list with a new empty one rather than clearing it, so a caller
		/// still holding the old list keeps its items after a reset.
		/// </summary>
		public List<T_SNEW_GMAT_CS> aSnewGmat;
		public List<T_ACTL_STEP_CS> aStep;
		/// <summary>
		/// Initialize sets this to 0, and GetDefault assigns the requested type only after calling
		/// Initialize. Swapping those two steps would always leave the type at 0.
		/// </summary>
		public uint nActlType;

		public T_ACTL_BASE_CS() { Initialize(); }

		/// <summary>
		/// The constructor and GetDefault both rely on this method to bring the record to a known
		/// state. A field left out here would be zeroed by the runtime on construction, but would
		/// keep its old value on a reset.
		/// </summary>
		public void Initialize()
		{
			aSnewGmat = new List<T_SNEW_GMAT_CS>();
			// Same rule as aSnewGmat: step entries are dropped by swapping in a new list, not by
			// clearing the old one.
			aStep = new List<T_ACTL_STEP_CS>();
			nActlType = 0;
		}
	}

	public partial class T_ACTL_CN1D_CS
	{
		/// <summary>
		/// The uint fields of this record cannot hold negative values. Initialize starts them all
		/// at 0 and every bool at false.
		/// </summary>
		public bool b2ndConsol;
		public bool bExcaLoad;
		public bool bInitWL;
		public bool bNoneConsol;
		public bool bSettleReduc;
		public bool bVerticalDrain;
		public double dClayN;
		public double dInitWL;
		public double dMaxDay;
		public double dSandN;
		public uint nCv;
		public uint nDepth;
		public uint nIncLoad;
		public uint nSettle;
		public uint StlpK;
		public uint WlfcK;

		public T_ACTL_CN1D_CS() { Initialize(); }

		public void Initialize()
		{
			b2ndConsol = false;
			bExcaLoad = false;
			bInitWL = false;
			bNoneConsol = false;
			bSettleReduc = false;
			bVerticalDrain = false;
			dClayN = 0;
			dInitWL = 0;
			dMaxDay = 0;
			dSandN = 0;
			nCv = 0;
			nDepth = 0;
			nIncLoad = 0;
			nSettle = 0;
			StlpK = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_CONS_CS
	{
		/// <summary>
		/// T_ACTL_CONS_CS, T_ACTL_CSOL_CS, T_ACTL_NONL_CS and T_ACTL_SSAM_CS share most field names
		/// (the three norm switches and tolerances, the load-step counts, nManual), but not always
		/// their types.
		/// </summary>
		public bool bAutoLoadStep;
		public bool bDisplNorm;
		public bool bEnergyNorm;
		public bool bForceNorm;
		public bool bIncludeLineSearch;
		public bool bInitStag;
		public bool bInitStep;
		public bool bK0;
		public double dDisplNorm;
		public double dEnergyNorm;
		public double dForceNorm;
		public double dInitLoadF;
		public double dMinLoadF;
		public uint InitStagK;
		public uint nManual;
		public int nMaxLoadStep;
		public int nNumLoadStep;
		/// <summary>
		/// This is int here but uint in T_ACTL_CSOL_CS and T_ACTL_SSAM_CS, so a value moved between
		/// them needs a cast. In an unchecked context, -1 cast to uint becomes 4294967295.
		/// </summary>
		public int nSaveStep;

		public T_ACTL_CONS_CS() { Initialize(); }

		public void Initialize()
		{
			bAutoLoadStep = false;
			bDisplNorm = false;
			bEnergyNorm = false;
			bForceNorm = false;
			bIncludeLineSearch = false;
			bInitStag = false;
			bInitStep = false;
			bK0 = false;
			dDisplNorm = 0;
			dEnergyNorm = 0;
			dForceNorm = 0;
			dInitLoadF = 0;
			dMinLoadF = 0;
			InitStagK = 0;
			nManual = 0;
			nMaxLoadStep = 0;
			nNumLoadStep = 0;
			nSaveStep = 0;
		}
	}

	public partial class T_ACTL_CSOL_CS
	{
		/// <summary>
		/// This record has the same fields as T_ACTL_CONS_CS, plus bInitWL, dInitWL, bUserLoadStep,
		/// dTimeInc and WlfcK.
		/// </summary>
		public bool bAutoLoadStep;
		public bool bDisplNorm;
		public bool bEnergyNorm;
		public bool bForceNorm;
		public bool bIncludeLineSearch;
		public bool bInitStag;
		public bool bInitStep;
		public bool bInitWL;
		public bool bK0;
		public bool bUserLoadStep;
		public double dDisplNorm;
		public double dEnergyNorm;
		public double dForceNorm;
		public double dInitLoadF;
		public double dInitWL;
		public double dMinLoadF;
		public double dTimeInc;
		public uint InitStagK;
		public uint nManual;
		public int nMaxLoadStep;
		public int nNumLoadStep;
		/// <summary>
		/// This is uint, unlike the int nSaveStep of T_ACTL_CONS_CS and T_ACTL_NONL_CS.
		/// </summary>
		public uint nSaveStep;
		public uint WlfcK;

		public T_ACTL_CSOL_CS() { Initialize(); }

		public void Initialize()
		{
			bAutoLoadStep = false;
			bDisplNorm = false;
			bEnergyNorm = false;
			bForceNorm = false;
			bIncludeLineSearch = false;
			bInitStag = false;
			bInitStep = false;
			bInitWL = false;
			bK0 = false;
			bUserLoadStep = false;
			dDisplNorm = 0;
			dEnergyNorm = 0;
			dForceNorm = 0;
			dInitLoadF = 0;
			dInitWL = 0;
			dMinLoadF = 0;
			dTimeInc = 0;
			InitStagK = 0;
			nManual = 0;
			nMaxLoadStep = 0;
			nNumLoadStep = 0;
			nSaveStep = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_DNRS_CS
	{
		public uint nCombType;

		public T_ACTL_DNRS_CS() { Initialize(); }

		public void Initialize()
		{
			nCombType = 0;
		}
	}

	public partial class T_ACTL_EIGV_CS
	{
		public double dConvTol;
		public double dLowerFreq;
		public double dUpperFreq;
		public int nNumFreq;
		public int nNumIter;
		public int nSubspaceDim;
		public int nVectorType;

		public T_ACTL_EIGV_CS() { Initialize(); }

		public void Initialize()
		{
			dConvTol = 0;
			dLowerFreq = 0;
			dUpperFreq = 0;
			nNumFreq = 0;
			nNumIter = 0;
			nSubspaceDim = 0;
			nVectorType = 0;
		}
	}

	public partial class T_ACTL_EQLN_CS
	{

		/// <summary>
		/// This record has no fields: Initialize does nothing, and a reflection copy of it moves no
		/// values.
		/// </summary>
		public T_ACTL_EQLN_CS() { Initialize(); }

		public void Initialize()
		{
		}
	}

	public partial class T_ACTL_FLIP_CS
	{
		/// <summary>
		/// Every field of this record is a public instance field, so Convert2Sctl and Convert2AOctl
		/// carry all of them between the stage control and a separate FLIP record. A field added
		/// here is copied with no change there, but a property would be skipped, since the copy
		/// reads fields only.
		/// </summary>
		public bool bDrain;
		public bool bIAABB;
		public bool bInitWL;
		public bool bPermeability;
		public bool bRayleigh;
		public bool bUseWaterDensity;
		public double dALP;
		public double dAlpha;
		public double dBeta;
		public double dDLT;
		public double dForcNorm;
		public double dForcNormRatio;
		public double dIncTime;
		public double dInitWL;
		public double dKwDensity;
		public double dP;
		public double dSSLQ1;
		public double dSSLQ2;
		public double dSSST1;
		public double dSSST2;
		public double dSSST3;
		public double dWaterDensity;
		public uint nConvergence;
		public uint nDensMatrix;
		public uint nIntgMethod;
		public uint nMaxIteration;
		public uint nSSLQ;
		public uint nSSST;
		public uint nStep;
		public uint WlfcK;

		/// <summary>
		/// Convert2Sctl creates its target with this constructor, so the target starts from these
		/// defaults before the source's values overwrite them. When the source is null, the copy
		/// returns at once and the target keeps these defaults.
		/// </summary>
		public T_ACTL_FLIP_CS() { Initialize(); }

		public void Initialize()
		{
			bDrain = false;
			bIAABB = false;
			bInitWL = false;
			bPermeability = false;
			bRayleigh = false;
			bUseWaterDensity = false;
			dALP = 0;
			dAlpha = 0;
			dBeta = 0;
			dDLT = 0;
			dForcNorm = 0;
			dForcNormRatio = 0;
			dIncTime = 0;
			dInitWL = 0;
			dKwDensity = 0;
			dP = 0;
			dSSLQ1 = 0;
			dSSLQ2 = 0;
			dSSST1 = 0;
			dSSST2 = 0;
			dSSST3 = 0;
			dWaterDensity = 0;
			nConvergence = 0;
			nDensMatrix = 0;
			nIntgMethod = 0;
			nMaxIteration = 0;
			// nSSLQ and nSSST are the only fields in this file that do not reset to zero, false or
			// an empty list: they start at 1 and 2. A caller comparing a record with a zero-filled
			// one would see these two differ.
			nSSLQ = 1;
			nSSST = 2;
			nStep = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_MSMX_CS
	{
		public double dConsistentMass;
		public double dLumpedMass;
		public int nBeamMassMatrix;

		public T_ACTL_MSMX_CS() { Initialize(); }

		public void Initialize()
		{
			dConsistentMass = 0;
			dLumpedMass = 0;
			nBeamMassMatrix = 0;
		}
	}

	public partial class T_ACTL_NONL_CS
	{
		/// <summary>
		/// This record has the same field names as T_ACTL_SSAM_CS. Here nNumLoadStep and nSaveStep
		/// are int, while there they are uint.
		/// </summary>
		public bool bAutoLoadStep;
		public bool bDisplNorm;
		public bool bEnergyNorm;
		public bool bForceNorm;
		public bool bIncludeLineSearch;
		public bool bInitWL;
		public bool bUserLoadStep;
		public double dDisplNorm;
		public double dEnergyNorm;
		public double dForceNorm;
		public double dInitLoadF;
		public double dInitWL;
		public double dMinLoadF;
		public uint nManual;
		public int nMaxLoadStep;
		public int nNumLoadStep;
		public int nSaveStep;
		public uint WlfcK;

		public T_ACTL_NONL_CS() { Initialize(); }

		public void Initialize()
		{
			bAutoLoadStep = false;
			bDisplNorm = false;
			bEnergyNorm = false;
			bForceNorm = false;
			bIncludeLineSearch = false;
			bInitWL = false;
			bUserLoadStep = false;
			dDisplNorm = 0;
			dEnergyNorm = 0;
			dForceNorm = 0;
			dInitLoadF = 0;
			dInitWL = 0;
			dMinLoadF = 0;
			nManual = 0;
			nMaxLoadStep = 0;
			nNumLoadStep = 0;
			nSaveStep = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_PLPY_CS
	{
		public bool bAccelTech;
		public bool bReductionAxial;
		public double dDisplNorm;
		public double dReductionAxial;
		public double dReductionLateral;
		public int nDgnCode;
		public int nMaxInteration;
		public int nNumDivide;
		public int nNumLoadStep;
		public int nReductionLateral;

		public T_ACTL_PLPY_CS() { Initialize(); }

		public void Initialize()
		{
			bAccelTech = false;
			bReductionAxial = false;
			dDisplNorm = 0;
			dReductionAxial = 0;
			dReductionLateral = 0;
			nDgnCode = 0;
			nMaxInteration = 0;
			nNumDivide = 0;
			nNumLoadStep = 0;
			nReductionLateral = 0;
		}
	}

	public partial class T_ACTL_SLEM_CS
	{
		public bool bCheckStiffF;
		public bool bInitWL;
		public bool bInnerLine;
		public bool bPrintResult;
		public double dAlpha;
		public double dBeta;
		public double dInitWL;
		public double dMinSlipThick;
		public double dSFTol;
		public int nAnalMethod;
		public int nConvMaxNum;
		public int nLeftRight;
		public int nNumSlice;
		public int nSiffFMethod;
		public int nSliceMethod;
		/// <summary>
		/// Of the records here, only this one has a UlfcK. Like WlfcK, it starts at 0.
		/// </summary>
		public uint UlfcK;
		public uint WlfcK;

		public T_ACTL_SLEM_CS() { Initialize(); }

		public void Initialize()
		{
			bCheckStiffF = false;
			bInitWL = false;
			bInnerLine = false;
			bPrintResult = false;
			dAlpha = 0;
			dBeta = 0;
			dInitWL = 0;
			dMinSlipThick = 0;
			dSFTol = 0;
			nAnalMethod = 0;
			nConvMaxNum = 0;
			nLeftRight = 0;
			nNumSlice = 0;
			nSiffFMethod = 0;
			nSliceMethod = 0;
			UlfcK = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_SLFD_CS
	{
		public bool bBearCapaFix;
		public double dActivity;
		public double dBearCapa;
		public double dInterval;

		public T_ACTL_SLFD_CS() { Initialize(); }

		public void Initialize()
		{
			bBearCapaFix = false;
			dActivity = 0;
			dBearCapa = 0;
			dInterval = 0;
		}
	}

	public partial class T_ACTL_SLFK_CS
	{

		/// <summary>
		/// Like T_ACTL_EQLN_CS, this record has no fields, and its Initialize is empty.
		/// </summary>
		public T_ACTL_SLFK_CS() { Initialize(); }

		public void Initialize()
		{
		}
	}

	public partial class T_ACTL_SNEW_CS
	{
		public bool bCheckStiff;
		public bool bInitWL;
		public bool bNexco;
		public bool bPrintResult;
		public double dInitWL;
		public double dSafeTol;
		public double dSliceMinThick;
		public int nAnalMethod;
		public int nCalcOpt;
		public int nConvMaxNum;
		public int nEqDir;
		public int nParamType;
		public int nSlice;
		public int nSliceMethod;
		public int nSlopeDir;
		public int nStiffMethod;
		public uint WlfcK;

		public T_ACTL_SNEW_CS() { Initialize(); }

		public void Initialize()
		{
			bCheckStiff = false;
			bInitWL = false;
			bNexco = false;
			bPrintResult = false;
			dInitWL = 0;
			dSafeTol = 0;
			dSliceMinThick = 0;
			nAnalMethod = 0;
			nCalcOpt = 0;
			nConvMaxNum = 0;
			nEqDir = 0;
			nParamType = 0;
			nSlice = 0;
			nSliceMethod = 0;
			nSlopeDir = 0;
			nStiffMethod = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_SOPT_CS
	{
		public bool bUseOpt;
		public double dConvTol;
		public double dVarRange;
		public int nOutput;
		public int nSliceInit;
		public int nSliceMax;

		public T_ACTL_SOPT_CS() { Initialize(); }

		public void Initialize()
		{
			bUseOpt = false;
			dConvTol = 0;
			dVarRange = 0;
			nOutput = 0;
			nSliceInit = 0;
			nSliceMax = 0;
		}
	}

	public partial class T_ACTL_SSAM_CS
	{
		public bool bAutoLoadStep;
		public bool bDisplNorm;
		public bool bEnergyNorm;
		public bool bForceNorm;
		public bool bIncludeLineSearch;
		public bool bInitWL;
		public bool bUserLoadStep;
		public double dDisplNorm;
		public double dEnergyNorm;
		public double dForceNorm;
		public double dInitLoadF;
		public double dInitWL;
		public double dMinLoadF;
		public uint nManual;
		public int nMaxLoadStep;
		/// <summary>
		/// This is uint here, while T_ACTL_CONS_CS, T_ACTL_CSOL_CS and T_ACTL_NONL_CS keep
		/// nNumLoadStep as int.
		/// </summary>
		public uint nNumLoadStep;
		public uint nSaveStep;
		public uint WlfcK;

		public T_ACTL_SSAM_CS() { Initialize(); }

		public void Initialize()
		{
			bAutoLoadStep = false;
			bDisplNorm = false;
			bEnergyNorm = false;
			bForceNorm = false;
			bIncludeLineSearch = false;
			bInitWL = false;
			bUserLoadStep = false;
			dDisplNorm = 0;
			dEnergyNorm = 0;
			dForceNorm = 0;
			dInitLoadF = 0;
			dInitWL = 0;
			dMinLoadF = 0;
			nManual = 0;
			nMaxLoadStep = 0;
			nNumLoadStep = 0;
			nSaveStep = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_SSGF_CS
	{
		/// <summary>
		/// T_ACTL_SSGF_CS and T_ACTL_TGRF_CS hold the same fields, except that TGRF adds bTimeStep.
		/// The reflection copy in this project expects source and target of the same record type,
		/// so it cannot move values between these two.
		/// </summary>
		public bool bLimitMaxMinusPrs;
		public double dConvTol;
		public double dElevInc;
		public double dLimitMaxMinusPrs;
		public double dPresInc;
		public int nConvMaxNum;
		public int nMaxRepeat;
		public uint nSFace;

		public T_ACTL_SSGF_CS() { Initialize(); }

		public void Initialize()
		{
			bLimitMaxMinusPrs = false;
			dConvTol = 0;
			dElevInc = 0;
			dLimitMaxMinusPrs = 0;
			dPresInc = 0;
			nConvMaxNum = 0;
			nMaxRepeat = 0;
			nSFace = 0;
		}
	}

	public partial class T_ACTL_SSRM_CS
	{
		public bool bForceNorm;
		public bool bInitWL;
		public double dForceNorm;
		public double dIncSF;
		public double dInitSF;
		public double dInitWL;
		public int nMaxIter;
		public int nMaxStep;
		public uint WlfcK;

		public T_ACTL_SSRM_CS() { Initialize(); }

		public void Initialize()
		{
			bForceNorm = false;
			bInitWL = false;
			dForceNorm = 0;
			dIncSF = 0;
			dInitSF = 0;
			dInitWL = 0;
			nMaxIter = 0;
			nMaxStep = 0;
			WlfcK = 0;
		}
	}

	public partial class T_ACTL_SSTC_CS
	{
		public bool bProbability;
		public bool bSensitivity;
		public bool bUseSpartial;
		public double dSampleNum;
		public double dSamplingDist;
		public int nSamplingMethod;
		public int nUseSpartial;

		public T_ACTL_SSTC_CS() { Initialize(); }

		public void Initialize()
		{
			bProbability = false;
			bSensitivity = false;
			bUseSpartial = false;
			dSampleNum = 0;
			dSamplingDist = 0;
			nSamplingMethod = 0;
			nUseSpartial = 0;
		}
	}

	public partial class T_ACTL_STEP_CS
	{
		/// <summary>
		/// Entries of T_ACTL_BASE_CS.aStep are of this type. The base record's Initialize discards
		/// all entries at once, while this Initialize resets only the three fields of one entry.
		/// </summary>
		public bool bSaveStep;
		public double dLoadF;
		public double dTime;

		public T_ACTL_STEP_CS() { Initialize(); }

		public void Initialize()
		{
			bSaveStep = false;
			dLoadF = 0;
			dTime = 0;
		}
	}

	public partial class T_ACTL_TGRF_CS
	{
		public bool bLimitMaxMinusPrs;
		/// <summary>
		/// bTimeStep is the one field that T_ACTL_SSGF_CS does not have. Like every other bool
		/// here, it starts at false.
		/// </summary>
		public bool bTimeStep;
		public double dConvTol;
		public double dElevInc;
		public double dLimitMaxMinusPrs;
		public double dPresInc;
		public int nConvMaxNum;
		public int nMaxRepeat;
		public uint nSFace;

		public T_ACTL_TGRF_CS() { Initialize(); }

		public void Initialize()
		{
			bLimitMaxMinusPrs = false;
			bTimeStep = false;
			dConvTol = 0;
			dElevInc = 0;
			dLimitMaxMinusPrs = 0;
			dPresInc = 0;
			nConvMaxNum = 0;
			nMaxRepeat = 0;
			nSFace = 0;
		}
	}

}
