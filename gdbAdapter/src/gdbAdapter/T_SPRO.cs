/*
 * Defines property records for structural and ground elements. The general element property nests
 * pile, material and section data. Separate families of records with the prefixes FLIP, LIQCA,
 * SLFD and others describe beams, joints, springs, masses, boundaries and design inputs. Each
 * constructor calls Initialize, which zeroes numbers, clears flags, sets strings to string.Empty
 * and creates fresh nested objects and pre-sized lists. Building one T_SPRO_D_CS therefore builds
 * its whole tree: FPile; Matl with two material property sets, each holding a design record; and
 * Sect with two section property sets, each holding a ten-slot size list. Nothing here reads or
 * checks the values, and callers fill the public fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_SPRO_D_CS
	{
		/// <summary>
		/// Sub-objects are public fields, so a caller can swap FPile, Matl or Sect for another
		/// instance, or for null, and later readers see that swap. Calling Initialize puts fresh
		/// ones back.
		/// </summary>
		public T_SPRO_FPILE_CS FPile;
		public T_SPRO_MATL_CS Matl;
		public uint nColor;
		public uint nElemType;
		public T_SPRO_SECT_CS Sect;
		public string strName;
		public string strStandard;

		public T_SPRO_D_CS() { Initialize(); }

		public void Initialize()
		{
			FPile = new T_SPRO_FPILE_CS();
			Matl = new T_SPRO_MATL_CS();
			nColor = 0;
			nElemType = 0;
			Sect = new T_SPRO_SECT_CS();
			// Strings start as string.Empty, not null, so reading strName.Length or comparing it
			// works on a new record.
			strName = string.Empty;
			strStandard = string.Empty;
		}
	}

	public partial class T_SPRO_FPILE_CS
	{
		public double dCasingD3;
		public double dCasingElast;
		public double dCasingTw;
		public double dCorrosion;
		public double dCorrSAP;
		/// <summary>
		/// nTipClose is an int, while nInstallationType and nTipType are uint, so only nTipClose
		/// can hold a negative value.
		/// </summary>
		public uint nInstallationType;
		public int nTipClose;
		public uint nTipType;

		public T_SPRO_FPILE_CS() { Initialize(); }

		public void Initialize()
		{
			dCasingD3 = 0;
			dCasingElast = 0;
			dCasingTw = 0;
			dCorrosion = 0;
			dCorrSAP = 0;
			nInstallationType = 0;
			nTipClose = 0;
			nTipType = 0;
		}
	}

	public partial class T_SPRO_MATL_CS
	{
		public uint nMatlType;
		/// <summary>
		/// Prop1 and Prop2 are two independent instances of the same type, so changing one does not
		/// affect the other. Initialize creates both whatever nMatlType holds.
		/// </summary>
		public T_SPRO_MATL_PROP_CS Prop1;
		public T_SPRO_MATL_PROP_CS Prop2;

		public T_SPRO_MATL_CS() { Initialize(); }

		public void Initialize()
		{
			nMatlType = 0;
			Prop1 = new T_SPRO_MATL_PROP_CS();
			Prop2 = new T_SPRO_MATL_PROP_CS();
		}
	}

	public partial class T_SPRO_MATL_PROP_CS
	{
		public string strDBName;
		public double dCohesion;
		public double dElasticity;
		public T_SPRO_MATL_DESIGN_CS Design;
		public double dFrictionAngle;
		public double dPoissonRatio;
		public double dPrestress;
		public double dThermalCoeff;
		public double dUnitWeight;
		public double dWeightDensity;

		public T_SPRO_MATL_PROP_CS() { Initialize(); }

		public void Initialize()
		{
			strDBName = string.Empty;
			dCohesion = 0;
			dElasticity = 0;
			// Each property set gets its own design record, so the two sets in T_SPRO_MATL_CS
			// carry separate design values.
			Design = new T_SPRO_MATL_DESIGN_CS();
			dFrictionAngle = 0;
			dPoissonRatio = 0;
			dPrestress = 0;
			dThermalCoeff = 0;
			dUnitWeight = 0;
			dWeightDensity = 0;
		}
	}

	public partial class T_SPRO_SECT_CS
	{
		public bool bTapered;
		public double dSpacing;
		public uint nShape;
		public uint nSubShape;
		/// <summary>
		/// Both section property sets are built, each with its own ten-slot dSize list.
		/// </summary>
		public T_SPRO_SECT_PROP_CS Prop1;
		public T_SPRO_SECT_PROP_CS Prop2;

		public T_SPRO_SECT_CS() { Initialize(); }

		public void Initialize()
		{
			bTapered = false;
			dSpacing = 0;
			nShape = 0;
			nSubShape = 0;
			Prop1 = new T_SPRO_SECT_PROP_CS();
			Prop2 = new T_SPRO_SECT_PROP_CS();
		}
	}

	public partial class T_SPRO_SECT_PROP_CS
	{
		public double dArea;
		public double dEf;
		public double dIy;
		public double dRy;
		public double dZp;
		public double dZy;
		public string strDBName;
		public double dAreaTip;
		public double dIx;
		public double dIz;
		public double dRz;
		public List<double> dSize;
		public double dZz;

		public T_SPRO_SECT_PROP_CS() { Initialize(); }

		public void Initialize()
		{
			dArea = 0;
			dEf = 0;
			dIy = 0;
			dRy = 0;
			dZp = 0;
			dZy = 0;
			strDBName = string.Empty;
			dAreaTip = 0;
			dIx = 0;
			dIz = 0;
			dRz = 0;
			// dSize starts as ten zeros, so indices 0 to 9 can be set directly. Index 10 throws
			// ArgumentOutOfRangeException, and Add appends an eleventh value after the zeros
			// instead of filling a slot.
			dSize = new List<double>(new double[10]);
			dZz = 0;
		}
	}

	public partial class T_SPRO_EQLN_CS
	{
		public double dDamping;

		public T_SPRO_EQLN_CS() { Initialize(); }

		public void Initialize()
		{
			dDamping = 0;
		}
	}

	public partial class T_SPRO_FLIP_BEAM_CS
	{
		public bool bAxialSectH;
		public bool bHabor2018;
		public bool bNonLinear;
		public bool bSymmetry;
		public bool bTakedaModel;
		public bool bUseAxial;
		public bool bUseEI;
		public double dA;
		public double dAxialComp;
		public double dAxialTens;
		public double dB;
		public double dDensity;
		public double dE0I;
		public double dE1I;
		public double dE2I;
		public double dForceInit;
		/// <summary>
		/// dM is an array, while dMy, dN and dNy are Lists. All four hold 24 entries after
		/// Initialize, but only the lists can change length.
		/// </summary>
		public double[] dM;
		public double dMp0;
		public double dMp1;
		public double dMpM;
		public double dMpP;
		public double dMPStressM;
		public double dMPStressP;
		public List<double> dMy;
		public double dMy0;
		public double dMy1;
		public double dMyM;
		public double dMyP;
		public List<double> dN;
		public List<double> dNy;
		public double dPoi;
		public double dRnc;
		public double dRnt;
		public double dShearE;
		/// <summary>
		/// The dUseEl and dUseGAM values come in _0/_1 pairs held as separate doubles, not an
		/// array, so code that walks them has to name each one.
		/// </summary>
		public double dUseEl0_0;
		public double dUseEl0_1;
		public double dUseEl1_0;
		public double dUseEl1_1;
		public double dUseEl2_0;
		public double dUseEl2_1;
		public double dUseGAM_0;
		public double dUseGAM_1;
		public double dWidth;
		public uint nAxial;
		/// <summary>
		/// Loops bounded by nMN stay inside dM, dMy, dN and dNy only while nMN is between 0 and 24.
		/// Past that, the array throws IndexOutOfRangeException and the lists throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int nGauss;
		public int nMN;
		public uint nMNSymmetry;
		public uint nMPCurve;
		public int nMQCurve;
		public uint nRefDisp;
		/// <summary>
		/// nReyleigh is an int here and in the LSPRING and NSPRING records, but a uint in the
		/// GPILE, JOINT and NODALMASS records. Moving the value between these records needs an
		/// explicit cast either way.
		/// </summary>
		public int nReyleigh;
		public int nSpecies;

		public T_SPRO_FLIP_BEAM_CS() { Initialize(); }

		public void Initialize()
		{
			bAxialSectH = false;
			bHabor2018 = false;
			bNonLinear = false;
			bSymmetry = false;
			bTakedaModel = false;
			bUseAxial = false;
			bUseEI = false;
			dA = 0;
			dAxialComp = 0;
			dAxialTens = 0;
			dB = 0;
			dDensity = 0;
			dE0I = 0;
			dE1I = 0;
			dE2I = 0;
			dForceInit = 0;
			// M-N table of the non-linear beam: up to 24 points (nMN of them used), kept full length.
			dM = new double[24];
			dMp0 = 0;
			dMp1 = 0;
			dMpM = 0;
			dMpP = 0;
			dMPStressM = 0;
			dMPStressP = 0;
			// new List<double>(new double[24]) copies 24 zeros into the list, so slots 0 to 23
			// exist for indexed writes. A write at index 24 throws, while Add grows Count to 25
			// and places the value after the zero slots.
			dMy = new List<double>(new double[24]);
			dMy0 = 0;
			dMy1 = 0;
			dMyM = 0;
			dMyP = 0;
			dN = new List<double>(new double[24]);
			dNy = new List<double>(new double[24]);
			dPoi = 0;
			dRnc = 0;
			dRnt = 0;
			dShearE = 0;
			dUseEl0_0 = 0;
			dUseEl0_1 = 0;
			dUseEl1_0 = 0;
			dUseEl1_1 = 0;
			dUseEl2_0 = 0;
			dUseEl2_1 = 0;
			dUseGAM_0 = 0;
			dUseGAM_1 = 0;
			dWidth = 0;
			nAxial = 0;
			nGauss = 0;
			nMN = 0;
			nMNSymmetry = 0;
			nMPCurve = 0;
			nMQCurve = 0;
			nRefDisp = 0;
			nReyleigh = 0;
			nSpecies = 0;
		}
	}

	public partial class T_SPRO_FLIP_DAMP_CS
	{
		public double dX;
		public double dZ;

		public T_SPRO_FLIP_DAMP_CS() { Initialize(); }

		public void Initialize()
		{
			dX = 0;
			dZ = 0;
		}
	}

	public partial class T_SPRO_FLIP_FSTRUCT_CS
	{
		public double dDensity;
		public double dDepth;

		public T_SPRO_FLIP_FSTRUCT_CS() { Initialize(); }

		public void Initialize()
		{
			dDensity = 0;
			dDepth = 0;
		}
	}

	public partial class T_SPRO_FLIP_GPILE_CS
	{
		public bool bFriction;
		public double dA;
		public double dB;
		public double dFluidDensity;
		public double dFrictFactor;
		public double dInterval;
		public double dJAlpha;
		public double dJBeta;
		public double dJCoh;
		public double dJPhi;
		public double dKs;
		public double dPileDiameter;
		public double dRJAplha;
		public double dRJBeta;
		public double dSpringFactor;
		public uint nJAB;
		public uint nJKillElem;
		public uint nJRyl;
		public uint nJuss;
		public uint nKill;
		public uint nRefDisp;
		public uint nReyleigh;

		public T_SPRO_FLIP_GPILE_CS() { Initialize(); }

		public void Initialize()
		{
			bFriction = false;
			dA = 0;
			dB = 0;
			dFluidDensity = 0;
			dFrictFactor = 0;
			dInterval = 0;
			dJAlpha = 0;
			dJBeta = 0;
			dJCoh = 0;
			dJPhi = 0;
			dKs = 0;
			dPileDiameter = 0;
			dRJAplha = 0;
			dRJBeta = 0;
			dSpringFactor = 0;
			nJAB = 0;
			nJKillElem = 0;
			nJRyl = 0;
			nJuss = 0;
			nKill = 0;
			nRefDisp = 0;
			nReyleigh = 0;
		}
	}

	public partial class T_SPRO_FLIP_JOINT_CS
	{
		public bool bYmin;
		public double dA;
		public double dAA;
		public double dB;
		public double dBB;
		public double dCoh;
		public double dDispShear;
		public double dDispVStress;
		public double dFAABB;
		public double dInterFriction;
		public double dSStiff;
		public double dVStiff;
		public double dWidth;
		public uint nReyleigh;
		public int nVStressMethod;

		public T_SPRO_FLIP_JOINT_CS() { Initialize(); }

		public void Initialize()
		{
			bYmin = false;
			dA = 0;
			dAA = 0;
			dB = 0;
			dBB = 0;
			dCoh = 0;
			dDispShear = 0;
			dDispVStress = 0;
			dFAABB = 0;
			dInterFriction = 0;
			dSStiff = 0;
			dVStiff = 0;
			dWidth = 0;
			nReyleigh = 0;
			nVStressMethod = 0;
		}
	}

	public partial class T_SPRO_FLIP_LSPRING_CS
	{
		public double dA;
		public double dB;
		public double dRefRY;
		public double dRefX;
		public double dRefZ;
		public double dRY;
		public double dX;
		public double dZ;
		public int nReyleigh;

		public T_SPRO_FLIP_LSPRING_CS() { Initialize(); }

		public void Initialize()
		{
			dA = 0;
			dB = 0;
			dRefRY = 0;
			dRefX = 0;
			dRefZ = 0;
			dRY = 0;
			dX = 0;
			dZ = 0;
			nReyleigh = 0;
		}
	}

	public partial class T_SPRO_FLIP_MPC_CS
	{
		public bool bDX;
		public bool bDZ;
		public bool bP;
		public bool bRY;

		public T_SPRO_FLIP_MPC_CS() { Initialize(); }

		public void Initialize()
		{
			bDX = false;
			bDZ = false;
			bP = false;
			bRY = false;
		}
	}

	public partial class T_SPRO_FLIP_NODALMASS_CS
	{
		public double dA;
		public double dB;
		public double dMX;
		public double dMZ;
		public double dRMY;
		public uint nReyleigh;

		public T_SPRO_FLIP_NODALMASS_CS() { Initialize(); }

		public void Initialize()
		{
			dA = 0;
			dB = 0;
			dMX = 0;
			dMZ = 0;
			dRMY = 0;
			nReyleigh = 0;
		}
	}

	public partial class T_SPRO_FLIP_NSPRING_CS
	{
		/// <summary>
		/// The three ...sftK values and the bUse flags start at 0 and false. Nothing here ties a
		/// flag to its value, so one can be set without the other.
		/// </summary>
		public uint AsftK;
		public bool bUseAxis;
		public bool bUsePFact;
		public bool bUseRotation;
		public bool bUseShear;
		public double dA;
		public double dB;
		public double dElemCord;
		public double dPFact;
		public uint nRefDisp;
		public int nReyleigh;
		public uint RsftK;
		public uint SsftK;

		public T_SPRO_FLIP_NSPRING_CS() { Initialize(); }

		public void Initialize()
		{
			AsftK = 0;
			bUseAxis = false;
			bUsePFact = false;
			bUseRotation = false;
			bUseShear = false;
			dA = 0;
			dB = 0;
			dElemCord = 0;
			dPFact = 0;
			nRefDisp = 0;
			nReyleigh = 0;
			RsftK = 0;
			SsftK = 0;
		}
	}

	public partial class T_SPRO_FLIP_VBOUND_CS
	{
		public double dDepth;
		public double dMassDensity;
		public double dPSpeed;
		public double dSSpeed;

		public T_SPRO_FLIP_VBOUND_CS() { Initialize(); }

		public void Initialize()
		{
			dDepth = 0;
			dMassDensity = 0;
			dPSpeed = 0;
			dSSpeed = 0;
		}
	}

	public partial class T_SPRO_GGRD_CS
	{
		public double dElasticity;
		public double dPoissonRatio;
		/// <summary>
		/// Uses the same ten-zero dSize layout as T_SPRO_SECT_PROP_CS, with a separate list for
		/// each record.
		/// </summary>
		public List<double> dSize;
		public double dThermalCoeff;
		public double dWeightDensity;

		public T_SPRO_GGRD_CS() { Initialize(); }

		public void Initialize()
		{
			dElasticity = 0;
			dPoissonRatio = 0;
			dSize = new List<double>(new double[10]);
			dThermalCoeff = 0;
			dWeightDensity = 0;
		}
	}

	public partial class T_SPRO_INTF_CS
	{
		public bool bBrittle;
		public bool bDilatancyAngle;
		public bool bTensionCutOff;
		public double dCohesion;
		public double dDilatancyAngle;
		public double dFrictionAngle;
		public double dNormalStiff;
		public double dReduceShearStiff;
		public double dShearStiff;
		public double dTensileStrength;
		/// <summary>
		/// nNonlLinear is an int code, not a bool like the three flags above, so it can take more
		/// than two values.
		/// </summary>
		public int nNonlLinear;

		public T_SPRO_INTF_CS() { Initialize(); }

		public void Initialize()
		{
			bBrittle = false;
			bDilatancyAngle = false;
			bTensionCutOff = false;
			dCohesion = 0;
			dDilatancyAngle = 0;
			dFrictionAngle = 0;
			dNormalStiff = 0;
			dReduceShearStiff = 0;
			dShearStiff = 0;
			dTensileStrength = 0;
			nNonlLinear = 0;
		}
	}

	public partial class T_SPRO_LEM_CS
	{
		public bool bFromQS;
		public double dBackFillDensity;
		public double dBondDia;
		public double dBondSkinFriction;
		public double dContactCohes;
		public double dContactFricAngle;
		public double dCriticalAngle;
		public double dDiffusionA;
		public double dDiffusionW;
		public double dEqRadius;
		public double dFlexRigid;
		public double dFrictionCoeff;
		public double dGroutLength;
		public double dImposeSF;
		public double dImposeSF_Anch;
		public double dImpSeal;
		public double dLoadDirFactor;
		public double dMinLength;
		public double dPlasticMoment;
		public double dRCS;
		public double dSpacing;
		public double dWidth;
		public double dYieldF;
		/// <summary>
		/// Eight int settings follow, all reset to 0, and SffcK below is the only uint among them.
		/// </summary>
		public int nConsiderPulloutF_Anch;
		public int nConsiderPulloutF_StipFab;
		public int nFixCheck;
		public int nNumFricSide;
		public int nReinFEffect_Common;
		public int nReinFEffect_StipFab;
		public int nShearFDir;
		public int nTensShearMethod;
		public uint SffcK;

		public T_SPRO_LEM_CS() { Initialize(); }

		public void Initialize()
		{
			bFromQS = false;
			dBackFillDensity = 0;
			dBondDia = 0;
			dBondSkinFriction = 0;
			dContactCohes = 0;
			dContactFricAngle = 0;
			dCriticalAngle = 0;
			dDiffusionA = 0;
			dDiffusionW = 0;
			dEqRadius = 0;
			dFlexRigid = 0;
			dFrictionCoeff = 0;
			dGroutLength = 0;
			dImposeSF = 0;
			dImposeSF_Anch = 0;
			dImpSeal = 0;
			dLoadDirFactor = 0;
			dMinLength = 0;
			dPlasticMoment = 0;
			dRCS = 0;
			dSpacing = 0;
			dWidth = 0;
			dYieldF = 0;
			nConsiderPulloutF_Anch = 0;
			nConsiderPulloutF_StipFab = 0;
			nFixCheck = 0;
			nNumFricSide = 0;
			nReinFEffect_Common = 0;
			nReinFEffect_StipFab = 0;
			nShearFDir = 0;
			nTensShearMethod = 0;
			SffcK = 0;
		}
	}

	public partial class T_SPRO_LIQCA_BEAM_CS
	{
		public bool bNonlinear;
		public bool bRayLeigh;
		public double dA;
		public double dA1;
		/// <summary>
		/// Trailing-underscore fields such as dA1_ and dMf1_ are distinct from dA1 and dMf1, and
		/// each is reset on its own line.
		/// </summary>
		public double dA1_;
		public double dA2;
		public double dA2_;
		public double dA3;
		public double dAlpha0;
		public double dAlpha1;
		public double dE;
		public double dMassD;
		public double dMf1;
		public double dMf1_;
		public double dMf2;
		public double dMf2_;
		public double dYieldS;
		public uint nInputType;
		public uint nModel;
		public uint nSymType;

		public T_SPRO_LIQCA_BEAM_CS() { Initialize(); }

		public void Initialize()
		{
			bNonlinear = false;
			bRayLeigh = false;
			dA = 0;
			dA1 = 0;
			dA1_ = 0;
			dA2 = 0;
			dA2_ = 0;
			dA3 = 0;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dE = 0;
			dMassD = 0;
			dMf1 = 0;
			dMf1_ = 0;
			dMf2 = 0;
			dMf2_ = 0;
			dYieldS = 0;
			nInputType = 0;
			nModel = 0;
			nSymType = 0;
		}
	}

	public partial class T_SPRO_LIQCA_JOINT_CS
	{
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dC;
		public double dDepthW;
		public double dEffS;
		public double dFric;
		public double dKn;
		public double dKs;
		public double dStopS;
		public double dTens;

		public T_SPRO_LIQCA_JOINT_CS() { Initialize(); }

		public void Initialize()
		{
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dC = 0;
			dDepthW = 0;
			dEffS = 0;
			dFric = 0;
			dKn = 0;
			dKs = 0;
			dStopS = 0;
			dTens = 0;
		}
	}

	public partial class T_SPRO_LIQCA_JOINT_NSPR_CS
	{
		/// <summary>
		/// Shares bRayLeigh, dAlpha0, dAlpha1, dC, dDepthW, dFric, dKn, dKs and dTens with
		/// T_SPRO_LIQCA_JOINT_CS, but has no dEffS or dStopS. It adds the I/J initial values and
		/// nStrDisp. The two types are unrelated in code, so copying between them goes field by
		/// field.
		/// </summary>
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dC;
		public double dDepthW;
		public double dFric;
		public double dInitShrI;
		public double dInitShrJ;
		public double dInitVertI;
		public double dInitVertJ;
		public double dKn;
		public double dKs;
		public double dTens;
		public uint nStrDisp;

		public T_SPRO_LIQCA_JOINT_NSPR_CS() { Initialize(); }

		public void Initialize()
		{
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dC = 0;
			dDepthW = 0;
			dFric = 0;
			dInitShrI = 0;
			dInitShrJ = 0;
			dInitVertI = 0;
			dInitVertJ = 0;
			dKn = 0;
			dKs = 0;
			dTens = 0;
			nStrDisp = 0;
		}
	}

	public partial class T_SPRO_LIQCA_MPC_CS
	{
		/// <summary>
		/// Has the same flags as T_SPRO_FLIP_MPC_CS except bP. The two types are separate, so an
		/// instance of one cannot be assigned to a field of the other.
		/// </summary>
		public bool bDX;
		public bool bDZ;
		public bool bRY;

		public T_SPRO_LIQCA_MPC_CS() { Initialize(); }

		public void Initialize()
		{
			bDX = false;
			bDZ = false;
			bRY = false;
		}
	}

	public partial class T_SPRO_MATL_DESIGN_CS
	{
		public double dAllowC;
		public double dAllowL;
		public double dAllowS;
		public double dAllowT;
		public double dCyield;
		public double dDia;
		public double dFck;
		public double dFixL;
		public double dFshear;
		public double dGComp;
		public double dGDia;
		public double dGGE;
		public double dGPhi;
		public double dTyield;

		public T_SPRO_MATL_DESIGN_CS() { Initialize(); }

		public void Initialize()
		{
			dAllowC = 0;
			dAllowL = 0;
			dAllowS = 0;
			dAllowT = 0;
			dCyield = 0;
			dDia = 0;
			dFck = 0;
			dFixL = 0;
			dFshear = 0;
			dGComp = 0;
			dGDia = 0;
			dGGE = 0;
			dGPhi = 0;
			dTyield = 0;
		}
	}

	public partial class T_SPRO_PILE_CS
	{
		/// <summary>
		/// bReferenceDepth and bSlopTZ sit beside dReferenceDepth and dSlopTZ. Both pairs start at
		/// false and 0, and Initialize sets each member independently.
		/// </summary>
		public bool bPileTip;
		public bool bReferenceDepth;
		public bool bSlopTZ;
		public double dNormalStiff;
		public double dPShearStiff;
		public double dReferenceDepth;
		public double dSlopTZ;
		public double dTipCapa;
		public double dTipStiff;
		public double dUltimateShearF;
		public uint nTipStiff;
		public uint nTZType;
		public uint TPFuncK;
		public uint TZFuncK;

		public T_SPRO_PILE_CS() { Initialize(); }

		public void Initialize()
		{
			bPileTip = false;
			bReferenceDepth = false;
			bSlopTZ = false;
			dNormalStiff = 0;
			dPShearStiff = 0;
			dReferenceDepth = 0;
			dSlopTZ = 0;
			dTipCapa = 0;
			dTipStiff = 0;
			dUltimateShearF = 0;
			nTipStiff = 0;
			nTZType = 0;
			TPFuncK = 0;
			TZFuncK = 0;
		}
	}

	public partial class T_SPRO_SLFD_COMP_CS
	{
		public double dX1;
		public uint nType;

		public T_SPRO_SLFD_COMP_CS() { Initialize(); }

		public void Initialize()
		{
			dX1 = 0;
			nType = 0;
		}
	}

	public partial class T_SPRO_SLFD_CONS_CS
	{
		public uint nType;

		public T_SPRO_SLFD_CONS_CS() { Initialize(); }

		public void Initialize()
		{
			nType = 0;
		}
	}

	public partial class T_SPRO_SLFD_SECT_CS
	{
		public double dArea;
		public double dH;
		public double dI;
		public double dT1;
		public double dT2;
		public double dW;
		public double dWeight;
		public double dZ;
		public double dB;
		public double dD;
		public double dTw;

		public T_SPRO_SLFD_SECT_CS() { Initialize(); }

		public void Initialize()
		{
			dArea = 0;
			dH = 0;
			dI = 0;
			dT1 = 0;
			dT2 = 0;
			dW = 0;
			dWeight = 0;
			dZ = 0;
			dB = 0;
			dD = 0;
			dTw = 0;
		}
	}

	public partial class T_SPRO_SLFD_STEAL_CS
	{
		/// <summary>
		/// This record carries its own SLFD material and section types instead of the
		/// T_SPRO_MATL_CS and T_SPRO_SECT_CS used by T_SPRO_D_CS. Initialize creates both, so
		/// Matl.dAllowableStress and every Sect field read 0 on a new record.
		/// </summary>
		public double dCorrosion;
		public double dEta;
		public double dInterval;
		public T_SPRO_SLFD_MATL_CS Matl;
		public uint nMatlType;
		public uint nPileType;
		public uint nShapeType;
		public uint nType;
		public T_SPRO_SLFD_SECT_CS Sect;

		public T_SPRO_SLFD_STEAL_CS() { Initialize(); }

		public void Initialize()
		{
			dCorrosion = 0;
			dEta = 0;
			dInterval = 0;
			Matl = new T_SPRO_SLFD_MATL_CS();
			nMatlType = 0;
			nPileType = 0;
			nShapeType = 0;
			nType = 0;
			Sect = new T_SPRO_SLFD_SECT_CS();
		}
	}

	public partial class T_SPRO_SLFD_MATL_CS
	{
		public double dAllowableStress;

		public T_SPRO_SLFD_MATL_CS() { Initialize(); }

		public void Initialize()
		{
			dAllowableStress = 0;
		}
	}

	public partial class T_SPRO_SPRN_CS
	{
		/// <summary>
		/// The C and K values for X, Z and RY all start at 0, and bDamping starts false. Initialize
		/// does not link the flag to the C values.
		/// </summary>
		public bool bDamping;
		public double dCRY;
		public double dCX;
		public double dCZ;
		public double dKRY;
		public double dKX;
		public double dKZ;
		public uint nElnkType;

		public T_SPRO_SPRN_CS() { Initialize(); }

		public void Initialize()
		{
			bDamping = false;
			dCRY = 0;
			dCX = 0;
			dCZ = 0;
			dKRY = 0;
			dKX = 0;
			dKZ = 0;
			nElnkType = 0;
		}
	}

}
