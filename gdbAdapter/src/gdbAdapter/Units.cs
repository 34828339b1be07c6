/*
 * Defines the unit kinds and the force, length and time unit tables, and converts values between
 * unit systems. A unit system (D_UNIT_INDEX) is three indexes into the Factor and name tables of
 * D_UNITSYS_FORCE, D_UNITSYS_LENGTH and D_UNITSYS_TIME. cAdapter keeps the current system in a
 * static field that is set through SetCurUnitIndex and read back as a copy. cAdapter.Dimension
 * maps a kind to exponents of force, length and time, and both the SI factor used by ConvertUnit
 * and the unit text built by Combine come from those exponents. An out-of-range index falls back
 * to the current system when converting and gives an empty name when writing units.
 */
using System;
using System.Collections.Generic;

namespace gdbAdapter
{
	// Unit kind codes (the values of D_UNITSYS).
	internal static class UnitKind
	{
		/// <summary>
		/// Codes that cAdapter.Dimension does not list, such as this one, _NONE, _ANY, _STRING,
		/// _DEGREE and _TEMPER, get exponents 0,0,0. ConvertUnit returns their values unchanged,
		/// because every factor is raised to the power 0 and gives 1.
		/// </summary>
		public const int Null = -1;
		public const int _NONE = 0;
		public const int _ANY = 1;
		public const int _STRING = 2;
		public const int _NOT_USED = 3;
		public const int _DEGREE = 4;
		public const int _TEMPER = 5;
		/// <summary>
		/// The codes are not contiguous (6–9 and 14–19 are unused), so nothing here indexes an
		/// array by kind code; every lookup goes through a switch.
		/// </summary>
		public const int _LENGTH = 10;
		public const int _AREA = 11;
		public const int _VOLUME = 12;
		public const int _PERLENGTH = 13;
		public const int _FORCE = 20;
		public const int _MOMENT = 21;
		public const int _UNITLOAD = 22;
		public const int _UNITFORCE = 23;
		public const int _UNITMOMENT = 24;
		public const int _STRESS = 25;
		public const int _PRESSURE = 26;
		public const int _ELAST = 27;
		public const int _RSTRESS = 28;
		public const int _WEIGHT = 29;
		public const int _DENSITY = 30;
		public const int _ROWEIGHT = 31;
		public const int _SPRING = 32;
		public const int _STIF = 33;
		public const int _UNITSPRING = 34;
		public const int _CPSPRING = 35;
		public const int _ROSPRING = 36;
		public const int _MASS = 37;
		public const int _MASSDENSITY = 38;
		public const int _ROMASS = 39;
		public const int _TIME = 40;
		public const int _SEC = 41;
		public const int _VELOCITY = 42;
		public const int _L_TIME = 43;
		public const int _PERME_W = 44;
		public const int _L2_TIME = 45;
		public const int _FLOWRATE = 46;
		public const int _FLOWLENG = 47;
		public const int _GRAVITY = 48;
		public const int _FSEC_L = 49;
		public const int _FTIME_L2 = 50;
		public const int _FTIME_L3 = 51;
		public const int _FLSEC_R = 52;
	}

	// Unit kind of a value (what a text box or grid column holds). The kind decides how a value is
	// converted between unit systems and how its unit is written (see cAdapter). It converts to its
	// int code implicitly, and from a code by an explicit cast.
	public struct D_UNITSYS
	{
		/// <summary>
		/// default(D_UNITSYS) holds code 0, which equals _NONE, not Null (-1).
		/// </summary>
		private readonly int _code;
		private D_UNITSYS(int code) { _code = code; }

