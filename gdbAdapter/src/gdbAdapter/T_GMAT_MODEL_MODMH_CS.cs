using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_MODMH와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_MODMH_CS
	{
		public double dElasticityCoeff_Loading;		// Elasticity coefficient - Loading 
		public double dElasticityCoeff_UnReLoading;	// Elasticity coefficient - UnRe-Loading 
		
		public double dReferencePressure;			// Reference pressure 

		public double dPowerLowQ;					// Power law
		
		public double dPercentageOfVoid;			// Percentage of voids 
		public double dNormalConsolStressRatio;		// Normally Consolidated stress ratio 
		
		public bool	  bDilatancyAngle;				// Dilatancy angle
		public double dDilatancyAngle;

		public bool	  bConsiderCap;					// Consider Cap
		public double dCompYieldStress;				// Compression yield stress

		public bool   bCapCoeff;					// Cap coefficient
		public double dCapCoeff;

		public bool	  bSafetyFactor;				// Use this material for the safety analysis
		public double dCohesion;					// Cohesion
		public double dFrictionAngle;				// Friction angle

		public T_GMAT_MODEL_MODMH_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_MODMH *pData)
		{
			// A null target is ignored silently; nothing is written and no error is raised.
			if (pData == null) return;

			// Resets the native record first so members not assigned below do not carry data from
			// an earlier use.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dElasticityCoeff_Loading		= dElasticityCoeff_Loading;		// Elasticity coefficient - Loading 
			pData->dElasticityCoeff_UnReLoading	= dElasticityCoeff_UnReLoading;	// Elasticity coefficient - UnRe-Loading 

			pData->dReferencePressure			= dReferencePressure;			// Reference pressure 

			pData->dPowerLowQ					= dPowerLowQ;					// Power law 

			pData->dPercentageOfVoid			= dPercentageOfVoid;			// Percentage of voids 

			pData->dNormalConsolStressRatio		= dNormalConsolStressRatio;		// Normally Consolidated stress ratio
	
            // Each flag is stored as int 1 or 0 beside the value it governs; the value is written
            // even when the flag is off.
            pData->bDilatancyAngle				= bDilatancyAngle ? (int)1 : (int)0;	// Dilatancy angle
			pData->dDilatancyAngle				= dDilatancyAngle;

            pData->bConsiderCap					= bConsiderCap ? (int)1 : (int)0;		// Consider Cap
			pData->dCompYieldStress				= dCompYieldStress;				// Compression yield stress

            pData->bCapCoeff					= bCapCoeff ? (int)1 : (int)0;			// Cap coefficient
			pData->dCapCoeff					= dCapCoeff;

            pData->bSafetyFactor				= bSafetyFactor ? (int)1 : (int)0;		// Use this material for the safety analysis
			pData->dCohesion					= dCohesion;					// Cohesion
			pData->dFrictionAngle				= dFrictionAngle;				// Friction angle

		}// void Convert2DB(T_GMAT_MODEL_MODMH *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_MODMH *pData)
		{
			// A null source leaves all fields as they were.
			if (pData == null) return;

			dElasticityCoeff_Loading		= pData->dElasticityCoeff_Loading;
			dElasticityCoeff_UnReLoading	= pData->dElasticityCoeff_UnReLoading;

			dReferencePressure				= pData->dReferencePressure;

			dPowerLowQ						= pData->dPowerLowQ;

			dPercentageOfVoid				= pData->dPercentageOfVoid;

			dNormalConsolStressRatio		= pData->dNormalConsolStressRatio;
	
            // Any non-zero int reads as true, so the round trip normalises stored flags to 1 or 0.
            bDilatancyAngle					= (pData->bDilatancyAngle != 0) ? (bool)true : (bool)false;	// Dilatancy angle
			dDilatancyAngle					= pData->dDilatancyAngle;

            bConsiderCap					= (pData->bConsiderCap != 0) ? (bool)true : (bool)false;		// Consider Cap
			dCompYieldStress				= pData->dCompYieldStress;

            bCapCoeff						= (pData->bCapCoeff != 0) ? (bool)true : (bool)false;		// Cap coefficient
			dCapCoeff						= pData->dCapCoeff;

            // The cohesion and friction angle below are loaded whether or not this flag is set.
            bSafetyFactor					= (pData->bSafetyFactor != 0) ? (bool)true : (bool)false;	// Use this material for the safety analysis
			dCohesion						= pData->dCohesion;				// Cohesion
			dFrictionAngle					= pData->dFrictionAngle;		// Friction angle

		}// void Convert2CS(T_GMAT_MODEL_MODMH *pData)
	}// public class T_GMAT_MODEL_MODMH_CS
}// namespace gdbAdapter
