/*
 * Plain data records that callers fill field by field, each with a constructor that calls a public
 * Initialize to set defaults. Initialize zeroes every number, sets strings to string.Empty and,
 * for T_CMBL_CS, allocates a new factor array, so calling it again on a live instance drops the
 * values held before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_CMBL_CS
	{
		public double[] dFactor;
		public string strDesc;
		public string strName;

		public T_CMBL_CS() { Initialize(); }

		public void Initialize()
		{
			// The array length is the integer value of D_LSET_TYPE._NUM and is fixed when the
			// array is allocated. Every element starts at 0, and an index at or above that length
			// throws IndexOutOfRangeException.
			dFactor = new double[(int)D_LSET_TYPE._NUM];
			strDesc = string.Empty;
			strName = string.Empty;
		}
	}

	public partial class T_GMAP_CS
	{
		/// <summary>
		/// Fields with the suffixes _Beta, _Gamm, _Rayl, _Expo and _Tri sit side by side and all
		/// start at 0. Choosing nDistribution does not clear the fields of the other suffixes.
		/// </summary>
		public bool bCorrelatation;
		public double da_Expo;
		public double da_Rayl;
		public double dalpha_Beta;
		public double dalpha_Gamm;
		public double dalpha_Rayl;
		public double dbeta_Beta;
		public double dbeta_Gamm;
		public double dCorrelatation;
		public double dgamma_Expo;
		public double dMax;
		public double dMean;
		public double dMin;
		public double dmode_Tri;
		public double dStdDev;
		public uint GmatK;
		public int nDistribution;
		public int nParameter;

		public T_GMAP_CS() { Initialize(); }

		public void Initialize()
		{
			bCorrelatation = false;
			da_Expo = 0;
			da_Rayl = 0;
			dalpha_Beta = 0;
			dalpha_Gamm = 0;
			dalpha_Rayl = 0;
			dbeta_Beta = 0;
			dbeta_Gamm = 0;
			dCorrelatation = 0;
			dgamma_Expo = 0;
			dMax = 0;
			dMean = 0;
			dMin = 0;
			dmode_Tri = 0;
			dStdDev = 0;
			GmatK = 0;
			nDistribution = 0;
			nParameter = 0;
		}
	}

	public partial class T_GMAS_CS
	{
		/// <summary>
		/// dMin, dMax, dDelta and nStep all start at 0 and are stored independently, so nothing
		/// ties nStep to the other three.
		/// </summary>
		public double dDelta;
		public double dMax;
		public double dMean;
		public double dMin;
		public uint GmatK;
		public int nParameter;
		public int nStep;

		public T_GMAS_CS() { Initialize(); }

		public void Initialize()
		{
			dDelta = 0;
			dMax = 0;
			dMean = 0;
			dMin = 0;
			GmatK = 0;
			nParameter = 0;
			nStep = 0;
		}
	}

	public partial class T_INST_CS
	{
		public uint BaseFuncK;
		public bool bEqNodalForce;
		public bool bSelfWeight;
		public double dSigx;
		public double dSigy;
		public double dSigz;
		public double dTaux;

		public T_INST_CS() { Initialize(); }

		public void Initialize()
		{
			BaseFuncK = 0;
			bEqNodalForce = false;
			bSelfWeight = false;
			dSigx = 0;
			dSigy = 0;
			dSigz = 0;
			dTaux = 0;
		}
	}

	public partial class T_LBLD_CS
	{
		public bool bProj;
		public uint ElemK;
		public uint LsetK;
		public int nDir;
		public int nDistConcent;
		public int nForceMoment;
		public uint nValueOpt;
		/// <summary>
		/// w1, w2, x1 and x2 have no d prefix but are doubles; they start at 0 like the option
		/// codes beside them.
		/// </summary>
		public double w1;
		public double w2;
		public double x1;
		public double x2;

		public T_LBLD_CS() { Initialize(); }

		public void Initialize()
		{
			bProj = false;
			ElemK = 0;
			LsetK = 0;
			nDir = 0;
			nDistConcent = 0;
			nForceMoment = 0;
			nValueOpt = 0;
			w1 = 0;
			w2 = 0;
			x1 = 0;
			x2 = 0;
		}
	}

	public partial class T_SBDL_CS
	{
		public uint CurvK;
		public double X;

		public T_SBDL_CS() { Initialize(); }

		public void Initialize()
		{
			CurvK = 0;
			X = 0;
		}
	}

	public partial class T_SNEW_GMAT_CS
	{
		public double dCoh_P2;
		public double dCoh_R;
		public double dCoh_Ra;
		public double dD50;
		public double dK;
		public double dN;
		public double dPhi_P2;
		public double dPhi_R;
		public double dPhi_Ra;
		public double dV;
		public uint GmatK;

		public T_SNEW_GMAT_CS() { Initialize(); }

		public void Initialize()
		{
			dCoh_P2 = 0;
			dCoh_R = 0;
			dCoh_Ra = 0;
			dD50 = 0;
			dK = 0;
			dN = 0;
			dPhi_P2 = 0;
			dPhi_R = 0;
			dPhi_Ra = 0;
			dV = 0;
			GmatK = 0;
		}
	}

}
