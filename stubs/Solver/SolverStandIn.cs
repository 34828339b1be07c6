// Stand-in for the outside solver programs (FLIP and DALBETEC/LIQCA). It reads the plain text
// solver input the program writes (MainAdapter.WriteFLIPData / WriteDALBETECData) and writes a
// plain text result file next to it (same name, extension .gres) in the format the program's
// result import reads (GTS2D_adp.ResultFile). It does no analysis: the model is taken as at rest,
// so every node gets zero displacement and every element zero stress, in one step per stage.
// A soil-design case (analysis types 24 to 26) with a countermeasure set also gets a design result
// of its method (0 compaction, 1 consolidation, 2 steel): one row per ground material (the layers
// of the model), with the material's liquefaction state and every design value zero.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace GTS2DSolver
{
    public static class SolverStandIn
    {
        // analysis types written in the CASE line (gdbAdapter.D_ANAL_TYPE values) when the input names no case
        const int FLIP_STC = 15, LIQC_STC = 19;
        // the soil-design analysis types (compaction, consolidation, steel)
        const int SLFD_COMP = 24, SLFD_STEL = 26;

        /// <summary>Runs one input file; returns the result file written, or null when the input is not a solver input.</summary>
        public static string Run(string program, string inputFile)
        {
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile)) return null;
            string aset = "", table = "", asetName = "", acasName = "", asetCase = "";
            Dictionary<string, int> caseTypes = new Dictionary<string, int>();
            Dictionary<string, bool> casePrev = new Dictionary<string, bool>();
            List<string> gmats = new List<string>();
            Dictionary<string, int> liquefied = new Dictionary<string, int>();
            bool isInput = false;
            List<string> nodes = new List<string>(), elems = new List<string>(), stages = new List<string>();
            foreach (string raw in File.ReadLines(inputFile))
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("#")) { isInput |= line.EndsWith(" input"); continue; }
                string[] f = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                switch (f[0])
                {
                    case "ASET": aset = f.Length > 1 ? f[1] : ""; break;
                    case "TABLE": table = f.Length > 1 ? f[1] : ""; break;
                    case "MODULE": case "UNIT": break;
                    case "END": table = ""; break;
                    default:
                        uint key;
                        if (!uint.TryParse(f[0], NumberStyles.None, CultureInfo.InvariantCulture, out key)) break;
                        if (table == "T_NODE_CS") nodes.Add(f[0]);
                        else if (table == "T_ELEM_CS") elems.Add(f[0]);
                        else if (table == "T_STAG_D_CS") stages.Add(Field(line, "strName"));
                        else if (f[0] == aset && table == "T_ASET_CS") { asetName = Field(line, "strName"); asetCase = Number(line, "AcasK").ToString(CultureInfo.InvariantCulture); }
                        else if (table == "T_GMAT_BASE_CS") gmats.Add(f[0]);
                        else if (line.Contains(" nLayr=")) liquefied[f[0]] = Number(line, "nLayr");
                        else if (table == "AcasEntry")
                        {
                            caseTypes[f[0]] = Number(line, "nAnalysisType");
                            casePrev[f[0]] = Regex.IsMatch(line, @"aActivePrevK=\[\d");
                            if (f[0] == aset) acasName = Field(line, "strName");
                        }
                        break;
                }
            }
            if (!isInput) return null;
            if (stages.Count == 0) stages.Add("");
            string output = Path.ChangeExtension(inputFile, ".gres");
            using (StreamWriter w = new StreamWriter(output, false, new UTF8Encoding(false)))
            {
                // The analysis type of the case run (of an analysis set: of its first case).
                int type;
                string acas = asetName.Length > 0 ? asetCase : aset;
                if (!caseTypes.TryGetValue(acas, out type))
                    type = string.Equals(program, "FLIP", StringComparison.OrdinalIgnoreCase) ? FLIP_STC : LIQC_STC;
                // The case is named as the analysis set run (or, in a model without sets, the analysis case).
                string name = asetName.Length > 0 ? asetName : acasName.Length > 0 ? acasName : program + "_" + aset;
                w.WriteLine("CASE " + type + " " + name);
                for (int s = 0; s < stages.Count; s++)
                {
                    w.WriteLine("STEP " + (s + 1) + " " + (s + 1) + (stages[s].Length > 0 ? " " + stages[s] : ""));
                    foreach (string n in nodes) w.WriteLine("NODE " + n + " 0 0");
                    foreach (string e in elems) w.WriteLine("ELEM " + e + " 0 0 0");
                }
                bool prev;
                if (type >= SLFD_COMP && type <= SLFD_STEL && casePrev.TryGetValue(acas, out prev) && prev)
                {
                    // the design of the case's countermeasure: a row per layer at depth 0, soil state
                    // 0 liquefied or 2 not liquefied (the material's nLayr 0 or 1)
                    w.WriteLine("SDGN " + (type - SLFD_COMP));
                    foreach (string g in gmats)
                    {
                        int l;
                        w.WriteLine("SDGNLAYR " + g + " 0 " + (liquefied.TryGetValue(g, out l) && l == 1 ? 2 : 0));
                    }
                }
            }
            return output;
        }

        /// <summary>Value of a string field in a dumped record ({... strName="..." ...}).</summary>
        static string Field(string line, string name)
        {
            int i = line.IndexOf(name + "=\"", StringComparison.Ordinal);
            if (i < 0) return "";
            i += name.Length + 2;
            int j = line.IndexOf('"', i);
            return j < 0 ? "" : line.Substring(i, j - i);
        }

        /// <summary>Value of the first number field of that name in a dumped record (name=123); 0 when none.</summary>
        static int Number(string line, string name)
        {
            Match m = Regex.Match(line, @"(?<![A-Za-z0-9_])" + name + @"=(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>GTS2DSolver &lt;FLIP|DALBETEC&gt; &lt;input file&gt; ...</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: GTS2DSolver <FLIP|DALBETEC> <input file> ..."); return 2; }
            int rc = 0;
            for (int i = 1; i < args.Length; i++)
            {
                string r = Run(args[0], args[i]);
                if (r == null) { Console.Error.WriteLine(args[i] + ": not a solver input"); rc = 1; }
                else Console.WriteLine(r);
            }
            return rc;
        }
    }
}
