using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GTS2D_adp
{
    /// <summary>
    /// The plain text result file the solvers write and the program reads (extension .gres, UTF-8,
    /// one record per line, fields separated by blanks, '#' starts a comment, numbers with '.'):
    ///   CASE &lt;analysis type (D_ANAL_TYPE)&gt; &lt;case name&gt;
    ///   STEP &lt;id&gt; &lt;time&gt; [&lt;stage name&gt;]
    ///   NODE &lt;node key&gt; &lt;value&gt; ...        values: DX DZ [pore pressure]
    ///   ELEM &lt;element key&gt; &lt;value&gt; ...     values: SXX SZZ SXZ [excess pore pressure ratio]
    ///   SDGN &lt;design method: 0 compaction, 1 consolidation, 2 steel&gt;     (a soil-design case's design result)
    ///   SDGNLAYR &lt;ground material key&gt; &lt;depth&gt; &lt;soil state: 0 liquefied, 1 semi-liquefied, 2 not&gt;   (one per layer)
    ///   CN1D &lt;settlement location key&gt; &lt;surface key&gt; &lt;ground material key&gt; &lt;thickness&gt;   (a layer of the
    ///        1D consolidation soil column under a settlement location)
    ///   CN1DRES &lt;settlement location key&gt; &lt;surface key&gt; &lt;settlement&gt; &lt;degree of consolidation %&gt; &lt;vertical stress&gt; &lt;cohesion&gt; &lt;friction angle&gt;
    /// NODE/ELEM/CN1DRES lines belong to the STEP above them. A file holds one case.
    /// </summary>
    public class ResultFile
    {
        public const string Extension = ".gres";

        public class Step
        {
            public int ID;
            public double Time;
            public string StagName = string.Empty;
            public SortedDictionary<uint, double[]> Node = new SortedDictionary<uint, double[]>();
            public SortedDictionary<uint, double[]> Elem = new SortedDictionary<uint, double[]>();
            /// <summary>The CN1DRES rows: settlement location, surface, settlement, degree, vertical stress, cohesion, friction angle.</summary>
            public List<double[]> Cn1d = new List<double[]>();
        }

        public string FileName = string.Empty;
        public string CaseName = string.Empty;
        public int AnalType;
        public List<Step> Steps = new List<Step>();
        /// <summary>The design method of the SDGN line (-1: the file holds no design result) and its SDGNLAYR rows.</summary>
        public int DesignType = -1;
        public List<double[]> DesignLayers = new List<double[]>();
        /// <summary>The CN1D rows: settlement location, surface, ground material, thickness.</summary>
        public List<double[]> Cn1dLayers = new List<double[]>();

        static readonly CultureInfo s_ci = CultureInfo.InvariantCulture;

        static string Rest(string[] f, int from) { return from < f.Length ? string.Join(" ", f, from, f.Length - from) : string.Empty; }
        static double[] Numbers(string[] f, int from) { return f.Skip(from).Select(x => double.Parse(x, s_ci)).ToArray(); }
        static string Text(IEnumerable<double> v) { return string.Join(" ", v.Select(x => x.ToString("R", s_ci))); }

        /// <summary>Reads a result file; null when it cannot be read or holds no CASE line.</summary>
        public static ResultFile Read(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            ResultFile r = new ResultFile { FileName = path };
            bool hasCase = false;
            Step cur = null;
            try
            {
                foreach (string raw in File.ReadLines(path, Encoding.UTF8))
                {
                    string line = raw;
                    int c = line.IndexOf('#');
                    if (c >= 0) line = line.Substring(0, c);
                    string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length == 0) continue;
                    switch (f[0].ToUpperInvariant())
                    {
                        case "CASE":
                            if (f.Length < 2) return null;
                            r.AnalType = int.Parse(f[1], s_ci); r.CaseName = Rest(f, 2); hasCase = true; break;
                        case "STEP":
                            cur = new Step { ID = f.Length > 1 ? int.Parse(f[1], s_ci) : r.Steps.Count + 1, Time = f.Length > 2 ? double.Parse(f[2], s_ci) : 0, StagName = Rest(f, 3) };
                            r.Steps.Add(cur); break;
                        case "NODE":
                        case "ELEM":
                            if (f.Length < 2) return null;
                            if (cur == null) { cur = new Step { ID = 1 }; r.Steps.Add(cur); }
                            double[] v = Numbers(f, 2);
                            (f[0].ToUpperInvariant() == "NODE" ? cur.Node : cur.Elem)[uint.Parse(f[1], s_ci)] = v;
                            break;
                        case "CN1D":
                            if (f.Length < 5) return null;
                            r.Cn1dLayers.Add(Numbers(f, 1)); break;
                        case "CN1DRES":
                            if (f.Length < 8) return null;
                            if (cur == null) { cur = new Step { ID = 1 }; r.Steps.Add(cur); }
                            cur.Cn1d.Add(Numbers(f, 1)); break;
                        case "SDGN":
                            if (f.Length < 2) return null;
                            r.DesignType = int.Parse(f[1], s_ci); break;
                        case "SDGNLAYR":
                            if (f.Length < 4) return null;
                            r.DesignLayers.Add(Numbers(f, 1)); break;
                        default: return null;   // not a result file
                    }
                }
            }
            catch (FormatException) { return null; }
            catch (OverflowException) { return null; }
            catch (IOException) { return null; }
            return hasCase ? r : null;
        }

        public void Write(string path)
        {
            using (StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                w.WriteLine("CASE " + AnalType.ToString(s_ci) + " " + CaseName);
                foreach (double[] l in Cn1dLayers) w.WriteLine("CN1D " + Text(l));
                foreach (Step s in Steps)
                {
                    w.WriteLine("STEP " + s.ID.ToString(s_ci) + " " + s.Time.ToString("R", s_ci) + (s.StagName.Length > 0 ? " " + s.StagName : ""));
                    foreach (var n in s.Node) w.WriteLine("NODE " + n.Key + " " + Text(n.Value));
                    foreach (var e in s.Elem) w.WriteLine("ELEM " + e.Key + " " + Text(e.Value));
                    foreach (double[] c in s.Cn1d) w.WriteLine("CN1DRES " + Text(c));
                }
                if (DesignType >= 0) w.WriteLine("SDGN " + DesignType.ToString(s_ci));
                foreach (double[] l in DesignLayers) w.WriteLine("SDGNLAYR " + Text(l));
            }
        }

        /// <summary>Result files in a folder (not its sub-folders).</summary>
        public static string[] InFolder(string dir)
        {
            return (!string.IsNullOrEmpty(dir) && Directory.Exists(dir)) ? Directory.GetFiles(dir, "*" + Extension).OrderBy(x => x).ToArray() : new string[0];
        }
    }
}
