using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_LEMHB와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_LEMHB_CS
	{
		public double	dUCS;				// Uniaxial compression strength of intact rock

		public double	dMI;				// Material constant
		public double	dGSI;				// Geological strength index
		public double	dD;					// Blasting factor

		public bool		bGSI_Table;			// GSI extracts from the table values
		public uint		GsiTableK;			// GSI extracts from the table values

		public bool		bMi_Table;			// mi extracts from the table values
		public uint		MiTableK;			// mi extracts from the table values

		public bool		bD_Table;			// D extracts from the table values
		public uint		DTableK;			// D extracts from the table values

		public double	dQS;				// Drained shear strength
		public double	dLimitSoil;			// Limit the cohesion of soil

		public double	dHoSoilElaCoeff;	// Incremental elasticity modulus coefficient.

		public bool		bNotWaterLevel;		// Condition of pore pressure value is over than 0
		public bool		bPPCoeff;			// Pore pressure coefficient
		public double	dPPCoeff;

		public T_GMAT_MODEL_LEMHB_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_LEMHB *pData)
		{
            

            *(double*)((byte*)pData + 24) = dUCS;

            *(double*)((byte*)pData)      = dMI;
            *(double*)((byte*)pData + 8)  = dGSI;
            *(double*)((byte*)pData + 16) = dD;

            *(int*)((byte*)pData + 32) = bGSI_Table ? 1 : 0;
            *(int*)((byte*)pData + 36) = (int)GsiTableK;

            *(int*)((byte*)pData + 40) = bMi_Table ? 1 : 0;
            *(int*)((byte*)pData + 44) = (int)MiTableK;

            *(int*)((byte*)pData + 48) = bD_Table ? 1 : 0;
            *(int*)((byte*)pData + 52) = (int)DTableK;

            *(double*)((byte*)pData + 56)	= dQS;			
            *(double*)((byte*)pData + 64)	= dLimitSoil;   
            *(double*)((byte*)pData + 72)	= dHoSoilElaCoeff;

            *(int*)((byte*)pData + 80) = bNotWaterLevel ? 1 : 0;
            *(int*)((byte*)pData + 84) = bPPCoeff ? 1 : 0;
            *(double*)((byte*)pData + 88) = dPPCoeff;

		}// void Convert2DB(T_GMAT_MODEL_LEMHB *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_LEMHB *pData)
		{
			// There is no null check here. The UCS double sits at offset 24, after mi, GSI and D
			// at 0, 8 and 16, even though it is the first field in this class.
			dUCS	= *(double*)((byte*)pData + 24);

			dMI		= *(double*)((byte*)pData);
			dGSI	= *(double*)((byte*)pData + 8);
			dD		= *(double*)((byte*)pData + 16);

            // Three flag and key int pairs fill bytes 32-55: GSI at 32/36, mi at 40/44, D at
            // 48/52.
            bGSI_Table = *(int*)((byte*)pData + 32) != 0 ? true : false;
            GsiTableK  = (uint)*(int*)((byte*)pData + 36);

            bMi_Table = *(int*)((byte*)pData + 40) != 0 ? true : false;
            MiTableK = (uint)*(int*)((byte*)pData + 44);

            bD_Table = *(int*)((byte*)pData + 48) != 0 ? true : false;
            DTableK = (uint)*(int*)((byte*)pData + 52);
           
            // Doubles at 56, 64 and 72 end at byte 80, where the two int flags sit at 80 and 84.
            dQS = *(double*)((byte*)pData + 56);				// Drained shear strength
            dLimitSoil = *(double*)((byte*)pData + 64);			// Limit the cohesion of soil

            dHoSoilElaCoeff = *(double*)((byte*)pData + 72);	// Incremental elasticity modulus coefficient.

            bNotWaterLevel = *(int*)((byte*)pData + 80) != 0 ? true : false;	// Condition of pore pressure value is over than 0
            bPPCoeff = *(int*)((byte*)pData + 84) != 0 ? true : false;		// Pore pressure coefficient
            // The final double at 88 ends the record at byte 96.
            dPPCoeff = *(double*)((byte*)pData + 88);
		}// void Convert2CS(T_GMAT_MODEL_LEMHB *pData)
	}// public class T_GMAT_MODEL_LEMHB_CS
}// namespace gdbAdapter
