using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using gdbAdapter;

namespace GTS2D
{
    /// <summary>
    /// The start: opens a new, empty project for the module named on the command line and shows the
    /// main window, whose command line takes command tags.
    /// </summary>
    public static class Program
    {
        /// <summary>Module names the start takes, with the module and sub-module codes of the project.</summary>
        public static readonly Tuple<string, D_PGM_MODULE_TYPE, D_SUBPMDL_NDYN>[] Modules =
        {
            Tuple.Create("TUNNEL", D_PGM_MODULE_TYPE._TUNNEL, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("SLOPE", D_PGM_MODULE_TYPE._SLOPE, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("SEEPAGE", D_PGM_MODULE_TYPE._SEEPAGE, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("CONSOLIDATION", D_PGM_MODULE_TYPE._CONSOLIDATION, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("FOUNDATION", D_PGM_MODULE_TYPE._PILE, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("DYNAMIC", D_PGM_MODULE_TYPE._DYNAMIC, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("FLIP", D_PGM_MODULE_TYPE._NDYNA, D_SUBPMDL_NDYN._FLIP),
            Tuple.Create("LIQCA", D_PGM_MODULE_TYPE._NDYNA, D_SUBPMDL_NDYN._LIQC),
            Tuple.Create("SOILFLUK", D_PGM_MODULE_TYPE._SLFK, D_SUBPMDL_NDYN._ALL),
            Tuple.Create("SOILDESIGN", D_PGM_MODULE_TYPE._SLFD, D_SUBPMDL_NDYN._ALL),
        };

        /// <summary>Opens a new, empty project for the named module; false for an unknown name.</summary>
        public static bool OpenProject(string name)
        {
            foreach (var m in Modules)
                if (string.Equals(m.Item1, name, StringComparison.OrdinalIgnoreCase))
                    return DBAdapter.GetDocPoint().NewProject((uint)m.Item2, (uint)m.Item3);
            return false;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "SLOPE";
            if (!OpenProject(name))
            {
                Console.Error.WriteLine("Unknown module " + name + ". Modules: TUNNEL SLOPE SEEPAGE CONSOLIDATION FOUNDATION DYNAMIC FLIP LIQCA SOILFLUK SOILDESIGN");
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
            return 0;
        }
    }

    /// <summary>The main window of the start: hands allowed tags to the program's dispatchers.</summary>
    public class MainWindow : FormMainBase
    {
        public MainWindow()
        {
            // The solvers are separate programs: their stand-in runs each input file written, and its
            // results are read back into the project.
            DBAdapter.GetDocPoint().mainAdapter.RunSolverHandler = (program, file) =>
            {
                string result = GTS2DSolver.SolverStandIn.Run(program, file);
                if (result != null)
                    DBAdapter.GetDocPoint().postAdapter.ConvertFilpResult(new List<string> { result }, 0, true);
            };
            DBAdapter.GetDocPoint().mainAdapter.DesignResultHandler = ShowDesignResults;
            DBAdapter.GetDocPoint().mainAdapter.SeeElementDetailHandler = () => { MFormBase f = MFormBase.FindFormByName("SeeElementDetail"); if (f != null) f.Activate(); else new CymeVio.SeeElementDetailForm().Show(this); };
            DBAdapter.GetDocPoint().mainAdapter.TimeHistoryGraphHandler = () => new GTS2D_dyna.THResultGraphForm().Show(this);
        }

        /// <summary>
        /// The post tree is not rebuilt: design results that come in open their panes as it would, the
        /// summary and each case's detail (docked in the open main window the pane manager was made
        /// with). Panes already showing them are made anew.
        /// </summary>
        void ShowDesignResults(List<uint> keys)
        {
            CymeVio.DockingPaneManager panes = CymeVio.DockingPaneManager.GetInstance()
                ?? CymeVio.DockingPaneManager.CreateInstance(new BCGSoft.ControlBars.DockManager(this), new BCGSoft.ControlBars.CommandBarManager(this));
            List<string> names = new List<string> { TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE") };
            T_ACAS_CS acas = new T_ACAS_CS();
            foreach (uint k in keys) if (DBAdapter.GetDocPoint().stagAdapter.GetAcas(k, acas)) names.Add(acas.strName);
            foreach (string name in names)
            {
                BCGSoft.ControlBars.DockingPane open = panes.FindDockingPaneByName(name);
                if (open != null) open.Close();
            }
            CymeVio.SLFKDesignPostManager design = CymeVio.SLFKDesignPostManager.GetInstance();
            design.MakeSummaryTab();
            foreach (uint k in keys) design.MakeDetailTable(k);
        }

        protected override bool Dispatch(string command, uint key)
        {
            if (GTS2D_tb.TableCommands.Open(command, this)) return true;
            if (GTS2D_dyna.EventHandler.ExistCommandOnCurModule(command))
            {
                // The dynamic dispatcher names each window with its tag; a tag it does not know opens
                // nothing and goes on to the next dispatcher.
                if (GTS2D_dyna.EventHandler.OnCommand(this, command, key, null) != DialogResult.None
                    || MLib.MFormBase.FindFormByName(command) != null) return true;
            }
            PositionEdit position = null;
            MEditUnit message = null;
            int open = Application.OpenForms.Count;
            // A modal dialog whose case drops its result disables this window while it is open.
            bool shown = false;
            EventHandler disabled = (s, e) => shown |= !Enabled;
            EnabledChanged += disabled;
            try
            {
                // Opened: a dialog answered or was shown, a window came, or the tag's window is open (the run
                // tags share the window of RUNANALYSISREPORT, the renumbering tags that of NODERENUMBERING).
                return CymeVio.CommandHandler.OnCommand(this, command, key, null, ref position, ref message, Point.Empty) != DialogResult.None
                    || shown || Application.OpenForms.Count != open || MLib.MFormBase.FindFormByName(command) != null
                    || (command == "RUNANALYSIS" || command == "RUNREPORT") && MLib.MFormBase.FindFormByName("RUNANALYSISREPORT") != null
                    || command == "ELEMENTRENUMBERING" && MLib.MFormBase.FindFormByName("NODERENUMBERING") != null;
            }
            finally { EnabledChanged -= disabled; }
        }
    }
}
