/*
 * Plain data records for loads, boundaries, mesh, interface and joint options and similar items,
 * each holding public fields that callers read and write directly. Every record follows one
 * pattern: the constructor calls Initialize, and Initialize sets each field to a default, mostly
 * zero, false or string.Empty, and gives each list field a new empty List. Because Initialize is
 * public, a caller can reuse an instance by calling it again; that swaps in new list objects
 * instead of clearing the old ones, so any code still holding an old list keeps its contents. No
 * record checks ranges or keeps fields consistent with one another; that is left to the code that
 * fills them. T_RSFT_CS and T_SSFT_CS add no members of their own and take everything from
 * T_ASFT_CS.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_BANK_CS
	{
		/// <summary>
		/// The four flags sit beside X and Z coordinate fields with matching names, but nothing
		/// links a flag to its coordinates. Initialize clears both, so a fresh record has every
		/// flag false and every point at (0, 0).
		/// </summary>
		public bool bCrownBack;
		public bool bCrownFront;
		public bool bLeveeBack;
		public bool bLeveeFront;
		public double dCrownBackX;
		public double dCrownBackZ;
		public double dCrownFrontX;
		public double dCrownFrontZ;
		public double dLeveeBackX;
		public double dLeveeBackZ;
		public double dLeveeFrontX;
		public double dLeveeFrontZ;

		/// <summary>
		/// Construction and reset run the same code, so a new T_BANK_CS and one passed through
		/// Initialize hold identical values.
		/// </summary>
		public T_BANK_CS() { Initialize(); }

		public void Initialize()
		{
			bCrownBack = false;
			bCrownFront = false;
			bLeveeBack = false;
			bLeveeFront = false;
			dCrownBackX = 0;
			dCrownBackZ = 0;
			dCrownFrontX = 0;
			dCrownFrontZ = 0;
			dLeveeBackX = 0;
			dLeveeBackZ = 0;
			dLeveeFrontX = 0;
			dLeveeFrontZ = 0;
		}
	}

	public partial class T_BEUN_CS
	{
		/// <summary>
		/// A record with a single unsigned field is still a class, so it is passed by reference: a
		/// method that changes nCondition changes the caller's instance too.
		/// </summary>
		public uint nCondition;

		public T_BEUN_CS() { Initialize(); }

		public void Initialize()
		{
			nCondition = 0;
		}
	}

	public partial class T_CHDP_CS
	{
		public uint SurfK;
		public uint TgtAttrK;

		public T_CHDP_CS() { Initialize(); }

		public void Initialize()
		{
			SurfK = 0;
			TgtAttrK = 0;
		}
	}

	public partial class T_CHMT_CS
	{
		public uint ElemK;

		public T_CHMT_CS() { Initialize(); }

		public void Initialize()
		{
			ElemK = 0;
		}
	}

	public partial class T_CORD_CS
	{
		public bool bCheck;
		public double dOriginX;
		public double dOriginZ;
		public double dPtAxisX;
		public double dPtAxisZ;

		public T_CORD_CS() { Initialize(); }

		public void Initialize()
		{
			bCheck = false;
			dOriginX = 0;
			dOriginZ = 0;
			dPtAxisX = 0;
			dPtAxisZ = 0;
		}
	}

	public partial class T_CSLD_CS
	{
		/// <summary>
		/// Mixes three unsigned fields (CurvK, LsetK, nType) with seven doubles. Initialize zeroes
		/// all ten, so a record built but never filled carries CurvK and LsetK of 0 along with
		/// zero-valued widths and positions.
		/// </summary>
		public uint CurvK;
		public double dA;
		public double dB;
		public double dLX;
		public double dRX;
		public double dW1;
		public double dW2;
		public double dY;
		public uint LsetK;
		public uint nType;

		public T_CSLD_CS() { Initialize(); }

		public void Initialize()
		{
			CurvK = 0;
			dA = 0;
			dB = 0;
			dLX = 0;
			dRX = 0;
			dW1 = 0;
			dW2 = 0;
			dY = 0;
			LsetK = 0;
			nType = 0;
		}
	}

	public partial class T_CVLD_CS
	{
		public uint CurvK;
		public double dLW;
		public double dLX;
		public double dM;
		public double dP;
		public double dRW;
		public double dRX;
		public uint LsetK;
		/// <summary>
		/// nDir is the only signed integer in this record, so unlike nType and nLoadType it can
		/// hold a negative value; it starts at 0.
		/// </summary>
		public int nDir;
		public uint nLoadType;
		public uint nType;

		public T_CVLD_CS() { Initialize(); }

		public void Initialize()
		{
			CurvK = 0;
			dLW = 0;
			dLX = 0;
			dM = 0;
			dP = 0;
			dRW = 0;
			dRX = 0;
			LsetK = 0;
			nDir = 0;
			nLoadType = 0;
			nType = 0;
		}
	}

	public partial class T_DPRA_CS
	{
		public uint DproK;

		public T_DPRA_CS() { Initialize(); }

		public void Initialize()
		{
			DproK = 0;
		}
	}

	public partial class T_DPRO_CS
	{
		public bool bSmearEff;
		public bool bWellResist;
		public double dCvCh;
		public double dDs;
		public double dDw;
		public double dG;
		public double dGsat;
		public double dKhKs;
		public double dKw;
		public double dL1;
		public double dPhi;
		public double dSR;
		public uint nAnalMethod;
		public uint nArray;
		public uint nType;
		public string strName;

		public T_DPRO_CS() { Initialize(); }

		public void Initialize()
		{
			bSmearEff = false;
			bWellResist = false;
			dCvCh = 0;
			dDs = 0;
			dDw = 0;
			dG = 0;
			dGsat = 0;
			dKhKs = 0;
			dKw = 0;
			dL1 = 0;
			dPhi = 0;
			dSR = 0;
			nAnalMethod = 0;
			nArray = 0;
			nType = 0;
			// strName starts as string.Empty rather than null, so right after construction callers
			// can read its Length or compare it without a null check.
			strName = string.Empty;
		}
	}

	public partial class T_DRAN_CS
	{
		public double dTotalHead;
		public int nObjectType;

		public T_DRAN_CS() { Initialize(); }

		public void Initialize()
		{
			dTotalHead = 0;
			nObjectType = 0;
		}
	}

	public partial class T_ELEMCON_OPT
	{
		public List<uint> aElemK;
		public List<uint> aNodeK;
		public bool bGenRLink;
		public double dTolerance;
		public uint SproK;
		public string strMset;

		public T_ELEMCON_OPT() { Initialize(); }

		public void Initialize()
		{
			// Both key lists are created here and are never null after construction or reset, so
			// callers can Add to them straight away.
			aElemK = new List<uint>();
			aNodeK = new List<uint>();
			bGenRLink = false;
			dTolerance = 0;
			SproK = 0;
			strMset = string.Empty;
		}
	}

	public partial class T_ELTP_CS
	{
		public uint BaseFuncK;
		public double dTemp;
		public int nObjectType;

		public T_ELTP_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			dTemp = 0;
			nObjectType = 0;
		}
	}

	public partial class T_FNDFL_CS
	{
		public double dValue;
		public int nObjectType;

		public T_FNDFL_CS() { Initialize(); }

		public void Initialize()
		{
			dValue = 0;
			nObjectType = 0;
		}
	}

	public partial class T_FPRS_CS
	{
		public uint BaseFuncK;
		public double dNormalP1;
		public double dNormalP2;
		public double dTagentP1;
		public double dTagentP2;
		public uint LsetK;
		public int nLoadType;
		public int nObjectType;

		public T_FPRS_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			dNormalP1 = 0;
			dNormalP2 = 0;
			dTagentP1 = 0;
			dTagentP2 = 0;
			LsetK = 0;
			nLoadType = 0;
			nObjectType = 0;
		}
	}

	public partial class T_FSFFL_CS
	{
		public double dPW1;
		public double dPW2;
		public int nObjectType;
		public uint nType;

		public T_FSFFL_CS() { Initialize(); }

		public void Initialize()
		{
			dPW1 = 0;
			dPW2 = 0;
			nObjectType = 0;
			nType = 0;
		}
	}

	public partial class T_IFBN_CS
	{
		public int nObjectType;

		public T_IFBN_CS() { Initialize(); }

		public void Initialize()
		{
			nObjectType = 0;
		}
	}

	public partial class T_INTERFACE_ADJACENT_CS
	{
		/// <summary>
		/// Fields ending in 1 and 2 come in matching pairs, such as a2DMidD1 and a2DMidD2,
		/// a2DNodeK1 and a2DNodeK2, or InterfaceK1 and InterfaceK2. Nothing in the record makes
		/// paired lists the same length, so code that walks two of them together must check both
		/// counts.
		/// </summary>
		public uint _1DMidK;
		public List<uint> a1DNodeK;
		public List<T_NODE_CS> a2DMidD1;
		public List<T_NODE_CS> a2DMidD2;
		public List<uint> a2DMidK1;
		public List<uint> a2DMidK2;
		public List<T_NODE_CS> a2DNodeD1;
		public List<T_NODE_CS> a2DNodeD2;
		public List<uint> a2DNodeK1;
		public List<uint> a2DNodeK2;
		public List<T_NODE_CS> aCLNodeD;
		public double dCenterX;
		public double dCenterY;
		public uint InterfaceK;
		public uint InterfaceK1;
		public uint InterfaceK2;

		public T_INTERFACE_ADJACENT_CS() { Initialize(); }

		public void Initialize()
		{
			// Allocates all ten lists afresh, five of uint and five of T_NODE_CS. The T_NODE_CS
			// lists start empty, so no node objects are created here.
			_1DMidK = 0;
			a1DNodeK = new List<uint>();
			a2DMidD1 = new List<T_NODE_CS>();
			a2DMidD2 = new List<T_NODE_CS>();
			a2DMidK1 = new List<uint>();
			a2DMidK2 = new List<uint>();
			a2DNodeD1 = new List<T_NODE_CS>();
			a2DNodeD2 = new List<T_NODE_CS>();
			a2DNodeK1 = new List<uint>();
			a2DNodeK2 = new List<uint>();
			aCLNodeD = new List<T_NODE_CS>();
			dCenterX = 0;
			dCenterY = 0;
			InterfaceK = 0;
			InterfaceK1 = 0;
			InterfaceK2 = 0;
		}
	}

	public partial class T_INTERFACE_OPT
	{
		public bool bAng;
		public bool bConsiderElemSize;
		public bool bEndLink;
		public bool bGenerateLink;
		public bool bRegisterSeparately;
		public bool bTensionCutOff;
		public double dAng;
		public double dR;
		public double dReducedShearStiffness;
		public double dTensileStrength;
		public double dTv;
		public int nAttrOpt;
		public int nMode2Type;
		/// <summary>
		/// SproK and strMeshSetName also appear in T_JOINT_OPT and T_PGSPR_OPT with the same types
		/// and defaults, but the three records share no base type, so code that handles all of them
		/// must copy these fields one by one.
		/// </summary>
		public uint SproK;
		public string strMeshSetName;

		public T_INTERFACE_OPT() { Initialize(); }

		public void Initialize()
		{
			// bAng and dAng are reset on their own, to false and 0; setting dAng does not turn
			// bAng on, and the same holds for bTensionCutOff beside dTensileStrength.
			bAng = false;
			bConsiderElemSize = false;
			bEndLink = false;
			bGenerateLink = false;
			bRegisterSeparately = false;
			bTensionCutOff = false;
			dAng = 0;
			dR = 0;
			dReducedShearStiffness = 0;
			dTensileStrength = 0;
			dTv = 0;
			nAttrOpt = 0;
			nMode2Type = 0;
			SproK = 0;
			strMeshSetName = string.Empty;
		}
	}

	public partial class T_JOINT_OPT
	{
		public bool bGenerateMPC;
		public bool bRegisterSeparately;
		public uint nDirect;
		public uint nInstall;
		public uint SproK;
		public string strMeshSetName;

		public T_JOINT_OPT() { Initialize(); }

		public void Initialize()
		{
			bGenerateMPC = false;
			bRegisterSeparately = false;
			nDirect = 0;
			nInstall = 0;
			SproK = 0;
			strMeshSetName = string.Empty;
		}
	}

	public partial class T_LCCS_CS
	{
		/// <summary>
		/// dX1 through dX4 are four separate fields rather than an array, so code that loops over
		/// them must name each one. nBndrType is signed while BsetK is unsigned.
		/// </summary>
		public uint BsetK;
		public double dX1;
		public double dX2;
		public double dX3;
		public double dX4;
		public int nBndrType;

		public T_LCCS_CS() { Initialize(); }

		public void Initialize()
		{
			BsetK = 0;
			dX1 = 0;
			dX2 = 0;
			dX3 = 0;
			dX4 = 0;
			nBndrType = 0;
		}
	}

	public partial class T_LEMP_CS
	{
		public List<double> aH;
		public bool bUpToTop;
		public double dIncH;
		public double dStartH;
		public uint refAcasK;
		public string refName;
		public uint surfK;

		public T_LEMP_CS() { Initialize(); }

		public void Initialize()
		{
			// aH starts empty while dStartH and dIncH start at 0. The record stores the list and
			// the two numbers side by side and derives neither from the other.
			aH = new List<double>();
			bUpToTop = false;
			dIncH = 0;
			dStartH = 0;
			refAcasK = 0;
			refName = string.Empty;
			surfK = 0;
		}
	}

	public partial class T_LINS_CS
	{
		public uint BaseFuncK;
		public double dSigX;
		public double dSigXZ;
		public double dSigY;
		public double dSigZ;

		public T_LINS_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			dSigX = 0;
			dSigXZ = 0;
			dSigY = 0;
			dSigZ = 0;
		}
	}

	public partial class T_MESH_ADV_OPT
	{
		public bool _bGenerateHighOrderElement;
		public bool _bReisterEachSetIndpendently;
		public double _dblRFac;
		public int _nMesher;
		public int _nMeshType;

		public T_MESH_ADV_OPT() { Initialize(); }

		public void Initialize()
		{
			_bGenerateHighOrderElement = false;
			_bReisterEachSetIndpendently = false;
			// _dblRFac starts at 1.0, the only non-zero numeric default in this record.
			// dRefinementFactor in T_MESH_OPT starts at 0, so the two records do not share this
			// default.
			_dblRFac = 1.0;
			_nMesher = 0;
			_nMeshType = 0;
		}
	}

	public partial class T_MESH_OPT
	{
		/// <summary>
		/// bMergeNode and dMergeNodeTor are separate fields. With the defaults the flag is false
		/// and the tolerance is 0, so a caller that only sets the flag leaves the tolerance at 0.
		/// </summary>
		public List<uint> aPontK;
		public bool bApplyAssignedGmat;
		public bool bGenerateHighOrderElement;
		public bool bIncludeInteriorEdge;
		public bool bMergeNode;
		public bool bMeshInnerDomain;
		public bool bNewName;
		public bool bReisterEachSetIndpendently;
		public double dElementSize;
		public double dMergeNodeTor;
		public double dRefinementFactor;
		public int nDivision;
		public uint nMesher;
		public uint nMeshType;
		public uint nSizeOpt;
		public uint nSrcType;
		public uint PropertyKey;
		public string strMeshSetName;

		public T_MESH_OPT() { Initialize(); }

		public void Initialize()
		{
			aPontK = new List<uint>();
			bApplyAssignedGmat = false;
			bGenerateHighOrderElement = false;
			bIncludeInteriorEdge = false;
			bMergeNode = false;
			bMeshInnerDomain = false;
			bNewName = false;
			bReisterEachSetIndpendently = false;
			dElementSize = 0;
			dMergeNodeTor = 0;
			dRefinementFactor = 0;
			nDivision = 0;
			nMesher = 0;
			nMeshType = 0;
			nSizeOpt = 0;
			nSrcType = 0;
			PropertyKey = 0;
			strMeshSetName = string.Empty;
		}
	}

	public partial class T_MPC_CS
	{
		/// <summary>
		/// bDX, bDZ, bP and bRY match the flags of T_SPPT_CS by name and type, and all four start
		/// false. masterNodeK starts at 0 and aNodeK starts empty.
		/// </summary>
		public List<uint> aNodeK;
		public bool bDX;
		public bool bDZ;
		public bool bP;
		public bool bRY;
		public double dTolerance;
		public uint masterNodeK;
		public uint nMethod;
		public uint nSproMethod;
		public uint SproK;
		public string strMeshName;
		public string strMPCName;

		public T_MPC_CS() { Initialize(); }

		public void Initialize()
		{
			aNodeK = new List<uint>();
			bDX = false;
			bDZ = false;
			bP = false;
			bRY = false;
			dTolerance = 0;
			masterNodeK = 0;
			nMethod = 0;
			nSproMethod = 0;
			SproK = 0;
			strMeshName = string.Empty;
			strMPCName = string.Empty;
		}
	}

	public partial class T_NCNE_CS
	{
		public int nObjectType;

		public T_NCNE_CS() { Initialize(); }

		public void Initialize()
		{
			nObjectType = 0;
		}
	}

	public partial class T_NDHD_CS
	{
		public bool bQ0;
		public double dValue;
		public int nObjectType;
		public int nType;
		public uint SefcK;

		public T_NDHD_CS() { Initialize(); }

		public void Initialize()
		{
			bQ0 = false;
			dValue = 0;
			nObjectType = 0;
			nType = 0;
			SefcK = 0;
		}
	}

	public partial class T_NDTP_CS
	{
		public uint BaseFuncK;
		public double dTemp;
		public int nObjectType;

		public T_NDTP_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			dTemp = 0;
			nObjectType = 0;
		}
	}

	public partial class T_NMAS_CS
	{
		public double dMX;
		public double dMZ;
		public double dRMY;
		public int nObjectType;

		public T_NMAS_CS() { Initialize(); }

		public void Initialize()
		{
			dMX = 0;
			dMZ = 0;
			dRMY = 0;
			nObjectType = 0;
		}
	}

	public partial class T_PGSPR_OPT
	{
		public bool bGenerateMPC;
		public uint SproK;
		public string strMeshSetName;

		public T_PGSPR_OPT() { Initialize(); }

		public void Initialize()
		{
			bGenerateMPC = false;
			SproK = 0;
			strMeshSetName = string.Empty;
		}
	}

	public partial class T_PNLD_CS
	{
		public uint BaseFuncK;
		public double dFX;
		public double dFZ;
		public double dMY;
		public uint LsetK;
		public int nObjectType;

		public T_PNLD_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			dFX = 0;
			dFZ = 0;
			dMY = 0;
			LsetK = 0;
			nObjectType = 0;
		}
	}

	public partial class T_POLE_CS
	{
		public bool bUserInput;
		public double dX;
		public double dZ;

		public T_POLE_CS() { Initialize(); }

		public void Initialize()
		{
			bUserInput = false;
			dX = 0;
			dZ = 0;
		}
	}

	public partial class T_REBN_CS
	{
		public uint BsetK;
		public int nObjectType;

		public T_REBN_CS() { Initialize(); }

		public void Initialize()
		{
			BsetK = 0;
			nObjectType = 0;
		}
	}

	// A spring function of the FLIP nonlinear springs: the values of an axial spring function.
	public partial class T_RSFT_CS : T_ASFT_CS
	{
	}

	public partial class T_SBLN_CS
	{
		public List<uint> aCurvK;

		public T_SBLN_CS() { Initialize(); }

		public void Initialize()
		{
			aCurvK = new List<uint>();
		}
	}

	public partial class T_SBND_CS
	{
		/// <summary>
		/// The left and right fields come in pairs (LeftSbdlK/RightSbdlK, dLeftOffset/dRightOffset)
		/// that Initialize resets together to 0. bInfinite and bIsFilled start false.
		/// </summary>
		public bool bInfinite;
		public bool bIsFilled;
		public uint BsetK;
		public double dLeftOffset;
		public double dRightOffset;
		public uint LeftSbdlK;
		public uint RightSbdlK;

		public T_SBND_CS() { Initialize(); }

		public void Initialize()
		{
			bInfinite = false;
			bIsFilled = false;
			BsetK = 0;
			dLeftOffset = 0;
			dRightOffset = 0;
			LeftSbdlK = 0;
			RightSbdlK = 0;
		}
	}

	public partial class T_SEIS_CS
	{
		public double dX;
		public double dZ;
		public uint LsetK;

		public T_SEIS_CS() { Initialize(); }

		public void Initialize()
		{
			dX = 0;
			dZ = 0;
			LsetK = 0;
		}
	}

	public partial class T_SEISML_CS
	{
		/// <summary>
		/// dStartTime and dEndTime both start at 0, and nothing here checks that the end is not
		/// earlier than the start or that dIntervalCal is positive.
		/// </summary>
		public bool bSetAnalTime;
		public double dEndTime;
		public double dIntervalCal;
		public double dStartCal;
		public double dStartTime;
		public double dYieldProgress;
		public uint EarthQK;
		public int nSettingYield;

		public T_SEISML_CS() { Initialize(); }

		public void Initialize()
		{
			bSetAnalTime = false;
			dEndTime = 0;
			dIntervalCal = 0;
			dStartCal = 0;
			dStartTime = 0;
			dYieldProgress = 0;
			EarthQK = 0;
			nSettingYield = 0;
		}
	}

	public partial class T_SELF_CS
	{
		public double dFX;
		public double dFZ;
		public uint LsetK;

		public T_SELF_CS() { Initialize(); }

		public void Initialize()
		{
			dFX = 0;
			// dFZ defaults to -1 while dFX stays 0, so a fresh record carries (0, -1) instead of
			// the all-zero defaults used elsewhere. A test that treats all-zero fields as an unset
			// record will not see this one as empty.
			dFZ = -1;
			LsetK = 0;
		}
	}

	public partial class T_SFFL_CS
	{
		/// <summary>
		/// Carries the same bQ0, dValue, nObjectType and SefcK fields as T_NDHD_CS, plus dSrValue
		/// and SrfcK. The two share no base type, so values move between them field by field.
		/// </summary>
		public bool bQ0;
		public double dSrValue;
		public double dValue;
		public int nObjectType;
		public uint SefcK;
		public uint SrfcK;

		public T_SFFL_CS() { Initialize(); }

		public void Initialize()
		{
			bQ0 = false;
			dSrValue = 0;
			dValue = 0;
			nObjectType = 0;
			SefcK = 0;
			SrfcK = 0;
		}
	}

	public partial class T_SLOD_CS
	{
		/// <summary>
		/// Several flags have a double with the same stem (bA2/dA2, bBb/dBb, bBu/dBu,
		/// bEmbankW/dEmbankW, bKH/dKH, bPI/dPI), and nCb and nKgo sit beside dCb and dKgo.
		/// Initialize clears each flag and each value separately, so setting a value does not
		/// switch its flag on.
		/// </summary>
		public bool bA2;
		public bool bBb;
		public bool bBu;
		public bool bChkSubW;
		public bool bChkSurfLayrWP;
		public bool bEmbankW;
		public bool bFEM;
		public bool bKH;
		public bool bNoDepthAd;
		public bool bPassAngZero;
		public bool bPI;
		public double dA2;
		public double dAd;
		public double dBb;
		public double dBu;
		public double dCb;
		public double dCz;
		public double dEmbankW;
		public double dKgo;
		public double dKH;
		public double dN1;
		public double dPI;
		public double dSubW;
		public uint LsetK;
		public int nCb;
		public int nKgo;
		public int nSoilModel;
		public int nType;

		public T_SLOD_CS() { Initialize(); }

		public void Initialize()
		{
			bA2 = false;
			bBb = false;
			bBu = false;
			bChkSubW = false;
			bChkSurfLayrWP = false;
			bEmbankW = false;
			bFEM = false;
			bKH = false;
			bNoDepthAd = false;
			bPassAngZero = false;
			bPI = false;
			dA2 = 0;
			dAd = 0;
			dBb = 0;
			dBu = 0;
			dCb = 0;
			dCz = 0;
			dEmbankW = 0;
			dKgo = 0;
			dKH = 0;
			dN1 = 0;
			dPI = 0;
			dSubW = 0;
			LsetK = 0;
			nCb = 0;
			nKgo = 0;
			nSoilModel = 0;
			nType = 0;
		}
	}

	public partial class T_SLYR_CS
	{
		/// <summary>
		/// Has the same single aCurvK list as T_SBLN_CS and T_WBND_CS, created empty, yet it is a
		/// separate type, so one of the three cannot be passed where another is expected.
		/// </summary>
		public List<uint> aCurvK;

		public T_SLYR_CS() { Initialize(); }

		public void Initialize()
		{
			aCurvK = new List<uint>();
		}
	}

	public partial class T_SOLD_CS
	{
		public double dP1;
		public double dP2;
		public int iLoadType;
		public uint LsetK;
		/// <summary>
		/// P1SbdlK and P2SbdlK sit beside dP1 and dP2, and all four start at 0. iLoadType is a
		/// signed int, so it can take negative codes.
		/// </summary>
		public uint P1SbdlK;
		public uint P2SbdlK;

		public T_SOLD_CS() { Initialize(); }

		public void Initialize()
		{
			dP1 = 0;
			dP2 = 0;
			iLoadType = 0;
			LsetK = 0;
			P1SbdlK = 0;
			P2SbdlK = 0;
		}
	}

	public partial class T_SPPT_CS
	{
		public bool bDX;
		public bool bDZ;
		public bool bP;
		public bool bRY;
		public int nObjectType;

		public T_SPPT_CS() { Initialize(); }

		public void Initialize()
		{
			bDX = false;
			bDZ = false;
			bP = false;
			bRY = false;
			nObjectType = 0;
		}
	}

	// A spring function of the FLIP nonlinear springs: the values of an axial spring function.
	public partial class T_SSFT_CS : T_ASFT_CS
	{
	}

	public partial class T_STFF_CS
	{
		public List<uint> aElemK;
		public List<uint> aMeshK;
		public uint nType;
		public string strName;

		public T_STFF_CS() { Initialize(); }

		public void Initialize()
		{
			aElemK = new List<uint>();
			aMeshK = new List<uint>();
			nType = 0;
			strName = string.Empty;
		}
	}

	public partial class T_TPGR_CS
	{
		public bool bUseHz;
		public double dHz;
		public double dTz;
		public int nObjectType;

		public T_TPGR_CS() { Initialize(); }

		public void Initialize()
		{
			bUseHz = false;
			dHz = 0;
			dTz = 0;
			nObjectType = 0;
		}
	}

	public partial class T_TSCR_CS
	{
		public bool bConsiderPressure;
		public uint BsetK;
		public uint CurvK;
		public double dAngle;
		public double dDegreeOfSaturation;
		public int nType;

		public T_TSCR_CS() { Initialize(); }

		public void Initialize()
		{
			bConsiderPressure = false;
			BsetK = 0;
			CurvK = 0;
			dAngle = 0;
			dDegreeOfSaturation = 0;
			nType = 0;
		}
	}

	public partial class T_VBOUND_OPT
	{
		public bool bBase;
		public bool bSide;
		public bool bUseKKf;
		public double dMDens;
		public double dVp;
		public double dVpInc;
		public double dVs;
		public double dWidth;
		public uint nType;
		public string strBaseName;
		public string strFluidName;
		public string strSideName;

		public T_VBOUND_OPT() { Initialize(); }

		public void Initialize()
		{
			// bBase and bSide start false, and strBaseName, strSideName and strFluidName start as
			// string.Empty, so a default record has no names set and both flags off.
			bBase = false;
			bSide = false;
			bUseKKf = false;
			dMDens = 0;
			dVp = 0;
			dVpInc = 0;
			dVs = 0;
			dWidth = 0;
			nType = 0;
			strBaseName = string.Empty;
			strFluidName = string.Empty;
			strSideName = string.Empty;
		}
	}

	public partial class T_VBUD_OPT_CS
	{
		public double dDensity;
		public double dVelP;
		public double dVelS;
		public uint nBType;
		public uint nInputType;
		/// <summary>
		/// nObjectType is unsigned here, while the field of the same name in the other records is
		/// int. Assigning between them needs a cast, and this one cannot hold a negative value.
		/// </summary>
		public uint nObjectType;

		public T_VBUD_OPT_CS() { Initialize(); }

		public void Initialize()
		{
			dDensity = 0;
			dVelP = 0;
			dVelS = 0;
			nBType = 0;
			nInputType = 0;
			nObjectType = 0;
		}
	}

	public partial class T_WBND_CS
	{
		public List<uint> aCurvK;

		public T_WBND_CS() { Initialize(); }

		public void Initialize()
		{
			aCurvK = new List<uint>();
		}
	}

}
