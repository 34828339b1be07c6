using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_LEMSP와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_LEMSP_CS
	{
		public uint		nTauSigmaVType;		// Each time 

		public double	dTauSigmaV;			// TauSigmaV / SigmaV
		public bool		bTauSigmaV_Table;	// TauSigmaV extract from table
		public uint		TauSigmaVTableK;	// TauSigmaV extract from table

		public double	dS;					// TauSigmaV / SigmaV
		public double	dM;					// TauSigmaV / SigmaV
		public double	dOCR;				// TauSigmaV / SigmaV
		public bool		bOCR_Table;			// TauSigmaV extract from table
		public uint		OCRTableK;			// TauSigmaV extract from table

		public double	dQS;				// Drained shear strength
		public double	dLimitSoil;			// Limit the cohesion of soil

		public double	dHoSoilElaCoeff;	// Incremental elasticity modulus coefficient.

		public bool		bNotWaterLevel;		// Condition of pore pressure value is over than 0
		public bool		bPPCoeff;			// Pore pressure coefficient
		public double	dPPCoeff;

		public T_GMAT_MODEL_LEMSP_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_LEMSP *pData)
		{
			*(int*)((byte*)pData) = (int)nTauSigmaVType;

			*(double*)((byte*)pData + 4)  = dTauSigmaV;
			*(int*)((byte*)pData + 12) = bTauSigmaV_Table ? 1 : 0;
			*(int*)((byte*)pData + 16) = (int)TauSigmaVTableK;

			*(double*)((byte*)pData + 20) = dS;

			*(double*)((byte*)pData + 28) = dM;

			*(double*)((byte*)pData + 36) = dOCR;
			*(int*)((byte*)pData + 44) = bOCR_Table ? 1 : 0;
			*(int*)((byte*)pData + 48) = (int)OCRTableK;

			*(double*)((byte*)pData + 52) = dQS;			
			*(double*)((byte*)pData + 60) = dLimitSoil;
			*(double*)((byte*)pData + 68) = dHoSoilElaCoeff;

			*(int*)((byte*)pData + 76) = bNotWaterLevel ? 1 : 0;
			*(int*)((byte*)pData + 80) = bPPCoeff ? 1 : 0;
			*(double*)((byte*)pData + 84) = dPPCoeff;
		}// void Convert2DB(T_GMAT_MODEL_LEMSP *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_LEMSP *pData)
		{
			// There is no null check here. The leading int puts every later double on an offset of
			// 4 mod 8, e.g. 4, 20, 28 and 36, so the native record is packed with no padding.
			nTauSigmaVType			= (uint)*(int*)((byte*)pData);

			// Double at 4-11, then the table flag at 12 and the key at 16, so dS starts at 20.
			dTauSigmaV				= *(double*)((byte*)pData + 4);
			bTauSigmaV_Table		= *(int*)((byte*)pData + 12) != 0 ? true : false;
			TauSigmaVTableK			= (uint)*(int*)((byte*)pData + 16);

			dS						= *(double*)((byte*)pData + 20);

			dM						= *(double*)((byte*)pData + 28);

			// OCR double at 36-43, with its flag at 44 and key at 48; the shared tail starts at
			// 52.
			dOCR					= *(double*)((byte*)pData + 36);
			bOCR_Table				= *(int*)((byte*)pData + 44) != 0 ? true : false;
			OCRTableK				= (uint)*(int*)((byte*)pData + 48);

			// Doubles at 52, 60 and 68 end at 76, where the flags sit at 76 and 80, and the last
			// double at 84 ends at byte 92.
			dQS						= *(double*)((byte*)pData + 52);
			dLimitSoil				= *(double*)((byte*)pData + 60);
			dHoSoilElaCoeff			= *(double*)((byte*)pData + 68);

			bNotWaterLevel			= *(int*)((byte*)pData + 76) != 0 ? true : false;
			bPPCoeff				= *(int*)((byte*)pData + 80) != 0 ? true : false;
			dPPCoeff				= *(double*)((byte*)pData + 84);
		}// void Convert2CS(T_GMAT_MODEL_LEMSP *pData)
	}// public class T_GMAT_MODEL_LEMSP_CS
}// namespace gdbAdapter