		/// <summary>
		/// The implicit conversion lets a D_UNITSYS be passed straight to the cAdapter methods that
		/// take an int kind, e.g. GetUnitSystem(D_UNITSYS._STRESS).
		/// </summary>
		public static implicit operator int(D_UNITSYS u) { return u._code; }
		/// <summary>
		/// Any int is accepted without a check; a code that Dimension does not list behaves as a
		/// dimensionless kind.
		/// </summary>
		public static explicit operator D_UNITSYS(int code) { return new D_UNITSYS(code); }
		/// <summary>
		/// Gives the number, e.g. "25" for _STRESS, not the field name.
		/// </summary>
		public override string ToString() { return _code.ToString(); }

		/// <summary>
		/// These are static readonly rather than const, so they cannot be case labels; the switches
		/// in cAdapter use the UnitKind constants instead.
		/// </summary>
		public static readonly D_UNITSYS Null = new D_UNITSYS(UnitKind.Null);
		public static readonly D_UNITSYS _NONE = new D_UNITSYS(UnitKind._NONE);
		public static readonly D_UNITSYS _ANY = new D_UNITSYS(UnitKind._ANY);
		public static readonly D_UNITSYS _STRING = new D_UNITSYS(UnitKind._STRING);
		public static readonly D_UNITSYS _NOT_USED = new D_UNITSYS(UnitKind._NOT_USED);
		public static readonly D_UNITSYS _DEGREE = new D_UNITSYS(UnitKind._DEGREE);
		public static readonly D_UNITSYS _TEMPER = new D_UNITSYS(UnitKind._TEMPER);
		public static readonly D_UNITSYS _LENGTH = new D_UNITSYS(UnitKind._LENGTH);
		public static readonly D_UNITSYS _AREA = new D_UNITSYS(UnitKind._AREA);
		public static readonly D_UNITSYS _VOLUME = new D_UNITSYS(UnitKind._VOLUME);
		public static readonly D_UNITSYS _PERLENGTH = new D_UNITSYS(UnitKind._PERLENGTH);
		public static readonly D_UNITSYS _FORCE = new D_UNITSYS(UnitKind._FORCE);
		public static readonly D_UNITSYS _MOMENT = new D_UNITSYS(UnitKind._MOMENT);
		public static readonly D_UNITSYS _UNITLOAD = new D_UNITSYS(UnitKind._UNITLOAD);
		public static readonly D_UNITSYS _UNITFORCE = new D_UNITSYS(UnitKind._UNITFORCE);
		public static readonly D_UNITSYS _UNITMOMENT = new D_UNITSYS(UnitKind._UNITMOMENT);
		public static readonly D_UNITSYS _STRESS = new D_UNITSYS(UnitKind._STRESS);
		public static readonly D_UNITSYS _PRESSURE = new D_UNITSYS(UnitKind._PRESSURE);
		public static readonly D_UNITSYS _ELAST = new D_UNITSYS(UnitKind._ELAST);
		public static readonly D_UNITSYS _RSTRESS = new D_UNITSYS(UnitKind._RSTRESS);
		public static readonly D_UNITSYS _WEIGHT = new D_UNITSYS(UnitKind._WEIGHT);
		public static readonly D_UNITSYS _DENSITY = new D_UNITSYS(UnitKind._DENSITY);
		public static readonly D_UNITSYS _ROWEIGHT = new D_UNITSYS(UnitKind._ROWEIGHT);
		public static readonly D_UNITSYS _SPRING = new D_UNITSYS(UnitKind._SPRING);
		public static readonly D_UNITSYS _STIF = new D_UNITSYS(UnitKind._STIF);
		public static readonly D_UNITSYS _UNITSPRING = new D_UNITSYS(UnitKind._UNITSPRING);
		public static readonly D_UNITSYS _CPSPRING = new D_UNITSYS(UnitKind._CPSPRING);
		public static readonly D_UNITSYS _ROSPRING = new D_UNITSYS(UnitKind._ROSPRING);
		public static readonly D_UNITSYS _MASS = new D_UNITSYS(UnitKind._MASS);
		public static readonly D_UNITSYS _MASSDENSITY = new D_UNITSYS(UnitKind._MASSDENSITY);
		public static readonly D_UNITSYS _ROMASS = new D_UNITSYS(UnitKind._ROMASS);
		public static readonly D_UNITSYS _TIME = new D_UNITSYS(UnitKind._TIME);
		public static readonly D_UNITSYS _SEC = new D_UNITSYS(UnitKind._SEC);
		public static readonly D_UNITSYS _VELOCITY = new D_UNITSYS(UnitKind._VELOCITY);
		public static readonly D_UNITSYS _L_TIME = new D_UNITSYS(UnitKind._L_TIME);
		public static readonly D_UNITSYS _PERME_W = new D_UNITSYS(UnitKind._PERME_W);
		public static readonly D_UNITSYS _L2_TIME = new D_UNITSYS(UnitKind._L2_TIME);
		public static readonly D_UNITSYS _FLOWRATE = new D_UNITSYS(UnitKind._FLOWRATE);
		public static readonly D_UNITSYS _FLOWLENG = new D_UNITSYS(UnitKind._FLOWLENG);
		public static readonly D_UNITSYS _GRAVITY = new D_UNITSYS(UnitKind._GRAVITY);
		public static readonly D_UNITSYS _FSEC_L = new D_UNITSYS(UnitKind._FSEC_L);
		public static readonly D_UNITSYS _FTIME_L2 = new D_UNITSYS(UnitKind._FTIME_L2);
		public static readonly D_UNITSYS _FTIME_L3 = new D_UNITSYS(UnitKind._FTIME_L3);
		public static readonly D_UNITSYS _FLSEC_R = new D_UNITSYS(UnitKind._FLSEC_R);
	}

