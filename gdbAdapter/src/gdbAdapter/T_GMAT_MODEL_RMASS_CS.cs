using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_RMASS와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_RMASS_CS
	{
		public double	dElasticity;		// 탄성 계수
		public double	dPoissonRatio;		// 포아송비

		public bool		bUserShearModulus;	// 사용자 전단 탄성 계수 사용 여부
		public double	dShearModulus;		// 전단 탄성 계수

		public double	dDeclination;		// 교리각

		public int		nNumJoint;			// 절리수

		public double	dCohesionJ1;		// Cohesion-j1
		public double	dCohesionJ2;		// Cohesion-j2
		public double	dCohesionJ3;		// Cohesion-j3

		public double	dFrictionAngleJ1;	// Friction Angle-j1
		public double	dFrictionAngleJ2;	// Friction Angle-j2
		public double	dFrictionAngleJ3;	// Friction Angle-j3

		public double	dAlpha1J1;			// Alpha 1 -j1
		public double	dAlpha1J2;			// Alpha 1 -j2
		public double	dAlpha1J3;			// Alpha 1 -j3

		public double	dAlpha2J1;			// Alpha 2 -j1
		public double	dAlpha2J2;			// Alpha 2 -j2
		public double	dAlpha2J3;			// Alpha 2 -j3

		/// <summary>
		/// Initialize is declared in another part of this partial class and sets the starting
		/// values.
		/// </summary>
		public T_GMAT_MODEL_RMASS_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_RMASS *pData)
		{
			// A null target is ignored silently, so a caller cannot tell a skipped write from a
			// successful one.
			if (pData == null) return;

			// The native record is reset before copying so that any member not assigned below
			// holds the reset value, not leftover data.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dElasticity		= dElasticity;		// 탄성 계수
			pData->dPoissonRatio	= dPoissonRatio;	// 포아송비

            // Written as 1 or 0 because the native layout holds this flag as an int, not a managed
            // bool.
            pData->bUserShearModulus= bUserShearModulus ? (int)1 : (int)0;	// 사용자 전단 탄성 계수 사용 여부
			pData->dShearModulus	= dShearModulus;	// 전단 탄성 계수

			pData->dDeclination 	= dDeclination;		// 교리각

			pData->nNumJoint 		= nNumJoint;		// 절리수

			pData->dCohesionJ1		= dCohesionJ1;		// Cohesion-j1
        	pData->dCohesionJ2		= dCohesionJ2;		// Cohesion-j2
        	pData->dCohesionJ3		= dCohesionJ3;		// Cohesion-j3

        	pData->dFrictionAngleJ1	= dFrictionAngleJ1;	// Friction Angle-j1
	        pData->dFrictionAngleJ2	= dFrictionAngleJ2;	// Friction Angle-j2
        	pData->dFrictionAngleJ3	= dFrictionAngleJ3;	// Friction Angle-j3

        	pData->dAlpha1J1		= dAlpha1J1;		// Alpha 1 -j1
        	pData->dAlpha1J2		= dAlpha1J2;		// Alpha 1 -j2
        	pData->dAlpha1J3		= dAlpha1J3;		// Alpha 1 -j3

        	pData->dAlpha2J1		= dAlpha2J1;		// Alpha 2 -j1
        	pData->dAlpha2J2		= dAlpha2J2;		// Alpha 2 -j2
        	pData->dAlpha2J3		= dAlpha2J3;		// Alpha 2 -j3
		}// void Convert2DB(T_GMAT_MODEL_RMASS *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_RMASS *pData)
		{
			// A null pointer leaves every field unchanged, so the object keeps its Initialize
			// values or what a previous call loaded.
			if (pData == null) return;

			dElasticity		= pData->dElasticity;		// 탄성 계수
			dPoissonRatio	= pData->dPoissonRatio;		// 포아송비
			// The native record stores this flag as an int; any non-zero value reads back as true,
			// so a stored 2 returns as 1 on the next save.
			bUserShearModulus= (pData->bUserShearModulus != 0) ? (bool)true : (bool)false;	// 사용자 전단 탄성 계수 사용 여부

			dShearModulus	= pData->dShearModulus;		// 전단 탄성 계수

			dDeclination	= pData->dDeclination;		// 교리각

			// Copied without range checks; only three joint sets of cohesion, friction and alpha
			// values are stored, whatever count is held here.
			nNumJoint		= pData->nNumJoint;			// 절리수

			dCohesionJ1		= pData->dCohesionJ1;		// Cohesion-j1
			dCohesionJ2		= pData->dCohesionJ2;		// Cohesion-j2
			dCohesionJ3		= pData->dCohesionJ3;		// Cohesion-j3

			dFrictionAngleJ1= pData->dFrictionAngleJ1;	// Friction Angle-j1
			dFrictionAngleJ2= pData->dFrictionAngleJ2;	// Friction Angle-j2
			dFrictionAngleJ3= pData->dFrictionAngleJ3;	// Friction Angle-j3

			dAlpha1J1		= pData->dAlpha1J1;			// Alpha 1 -j1
			dAlpha1J2		= pData->dAlpha1J2;			// Alpha 1 -j2
			dAlpha1J3		= pData->dAlpha1J3;			// Alpha 1 -j3

			dAlpha2J1		= pData->dAlpha2J1;			// Alpha 2 -j1
			dAlpha2J2		= pData->dAlpha2J2;			// Alpha 2 -j2
			dAlpha2J3		= pData->dAlpha2J3;			// Alpha 2 -j3
		}// void Convert2CS(T_GMAT_MODEL_RMASS *pData)
	}// public class T_GMAT_MODEL_RMASS_CS
}// namespace gdbAdapter
