using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_D_MIN와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_D_MIN_CS
	{
		public double	dIncElasticity;			// 전체 영계수 
        public double   dRefHeight;				// 기준 높이 
        public double   dInitModulusDeform;		// 초기계수  
        public double   dCritcalModulusDeform;	// 상재층계수 
        public double   dNonlinearPropM;		// 비선형 상수 
        public double   dInitPoissRatio;		// 초기포아슨비 
        public double   dCritcalPoissRatio;		// 상재층포아슨비 
        public double   dNonlinearPropRn;		// 비선형상수
        public double   dShearStrength;			// 전단강도 
        public double   dTensileStrength;		// 인장강도 
        public double   dMohrEnParam;			// Mohr-Envelop 파라메터
        public double   dRelaxFactor;			// 변위 이완 계수 

		public bool		bSafetyFactor;			// 안전율 
		public double	dCohesion;				// 점착력 
		public double	dFrictionAngle;			// 마찰각 

		public T_GMAT_MODEL_D_MIN_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_D_MIN *pData)
		{
			// A null target is ignored silently, so a caller cannot tell a skipped write from a
			// successful one.
			if (pData == null) return;

			// Resets the native record first so members not assigned below do not keep stale data.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dIncElasticity		= dIncElasticity;		// Incremental elasticity
			pData->dRefHeight			= dRefHeight;			// Reference height
			pData->dInitModulusDeform	= dInitModulusDeform;	// Initial modulus of deformation
			pData->dCritcalModulusDeform= dCritcalModulusDeform;// Critical modulus of deformation
			pData->dNonlinearPropM		= dNonlinearPropM;		// Nonlinear material property
			pData->dInitPoissRatio		= dInitPoissRatio;		// Initial Poisson ratio
			pData->dCritcalPoissRatio	= dCritcalPoissRatio;	// Critical Poisson ratio
			pData->dNonlinearPropRn		= dNonlinearPropRn;		// Nonlinear material property
			pData->dShearStrength		= dShearStrength;		// Shear strength
			pData->dTensileStrength		= dTensileStrength;		// Tensile strength
			pData->dMohrEnParam			= dMohrEnParam;			// Mohr-Envelop parameter
			pData->dRelaxFactor			= dRelaxFactor;			// Relax factor

			// The native layout holds the flag as an int; true is written as 1 and false as 0.
			pData->bSafetyFactor	= bSafetyFactor ? (int)1 : (int)0;	// 안전율
			pData->dCohesion		= dCohesion;			// 점착력
			pData->dFrictionAngle	= dFrictionAngle;		// 마찰각
		}// void Convert2DB(T_GMAT_MODEL_D_MIN *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_D_MIN *pData)
		{
			// A null source leaves all fields as they were before the call.
			if (pData == null) return;

			dIncElasticity			= pData->dIncElasticity;		// Incremental elasticity
			dRefHeight				= pData->dRefHeight;			// Reference height
			dInitModulusDeform		= pData->dInitModulusDeform;	// Initial modulus of deformation
			dCritcalModulusDeform	= pData->dCritcalModulusDeform;	// Critical modulus of deformation
			dNonlinearPropM			= pData->dNonlinearPropM;		// Nonlinear material property
			dInitPoissRatio			= pData->dInitPoissRatio;		// Initial Poisson ratio
			dCritcalPoissRatio		= pData->dCritcalPoissRatio;	// Critical Poisson ratio
			dNonlinearPropRn		= pData->dNonlinearPropRn;		// Nonlinear material property
			dShearStrength			= pData->dShearStrength;		// Shear strength
			dTensileStrength		= pData->dTensileStrength;		// Tensile strength
			dMohrEnParam			= pData->dMohrEnParam;			// Mohr-Envelop parameter
			dRelaxFactor			= pData->dRelaxFactor;			// Relax factor

			// Any non-zero int reads as true; cohesion and friction angle are loaded whatever this
			// flag is.
			bSafetyFactor	= (pData->bSafetyFactor != 0) ? true : false;	// Use this material for the safety analysis
			dCohesion		= pData->dCohesion;
			dFrictionAngle	= pData->dFrictionAngle;
		}// void Convert2CS(T_GMAT_MODEL_D_MIN *pData)
	}// public class T_GMAT_MODEL_D_MIN_CS
}// namespace gdbAdapter