	// Older spellings of the unit kind.
	public static class D_UNIT_SYS
	{
		/// <summary>
		/// Same value as D_UNITSYS._NONE (code 0).
		/// </summary>
		public static readonly D_UNITSYS _NONE = D_UNITSYS._NONE;
	}

	/// <summary>
	/// Its only member is the temperature kind, which cAdapter writes as "[T]" and never scales.
	/// </summary>
	public static class eUnitType
	{
		public static readonly D_UNITSYS _TEMPER = D_UNITSYS._TEMPER;
	}

	// Label kinds (image, local axis, text).
	public static class D_LABELKIND
	{
		public const uint _IMG = 1;
		public const uint _LCX = 2;
		public const uint _TXT = 3;
	}

	// Background colour modes of the view (T_DISP_GENERAL_VIEWDISP_CS.nBackgroundColorMode).
	public static class D_BACK
	{
		public const int SOLID_BLACK = 0;
		public const int SOLID_WHITE = 1;
		public const int GRAD_TTB_BLACK = 2;
		public const int GRAD_TTB_WHITE = 3;
	}

	// Length units; the index is stored in D_UNIT_INDEX.nBase_Length.
	public static class D_UNITSYS_LENGTH
	{
		/// <summary>
		/// Each _INDEX value is a position in both _names and Factor, so the arrays must keep this
		/// order, and _LAST_INDEX must be the last valid position of both.
		/// </summary>
		public const int _INDEX_M = 0;
		public const int _INDEX_CM = 1;
		public const int _INDEX_MM = 2;
		public const int _INDEX_FT = 3;
		public const int _INDEX_IN = 4;
		public const int _LAST_INDEX = 4;
		public const int _DEFAULT_INDEX = _INDEX_M;

		public const string _NAME_M = "m";
		public const string _NAME_CM = "cm";
		public const string _NAME_MM = "mm";
		public const string _NAME_FT = "ft";
		public const string _NAME_IN = "in";

		static readonly string[] _names = { _NAME_M, _NAME_CM, _NAME_MM, _NAME_FT, _NAME_IN };
		// metres per unit
		internal static readonly double[] Factor = { 1.0, 0.01, 0.001, 0.3048, 0.0254 };

