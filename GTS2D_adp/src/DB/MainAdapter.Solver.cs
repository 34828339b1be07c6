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
                    w.WriteLine("TABLE " + typeof(T_INIP_CS).Name + " 1");   // the initial parameters (INITIALPARAMETER)
                    w.WriteLine("1 " + RecordCopy.Describe(_inip));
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
        /// Imports the results of an external analysis (type 1 = FLIP, 2 = LIQCA) from path (a file, or a
        /// folder whose result files are taken: the plain result files, ResultFile.Extension, and the files
        /// the solver names by its own extensions). Each file in the plain result form is read into the
        /// result tables (postAdapter.ImportResultFiles); paths lists the files imported. False when none was.
        /// </summary>
        public bool ImportExtResultFile(int type, string path, List<string> paths)
        {
            if (paths == null || string.IsNullOrEmpty(path) || !DB.isConnectDB()) return false;
            List<string> found = new List<string>();
            if (File.Exists(path)) found.Add(path);
            else if (Directory.Exists(path))
            {
                string[] all = Directory.GetFiles(path);
                Array.Sort(all, StringComparer.OrdinalIgnoreCase);
                foreach (string f in all)
                {
                    string ext = Path.GetExtension(f).ToLowerInvariant();
                    if (ext == ResultFile.Extension || (type == 2 ? ext.StartsWith(".pst") : (ext == ".txt" || ext == ".out" || ext == ".res"))) found.Add(f);
                }
            }
            List<string> readable = found.FindAll(f => ResultFile.Read(f) != null);
            if (readable.Count == 0 || !DB.postAdapter.ImportResultFiles(readable, null, new List<uint>())) return false;
            paths.Clear();
            paths.AddRange(readable);
            return true;
        }

        /// <summary>
        /// Import of a model written by the SWX program: its file format is that program's own and no
        /// reader for it exists here, so nothing is imported (the dialog has already closed the open project).
        /// </summary>
        public void ImportSWX(string file, List<string> resultFiles) { }
    }
}
