/*
 * Sets every field of each ground material record class back to zero or false. Each class whose
 * constructor is shown calls Initialize from it, so a new object starts in this state. Convert2CS
 * on a null pointer returns early and leaves these values in place. Calling Initialize again on an
 * existing object resets only the fields listed here, so a field added to a class also needs a
 * line in its method.
 */
namespace gdbAdapter
{
	// Other halves of the ground material model records: Initialize() gives the initial state
	// (the same state NativeRecord.Clear gives a native record: every value zero, every flag off).
	public partial class T_GMAT_MODEL_CSLCL_CS
	{
		/// <summary>
		/// Convert2DB stores each uint here as an int, so these zeros land as int 0 at offsets 44,
		/// 88, 92 and 96 (and in nCalcMethod) and Convert2CS reads them back as 0.
		/// </summary>
		public void Initialize()
		{
			dSPTNValue = 0.0;
			nCalcMethod = 0;
			dCc = 0.0;
			dCr = 0.0;
			dPc = 0.0;
			dOCR = 0.0;
			nDrain = 0;
			dCa = 0.0;
			dTs = 0.0;
			dTp = 0.0;
			dM = 0.0;
			dRF = 0.0;
			EpfcK = 0;
			MpfcK = 0;
			CpfcK = 0;
		}
	}

	public partial class T_GMAT_MODEL_CSLEK_CS
	{
		/// <summary>
		/// Resets the single SPT-N value, the only field this class's converters copy.
		/// </summary>
		public void Initialize()
		{
			dSPTNValue = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_CSLSN_CS
	{
		public void Initialize()
		{
			dSPTNValue = 0.0;
			nCalcMethod = 0;
		}
	}

	public partial class T_GMAT_MODEL_D_MIN_CS
	{
		/// <summary>
		/// Convert2DB writes the false flag as int 0; cohesion and friction angle are reset too,
		/// because both converters copy them whatever the flag is.
		/// </summary>
		public void Initialize()
		{
			dIncElasticity = 0.0;
			dRefHeight = 0.0;
			dInitModulusDeform = 0.0;
			dCritcalModulusDeform = 0.0;
			dNonlinearPropM = 0.0;
			dInitPoissRatio = 0.0;
			dCritcalPoissRatio = 0.0;
			dNonlinearPropRn = 0.0;
			dShearStrength = 0.0;
			dTensileStrength = 0.0;
			dMohrEnParam = 0.0;
			dRelaxFactor = 0.0;
			bSafetyFactor = false;
			dCohesion = 0.0;
			dFrictionAngle = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_EQLN_CS
	{
		public void Initialize()
		{
			dShearModulus = 0.0;
			dPoissonRatio = 0.0;
			dDampingRatio = 0.0;
			bStrainProperty = false;
			StcoK = 0;
		}
	}

	public partial class T_GMAT_MODEL_LEMHB_CS
	{
		/// <summary>
		/// Each table flag is reset together with its K value, so a fresh object has every table
		/// flag off and every table key at 0.
		/// </summary>
		public void Initialize()
		{
			dUCS = 0.0;
			dMI = 0.0;
			dGSI = 0.0;
			dD = 0.0;
			bGSI_Table = false;
			GsiTableK = 0;
			bMi_Table = false;
			MiTableK = 0;
			bD_Table = false;
			DTableK = 0;
			dQS = 0.0;
			dLimitSoil = 0.0;
			dHoSoilElaCoeff = 0.0;
			bNotWaterLevel = false;
			bPPCoeff = false;
			dPPCoeff = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_LEMMC_CS
	{
		public void Initialize()
		{
			dIncCohesion = 0.0;
			bAnisotropy = false;
			AnfcK = 0;
			bNonlinear = false;
			NlfcK = 0;
			dQS = 0.0;
			dLimitSoil = 0.0;
			dHoSoilElaCoeff = 0.0;
			bNotWaterLevel = false;
			bPPCoeff = false;
			dPPCoeff = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_LEMSP_CS
	{
		public void Initialize()
		{
			nTauSigmaVType = 0;
			dTauSigmaV = 0.0;
			bTauSigmaV_Table = false;
			TauSigmaVTableK = 0;
			dS = 0.0;
			dM = 0.0;
			dOCR = 0.0;
			bOCR_Table = false;
			OCRTableK = 0;
			dQS = 0.0;
			dLimitSoil = 0.0;
			dHoSoilElaCoeff = 0.0;
			bNotWaterLevel = false;
			bPPCoeff = false;
			dPPCoeff = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_MODMH_CS
	{
		/// <summary>
		/// Each flag goes back to false together with the value beside it, matching the int 0 and
		/// 0.0 that Convert2DB writes for them.
		/// </summary>
		public void Initialize()
		{
			dElasticityCoeff_Loading = 0.0;
			dElasticityCoeff_UnReLoading = 0.0;
			dReferencePressure = 0.0;
			dPowerLowQ = 0.0;
			dPercentageOfVoid = 0.0;
			dNormalConsolStressRatio = 0.0;
			bDilatancyAngle = false;
			dDilatancyAngle = 0.0;
			bConsiderCap = false;
			dCompYieldStress = 0.0;
			bCapCoeff = false;
			dCapCoeff = 0.0;
			bSafetyFactor = false;
			dCohesion = 0.0;
			dFrictionAngle = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_PLPRM_CS
	{
		public void Initialize()
		{
			nSoilType = 0;
			dInitKh = 0.0;
			dMeanKh = 0.0;
			dStrain50 = 0.0;
			dUSideFriction = 0.0;
			dUTipResistance = 0.0;
			dRQD = 0.0;
			bSAP = false;
		}
	}

	public partial class T_GMAT_MODEL_PYPRM_CS
	{
		public void Initialize()
		{
			dShearStrength = 0.0;
			dStrainAt50 = 0.0;
			dUltimateUnitSideFriction = 0.0;
			dUltimateUnitTipResistance = 0.0;
			dRQD = 0.0;
		}
	}

	public partial class T_GMAT_MODEL_RMASS_CS
	{
		/// <summary>
		/// The joint count and all three joint sets return to 0 together; no check ties nNumJoint
		/// to how many of the J1 to J3 values are in use.
		/// </summary>
		public void Initialize()
		{
			dElasticity = 0.0;
			dPoissonRatio = 0.0;
			bUserShearModulus = false;
			dShearModulus = 0.0;
			dDeclination = 0.0;
			nNumJoint = 0;
			dCohesionJ1 = 0.0;
			dCohesionJ2 = 0.0;
			dCohesionJ3 = 0.0;
			dFrictionAngleJ1 = 0.0;
			dFrictionAngleJ2 = 0.0;
			dFrictionAngleJ3 = 0.0;
			dAlpha1J1 = 0.0;
			dAlpha1J2 = 0.0;
			dAlpha1J3 = 0.0;
			dAlpha2J1 = 0.0;
			dAlpha2J2 = 0.0;
			dAlpha2J3 = 0.0;
		}
	}

}