		/// <summary>
		/// An index outside 0.._LAST_INDEX, including the "not set" value -1, gives an empty string
		/// instead of throwing.
		/// </summary>
		public static string GetNameByIndex(int index)
		{
			return (index >= 0 && index <= _LAST_INDEX) ? _names[index] : string.Empty;
		}
	}

	// Force units; the index is stored in D_UNIT_INDEX.nBase_Force.
	public static class D_UNITSYS_FORCE
	{
		public const int _INDEX_KN = 0;
		public const int _INDEX_N = 1;
		public const int _INDEX_KG = 2;
		public const int _INDEX_TON = 3;
		public const int _INDEX_LBF = 4;
		public const int _INDEX_KIP = 5;
		public const int _LAST_INDEX = 5;
		public const int _DEFAULT_INDEX = _INDEX_KN;

		public const string _NAME_KN = "kN";
		public const string _NAME_N = "N";
		public const string _NAME_KG = "kgf";
		public const string _NAME_TON = "tonf";
		public const string _NAME_LBF = "lbf";
		public const string _NAME_KIP = "kips";

		/// <summary>
		/// kgf and tonf are gravitational units: Factor uses 9.80665 N per kgf and 1000 kgf per
		/// tonf, and kips is 1000 lbf.
		/// </summary>
		static readonly string[] _names = { _NAME_KN, _NAME_N, _NAME_KG, _NAME_TON, _NAME_LBF, _NAME_KIP };
		// newtons per unit
		internal static readonly double[] Factor = { 1000.0, 1.0, 9.80665, 9806.65, 4.4482216152605, 4448.2216152605 };

		public static string GetNameByIndex(int index)
		{
			return (index >= 0 && index <= _LAST_INDEX) ? _names[index] : string.Empty;
		}
	}

	// Time units; the index is stored in D_UNIT_INDEX.nBase_Time.
	public static class D_UNITSYS_TIME
	{
		public const int _INDEX_SEC = 0;
		public const int _INDEX_MIN = 1;
		public const int _INDEX_HOUR = 2;
		public const int _INDEX_DAY = 3;
		public const int _INDEX_YEAR = 4;
		public const int _LAST_INDEX = 4;
		public const int _DEFAULT_INDEX = _INDEX_SEC;

		public const string _NAME_SEC = "sec";
		public const string _NAME_MIN = "min";
		public const string _NAME_HOUR = "hr";
		public const string _NAME_DAY = "day";
		public const string _NAME_YEAR = "year";

		static readonly string[] _names = { _NAME_SEC, _NAME_MIN, _NAME_HOUR, _NAME_DAY, _NAME_YEAR };
		// seconds per unit (a year of 365 days)
		internal static readonly double[] Factor = { 1.0, 60.0, 3600.0, 86400.0, 31536000.0 };

		public static string GetNameByIndex(int index)
		{
			return (index >= 0 && index <= _LAST_INDEX) ? _names[index] : string.Empty;
		}
	}

	/// <summary>
	/// A unit system: one index each for force, length and time. A negative index means "not set".
	/// </summary>
	public class D_UNIT_INDEX
	{
		/// <summary>
		/// These are public and are not checked here; cAdapter replaces an out-of-range index when
		/// it stores or converts a system.
		/// </summary>
		public int nBase_Force;
		public int nBase_Length;
		public int nBase_Time;

		/// <summary>
		/// Same result as D_UNIT_INDEX(true): kN, m, sec.
		/// </summary>
		public D_UNIT_INDEX()
		{
			Initialize();
		}

		// true: the default system (kN, m, sec); false: every index unset (-1).
		public D_UNIT_INDEX(bool bDefault)
		{
			if (bDefault) Initialize();
			else { nBase_Force = -1; nBase_Length = -1; nBase_Time = -1; }
		}

		public void Initialize()
		{
			nBase_Force = D_UNITSYS_FORCE._DEFAULT_INDEX;
			nBase_Length = D_UNITSYS_LENGTH._DEFAULT_INDEX;
			nBase_Time = D_UNITSYS_TIME._DEFAULT_INDEX;
		}

