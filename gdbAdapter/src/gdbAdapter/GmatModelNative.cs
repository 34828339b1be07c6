/*
 * Declares the native layouts of the ground material model records, which Convert2DB writes and
 * Convert2CS reads. Each struct is byte-packed. The Explicit ones fix every member's offset and
 * the total Size. The Sequential ones with Pack = 1 place members back to back in declaration
 * order with no padding. NativeRecord zeroes a record through a pointer before it is filled; it is
 * an unsafe class, so the project must allow unsafe code.
 */
using System.Runtime.InteropServices;

namespace gdbAdapter
{
	// Native (DB side) records of the ground material models. The records are packed (no padding),
	// so each member sits on the byte offset that Convert2DB/Convert2CS use. Flags are stored as int.

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 100)]
	public struct T_GMAT_MODEL_CSLCL
	{
		/// <summary>
		/// The offsets run without gaps: a double at 0 to 8, an int at 8 to 12, four doubles at 12
		/// to 44, an int at 44 to 48, five doubles at 48 to 88, then three ints at 88 to 100,
		/// matching Size = 100. Moving a member means updating every offset after it and the Size
		/// together.
		/// </summary>
		[FieldOffset(0)]  public double dSPTNValue;
		[FieldOffset(8)]  public int    nCalcMethod;
		[FieldOffset(12)] public double dCc;
		[FieldOffset(20)] public double dCr;
		[FieldOffset(28)] public double dPc;
		[FieldOffset(36)] public double dOCR;
		[FieldOffset(44)] public int    nDrain;
		[FieldOffset(48)] public double dCa;
		[FieldOffset(56)] public double dTs;
		[FieldOffset(64)] public double dTp;
		[FieldOffset(72)] public double dM;
		[FieldOffset(80)] public double dRF;
		[FieldOffset(88)] public int    EpfcK;
		[FieldOffset(92)] public int    MpfcK;
		[FieldOffset(96)] public int    CpfcK;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_CSLEK
	{
		public double dSPTNValue;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_CSLSN
	{
		/// <summary>
		/// The record is 12 bytes: the int follows the double at offset 8, with no padding after it
		/// under Pack = 1.
		/// </summary>
		public double dSPTNValue;
		public int    nCalcMethod;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_D_MIN
	{
		public double dIncElasticity;
		public double dRefHeight;
		public double dInitModulusDeform;
		public double dCritcalModulusDeform;
		public double dNonlinearPropM;
		public double dInitPoissRatio;
		public double dCritcalPoissRatio;
		public double dNonlinearPropRn;
		public double dShearStrength;
		public double dTensileStrength;
		public double dMohrEnParam;
		public double dRelaxFactor;
		/// <summary>
		/// The int flag sits at offset 96 after twelve doubles, so dCohesion starts at 100 and the
		/// record spans 116 bytes. With default packing, dCohesion would move to 104.
		/// </summary>
		public int    bSafetyFactor;
		public double dCohesion;
		public double dFrictionAngle;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
	public struct T_GMAT_MODEL_EQLN
	{
		[FieldOffset(0)]  public double dShearModulus;
		[FieldOffset(8)]  public double dPoissonRatio;
		[FieldOffset(16)] public double dDampingRatio;
		/// <summary>
		/// The two ints at 24 and 28 end the record at 32, which is its Size.
		/// </summary>
		[FieldOffset(24)] public int    bStrainProperty;
		[FieldOffset(28)] public int    StcoK;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 96)]
	public struct T_GMAT_MODEL_LEMHB
	{
		[FieldOffset(0)]  public double dMI;
		[FieldOffset(8)]  public double dGSI;
		[FieldOffset(16)] public double dD;
		[FieldOffset(24)] public double dUCS;
		/// <summary>
		/// Three flag and key pairs fill offsets 32 to 56, then doubles resume at 56; the last
		/// double ends at 96.
		/// </summary>
		[FieldOffset(32)] public int    bGSI_Table;
		[FieldOffset(36)] public int    GsiTableK;
		[FieldOffset(40)] public int    bMi_Table;
		[FieldOffset(44)] public int    MiTableK;
		[FieldOffset(48)] public int    bD_Table;
		[FieldOffset(52)] public int    DTableK;
		[FieldOffset(56)] public double dQS;
		[FieldOffset(64)] public double dLimitSoil;
		[FieldOffset(72)] public double dHoSoilElaCoeff;
		[FieldOffset(80)] public int    bNotWaterLevel;
		[FieldOffset(84)] public int    bPPCoeff;
		[FieldOffset(88)] public double dPPCoeff;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64)]
	public struct T_GMAT_MODEL_LEMMC
	{
		[FieldOffset(0)]  public double dIncCohesion;
		/// <summary>
		/// Four ints fill offsets 8 to 24 between the first double and dQS.
		/// </summary>
		[FieldOffset(8)]  public int    bAnisotropy;
		[FieldOffset(12)] public int    AnfcK;
		[FieldOffset(16)] public int    bNonlinear;
		[FieldOffset(20)] public int    NlfcK;
		[FieldOffset(24)] public double dQS;
		[FieldOffset(32)] public double dLimitSoil;
		[FieldOffset(40)] public double dHoSoilElaCoeff;
		[FieldOffset(48)] public int    bNotWaterLevel;
		[FieldOffset(52)] public int    bPPCoeff;
		[FieldOffset(56)] public double dPPCoeff;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 92)]
	public struct T_GMAT_MODEL_LEMSP
	{
		/// <summary>
		/// The record starts with an int, so every later double sits at 4 more than a multiple of 8
		/// (4, 20, 28, 36, 52, 60, 68, 84); the last one ends at Size = 92.
		/// </summary>
		[FieldOffset(0)]  public int    nTauSigmaVType;
		[FieldOffset(4)]  public double dTauSigmaV;
		[FieldOffset(12)] public int    bTauSigmaV_Table;
		[FieldOffset(16)] public int    TauSigmaVTableK;
		[FieldOffset(20)] public double dS;
		[FieldOffset(28)] public double dM;
		[FieldOffset(36)] public double dOCR;
		[FieldOffset(44)] public int    bOCR_Table;
		[FieldOffset(48)] public int    OCRTableK;
		[FieldOffset(52)] public double dQS;
		[FieldOffset(60)] public double dLimitSoil;
		[FieldOffset(68)] public double dHoSoilElaCoeff;
		[FieldOffset(76)] public int    bNotWaterLevel;
		[FieldOffset(80)] public int    bPPCoeff;
		[FieldOffset(84)] public double dPPCoeff;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_MODMH
	{
		public double dElasticityCoeff_Loading;
		public double dElasticityCoeff_UnReLoading;
		public double dReferencePressure;
		public double dPowerLowQ;
		public double dPercentageOfVoid;
		public double dNormalConsolStressRatio;
		/// <summary>
		/// Each int flag is followed by its double, so later members shift by 4 at a time:
		/// bDilatancyAngle sits at 48, dCohesion at 88, and the record spans 104 bytes.
		/// </summary>
		public int    bDilatancyAngle;
		public double dDilatancyAngle;
		public int    bConsiderCap;
		public double dCompYieldStress;
		public int    bCapCoeff;
		public double dCapCoeff;
		public int    bSafetyFactor;
		public double dCohesion;
		public double dFrictionAngle;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 56)]
	public struct T_GMAT_MODEL_PLPRM
	{
		/// <summary>
		/// The int at 0 puts the six doubles at 4 through 44 and bSAP at 52, giving Size = 56.
		/// </summary>
		[FieldOffset(0)]  public int    nSoilType;
		[FieldOffset(4)]  public double dInitKh;
		[FieldOffset(12)] public double dMeanKh;
		[FieldOffset(20)] public double dStrain50;
		[FieldOffset(28)] public double dUSideFriction;
		[FieldOffset(36)] public double dUTipResistance;
		[FieldOffset(44)] public double dRQD;
		[FieldOffset(52)] public int    bSAP;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_PYPRM
	{
		public double dShearStrength;
		public double dStrainAt50;
		public double dUltimateUnitSideFriction;
		public double dUltimateUnitTipResistance;
		public double dRQD;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T_GMAT_MODEL_RMASS
	{
		public double dElasticity;
		public double dPoissonRatio;
		/// <summary>
		/// The ints at 16 and 36 sit between doubles, which puts the twelve joint doubles at 40 to
		/// 136.
		/// </summary>
		public int    bUserShearModulus;
		public double dShearModulus;
		public double dDeclination;
		public int    nNumJoint;
		public double dCohesionJ1;
		public double dCohesionJ2;
		public double dCohesionJ3;
		public double dFrictionAngleJ1;
		public double dFrictionAngleJ2;
		public double dFrictionAngleJ3;
		public double dAlpha1J1;
		public double dAlpha1J2;
		public double dAlpha1J3;
		public double dAlpha2J1;
		public double dAlpha2J2;
		public double dAlpha2J3;
	}

	/// <summary>
	/// Resets a native material model record to its initial state (all bytes zero) before
	/// Convert2DB fills it, so nothing of an earlier record survives.
	/// </summary>
	public static unsafe class NativeRecord
	{
		/// <summary>
		/// Writes size zero bytes starting at p. A null p is ignored; any other pointer must
		/// address at least size writable bytes. All-zero bytes read back as 0 for the ints and
		/// +0.0 for the doubles.
		/// </summary>
		static void Clear(byte* p, int size)
		{
			if (p == null) return;
			for (int i = 0; i < size; i++) p[i] = 0;
		}

		/// <summary>
		/// Each overload passes its record's own sizeof, for example 100 bytes for
		/// T_GMAT_MODEL_CSLCL, so the whole record and nothing past it is cleared.
		/// </summary>
		public static void Clear(T_GMAT_MODEL_CSLCL* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_CSLCL)); }
		public static void Clear(T_GMAT_MODEL_CSLEK* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_CSLEK)); }
		public static void Clear(T_GMAT_MODEL_CSLSN* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_CSLSN)); }
		public static void Clear(T_GMAT_MODEL_D_MIN* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_D_MIN)); }
		public static void Clear(T_GMAT_MODEL_MODMH* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_MODMH)); }
		public static void Clear(T_GMAT_MODEL_PYPRM* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_PYPRM)); }
		public static void Clear(T_GMAT_MODEL_RMASS* p) { Clear((byte*)p, sizeof(T_GMAT_MODEL_RMASS)); }
	}
}
