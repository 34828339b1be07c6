// Stand-in for the outside solver programs (FLIP and DALBETEC/LIQCA). It reads the plain text
// solver input the program writes (MainAdapter.WriteFLIPData / WriteDALBETECData) and writes a
// plain text result file next to it (same name, extension .gres) in the format the program's
// result import reads (GTS2D_adp.ResultFile). It does no analysis: the model is taken as at rest,
// so every node gets zero displacement and every element zero stress, in one step per stage.
// A soil-design case (analysis types 24 to 26) with a countermeasure set also gets a design result
// of its method (0 compaction, 1 consolidation, 2 steel): one row per ground material (the layers
// of the model), with the material's liquefaction state and every design value zero.
// A 1D consolidation case (analysis type 9) also gets the soil column under each settlement location:
// a layer per geometry surface across its X (thickness the surface's height, ground material that of
// the elements inside the surface), and per step each layer's settlement, degree of consolidation and
// vertical stress (zero) and strength (the material's cohesion and friction angle, unchanged).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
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
        // the 1D consolidation analysis type
        const int CN1D = 9;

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
            // the records the soil columns are made from, by key
            Dictionary<string, string> nodeRec = new Dictionary<string, string>(), elemRec = new Dictionary<string, string>(), gmatRec = new Dictionary<string, string>(),
                pontRec = new Dictionary<string, string>(), curvRec = new Dictionary<string, string>(), surfRec = new Dictionary<string, string>(), stlpRec = new Dictionary<string, string>();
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
                        if (table == "T_NODE_CS") { nodes.Add(f[0]); nodeRec[f[0]] = line; }
                        else if (table == "T_ELEM_CS") { elems.Add(f[0]); elemRec[f[0]] = line; }
                        else if (table == "T_PONT_CS") pontRec[f[0]] = line;
                        else if (table == "T_CURV_CS") curvRec[f[0]] = line;
                        else if (table == "T_SURF_CS") surfRec[f[0]] = line;
                        else if (table == "T_STLP_CS") stlpRec[f[0]] = line;
                        else if (table == "T_STAG_D_CS") stages.Add(Field(line, "strName"));
                        else if (f[0] == aset && table == "T_ASET_CS") { asetName = Field(line, "strName"); asetCase = Number(line, "AcasK").ToString(CultureInfo.InvariantCulture); }
                        else if (table == "T_GMAT_BASE_CS") { gmats.Add(f[0]); gmatRec[f[0]] = line; }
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
                List<string[]> column = new List<string[]>();
                if (type == CN1D)
                    foreach (KeyValuePair<string, string> stlp in stlpRec)
                        foreach (string[] l in Column(Real(stlp.Value, "X"), nodeRec, elemRec, pontRec, curvRec, surfRec))
                        {
                            column.Add(new[] { stlp.Key, l[0], l[1] });
                            w.WriteLine("CN1D " + stlp.Key + " " + string.Join(" ", l));
                        }
                for (int s = 0; s < stages.Count; s++)
                {
                    w.WriteLine("STEP " + (s + 1) + " " + (s + 1) + (stages[s].Length > 0 ? " " + stages[s] : ""));
                    foreach (string n in nodes) w.WriteLine("NODE " + n + " 0 0");
                    foreach (string e in elems) w.WriteLine("ELEM " + e + " 0 0 0");
                    foreach (string[] l in column)
                    {
                        string g;
                        gmatRec.TryGetValue(l[2], out g);
                        w.WriteLine("CN1DRES " + l[0] + " " + l[1] + " 0 0 0 " + Text(g == null ? 0 : Real(g, "dCohesion")) + " " + Text(g == null ? 0 : Real(g, "dFrictionAngle")));
                    }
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

        /// <summary>
        /// The soil column at x: for each geometry surface across x (from the points of its curves), its key,
        /// the ground material of the first 2D element whose centre lies in the surface's box (0 when none)
        /// and the surface's height.
        /// </summary>
        static List<string[]> Column(double x, Dictionary<string, string> nodeRec, Dictionary<string, string> elemRec,
            Dictionary<string, string> pontRec, Dictionary<string, string> curvRec, Dictionary<string, string> surfRec)
        {
            List<string[]> layers = new List<string[]>();
            foreach (KeyValuePair<string, string> surf in surfRec)
            {
                List<double[]> pts = new List<double[]>();
                foreach (string c in Keys(surf.Value, "aCurvK"))
                    if (curvRec.ContainsKey(c))
                        foreach (string p in Keys(curvRec[c], "aPontK"))
                            if (pontRec.ContainsKey(p)) pts.Add(new[] { Real(pontRec[p], "x"), Real(pontRec[p], "z") });
                if (pts.Count == 0) continue;
                double x0 = pts.Min(p => p[0]), x1 = pts.Max(p => p[0]), z0 = pts.Min(p => p[1]), z1 = pts.Max(p => p[1]);
                if (x < x0 || x > x1) continue;
                string gmat = "0";
                foreach (string e in elemRec.Values)
                {
                    List<string> en = Keys(e, "aNodeK").Where(nodeRec.ContainsKey).ToList();
                    if (Number(e, "nType") != 1 || en.Count == 0) continue;
                    double cx = en.Average(n => Real(nodeRec[n], "x")), cz = en.Average(n => Real(nodeRec[n], "z"));
                    if (cx >= x0 && cx <= x1 && cz >= z0 && cz <= z1) { gmat = Number(e, "GmatK").ToString(CultureInfo.InvariantCulture); break; }
                }
                layers.Add(new[] { surf.Key, gmat, Text(z1 - z0) });
            }
            return layers;
        }

        static string Text(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }

        /// <summary>Value of a number field in a dumped record (name=1.5); 0 when none.</summary>
        static double Real(string line, string name)
        {
            Match m = Regex.Match(line, @"(?<![A-Za-z0-9_])" + name + @"=(-?[0-9.]+(?:E[-+]?[0-9]+)?)");
            return m.Success ? double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>Keys of a list field in a dumped record (name=[1,2,3]).</summary>
        static List<string> Keys(string line, string name)
        {
            Match m = Regex.Match(line, @"(?<![A-Za-z0-9_])" + name + @"=\[([0-9,]*)\]");
            return m.Success ? m.Groups[1].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList() : new List<string>();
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