		/// <summary>
		/// Copies the three indexes as they are, including unset or out-of-range ones; it starts
		/// from the (false) constructor only to skip Initialize.
		/// </summary>
		public D_UNIT_INDEX Clone()
		{
			D_UNIT_INDEX u = new D_UNIT_INDEX(false);
			u.nBase_Force = nBase_Force; u.nBase_Length = nBase_Length; u.nBase_Time = nBase_Time;
			return u;
		}
	}

	/// <summary>
	/// Unit helpers. The current unit system of the open document is kept here (the main adapter
	/// sets it with SetCurUnitIndex whenever the document's unit changes); every unit name and every
	/// conversion between unit systems is worked out here from the unit kind's dimensions.
	/// </summary>
	public static class cAdapter
	{
		/// <summary>
		/// Starts as kN, m, sec. It is only ever replaced by SetCurUnitIndex, which repairs bad
		/// indexes from the previous valid value, so its three indexes always stay in range.
		/// SiFactor relies on this when it uses them as fallbacks.
		/// </summary>
		static D_UNIT_INDEX _cur = new D_UNIT_INDEX(true);

		public static void SetCurUnitIndex(D_UNIT_INDEX unit)
		{
			// A null argument leaves the current system as it is.
			if (unit == null) return;
			D_UNIT_INDEX u = unit.Clone();
			// Each component falls back on its own. For example, {force -1, length 2, time 0} with
			// current kN, m, sec is stored as kN, mm, sec. The caller's object is not changed,
			// because the repair works on a clone.
			if (u.nBase_Force < 0 || u.nBase_Force > D_UNITSYS_FORCE._LAST_INDEX) u.nBase_Force = _cur.nBase_Force;
			if (u.nBase_Length < 0 || u.nBase_Length > D_UNITSYS_LENGTH._LAST_INDEX) u.nBase_Length = _cur.nBase_Length;
			if (u.nBase_Time < 0 || u.nBase_Time > D_UNITSYS_TIME._LAST_INDEX) u.nBase_Time = _cur.nBase_Time;
			_cur = u;
		}

		/// <summary>
		/// Returns a copy, so changing the result does not change the current system; use
		/// SetCurUnitIndex for that.
		/// </summary>
		public static D_UNIT_INDEX GetCurUnitIndex()
		{
			return _cur.Clone();
		}

		// Exponents of force, length and time of a unit kind (kinds without dimension give 0,0,0).
		static void Dimension(int kind, out int f, out int l, out int t)
		{
			// Kinds not listed below keep 0,0,0 and are treated as dimensionless.
			f = 0; l = 0; t = 0;
			switch (kind)
			{
				case UnitKind._LENGTH: l = 1; break;
				case UnitKind._AREA: l = 2; break;
				case UnitKind._VOLUME: l = 3; break;
				case UnitKind._PERLENGTH: l = -1; break;
				// _UNITMOMENT gets the same exponents as _FORCE, so it is converted and written
				// like a force, e.g. "kN".
				case UnitKind._FORCE: case UnitKind._UNITMOMENT: f = 1; break;
				case UnitKind._MOMENT: case UnitKind._ROSPRING: f = 1; l = 1; break;
				case UnitKind._UNITLOAD: case UnitKind._UNITFORCE: case UnitKind._SPRING: case UnitKind._STIF: f = 1; l = -1; break;
				case UnitKind._STRESS: case UnitKind._PRESSURE: case UnitKind._ELAST: case UnitKind._RSTRESS: case UnitKind._CPSPRING: f = 1; l = -2; break;
				case UnitKind._WEIGHT: case UnitKind._DENSITY: case UnitKind._UNITSPRING: f = 1; l = -3; break;
				case UnitKind._ROWEIGHT: f = 1; l = -4; break;
				// Mass has no base unit of its own and is expressed as force·time²/length. In kN,
				// m, sec it is written "kN*sec^2/m", and one such unit has an SI factor of
				// 1000*1*1 = 1000.
				case UnitKind._MASS: f = 1; l = -1; t = 2; break;
				case UnitKind._MASSDENSITY: f = 1; l = -4; t = 2; break;
				case UnitKind._ROMASS: f = 1; l = 1; t = 2; break;
				// _SEC follows the time index like _TIME, so in a system with minutes it is shown
				// as "min" and converted by 60, not kept in seconds.
				case UnitKind._TIME: case UnitKind._SEC: t = 1; break;
				case UnitKind._VELOCITY: case UnitKind._L_TIME: case UnitKind._PERME_W: l = 1; t = -1; break;
				case UnitKind._L2_TIME: case UnitKind._FLOWLENG: l = 2; t = -1; break;
				case UnitKind._FLOWRATE: l = 3; t = -1; break;
				case UnitKind._GRAVITY: l = 1; t = -2; break;
				case UnitKind._FSEC_L: f = 1; l = -1; t = 1; break;
				case UnitKind._FTIME_L2: f = 1; l = -2; t = 1; break;
				case UnitKind._FTIME_L3: f = 1; l = -3; t = 1; break;
				case UnitKind._FLSEC_R: f = 1; l = 1; t = 1; break;
			}
		}

