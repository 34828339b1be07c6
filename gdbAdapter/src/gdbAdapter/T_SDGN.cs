/*
 * Holds the records for a design calculation: a base record with lists of per-depth result rows, a
 * per-layer record, a tree of sub-records for the separate checks, and small summary records. Each
 * class with a constructor calls its own Initialize, which sets numbers to 0 and flags to false
 * and assigns new empty lists or fresh sub-objects, so a new record has no null members.
 * Initialize is public and can be called again to reset a record. It replaces lists and
 * sub-objects rather than clearing them, so code still holding an old list or sub-object keeps its
 * old contents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace gdbAdapter
{
	// Records exchanged with the model database (fields as the callers use them).

	public partial class T_SDGN_BASE_CS
	{
		/// <summary>
		/// Seven result lists start empty. aHorizShear and aOutPlnShear share the T_SDGN_SHEAR_CS
		/// row type, so only the list a row sits in tells the two kinds apart.
		/// </summary>
		public List<T_SDGN_COMPRATIO_CS> aCompRatio;
		public List<T_SDGN_SHEAR_CS> aHorizShear;
		public List<T_SDGN_LAYR_CS> aLayr;
		public List<T_SDGN_SHEAR_CS> aOutPlnShear;
		public List<T_SDGN_STEELMEMB_CS> aSteelMemb;
		public List<T_SDGN_VSHEAR_CS> aVertShear;
		public List<T_SDGN_WATERPRESS_CS> aWaterPress;
		public uint nType;

		public T_SDGN_BASE_CS() { Initialize(); }

		public void Initialize()
		{
			aCompRatio = new List<T_SDGN_COMPRATIO_CS>();
			aHorizShear = new List<T_SDGN_SHEAR_CS>();
			aLayr = new List<T_SDGN_LAYR_CS>();
			aOutPlnShear = new List<T_SDGN_SHEAR_CS>();
			aSteelMemb = new List<T_SDGN_STEELMEMB_CS>();
			aVertShear = new List<T_SDGN_VSHEAR_CS>();
			aWaterPress = new List<T_SDGN_WATERPRESS_CS>();
			nType = 0;
		}
	}

	public partial class T_SDGN_LAYR_CS
	{
		public bool bEmbedded;
		public bool bPrev;
		public double dBeta;
		public double dL;
		public double dLmin;
		public uint GmatK;
		// earth pressure angles theta, phi', delta' (passive side; _A active side) and coefficients
		// KP/KA (1 ordinary, 2 seismic, 3 seismic with the modified angles)
		public double Angle2, Angle3, Angle4, Angle2_A, Angle3_A, Angle4_A;
		public double dKp1, dKa1, dKp2, dKa2, dKp3, dKa3;

		public T_SDGN_LAYR_CS() { Initialize(); }

		public void Initialize()
		{
			bEmbedded = false;
			bPrev = false;
			dBeta = 0;
			dL = 0;
			dLmin = 0;
			GmatK = 0;
			// Each chained assignment gives all six fields the same 0. The ordinary, seismic and
			// modified variants therefore start equal, and a zero here cannot be told apart from a
			// value not yet written.
			Angle2 = Angle3 = Angle4 = Angle2_A = Angle3_A = Angle4_A = 0;
			dKp1 = dKa1 = dKp2 = dKa2 = dKp3 = dKa3 = 0;
		}
	}

	// Rows of the design results, one per depth (all zero until the design fills them).
	public class T_SDGN_COMPRATIO_CS
	{
		public double dDepth, dFs, dRatio, dN0, dFc, dSigV, dNf, dDr0, dE0, dRc, dDr1, dE1;
	}

	// Horizontal and out-of-plane shear rows.
	public class T_SDGN_SHEAR_CS
	{
		public double dDepth, dFs, dTau, dHz, dPAH, dPPH;
	}

	/// <summary>
	/// Like the other row classes above, this one has no constructor or Initialize. To reuse a row,
	/// create a new instance or reset its fields one by one.
	/// </summary>
	public class T_SDGN_VSHEAR_CS
	{
		public double dDepth, dFs, dTauV, dQvX, dEffWx, dWex;
	}

	public class T_SDGN_STEELMEMB_CS
	{
		public double dDepth;
		public int nSoil;	// 0 liquefied, 1 semi-liquefied, 2 not liquefied
		public double dP, dPs, dAlpha1, dAlpha2, dAlpha3, dF, dPd, dAlphaD, dPdMax, dFs, dSig0, dSigR, dM;
	}

	// Water and earth pressures, passive side then active side (..A).
	public class T_SDGN_WATERPRESS_CS
	{
		public double dDepth, dSigV, dU, dPdw, dSigH, dPH, dPV, dSigVA, dUA, dPdwA, dSigHA, dPHA, dPVA;
	}

	public partial class T_SDGN_COMP_CS
	{
		public double dDgnRatio;
		public double dFs;
		public double dMinRatio;
		public double dN;

		public T_SDGN_COMP_CS() { Initialize(); }

		public void Initialize()
		{
			dDgnRatio = 0;
			dFs = 0;
			dMinRatio = 0;
			dN = 0;
		}
	}

	public partial class T_SDGN_CONS_CS
	{
		/// <summary>
		/// All six check sub-records are created together in Initialize, so ActivityD through VertD
		/// are non-null after construction, and a reset replaces all six at once.
		/// </summary>
		public T_SDGN_CONS_ACTIVITYD_CS ActivityD;
		public T_SDGN_CONS_BEARINGD_CS BearingD;
		public T_SDGN_CONS_HORIZD_CS HorizD;
		public T_SDGN_CONS_LOADD_CS LoadD;
		public T_SDGN_CONS_OUTPLND_CS OutPlnD;
		public T_SDGN_CONS_VERTD_CS VertD;

		public T_SDGN_CONS_CS() { Initialize(); }

		public void Initialize()
		{
			ActivityD = new T_SDGN_CONS_ACTIVITYD_CS();
			BearingD = new T_SDGN_CONS_BEARINGD_CS();
			HorizD = new T_SDGN_CONS_HORIZD_CS();
			LoadD = new T_SDGN_CONS_LOADD_CS();
			OutPlnD = new T_SDGN_CONS_OUTPLND_CS();
			VertD = new T_SDGN_CONS_VERTD_CS();
		}
	}

	public partial class T_SDGN_CONS_ACTIVITYD_CS
	{
		/// <summary>
		/// Every field of this check sub-record is a double reset to 0, so a computed zero cannot
		/// be told apart from one that was never filled.
		/// </summary>
		public double dFR;
		public double dFRT;
		public double dFRU;
		public double dFs;
		public double dH;
		public double dHE;
		public double dPAH;
		public double dPPH;

		public T_SDGN_CONS_ACTIVITYD_CS() { Initialize(); }

		public void Initialize()
		{
			dFR = 0;
			dFRT = 0;
			dFRU = 0;
			dFs = 0;
			dH = 0;
			dHE = 0;
			dPAH = 0;
			dPPH = 0;
		}
	}

	public partial class T_SDGN_CONS_BEARINGD_CS
	{
		public double dE;
		public double dE_M;
		public double dE_V;
		public double dFs;
		public double dMd;
		public double dMr;
		public double dOut_f;
		public double dOut_FR;
		public double dOut_H;
		public double dOut_HE;
		public double dOut_PAH;
		public double dOut_PPH1;
		public double dOut_PPH2;
		public double dQu;
		public double dQv;
		public double dQv_EffW;
		public double dQv_PAV;
		public double dQv_PPV;
		public double dQv_WE;

		public T_SDGN_CONS_BEARINGD_CS() { Initialize(); }

		public void Initialize()
		{
			dE = 0;
			dE_M = 0;
			dE_V = 0;
			dFs = 0;
			dMd = 0;
			dMr = 0;
			dOut_f = 0;
			dOut_FR = 0;
			dOut_H = 0;
			dOut_HE = 0;
			dOut_PAH = 0;
			dOut_PPH1 = 0;
			dOut_PPH2 = 0;
			dQu = 0;
			dQv = 0;
			dQv_EffW = 0;
			dQv_PAV = 0;
			dQv_PPV = 0;
			dQv_WE = 0;
		}
	}

	public partial class T_SDGN_CONS_HORIZD_CS
	{
		public double dAp;
		public double dB;
		public double dFs;
		public double dHe;
		public double dTau1;
		public double dTauA;

		public T_SDGN_CONS_HORIZD_CS() { Initialize(); }

		public void Initialize()
		{
			dAp = 0;
			dB = 0;
			dFs = 0;
			dHe = 0;
			dTau1 = 0;
			dTauA = 0;
		}
	}

	public partial class T_SDGN_CONS_LOADD_CS
	{
		public List<double> aW;
		public bool bSubW;
		public double dInertia_H1;
		public double dInertia_HE1;
		public double dInertia_HT1;
		public double dInertia_HU1;
		public double dSubW;

		public T_SDGN_CONS_LOADD_CS() { Initialize(); }

		public void Initialize()
		{
			// aW is filled with 8 zeros rather than left empty. aW[0] to aW[7] can be read or
			// assigned at once, aW[8] throws ArgumentOutOfRangeException, and Add appends a ninth
			// entry instead of filling a slot.
			aW = new List<double>(new double[8]);
			bSubW = false;
			dInertia_H1 = 0;
			dInertia_HE1 = 0;
			dInertia_HT1 = 0;
			dInertia_HU1 = 0;
			dSubW = 0;
		}
	}

	public partial class T_SDGN_CONS_OUTPLND_CS
	{
		public double dB;
		public double dFs;
		public double dL;
		public double dTau1;
		public double dTauA;

		public T_SDGN_CONS_OUTPLND_CS() { Initialize(); }

		public void Initialize()
		{
			dB = 0;
			dFs = 0;
			dL = 0;
			dTau1 = 0;
			dTauA = 0;
		}
	}

	public partial class T_SDGN_CONS_VERTD_CS
	{
		public double dDt;
		public double dFs;
		public double dL;
		public double dLt;
		public double dPPV;
		public double dTauA;
		public double dTauV;

		public T_SDGN_CONS_VERTD_CS() { Initialize(); }

		public void Initialize()
		{
			dDt = 0;
			dFs = 0;
			dL = 0;
			dLt = 0;
			dPPV = 0;
			dTauA = 0;
			dTauV = 0;
		}
	}

	public partial class T_SDGN_STEL_CS
	{
		public double dL;
		public double dLmin;
		public double dMaxSig0;
		public double dMaxSigR;

		public T_SDGN_STEL_CS() { Initialize(); }

		public void Initialize()
		{
			dL = 0;
			dLmin = 0;
			dMaxSig0 = 0;
			dMaxSigR = 0;
		}
	}

}
