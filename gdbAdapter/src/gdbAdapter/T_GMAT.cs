/*
 * Defines the ground-material records passed to and from the model database: one base record with
 * shared soil properties such as weight density, elasticity, Poisson ratio, cohesion, friction
 * angle and permeability, and one parameter record per constitutive model. Each class is a set of
 * public fields whose constructor calls Initialize, which zeroes the numeric fields, clears the
 * flags and, in the base record, empties the name. No class allocates nested objects, so a reset
 * never breaks references held elsewhere, and two instances share nothing. Nothing here links a
 * base record to a model-parameter record or checks that values make physical sense, so a fresh
 * record of any class holds only zeros and false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_GMAT_BASE_CS
	{
		/// <summary>
		/// nModel, crColor and UspfK are raw uints that Initialize sets to 0; this class does no
		/// lookup on any of them, so a reset base record simply carries model 0, color 0 and key 0.
		/// </summary>
		public bool bUnsaturatedProp;
		public uint crColor;
		public double dCohesion;
		public double dElasticity;
		public double dFrictionAngle;
		public double dK0;
		/// <summary>
		/// Permeability is held per axis, X and Z as separate doubles; nDrainage is a plain int
		/// with no range check here.
		/// </summary>
		public double dPermeabilityCoefX;
		public double dPermeabilityCoefZ;
		public double dPoissonRatio;
		public double dSaturatedWDensity;
		public double dSkemptonCoef;
		public double dSpecStor;
		public double dThermalCoef;
		public double dValidNE;
		public double dWaterContentRatio;
		public double dWeightDensity;
		public int nDrainage;
		public uint nModel;
		public string strName;
		/// <summary>
		/// UspfK is stored only as a number; nothing in this class resolves it to a function
		/// record.
		/// </summary>
		public uint UspfK;

		public T_GMAT_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			bUnsaturatedProp = false;
			crColor = 0;
			dCohesion = 0;
			dElasticity = 0;
			dFrictionAngle = 0;
			dK0 = 0;
			dPermeabilityCoefX = 0;
			dPermeabilityCoefZ = 0;
			dPoissonRatio = 0;
			dSaturatedWDensity = 0;
			dSkemptonCoef = 0;
			dSpecStor = 0;
			dThermalCoef = 0;
			dValidNE = 0;
			dWaterContentRatio = 0;
			dWeightDensity = 0;
			nDrainage = 0;
			nModel = 0;
			strName = string.Empty;
			UspfK = 0;
		}
	}

	public partial class T_GMAT_MODEL_CCLAY_CS
	{
		/// <summary>
		/// bUserPc and dPc are cleared together to false and 0 on reset; this class does not make
		/// either depend on the other.
		/// </summary>
		public bool bUserPc;
		public double dCriticalStateVol;
		public double dOverConsolRatio;
		public double dPc;
		public double dSlopConsolLine;
		public double dSlopConsolOver;
		public double dSlopCriticalLine;

		public T_GMAT_MODEL_CCLAY_CS() { Initialize(); }

		public void Initialize()
		{
			bUserPc = false;
			dCriticalStateVol = 0;
			dOverConsolRatio = 0;
			dPc = 0;
			dSlopConsolLine = 0;
			dSlopConsolOver = 0;
			dSlopCriticalLine = 0;
		}
	}

	public partial class T_GMAT_MODEL_DRUCK_CS
	{
		/// <summary>
		/// Each optional value has its own bool, such as bDilatancyAngle beside dDilatancyAngle;
		/// Initialize clears the flag and zeroes the value together, and no code here reads the
		/// flag.
		/// </summary>
		public bool bDilatancyAngle;
		public bool bSafetyFactor;
		public double dCohesion;
		public double dDilatancyAngle;
		public double dFrictionAngle;
		public double dIncCohesion;
		public double dIncElasticity;
		public double dRefHeight;

		public T_GMAT_MODEL_DRUCK_CS() { Initialize(); }

		public void Initialize()
		{
			bDilatancyAngle = false;
			bSafetyFactor = false;
			dCohesion = 0;
			dDilatancyAngle = 0;
			dFrictionAngle = 0;
			dIncCohesion = 0;
			dIncElasticity = 0;
			dRefHeight = 0;
		}
	}

	public partial class T_GMAT_MODEL_ELAST_CS
	{
		/// <summary>
		/// dCohesion and dFrictionAngle here belong to this model record and are separate from the
		/// base record's fields of the same name; changing one leaves the other untouched.
		/// </summary>
		public bool bSafetyFactor;
		public double dCohesion;
		public double dFrictionAngle;
		public double dIncElasticity;
		public double dRefHeight;

		public T_GMAT_MODEL_ELAST_CS() { Initialize(); }

		public void Initialize()
		{
			bSafetyFactor = false;
			dCohesion = 0;
			dFrictionAngle = 0;
			dIncElasticity = 0;
			dRefHeight = 0;
		}
	}

	public partial class T_GMAT_MODEL_FLIP_CTGLASS_CS
	{
		/// <summary>
		/// The largest flag set among these records: six bool switches and dozens of doubles, all
		/// reset to false or 0. nRefDisp and nSpringNum are uint, so they cannot hold negative
		/// values and an int source needs an explicit cast.
		/// </summary>
		public bool bAdjJoint;
		public bool bDilatancy;
		public bool bDrain;
		public bool bEtcParam;
		public bool bLiquidParam;
		public bool bYmin;
		public double dA;
		public double dAA;
		public double dAttenuation;
		public double dB;
		public double dBB;
		public double dC1;
		public double dCoh;
		public double dEdcm;
		public double dFAABB;
		public double dGma;
		public double dHmaxL;
		public double dKf;
		public double dKLa;
		public double dKUa;
		public double dKx;
		public double dKy;
		public double dLk;
		public double dmG;
		public double dN;
		public double dnK;
		public double dPa;
		public double dPhif;
		public double dPhip;
		public double dPoi;
		public double dPRO;
		public double dPRY;
		public double dQ1;
		public double dQ2;
		public double dQ4;
		public double dQus;
		public double dRho;
		public double dRk;
		public double dRk2;
		public double dRrmtmp;
		public double dRy;
		public double dS1;
		public double dTolerance;
		public double dWidth;
		public double dYed;
		public double dYedc;
		public int nDamping;
		public int nGauss;
		public int nI865SW;
		public int nIterationCalc;
		public uint nRefDisp;
		public uint nSpringNum;
		public int nSRI;

		public T_GMAT_MODEL_FLIP_CTGLASS_CS() { Initialize(); }

		public void Initialize()
		{
			bAdjJoint = false;
			bDilatancy = false;
			bDrain = false;
			bEtcParam = false;
			bLiquidParam = false;
			bYmin = false;
			dA = 0;
			dAA = 0;
			dAttenuation = 0;
			dB = 0;
			dBB = 0;
			dC1 = 0;
			dCoh = 0;
			dEdcm = 0;
			dFAABB = 0;
			dGma = 0;
			dHmaxL = 0;
			dKf = 0;
			dKLa = 0;
			dKUa = 0;
			dKx = 0;
			dKy = 0;
			dLk = 0;
			dmG = 0;
			dN = 0;
			dnK = 0;
			dPa = 0;
			dPhif = 0;
			dPhip = 0;
			dPoi = 0;
			dPRO = 0;
			dPRY = 0;
			dQ1 = 0;
			dQ2 = 0;
			dQ4 = 0;
			dQus = 0;
			dRho = 0;
			dRk = 0;
			dRk2 = 0;
			dRrmtmp = 0;
			dRy = 0;
			dS1 = 0;
			dTolerance = 0;
			dWidth = 0;
			dYed = 0;
			dYedc = 0;
			nDamping = 0;
			nGauss = 0;
			nI865SW = 0;
			nIterationCalc = 0;
			nRefDisp = 0;
			nSpringNum = 0;
			nSRI = 0;
		}
	}

	public partial class T_GMAT_MODEL_FLIP_FLUID_CS
	{
		/// <summary>
		/// dRho, dWidth and nGauss share names with fields in the other FLIP records but are this
		/// class's own copies; all three reset to 0.
		/// </summary>
		public double dRho;
		public double dWidth;
		public int nGauss;

		public T_GMAT_MODEL_FLIP_FLUID_CS() { Initialize(); }

		public void Initialize()
		{
			dRho = 0;
			dWidth = 0;
			nGauss = 0;
		}
	}

	public partial class T_GMAT_MODEL_FLIP_LPLANE_CS
	{
		/// <summary>
		/// bType (bool) and nType (uint) are two distinct fields despite the shared stem;
		/// Initialize sets them to false and 0 respectively.
		/// </summary>
		public bool bAdjJoint;
		public bool bPoreWater;
		public bool bType;
		public double dA;
		public double dB;
		public double dElasticF;
		public double dKf;
		public double dN;
		public double dPoi;
		public double dRho;
		public double dWidth;
		public int nDamping;
		public int nGauss;
		/// <summary>
		/// nRefDisp is a uint here, while nDamping, nGauss and nSRI beside it are ints; code
		/// copying between these fields must cast.
		/// </summary>
		public uint nRefDisp;
		public int nSRI;
		public uint nType;

		public T_GMAT_MODEL_FLIP_LPLANE_CS() { Initialize(); }

		public void Initialize()
		{
			bAdjJoint = false;
			bPoreWater = false;
			bType = false;
			dA = 0;
			dB = 0;
			dElasticF = 0;
			dKf = 0;
			dN = 0;
			dPoi = 0;
			dRho = 0;
			dWidth = 0;
			nDamping = 0;
			nGauss = 0;
			nRefDisp = 0;
			nSRI = 0;
			nType = 0;
		}
	}

	public partial class T_GMAT_MODEL_FLIP_MSPRING_CS
	{
		/// <summary>
		/// Seven bool switches; bFVVG and dFVVG are a flag and a value of the same stem, reset
		/// together to false and 0.
		/// </summary>
		public bool bAdjJoint;
		public bool bDrain;
		public bool bFVVG;
		public bool bInitShear;
		public bool bIVVC;
		public bool bLiquidParam;
		public bool bYmin;
		public double dA;
		public double dAA;
		public double dAttenuation;
		public double dB;
		public double dBB;
		public double dC00;
		public double dC1;
		public double dCoh;
		public double dCx;
		public double dCz;
		public double dFAABB;
		public double dFVVG;
		public double dG00;
		public double dGma;
		public double dGx;
		public double dGz;
		public double dKf;
		public double dKma;
		public double dKx;
		public double dKy;
		public double dmG;
		public double dMk;
		public double dN;
		public double dP1;
		public double dP2;
		public double dPhif;
		public double dPhip;
		public double dPoi;
		public double dRho;
		public double dS1;
		public double dSigm0;
		public double dSus;
		public double dTolerance;
		public double dW1;
		public double dWidth;
		public int nDamping;
		public int nGauss;
		public int nIterationCalc;
		/// <summary>
		/// As in the other FLIP records, nRefDisp and nSpringNum are uint and the remaining
		/// counters are int.
		/// </summary>
		public uint nRefDisp;
		public uint nSpringNum;
		public int nSRI;
		public int nTmpMethod;

		public T_GMAT_MODEL_FLIP_MSPRING_CS() { Initialize(); }

		public void Initialize()
		{
			bAdjJoint = false;
			bDrain = false;
			bFVVG = false;
			bInitShear = false;
			bIVVC = false;
			bLiquidParam = false;
			bYmin = false;
			dA = 0;
			dAA = 0;
			dAttenuation = 0;
			dB = 0;
			dBB = 0;
			dC00 = 0;
			dC1 = 0;
			dCoh = 0;
			dCx = 0;
			dCz = 0;
			dFAABB = 0;
			dFVVG = 0;
			dG00 = 0;
			dGma = 0;
			dGx = 0;
			dGz = 0;
			dKf = 0;
			dKma = 0;
			dKx = 0;
			dKy = 0;
			dmG = 0;
			dMk = 0;
			dN = 0;
			dP1 = 0;
			dP2 = 0;
			dPhif = 0;
			dPhip = 0;
			dPoi = 0;
			dRho = 0;
			dS1 = 0;
			dSigm0 = 0;
			dSus = 0;
			dTolerance = 0;
			dW1 = 0;
			dWidth = 0;
			nDamping = 0;
			nGauss = 0;
			nIterationCalc = 0;
			nRefDisp = 0;
			nSpringNum = 0;
			nSRI = 0;
			nTmpMethod = 0;
		}
	}

	public partial class T_GMAT_MODEL_HOEKB_CS
	{
		/// <summary>
		/// Initial and residual values are stored as separate m and s pairs, four doubles in all,
		/// each reset to 0 with the strength and angle fields.
		/// </summary>
		public bool bSafetyFactor;
		public double dCohesion;
		public double dCompStrength;
		public double dFrictionAngle;
		public double dInitial_m;
		public double dInitial_s;
		public double dResidual_m;
		public double dResidual_s;

		public T_GMAT_MODEL_HOEKB_CS() { Initialize(); }

		public void Initialize()
		{
			bSafetyFactor = false;
			dCohesion = 0;
			dCompStrength = 0;
			dFrictionAngle = 0;
			dInitial_m = 0;
			dInitial_s = 0;
			dResidual_m = 0;
			dResidual_s = 0;
		}
	}

	public partial class T_GMAT_MODEL_HYPBC_CS
	{
		/// <summary>
		/// bUserKb and bUserKur sit beside dKb and dKur; Initialize clears each flag and zeroes its
		/// value, and nothing here uses one to pick the other.
		/// </summary>
		public bool bSafetyFactor;
		public bool bUserKb;
		public bool bUserKur;
		public double dAtmPressure;
		public double dCohesion;
		public double dExponent_m;
		public double dExponent_n;
		public double dFailureRatio;
		public double dFrictionAngle;
		public double dInitBulkModul;
		public double dKb;
		public double dKur;
		public double dMinConfStress;
		public double dMinTangentModulus;

		public T_GMAT_MODEL_HYPBC_CS() { Initialize(); }

		public void Initialize()
		{
			bSafetyFactor = false;
			bUserKb = false;
			bUserKur = false;
			dAtmPressure = 0;
			dCohesion = 0;
			dExponent_m = 0;
			dExponent_n = 0;
			dFailureRatio = 0;
			dFrictionAngle = 0;
			dInitBulkModul = 0;
			dKb = 0;
			dKur = 0;
			dMinConfStress = 0;
			dMinTangentModulus = 0;
		}
	}

	public partial class T_GMAT_MODEL_LECMDL_CS
	{
		/// <summary>
		/// Only doubles apart from nDs, a uint; a reset record is all zeros.
		/// </summary>
		public double dC;
		public double dConst;
		public double dEffGv;
		public double dEo;
		public double dInangle;
		public double dL;
		public double dPoisson;
		public double dStopGv;
		public double dYsat;
		public double dYt;
		public uint nDs;

		public T_GMAT_MODEL_LECMDL_CS() { Initialize(); }

		public void Initialize()
		{
			dC = 0;
			dConst = 0;
			dEffGv = 0;
			dEo = 0;
			dInangle = 0;
			dL = 0;
			dPoisson = 0;
			dStopGv = 0;
			dYsat = 0;
			dYt = 0;
			nDs = 0;
		}
	}

	public partial class T_GMAT_MODEL_LELMDL_CS
	{
		/// <summary>
		/// bMacro and bRayLeigh are independent flags reset to false; dAlpha0 and dAlpha1 reset to
		/// 0 alongside them.
		/// </summary>
		public bool bMacro;
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dDrain;
		public double dDrainEff;
		public double dEffGv;
		public double dEo;
		public double dKw;
		public double dL;
		public double dLameU;
		public double dLameY;
		public double dStopGv;
		public double dVelP;
		public double dVelS;
		public double dWellR;
		public double dWkf;
		public double dYsat;
		public double dYt;

		public T_GMAT_MODEL_LELMDL_CS() { Initialize(); }

		public void Initialize()
		{
			bMacro = false;
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dDrain = 0;
			dDrainEff = 0;
			dEffGv = 0;
			dEo = 0;
			dKw = 0;
			dL = 0;
			dLameU = 0;
			dLameY = 0;
			dStopGv = 0;
			dVelP = 0;
			dVelS = 0;
			dWellR = 0;
			dWkf = 0;
			dYsat = 0;
			dYt = 0;
		}
	}

	public partial class T_GMAT_MODEL_LREMDL_CS
	{
		/// <summary>
		/// Shares many field names with the LE and LR records (dEo, dYt, dYsat, dWkf and others),
		/// but each class keeps its own copies; nothing here copies values between them.
		/// </summary>
		public bool bMacro;
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dB0;
		public double dB1;
		public double dC1;
		public double dC2;
		public double dCf;
		public double dCompress;
		public double dDrain;
		public double dDrainEff;
		public double dEffGv;
		public double dEo;
		public double dExpand;
		public double dInitG;
		public double dInparaB;
		public double dInparaS;
		public double dKw;
		public double dL;
		public double dM;
		public double dMf;
		public double dMm;
		public double dOCR;
		public double dShearA;
		public double dShearG;
		public double dStopGv;
		public double dTheta;
		public double dTranparaA;
		public double dTranparaB;
		public double dVelP;
		public double dVelS;
		public double dWellR;
		public double dWkf;
		public double dYsat;
		public double dYt;

		public T_GMAT_MODEL_LREMDL_CS() { Initialize(); }

		public void Initialize()
		{
			bMacro = false;
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dB0 = 0;
			dB1 = 0;
			dC1 = 0;
			dC2 = 0;
			dCf = 0;
			dCompress = 0;
			dDrain = 0;
			dDrainEff = 0;
			dEffGv = 0;
			dEo = 0;
			dExpand = 0;
			dInitG = 0;
			dInparaB = 0;
			dInparaS = 0;
			dKw = 0;
			dL = 0;
			dM = 0;
			dMf = 0;
			dMm = 0;
			dOCR = 0;
			dShearA = 0;
			dShearG = 0;
			dStopGv = 0;
			dTheta = 0;
			dTranparaA = 0;
			dTranparaB = 0;
			dVelP = 0;
			dVelS = 0;
			dWellR = 0;
			dWkf = 0;
			dYsat = 0;
			dYt = 0;
		}
	}

	public partial class T_GMAT_MODEL_LROMDL_CS
	{
		/// <summary>
		/// nPara is the only unsigned field; the rest are doubles and two flags, all zero or false
		/// after Initialize.
		/// </summary>
		public bool bMacro;
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dC;
		public double dDrain;
		public double dDrainEff;
		public double dEffGv;
		public double dEo;
		public double dHmax;
		public double dInangle;
		public double dInitGa;
		public double dInitGb;
		public double dKw;
		public double dL;
		public double dParaA;
		public double dParaG;
		public double dPoisson;
		public double dStopGv;
		public double dVelP;
		public double dVelS;
		public double dWellR;
		public double dWkf;
		public double dY05;
		public double dYr;
		public double dYsat;
		public double dYt;
		public uint nPara;

		public T_GMAT_MODEL_LROMDL_CS() { Initialize(); }

		public void Initialize()
		{
			bMacro = false;
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dC = 0;
			dDrain = 0;
			dDrainEff = 0;
			dEffGv = 0;
			dEo = 0;
			dHmax = 0;
			dInangle = 0;
			dInitGa = 0;
			dInitGb = 0;
			dKw = 0;
			dL = 0;
			dParaA = 0;
			dParaG = 0;
			dPoisson = 0;
			dStopGv = 0;
			dVelP = 0;
			dVelS = 0;
			dWellR = 0;
			dWkf = 0;
			dY05 = 0;
			dYr = 0;
			dYsat = 0;
			dYt = 0;
			nPara = 0;
		}
	}

	public partial class T_GMAT_MODEL_LSDMDL_CS
	{
		/// <summary>
		/// dMf and nMf, and dMm and nMm, are separate fields of different types (double and uint)
		/// that Initialize zeroes independently; code must pick the field by its prefix.
		/// </summary>
		public bool bMacro;
		public bool bModiSoil;
		public bool bRayLeigh;
		public double dAlpha0;
		public double dAlpha1;
		public double dB0;
		public double dB1;
		public double dCd;
		public double dCf;
		public double dCompress;
		public double dDn;
		public double dDo;
		public double dDrain;
		public double dDrainEff;
		public double dEffGv;
		public double dEo;
		public double dExpand;
		public double dFacStrR;
		public double dInangle;
		public double dInitG;
		public double dKw;
		public double dL;
		public double dMangle;
		public double dMf;
		public double dMm;
		public double dOCR;
		public double dResStrR;
		public double dSe;
		public double dSp;
		public double dStopGv;
		public double dVelP;
		public double dVelS;
		public double dWellR;
		public double dWkf;
		public double dYsat;
		public double dYt;
		/// <summary>
		/// Six uint fields follow; they cannot be negative, and assigning an int value needs a
		/// cast.
		/// </summary>
		public uint nDs;
		public uint nInitGE;
		public uint nMf;
		public uint nMm;
		public uint nPst;
		public uint nSs;

		public T_GMAT_MODEL_LSDMDL_CS() { Initialize(); }

		public void Initialize()
		{
			bMacro = false;
			bModiSoil = false;
			bRayLeigh = false;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dB0 = 0;
			dB1 = 0;
			dCd = 0;
			dCf = 0;
			dCompress = 0;
			dDn = 0;
			dDo = 0;
			dDrain = 0;
			dDrainEff = 0;
			dEffGv = 0;
			dEo = 0;
			dExpand = 0;
			dFacStrR = 0;
			dInangle = 0;
			dInitG = 0;
			dKw = 0;
			dL = 0;
			dMangle = 0;
			dMf = 0;
			dMm = 0;
			dOCR = 0;
			dResStrR = 0;
			dSe = 0;
			dSp = 0;
			dStopGv = 0;
			dVelP = 0;
			dVelS = 0;
			dWellR = 0;
			dWkf = 0;
			dYsat = 0;
			dYt = 0;
			nDs = 0;
			nInitGE = 0;
			nMf = 0;
			nMm = 0;
			nPst = 0;
			nSs = 0;
		}
	}

	public partial class T_GMAT_MODEL_MCLAY_CS
	{
		/// <summary>
		/// nLimitStateSet and nPcCalcMethod are ints reset to 0; this class stores them without
		/// checking which values are allowed.
		/// </summary>
		public double dCriticalStateVol;
		public double dE0;
		public double dOverConsolRatio;
		public double dPc;
		public double dPcRatio;
		public double dPHStress;
		public double dSlopConsolLine;
		public double dSlopConsolOver;
		public double dSlopCriticalLine;
		public int nLimitStateSet;
		public int nPcCalcMethod;

		public T_GMAT_MODEL_MCLAY_CS() { Initialize(); }

		public void Initialize()
		{
			dCriticalStateVol = 0;
			dE0 = 0;
			dOverConsolRatio = 0;
			dPc = 0;
			dPcRatio = 0;
			dPHStress = 0;
			dSlopConsolLine = 0;
			dSlopConsolOver = 0;
			dSlopCriticalLine = 0;
			nLimitStateSet = 0;
			nPcCalcMethod = 0;
		}
	}

	public partial class T_GMAT_MODEL_MOHRC_CS
	{
		/// <summary>
		/// Three flags, each beside the value it names (dilatancy angle, safety factor, tensile
		/// strength); Initialize clears each flag and zeroes the related double.
		/// </summary>
		public bool bDilatancyAngle;
		public bool bSafetyFactor;
		public bool bTensileStrength;
		public double dCohesion;
		public double dDilatancyAngle;
		public double dFrictionAngle;
		public double dIncCohesion;
		public double dIncElasticity;
		public double dRefHeight;
		public double dTensileStrength;

		public T_GMAT_MODEL_MOHRC_CS() { Initialize(); }

		public void Initialize()
		{
			bDilatancyAngle = false;
			bSafetyFactor = false;
			bTensileStrength = false;
			dCohesion = 0;
			dDilatancyAngle = 0;
			dFrictionAngle = 0;
			dIncCohesion = 0;
			dIncElasticity = 0;
			dRefHeight = 0;
			dTensileStrength = 0;
		}
	}

	public partial class T_GMAT_MODEL_REP_LSDMDL_CS
	{
		/// <summary>
		/// This record spells its flag bRayleigh, while the LE, LR and LS records use bRayLeigh, so
		/// code that matches fields by name must use each class's own spelling.
		/// </summary>
		public bool bMacro;
		public bool bRayleigh;
		public double dA2;
		public double dAcm;
		public double dAlpha0;
		public double dAlpha1;
		public double dAlphaE;
		public double dB0;
		public double dB1;
		public double dB2;
		public double dB3;
		public double dBeta;
		public double dCd;
		public double dCf;
		public double dCns;
		public double dCompress;
		public double dDn;
		public double dDo;
		public double dDrain;
		public double dDrainEff;
		public double dEffGv;
		public double dEm;
		public double dEo;
		public double dExpand;
		public double dFacStrR;
		public double dGamma1;
		public double dGamma2;
		public double dInangle;
		public double dInitG;
		public double dKw;
		public double dL;
		public double dMangle;
		public double dMf;
		public double dMm;
		public double dN2;
		/// <summary>
		/// dOcr and dOCR are two distinct fields, since C# names are case-sensitive; Initialize
		/// zeroes both, and writing one leaves the other unchanged.
		/// </summary>
		public double dOcr;
		public double dOCR;
		public double dResStrR;
		public double dSe;
		public double dSp;
		public double dStopGv;
		public double dVelP;
		public double dVelS;
		public double dWellR;
		public double dWkf;
		public double dYsat;
		public double dYt;
		public uint nDs;
		public uint nInitGE;
		public uint nMf;
		public uint nMm;
		public uint nPst;
		public uint nSs;

		public T_GMAT_MODEL_REP_LSDMDL_CS() { Initialize(); }

		public void Initialize()
		{
			bMacro = false;
			bRayleigh = false;
			dA2 = 0;
			dAcm = 0;
			dAlpha0 = 0;
			dAlpha1 = 0;
			dAlphaE = 0;
			dB0 = 0;
			dB1 = 0;
			dB2 = 0;
			dB3 = 0;
			dBeta = 0;
			dCd = 0;
			dCf = 0;
			dCns = 0;
			dCompress = 0;
			dDn = 0;
			dDo = 0;
			dDrain = 0;
			dDrainEff = 0;
			dEffGv = 0;
			dEm = 0;
			dEo = 0;
			dExpand = 0;
			dFacStrR = 0;
			dGamma1 = 0;
			dGamma2 = 0;
			dInangle = 0;
			dInitG = 0;
			dKw = 0;
			dL = 0;
			dMangle = 0;
			dMf = 0;
			dMm = 0;
			dN2 = 0;
			dOcr = 0;
			dOCR = 0;
			dResStrR = 0;
			dSe = 0;
			dSp = 0;
			dStopGv = 0;
			dVelP = 0;
			dVelS = 0;
			dWellR = 0;
			dWkf = 0;
			dYsat = 0;
			dYt = 0;
			nDs = 0;
			nInitGE = 0;
			nMf = 0;
			nMm = 0;
			nPst = 0;
			nSs = 0;
		}
	}

	public partial class T_GMAT_MODEL_SOHTA_CS
	{
		/// <summary>
		/// Four flags pair with values of the same stem (Cc, Cr, PcRatio, PHStress), plus
		/// bAutoCalc; a reset sets every flag false and every value 0, and no code here derives a
		/// value from another.
		/// </summary>
		public bool bAutoCalc;
		public bool bCc;
		public bool bCr;
		public bool bPcRatio;
		public bool bPHStress;
		public double d2DDCoeff;
		public double dCc;
		public double dCr;
		public double dDrainL;
		public double dExpCoeff;
		public double dInitVolModR;
		public double dIP;
		public double dKOc;
		public double dOCR;
		public double dOCSlope;
		public double dPcRatio;
		public double dPHStress;
		public double dRCSlope;
		public int nCalcMethod;

		public T_GMAT_MODEL_SOHTA_CS() { Initialize(); }

		public void Initialize()
		{
			bAutoCalc = false;
			bCc = false;
			bCr = false;
			bPcRatio = false;
			bPHStress = false;
			d2DDCoeff = 0;
			dCc = 0;
			dCr = 0;
			dDrainL = 0;
			dExpCoeff = 0;
			dInitVolModR = 0;
			dIP = 0;
			dKOc = 0;
			dOCR = 0;
			dOCSlope = 0;
			dPcRatio = 0;
			dPHStress = 0;
			dRCSlope = 0;
			nCalcMethod = 0;
		}
	}

	public partial class T_GMAT_MODEL_SOLIFLUK_CS
	{
		/// <summary>
		/// bFLB and dFLB are a flag and a value reset together; iAlpha and nLayr are ints reset to
		/// 0.
		/// </summary>
		public bool bFLB;
		public double dE;
		public double dE0;
		public double dFC;
		public double dFL;
		public double dFLB;
		public double dN0;
		public double dRu;
		public double dTauR;
		public int iAlpha;
		public int nLayr;

		public T_GMAT_MODEL_SOLIFLUK_CS() { Initialize(); }

		public void Initialize()
		{
			bFLB = false;
			dE = 0;
			dE0 = 0;
			dFC = 0;
			dFL = 0;
			dFLB = 0;
			dN0 = 0;
			dRu = 0;
			dTauR = 0;
			iAlpha = 0;
			nLayr = 0;
		}
	}

	public partial class T_GMAT_MODEL_STRNS_CS
	{

		/// <summary>
		/// Declares no fields and has an empty Initialize, so constructing one sets nothing.
		/// </summary>
		public T_GMAT_MODEL_STRNS_CS() { Initialize(); }

		public void Initialize()
		{
		}
	}

	public partial class T_GMAT_MODEL_TRESC_CS
	{
		/// <summary>
		/// Holds only a safety-factor flag and three strength values, all reset to false or 0.
		/// </summary>
		public bool bSafetyFactor;
		public double dCohesion;
		public double dFrictionAngle;
		public double dTensileStrength;

		public T_GMAT_MODEL_TRESC_CS() { Initialize(); }

		public void Initialize()
		{
			bSafetyFactor = false;
			dCohesion = 0;
			dFrictionAngle = 0;
			dTensileStrength = 0;
		}
	}

	public partial class T_GMAT_MODEL_TRISO_CS
	{

		/// <summary>
		/// Like the other field-less model record, its constructor calls an Initialize that has no
		/// body.
		/// </summary>
		public T_GMAT_MODEL_TRISO_CS() { Initialize(); }

		public void Initialize()
		{
		}
	}

}