		/// <summary>
		/// Returns def for any index outside 0..last; otherwise it returns i unchanged.
		/// </summary>
		static int Clamp(int i, int last, int def) { return (i < 0 || i > last) ? def : i; }

		// SI value (N, m, sec) of one unit of the kind in the given unit system.
		static double SiFactor(D_UNIT_INDEX u, int kind)
		{
			// Multiplies each base factor raised to its exponent. For example, _STRESS (f 1, l -2)
			// in kN and mm gives 1000 * 0.001^-2 = 1e9 N/m². An out-of-range component uses the
			// current system's index for that component instead.
			int f, l, t;
			Dimension(kind, out f, out l, out t);
			double ff = D_UNITSYS_FORCE.Factor[Clamp(u.nBase_Force, D_UNITSYS_FORCE._LAST_INDEX, _cur.nBase_Force)];
			double fl = D_UNITSYS_LENGTH.Factor[Clamp(u.nBase_Length, D_UNITSYS_LENGTH._LAST_INDEX, _cur.nBase_Length)];
			double ft = D_UNITSYS_TIME.Factor[Clamp(u.nBase_Time, D_UNITSYS_TIME._LAST_INDEX, _cur.nBase_Time)];
			return Math.Pow(ff, f) * Math.Pow(fl, l) * Math.Pow(ft, t);
		}

		/// <summary>Converts a value of the given kind from one unit system to another.</summary>
		public static double ConvertUnit(D_UNIT_INDEX from, D_UNIT_INDEX to, int kind, double value)
		{
			// A null system on either side returns the value unscaled.
			if (from == null || to == null) return value;
			// Converts to SI, then divides by the target's SI factor. For example, 5 of _STRESS
			// from kN, m (1000) to N, mm (1e6) gives 5 * 1000 / 1e6 = 0.005. The result is a
			// double, so it can carry rounding.
			return value * SiFactor(from, kind) / SiFactor(to, kind);
		}

		/// <summary>Converts a value given in the unit system tgt into the current unit system.</summary>
		public static double ConvValueTgtUnit2CurUnit(D_UNIT_INDEX tgt, int kind, double value)
		{
			// For example, with tgt length in mm and the current length in m, 2500 of _LENGTH
			// becomes 2500 * 0.001 / 1 = 2.5.
			return ConvertUnit(tgt, _cur, kind, value);
		}

		/// <summary>Converts a value in the current unit system into the unit system tgt.</summary>
		public static double ConvValueCurUnit2TgtUnit(D_UNIT_INDEX tgt, int kind, double value)
		{
			return ConvertUnit(_cur, tgt, kind, value);
		}

