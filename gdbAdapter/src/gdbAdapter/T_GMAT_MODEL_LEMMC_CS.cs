using System.Data.OleDb;


namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_LEMMC와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_LEMMC_CS
	{
		public double	dIncCohesion;				// Incremental Cohesion

		public bool		bAnisotropy;				// Anisotropy
		public uint		AnfcK;						// Anisotropy

		public bool		bNonlinear;					// Nonlinear elasticity
		public uint		NlfcK;						// Nonlinear elasticity

		public double	dQS;						// Drained shear strength
		public double	dLimitSoil;					// Limit the cohesion of soil

		public double	dHoSoilElaCoeff;			// Incremental elasticity modulus coefficient.

		public bool		bNotWaterLevel;				// Condition of pore pressure value is over than 0
		public bool		bPPCoeff;					// Pore pressure coefficient
		public double	dPPCoeff;

		public T_GMAT_MODEL_LEMMC_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_LEMMC *pData)
		{
            *(double*)((byte*)pData) = dIncCohesion;	// Incremental Cohesion

            *(int*)((byte*)pData + 8) = bAnisotropy ? 1 : 0;		// Anisotropy

            *(int*)((byte*)pData + 12) = (int)AnfcK;					// Anisotropy

            *(int*)((byte*)pData + 16) = bNonlinear ? 1 : 0;		// Nonlinear elasticity

            *(int*)((byte*)pData + 20) = (int)NlfcK;					// Nonlinear elasticity

            *(double*)((byte*)pData + 24) = dQS;						// Drained shear strength

            *(double*)((byte*)pData + 32) = dLimitSoil;					// Limit the cohesion of soil

            *(double*)((byte*)pData + 40) = dHoSoilElaCoeff;			// Incremental elasticity modulus coefficient.

            *(int*)((byte*)pData + 48) = bNotWaterLevel ? 1 : 0;	// Condition of pore pressure value is over than 0

            *(int*)((byte*)pData + 52) = bPPCoeff ? 1 : 0;			// Pore pressure coefficient
            *(double*)((byte*)pData + 56) = dPPCoeff;
		}// void Convert2DB(T_GMAT_MODEL_LEMMC *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_LEMMC *pData)
        {
            // There is no null check here; a null pointer faults on the first read. Each offset
            // must match the native layout byte for byte.
            dIncCohesion= *(double*)((byte*)pData);		// Incremental Cohesion

            // Offsets follow the packed order: one double (0-7), then four ints at 8, 12, 16 and
            // 20, so dQS starts at 24.
            bAnisotropy	= *(int*)((byte*)pData + 8) != 0 ? true : false;			// Anisotropy
            
            // The int is cast back to uint; a negative stored value becomes a large uint, e.g. -1
            // reads as 4294967295.
            AnfcK		= (uint)*(int*)((byte*)pData + 12);						// Anisotropy

            bNonlinear	= *(int*)((byte*)pData + 16) != 0 ? true : false;		// Nonlinear elasticity
            
            NlfcK		= (uint)*(int*)((byte*)pData + 20);						// Nonlinear elasticity

            dQS			= *(double*)((byte*)pData + 24);							// Drained shear strength
           
            dLimitSoil	= *(double*)((byte*)pData + 32);							// Limit the cohesion of soil
           
            // Doubles at 24, 32 and 40 fill bytes 24-47, so the two int flags start at 48 and 52.
            dHoSoilElaCoeff	= *(double*)((byte*)pData + 40);						// Incremental elasticity modulus coefficient.

            bNotWaterLevel	= *(int*)((byte*)pData + 48) != 0 ? true : false;	// Condition of pore pressure value is over than 0

            // Two ints at 48 and 52 end at byte 56, where the last double sits, so the record
            // spans 64 bytes.
            bPPCoeff		= *(int*)((byte*)pData + 52) != 0 ? true : false;		// Pore pressure coefficient
            dPPCoeff		= *(double*)((byte*)pData + 56);
		}// void Convert2CS(T_GMAT_MODEL_LEMMC *pData)
	}// public class T_GMAT_MODEL_LEMMC_CS
}// namespace gdbAdapter
