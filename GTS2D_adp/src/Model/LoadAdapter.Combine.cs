/*
 * Builds the factor tables of several design codes and turns them into combined load sets. Each
 * row factors a load type; each combination becomes one combined load set. The
 * GetCombinedLsetList… methods fill caller lists with preset rows, which a caller may edit and
 * then pass to the matching MakeCombinedLset… method. That method passes each list to MakeCombined
 * under a case number. MakeCombined reads and writes LsetTable, which is declared in the other
 * part of this class. It adds a combined set through AddLset, which refuses a name already in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

namespace GTS2D_adp
{
    // Load combinations. A combination row (T_CMBL_CS) holds one factor per load type: dFactor[t] for
    // D_LSET_TYPE t (slot 0 unused). Making the combinations turns each row into a combined load set
    // (nCase != 0) whose members are the basic load sets (nCase 0) of each type with that factor.
    public partial class LoadAdapter
    {
        /// <summary>
        /// nCase of a load set: 0 marks a basic set, and 1 to 3 are the combined sets made from the
        /// first, second and third list a MakeCombinedLset… method is given.
        /// </summary>
        const uint CASE_NONE = 0, CASE_1 = 1, CASE_2 = 2, CASE_3 = 3;

        /// <summary>
        /// A null list or an index past its end reads as factor 0, which MakeCombined treats as
        /// "type not in this combination".
        /// </summary>
        static double Factor<T>(IList<T> f, int t) { return f != null && t < f.Count ? Convert.ToDouble(f[t]) : 0; }

        /// <summary>
        /// Grows a list with default values until index t exists, but not an array, whose size is
        /// fixed; an index still out of range is then dropped without error.
        /// </summary>
        static void SetFactor<T>(IList<T> f, int t, double v)
        {
            while (f.Count <= t && !(f is Array)) f.Add(default(T));
            if (t < f.Count) f[t] = (T)Convert.ChangeType(v, typeof(T));
        }

        /// <summary>
        /// First zeroes every type slot, then reads typeFactor as (type, factor) pairs. Example:
        /// (DL, 1.4, EV, 1.4) sets dFactor[1] and dFactor[3] to 1.4 and leaves the others at 0; an
        /// odd trailing value is ignored.
        /// </summary>
        static T_CMBL_CS Row(string name, string desc, params object[] typeFactor)
        {
            T_CMBL_CS c = new T_CMBL_CS();
            c.strName = name; c.strDesc = desc;
            for (int t = 0; t < (int)D_LSET_TYPE._NUM; t++) SetFactor(c.dFactor, t, 0);
            for (int i = 0; i + 1 < typeFactor.Length; i += 2) SetFactor(c.dFactor, Convert.ToInt32(typeFactor[i]), Convert.ToDouble(typeFactor[i + 1]));
            return c;
        }

        /// <summary>
        /// Replaces the contents of the caller's list rather than appending; a null list is
        /// skipped.
        /// </summary>
        static void Put(List<T_CMBL_CS> dst, IEnumerable<T_CMBL_CS> rows) { if (dst == null) return; dst.Clear(); dst.AddRange(rows); }

        /// <summary>
        /// Load type indices, in the same order as the rows of s_types (1 is "DL" … 28 is "GP").
        /// </summary>
        const int DL = 1, RL = 2, EV = 3, EH = 4, E = 5, WP = 6, TP = 7, TM_ = 8, TGP = 9, TGM = 10, SH = 11, EI = 12, ES = 13,
            SW = 14, RP = 15, EP = 16, HVL = 17, TLL = 18, AFP = 19, CL = 20, TE = 21, EE = 22, RI = 23, SE = 24, FF = 25, IWP = 26, EWP = 27, GP = 28;

        /// <summary>The combinations of the standard code: factored (strength) and unfactored (service).</summary>
        public bool GetCombinedLsetList(uint code, List<T_CMBL_CS> factored, List<T_CMBL_CS> service)
        {
            // In FCL2, for example, EV and WP take D's factor 1.2 and EH takes the H factor 1.6.
            Put(factored, new[] {
                Row("FCL1", "1.4D", DL, 1.4, EV, 1.4, WP, 1.4),
                Row("FCL2", "1.2D + 1.6L + 1.6H", DL, 1.2, RL, 1.6, EV, 1.2, EH, 1.6, WP, 1.2),
                Row("FCL3", "1.2D + 1.0L + 1.0E", DL, 1.2, RL, 1.0, EV, 1.2, EH, 1.0, E, 1.0, WP, 1.0, EI, 1.0, ES, 1.0),
                Row("FCL4", "0.9D + 1.6H", DL, 0.9, EV, 0.9, EH, 1.6, WP, 0.9) });
            Put(service, new[] {
                Row("UFL1", "D + L + H", DL, 1, RL, 1, EV, 1, EH, 1, WP, 1),
                Row("UFL2", "D + L + H + T(+)", DL, 1, RL, 1, EV, 1, EH, 1, WP, 1, TP, 1, TGP, 1, SH, 1),
                Row("UFL3", "D + L + H + T(-)", DL, 1, RL, 1, EV, 1, EH, 1, WP, 1, TM_, 1, TGM, 1, SH, 1),
                Row("UFL4", "D + H + E", DL, 1, EV, 1, EH, 1, WP, 1, E, 1, EI, 1, ES, 1) });
            return true;
        }

        /// <summary>Highway code: load-bearing capacity and serviceability combinations.</summary>
        public bool GetCombinedLsetList_JTG(List<T_CMBL_CS> capacity, List<T_CMBL_CS> service)
        {
            Put(capacity, new[] {
                Row("LBC1", "Basic", SW, 1.2, DL, 1.2, RP, 1.2, EP, 1.4, HVL, 1.4, TLL, 1.4, CL, 1.4, TE, 1.05),
                Row("LBC2", "Accidental", SW, 1.0, DL, 1.0, RP, 1.0, EP, 1.0, EE, 1.0, RI, 1.0, SE, 1.0, FF, 1.0) });
            Put(service, new[] {
                Row("SUS1", "Frequent", SW, 1.0, DL, 1.0, RP, 1.0, EP, 1.0, HVL, 0.7, TLL, 0.7, CL, 0.7, TE, 0.8),
                Row("SUS2", "Quasi-permanent", SW, 1.0, DL, 1.0, RP, 1.0, EP, 1.0, HVL, 0.4, TLL, 0.4, CL, 0.4, TE, 0.8) });
            return true;
        }

        /// <summary>Railway code: the basic combinations.</summary>
        public bool GetCombinedLsetList_TB(List<T_CMBL_CS> basic)
        {
            Put(basic, new[] {
                Row("BSL1", "Main loads", SW, 1.0, EP, 1.0, RP, 1.0),
                Row("BSL2", "Main loads (factored)", SW, 1.2, EP, 1.4, RP, 1.2) });
            return true;
        }

        /// <summary>Hydraulic code: operation, check and construction combinations.</summary>
        public bool GetCombinedLsetList_SL(List<T_CMBL_CS> operation, List<T_CMBL_CS> check, List<T_CMBL_CS> construction)
        {
            Put(operation, new[] { Row("OPP1", "Operation", SW, 1.05, RP, 1.2, IWP, 1.0, EWP, 1.0) });
            Put(check, new[] { Row("CHP1", "Check", SW, 1.05, RP, 1.2, IWP, 1.0, EWP, 1.0, GP, 1.0) });
            Put(construction, new[] { Row("CSP1", "Construction", SW, 1.05, RP, 1.2, GP, 1.3) });
            return true;
        }

        /// <summary>
        /// Makes a combined load set (case nCase) for each row. With bReplace the combined sets of those
        /// cases are deleted first; otherwise a row whose name is taken is refused (false at the end).
        /// </summary>
        bool MakeCombined(bool bReplace, params KeyValuePair<uint, List<T_CMBL_CS>>[] groups)
        {
            // A null list refuses the whole call before anything is deleted or added.
            if (groups.Any(g => g.Value == null)) return false;
            bool ok = true;
            DB.BeginUpdate();
            try
            {
                HashSet<uint> cases = new HashSet<uint>(groups.Select(g => g.Key));
                // Only combined sets of the cases being made are removed. Case numbers are shared
                // by every code, so replacing case 1 also removes case-1 sets that another code's
                // method made. Basic sets are never removed.
                if (bReplace) foreach (uint k in LsetTable.KeysWhere(l => l.nCase != CASE_NONE && cases.Contains(l.nCase))) LsetTable.Delete(k);
                // Snapshot of the basic sets, taken after the deletion and before any set is
                // added.
                List<uint> basic = LsetTable.KeysWhere(l => l.nCase == CASE_NONE).ToList();
                foreach (var g in groups)
                    foreach (T_CMBL_CS row in g.Value)
                    {
                        T_LSET_CS l = new T_LSET_CS();
                        l.strName = row.strName; l.strDesc = row.strDesc ?? string.Empty; l.nCase = g.Key;
                        foreach (uint b in basic)
                        {
                            double f = Factor(row.dFactor, (int)LsetTable.Peek(b).nType);
                            // Example: with row FCL2, a DL set joins at 1.2 and an RL set at 1.6;
                            // an SH set (factor 0) and any set of type 0 are left out.
                            if (f == 0 || LsetTable.Peek(b).nType == 0) continue;
                            T_LCOM_BASE_CS m = new T_LCOM_BASE_CS(); m.LsetK = b; m.dFactor = f;
                            l.aBase.Add(m);
                        }
                        uint key = 0;
                        // A row that is refused (empty or taken name) does not stop the other
                        // rows; it only makes the result false.
                        if (string.IsNullOrEmpty(l.strName) || !AddLset(l, ref key)) ok = false;
                    }
            }
            finally { DB.EndUpdate(); }
            return ok;
        }

        static KeyValuePair<uint, List<T_CMBL_CS>> Group(uint c, List<T_CMBL_CS> l) { return new KeyValuePair<uint, List<T_CMBL_CS>>(c, l); }

        /// <summary>
        /// The first list becomes case 1 and the second case 2; the SL variant adds a third list as
        /// case 3.
        /// </summary>
        public bool MakeCombinedLset(uint code, List<T_CMBL_CS> factored, List<T_CMBL_CS> service, bool bReplace) { return MakeCombined(bReplace, Group(CASE_1, factored), Group(CASE_2, service)); }
        public bool MakeCombinedLset_JTG(List<T_CMBL_CS> capacity, List<T_CMBL_CS> service, bool bReplace) { return MakeCombined(bReplace, Group(CASE_1, capacity), Group(CASE_2, service)); }
        public bool MakeCombinedLset_TB(List<T_CMBL_CS> basic, bool bReplace) { return MakeCombined(bReplace, Group(CASE_1, basic)); }
        public bool MakeCombinedLset_SL(List<T_CMBL_CS> operation, List<T_CMBL_CS> check, List<T_CMBL_CS> construction, bool bReplace) { return MakeCombined(bReplace, Group(CASE_1, operation), Group(CASE_2, check), Group(CASE_3, construction)); }
    }
}
