using System;
using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_CSLCL와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_CSLCL_CS
	{
		public double	dSPTNValue;			// SPT-N value
		public uint		nCalcMethod;		// Calculation of elastic modulus

		public double	dCc;				// Compression Index
		public double	dCr;				// Recompression Index
		public double	dPc;				// Preconsolidation Pressure by Oedometer Test

		public double	dOCR;				// OCR
		public uint		nDrain;				// Drainage Conditions
		public double	dCa;				// Secondary Compression Index value according to the thickness of clay layer

		public double	dTs;				// The time required for the primary consolidation 
		public double	dTp;				// The time required for the primary consolidation

		public double	dM;					// Referenced shearing parameter
		public double	dRF;				// Final Strenght Reduction Factor

		public uint		EpfcK;				// Function of void ratio Size
		public uint		MpfcK;				// Function of soil group for parameter M
		public uint		CpfcK;				// Function of soil group for parameter C

		public T_GMAT_MODEL_CSLCL_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_CSLCL *pData)
		{
			if (pData == null) return;

			// Resets the native record first, then typed access is used for the first two members
			// and raw offsets for the rest.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dSPTNValue		= dSPTNValue;			// SPT-N value
			pData->nCalcMethod	    = (int)nCalcMethod;

            *(double*)((byte*)pData + 12) = dCc;				// Compression Index
            *(double*)((byte*)pData + 20) = dCr;				// Recompression Index
            *(double*)((byte*)pData + 28) = dPc;				// Preconsolidation Pressure by Oedometer Test

            *(double*)((byte*)pData + 36) = dOCR;				// OCR
            *(int*)((byte*)pData + 44)	    = (int)nDrain;					// Drainage Conditions
            *(double*)((byte*)pData + 48) = dCa;				// Secondary Compression Index value according to the thickness of clay layer

            *(double*)((byte*)pData + 56) = dTs;				// The time required for the primary consolidation 
            *(double*)((byte*)pData + 64) = dTp;				// The time required for the primary consolidation
            
            *(double*)((byte*)pData + 72) = dM;					// Referenced shearing parameter
            *(double*)((byte*)pData + 80) = dRF;				// Final Strenght Reduction Factor

            *(int*)((byte*)pData + 88) = (int)EpfcK;					// Function of void ratio Size
            *(int*)((byte*)pData + 92) = (int)MpfcK;					// Function of soil group for parameter M
            *(int*)((byte*)pData + 96) = (int)CpfcK;					// Function of soil group for parameter C
		}// void Convert2DB(T_GMAT_MODEL_CSLCL *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_CSLCL *pData)
		{
			// A null source leaves every field unchanged.
			if (pData == null) return;

			dSPTNValue				= pData->dSPTNValue;
			nCalcMethod				= (uint)pData->nCalcMethod;

            // The raw offsets assume a packed layout: the SPT-N double at 0-7 and the method int
            // at 8-11, so the Cc double starts at 12.
            dCc                     = *(double*)((byte*)pData + 12);
            dCr                     = *(double*)((byte*)pData + 20);
            dPc                     = *(double*)((byte*)pData + 28);

            dOCR                    = *(double*)((byte*)pData + 36);
            // The drain int at 44-47 moves the following doubles back onto offsets 48, 56, 64, 72
            // and 80.
            nDrain                  = (uint)*(int*)((byte*)pData + 44);
            dCa                     = *(double*)((byte*)pData + 48);

            dTs                     = *(double*)((byte*)pData + 56);
            dTp                     = *(double*)((byte*)pData + 64);

            dM                      = *(double*)((byte*)pData + 72);
            dRF                     = *(double*)((byte*)pData + 80);

            // Three ints at 88, 92 and 96 end the record at byte 100; negative stored values wrap
            // when cast to uint.
            EpfcK                   = (uint)*(int*)((byte*)pData + 88);
            MpfcK                   = (uint)*(int*)((byte*)pData + 92);
            CpfcK                   = (uint)*(int*)((byte*)pData + 96);
		}// void Convert2CS(T_GMAT_MODEL_CSLCL *pData)
	}// public class T_GMAT_MODEL_CSLCL_CS
}// namespace gdbAdapter
