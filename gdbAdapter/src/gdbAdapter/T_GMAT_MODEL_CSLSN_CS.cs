using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_CSLSN와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_CSLSN_CS
	{
		public double	dSPTNValue;			// SPT-N value
		public uint		nCalcMethod;				// Calculation of elastic modulus

		public T_GMAT_MODEL_CSLSN_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_CSLSN *pData)
		{
			// A null target is ignored silently and no error is raised.
			if (pData == null) return;

			// Resets the native record first so members not assigned below do not keep stale data.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dSPTNValue		= dSPTNValue;			// SPT-N value
			// The uint is stored as an int; values above int.MaxValue wrap to negative and come
			// back intact through the uint cast.
			pData->nCalcMethod		= (int)nCalcMethod;
		}// void Convert2DB(T_GMAT_MODEL_CSLSN *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_CSLSN *pData)
		{
			// A null source leaves both fields unchanged.
			if (pData == null) return;

			dSPTNValue				= pData->dSPTNValue;
			nCalcMethod				= (uint)pData->nCalcMethod;
		}// void Convert2CS(T_GMAT_MODEL_CSLSN *pData)
	}// public class T_GMAT_MODEL_CSLSN_CS
}// namespace gdbAdapter
