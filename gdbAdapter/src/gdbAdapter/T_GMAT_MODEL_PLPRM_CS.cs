using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_PLPRM와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_PLPRM_CS
	{
		public uint		nSoilType;				// Soil type
		public double	dInitKh;				// Initial horizontal modulus of subgrade reaction
		public double	dMeanKh;				// Mean horizontal modulus of subgrade reaction
		public double	dStrain50;				// Strain at 50% stregth
		public double	dUSideFriction;			// Ultimate unit side friction
		public double	dUTipResistance;		// Ultimate unit tip resistance
		public double	dRQD;

		public bool		bSAP;					// SAP

		public T_GMAT_MODEL_PLPRM_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_PLPRM *pData)
		{
			*(int*)((byte*)pData) = (int)nSoilType;
			*(double*)((byte*)pData + 4)  = dInitKh;
            *(double*)((byte*)pData + 12) = dMeanKh;
            *(double*)((byte*)pData + 20) = dStrain50;
            *(double*)((byte*)pData + 28) = dUSideFriction;
            *(double*)((byte*)pData + 36) = dUTipResistance;
            *(double*)((byte*)pData + 44) = dRQD;
            *(int*)((byte*)pData + 52) = bSAP ? 1 : 0;
		}// void Convert2DB(T_GMAT_MODEL_PLPRM *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_PLPRM *pData)
		{
            // There is no null check here. The leading int puts all six doubles at offsets 4, 12,
            // 20, 28, 36 and 44, which only fits a packed native record.
            nSoilType		= (uint)(*(int*)((byte*)pData));
            dInitKh			= *(double*)((byte*)pData + 4);
            dMeanKh			= *(double*)((byte*)pData + 12);
            dStrain50		= *(double*)((byte*)pData + 20);
            dUSideFriction	= *(double*)((byte*)pData + 28);
            dUTipResistance = *(double*)((byte*)pData + 36);
            dRQD			= *(double*)((byte*)pData + 44);
            // The SAP flag int at 52 ends the record at byte 56; any non-zero value reads as true.
            bSAP			= *(int*)((byte*)pData + 52) != 0 ? true : false;
		}// void Convert2CS(T_GMAT_MODEL_PLPRM *pData)
	}// public class T_GMAT_MODEL_PLPRM_CS
}// namespace gdbAdapter
