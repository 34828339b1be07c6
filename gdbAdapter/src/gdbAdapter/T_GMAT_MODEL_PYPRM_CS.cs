using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_PYPRM와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_PYPRM_CS
	{
		public double	dShearStrength;				// Shear strength
		public double	dStrainAt50;				// Strain at 50% stregth
		public double	dUltimateUnitSideFriction;	// Ultimate unit side friction
		public double	dUltimateUnitTipResistance;	// Ultimate unit tip resistance
		public double	dRQD;

		public T_GMAT_MODEL_PYPRM_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_PYPRM *pData)
		{
			// A null target is ignored silently and nothing is written.
			if (pData == null) return;

			// Resets the native record first so anything not assigned below does not keep stale
			// data.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dShearStrength				= dShearStrength;
			pData->dStrainAt50					= dStrainAt50;
			pData->dUltimateUnitSideFriction	= dUltimateUnitSideFriction;
			pData->dUltimateUnitTipResistance	= dUltimateUnitTipResistance;
			pData->dRQD							= dRQD;
		}// void Convert2DB(T_GMAT_MODEL_PYPRM *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_PYPRM *pData)
		{
			// A null source leaves every field unchanged.
			if (pData == null) return;

			dShearStrength					= pData->dShearStrength;
			dStrainAt50						= pData->dStrainAt50;
			dUltimateUnitSideFriction		= pData->dUltimateUnitSideFriction;
			dUltimateUnitTipResistance		= pData->dUltimateUnitTipResistance;
			dRQD							= pData->dRQD;

		}// void Convert2CS(T_GMAT_MODEL_PYPRM *pData)
	}// public class T_GMAT_MODEL_PYPRM_CS
}// namespace gdbAdapter