		/// <summary>
		/// The current system always has valid indexes, so these three never return an empty name.
		/// </summary>
		public static string GetCurLengthString() { return D_UNITSYS_LENGTH.GetNameByIndex(_cur.nBase_Length); }
		public static string GetCurForceString() { return D_UNITSYS_FORCE.GetNameByIndex(_cur.nBase_Force); }
		public static string GetCurTimeString() { return D_UNITSYS_TIME.GetNameByIndex(_cur.nBase_Time); }

		/// <summary>
		/// An exponent of 1 is left off: "m" for 1 and "m^2" for 2.
		/// </summary>
		static string Pow(string name, int e)
		{
			return e == 1 ? name : name + "^" + e;
		}

		/// <summary>Unit of a value kind in the current unit system, e.g. "kN/m^2" for _STRESS.</summary>
		public static string GetUnitSystem(int kind)
		{
			return GetUnitString(_cur, kind);
		}

		public static string GetUnitString(D_UNIT_INDEX u, int kind)
		{
			switch (kind)
			{
				// These two ignore u and are the only results written in brackets.
				case UnitKind._DEGREE: return "[deg]";
				case UnitKind._TEMPER: return "[T]";
				// _CPSPRING is written as force/length/length, e.g. "kN/m/m", where Combine would
				// give "kN/m^2" for the same exponents. Its conversion still uses Dimension's f 1,
				// l -2.
				case UnitKind._CPSPRING: return Combine(u, 1, -1, 0) + "/" + D_UNITSYS_LENGTH.GetNameByIndex(u.nBase_Length);
			}
			int f, l, t;
			Dimension(kind, out f, out l, out t);
			// A kind that Dimension does not list gives an empty string.
			return Combine(u, f, l, t);
		}

		/// <summary>
		/// Parts always come in the order force, length, time. Positive exponents are joined with
		/// "*", and each negative one is appended after its own "/", with "1" as the numerator when
		/// nothing is positive. Examples: _GRAVITY gives "m/sec^2", _PERLENGTH gives "1/m", and
		/// _FSEC_L gives "kN*sec/m".
		/// </summary>
		static string Combine(D_UNIT_INDEX u, int f, int l, int t)
		{
			List<string> num = new List<string>(), den = new List<string>();
			string fn = D_UNITSYS_FORCE.GetNameByIndex(u.nBase_Force);
			string ln = D_UNITSYS_LENGTH.GetNameByIndex(u.nBase_Length);
			string tn = D_UNITSYS_TIME.GetNameByIndex(u.nBase_Time);
			if (f > 0) num.Add(Pow(fn, f)); else if (f < 0) den.Add(Pow(fn, -f));
			if (l > 0) num.Add(Pow(ln, l)); else if (l < 0) den.Add(Pow(ln, -l));
			if (t > 0) num.Add(Pow(tn, t)); else if (t < 0) den.Add(Pow(tn, -t));
			// All three exponents are zero, so the kind is dimensionless and has no unit text.
			if (num.Count == 0 && den.Count == 0) return string.Empty;
			string s = num.Count > 0 ? string.Join("*", num.ToArray()) : "1";
			if (den.Count > 0) s += "/" + string.Join("/", den.ToArray());
			return s;
		}

		/// <summary>Folder for temporary files of the program (created when missing); the reports empty it when done.</summary>
		public static bool GetTempDirPath(ref string strPath)
		{
			// The folder is "GTS2D/temp" under the user's temp path. strPath ends with a directory
			// separator so that a file name can be appended directly. Any exception sets strPath
			// to empty and returns false; on success strPath is overwritten.
			try
			{
				string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GTS2D", "temp");
				if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
				strPath = dir + System.IO.Path.DirectorySeparatorChar;
				return true;
			}
			catch (Exception)
			{
				strPath = string.Empty;
				return false;
			}
		}
	}
}
