using System.Data.OleDb;

namespace gdbAdapter
{
	/// <summary>
	/// GMAT_MODEL_EQLN와 관련된 데이터 클래스
	/// </summary>
	public partial class T_GMAT_MODEL_EQLN_CS
	{							  
		public double	dShearModulus;		// Sand/Gravel Shear modulus
		public double	dPoissonRatio;		// Poisson ratio
		public double	dDampingRatio;		// Critical Damping Ratio 

		public bool  	bStrainProperty;	// Strain property
		public uint		StcoK;				// Strain property

		public T_GMAT_MODEL_EQLN_CS()
		{
			Initialize();
		}


		/// <summary>
		/// CS형식의 자료를 DB자료로 변환
		/// </summary>
		/// <param name="pData">DB용 자료</param>
		public unsafe void Convert2DB(T_GMAT_MODEL_EQLN *pData)
		{
			*(double*)((byte*)pData)		= dShearModulus;	// Sand/Gravel Shear modulus
			*(double*)((byte*)pData + 8)	= dPoissonRatio;	// Poisson ratio
			*(double*)((byte*)pData + 16)	= dDampingRatio;	// Critical Damping Ratio

			*(int*)((byte*)pData + 24) = bStrainProperty ? 1 : 0;
			*(int*)((byte*)pData + 28) = (int)StcoK;
		}// void Convert2DB(T_GMAT_MODEL_EQLN *pData)

		/// <summary>
		/// DB형식의 자료를 CS자료로 변환
		/// </summary>
		/// <param name="pData">DB에서 가져온 자료</param>
		public unsafe void Convert2CS(T_GMAT_MODEL_EQLN *pData)
		{
			// There is no null check here. Three doubles fill bytes 0-23, then the flag and key
			// ints sit at 24 and 28, giving a 32-byte record.
			dShearModulus	= *(double*)((byte*)pData);
			dPoissonRatio	= *(double*)((byte*)pData + 8);
			dDampingRatio	= *(double*)((byte*)pData + 16);

			bStrainProperty	= *(int*)((byte*)pData + 24) != 0 ? true : false;
			// A negative stored key wraps to a large uint; saving it again returns the same bits.
			StcoK			= (uint)(*(int*)((byte*)pData + 28));
		}// void Convert2CS(T_GMAT_MODEL_EQLN *pData)
	}// public class T_GMAT_MODEL_EQLN_CS
}// namespace gdbAdapter
