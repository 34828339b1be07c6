using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using gdbAdapter;

namespace GTS2D_adp
{
    // Solver input and external results. The solvers are separate programs (not part of this
    // assembly): the input for the chosen analysis sets is written as plain text into the project
    // folder, and RunSolverHandler (set by the solver stand-in) is given each file to run.
    //
    // Input file "<project folder>/<PROGRAM>_<aset key>.txt":
    //   # <PROGRAM> input
    //   MODULE <module> <type>
    //   UNIT kN m sec
    //   ASET <aset key>
    //   TABLE <record type> <count>
    //   <key> {field=value ...}          (one line per record, every model table)
    //   END
    public partial class MainAdapter
    {
        /// <summary>Writes the FLIP input for each analysis set key; returns the written files.</summary>
        public List<string> WriteFLIPData(List<uint> asetKeys) { return WriteSolverInput("FLIP", asetKeys); }
        public List<string> WriteDALBETECData(List<uint> asetKeys) { return WriteSolverInput("DALBETEC", asetKeys); }

        /// <summary>Writes the FLIP input and hands each file to the solver stand-in.</summary>
        public void RunFLIP(List<uint> asetKeys) { RunSolver("FLIP", asetKeys); }
        public void RunDALBETEC(List<uint> asetKeys) { RunSolver("DALBETEC", asetKeys); }

        void RunSolver(string program, List<uint> asetKeys)
        {
            foreach (string f in WriteSolverInput(program, asetKeys))
                RunSolverHandler?.Invoke(program, f);
        }

        List<string> WriteSolverInput(string program, List<uint> asetKeys)
        {
            List<string> files = new List<string>();
            if (!DB.isConnectDB() || asetKeys == null) return files;
            string folder = ProjectFolder();
            foreach (uint aset in asetKeys)
            {
                string file = Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.txt", program, aset));
                using (StreamWriter w = new StreamWriter(file, false))
                {
                    w.WriteLine("# " + program + " input");
                    w.WriteLine("MODULE " + _module + " " + _type);
                    w.WriteLine("UNIT kN m sec");
                    w.WriteLine("ASET " + aset);
                    foreach (KeyedTableBase t in KeyedTableBase.All())
                    {
                        StringWriter rows = new StringWriter();
                        t.Dump(rows);
                        string text = rows.ToString();
                        int n = 0;
                        foreach (char c in text) if (c == '\n') n++;
                        if (n == 0) continue;
                        w.WriteLine("TABLE " + t.RecordType.Name + " " + n);
                        w.Write(text);
                    }
                    w.WriteLine("END");
                }
                files.Add(file);
            }
            return files;
        }

        /// <summary>
        /// Finds the result files of an external analysis (type 1 = FLIP, 2 = LIQCA) at path (a file or
        /// a folder) and lists them in paths; false when none is found. The results are read by the
        /// result import of the post adapter.
        /// </summary>
        public bool ImportExtResultFile(int type, string path, List<string> paths)
        {
            if (paths == null || string.IsNullOrEmpty(path)) return false;
            paths.Clear();
            if (File.Exists(path)) paths.Add(path);
            else if (Directory.Exists(path))
            {
                string[] found = Directory.GetFiles(path);
                Array.Sort(found, StringComparer.OrdinalIgnoreCase);
                foreach (string f in found)
                {
                    string ext = Path.GetExtension(f).ToLowerInvariant();
                    if (type == 2 ? ext.StartsWith(".pst") : (ext == ".txt" || ext == ".out" || ext == ".res")) paths.Add(f);
                }
            }
            return paths.Count > 0;
        }

        /// <summary>
        /// Import of a model written by the SWX program: its file format is that program's own and no
        /// reader for it exists here, so nothing is imported (the dialog closes with the model unchanged).
        /// </summary>
        public void ImportSWX(string file, List<string> resultFiles) { }
    }
}
