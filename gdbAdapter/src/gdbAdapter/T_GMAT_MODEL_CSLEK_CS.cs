using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_CSLEK와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_CSLEK_CS
	{
		public double	dSPTNValue;			// SPT-N value

		public T_GMAT_MODEL_CSLEK_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_CSLEK *pData)
		{
			// A null target is ignored silently; nothing is written.
			if (pData == null) return;

			// Resets the native record before copying so that any other member it holds is not
			// left stale.
			NativeRecord.Clear(pData);	// DB조작용 메모리 초기화

			pData->dSPTNValue		= dSPTNValue;			// SPT-N value
		}// void Convert2DB(T_GMAT_MODEL_CSLEK *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_CSLEK *pData)
		{
			// A null source leaves the field unchanged.
			if (pData == null) return;

			dSPTNValue				= pData->dSPTNValue;
		}// void Convert2CS(T_GMAT_MODEL_CSLEK *pData)
	}// public class T_GMAT_MODEL_CSLEK_CS
}// namespace gdbAdapter
