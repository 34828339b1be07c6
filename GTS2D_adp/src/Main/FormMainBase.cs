using System;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// The main window: the model view and the command line into which the user types a command tag.
    /// The model view is a renderer, which is not rebuilt: a blank form stands for it. The program that
    /// starts this window hands each allowed tag on through <see cref="Dispatch"/>.
    /// </summary>
    public class FormMainBase : Form
    {
        private readonly Form cadView = new Form();
        private bool cadMode;
        private string cadCommand;
        // LINE or POINT while its drawing mode runs (the CAD modeller is not rebuilt); the last point typed in it.
        private string geomCommand;
        private uint geomPont;

        // The drawing sub-commands that dialogs start: while one runs, typed "x,z" lines are its points
        // (the view, which would take them from the mouse, is not rebuilt).
        private static readonly string[] CadCommands = { "1POINT", "MPOINTS", "L", "D", "M", "Q", "T" };
        // The ones of CREATEELEMENT (line, triangle, quad): their points make an element (ViewCtrl.SendElementPoint).
        private static readonly string[] ElemCommands = { "L", "T", "Q" };

        public MCommandLine CommandLine { get; } = new MCommandLine();

        public FormMainBase()
        {
            Text = DBAdapter.GetProductName();
            ClientSize = new Size(1000, 680);
            cadView.TopLevel = false;
            cadView.FormBorderStyle = FormBorderStyle.None;
            cadView.Dock = DockStyle.Fill;
            // The view starts in the stored background (BACKGROUNDMODE's black modes are black).
            T_DISP_OPT_CS opt = new T_DISP_OPT_CS();
            DBAdapter.GetDocPoint().mainAdapter.GetDisplayOption(opt);
            int mode = opt.ViewDisplay.nBackgroundColorMode;
            cadView.BackColor = mode == D_BACK.SOLID_BLACK || mode == D_BACK.GRAD_TTB_BLACK ? Color.Black : Color.White;
            cadView.Visible = true;
            CommandLine.Dock = DockStyle.Bottom;
            CommandLine.PromptText = "Command: ";
            Controls.Add(cadView);
            Controls.Add(CommandLine);
            CommandLine.CommandEntered += (s, e) => OnCommandLine(e.Line);
            Shown += (s, e) => CommandLine.InputBox.Focus();
            DBAdapter.GetDocPoint().CtrlManager.FormMain = this;
        }

        // A typed line is keys for an active selection, else a command tag.
        private void OnCommandLine(string line)
        {
            if (line.Length == 0) { EndGeomMode(); return; }
            double x = 0, z = 0;
            string[] xz = line.Split(',');
            bool isPoint = xz.Length == 2 && double.TryParse(xz[0], out x) && double.TryParse(xz[1], out z);
            if (cadMode && isPoint)
            {
                // One point ends 1POINT; the dialog that takes it may start it again.
                if (cadCommand == "1POINT") cadMode = false;
                ViewCtrl.Instance.SendPoints(new[] { x, z });
                if (Array.IndexOf(ElemCommands, cadCommand) >= 0) ViewCtrl.Instance.SendElementPoint(cadCommand, x, z);
                return;
            }
            if (geomCommand != null && isPoint)
            {
                // LINE and POINT: each point is a geometry point; under LINE a straight curve joins it to the previous one.
                GeomAdapter geom = DBAdapter.GetDocPoint().geomAdapter;
                uint p = geom.AddPont(x, z);
                uint c = geomCommand == "LINE" && geomPont != 0 ? geom.AddCurv(geomPont, p) : 0;
                geomPont = p;
                CommandLine.PrintAnswer(geomCommand + ": point " + p + (c != 0 ? ", curve " + c : "") + ".");
                return;
            }
            if (DBAdapter.GetDocPoint().SelectControl.HandleTypedKeys(line)) return;
            ExecuteCommand(line.ToUpperInvariant());
        }

        /// <summary>
        /// Runs a command tag, with an optional record key after it ("EDITREPEATBOUNDARY 3"): the current
        /// module's allow-list decides (a tag that no list names goes on), then the dispatcher opens its
        /// dialog. A refused or unknown tag is answered on the command line.
        /// </summary>
        public void ExecuteCommand(string command)
        {
            EndGeomMode();
            if (Array.IndexOf(CadCommands, command.ToUpperInvariant()) >= 0)
            {
                cadCommand = command.ToUpperInvariant();
                cadMode = true;
                CommandLine.PrintAnswer(cadCommand + ": type points as x,z.");
                return;
            }
            uint key = 0;
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && uint.TryParse(words[1], out key)) command = words[0];
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!CommandManager.IsExecuteCommandWithoutDB(command))
            {
                uint module = 0, type = 0;
                if (!db.isConnectDB() || !db.mainAdapter.GetCurProjModule(ref module, ref type))
                {
                    CommandLine.PrintAnswer(command + ": no project is open.");
                    return;
                }
                if (!IsModuleCommand(module, type, db.mainAdapter.IsPostMode(), command) && IsListedCommand(command))
                {
                    CommandLine.PrintAnswer(command + ": not available in this module.");
                    return;
                }
                if (CommandManager.IsMODSCommand(command) && !db.mainAdapter.isAllowCommand(D_OPTN_ID.OPTN_ID_OPTN_GEN_LIC_MOD))
                {
                    CommandLine.PrintAnswer(command + ": not licensed.");
                    return;
                }
            }
            if (CommandManager.IsNotExecuteCommandWithViewProp(command))
            {
                CommandLine.PrintAnswer(command + ": close the view properties first.");
                return;
            }
            switch (command)
            {
                case "LINE":
                case "POINT":
                    geomCommand = command; geomPont = 0;
                    CommandLine.PrintAnswer(command + ": type points as x,z; an empty line ends."); return;
                case "GCS": CommandManager.GlobalCooldinateSystemToggle(); return;
                case "BACKGROUNDMODE": CommandManager.BackGroundToggle(); return;
                case "PREMODE": db.mainAdapter.PostMode = false; CommandLine.PrintAnswer(command + ": pre mode."); return;
                case "POSTMODE":
                    if (!db.mainAdapter.IsPostEnable()) { CommandLine.PrintAnswer(command + ": no results yet; run the analysis or import results first."); return; }
                    db.mainAdapter.PostMode = true; CommandLine.PrintAnswer(command + ": post mode."); return;
            }
            if (!Dispatch(command, key)) CommandLine.PrintAnswer(command + ": unknown command.");
        }

        // True when some module's pre or post list names the tag.
        static bool IsListedCommand(string command)
        {
            foreach (D_PGM_MODULE_TYPE module in Enum.GetValues(typeof(D_PGM_MODULE_TYPE)))
                foreach (D_SUBPMDL_NDYN type in new[] { D_SUBPMDL_NDYN._FLIP, D_SUBPMDL_NDYN._LIQC })
                    if (IsModuleCommand((uint)module, (uint)type, false, command) || IsModuleCommand((uint)module, (uint)type, true, command)) return true;
            return false;
        }

        // Ends the LINE or POINT drawing mode, if one runs.
        private void EndGeomMode()
        {
            if (geomCommand == null) return;
            CommandLine.PrintAnswer(geomCommand + ": ended.");
            geomCommand = null;
        }

        /// <summary>The allow-list of CommandManager for a module (pre or post mode).</summary>
        public static bool IsModuleCommand(uint module, uint type, bool post, string command)
        {
            switch (module)
            {
                case (uint)D_PGM_MODULE_TYPE._TUNNEL: return post ? CommandManager.IsPostTunnelCommand(command) : CommandManager.IsPreTunnelCommand(command);
                case (uint)D_PGM_MODULE_TYPE._SLOPE: return post ? CommandManager.IsPostSlopeCommand(command) : CommandManager.IsPreSlopeCommand(command);
                case (uint)D_PGM_MODULE_TYPE._SEEPAGE: return post ? CommandManager.IsPostSeepageCommand(command) : CommandManager.IsPreSeepageCommand(command);
                case (uint)D_PGM_MODULE_TYPE._CONSOLIDATION: return post ? CommandManager.IsPostConsolidationCommand(command) : CommandManager.IsPreConsolidationCommand(command);
                case (uint)D_PGM_MODULE_TYPE._PILE: return post ? CommandManager.IsPostFoundationCommand(command) : CommandManager.IsPreFoundationCommand(command);
                case (uint)D_PGM_MODULE_TYPE._DYNAMIC: return post ? CommandManager.IsPostDynamicCommand(command) : CommandManager.IsPreDynamicCommand(command);
                case (uint)D_PGM_MODULE_TYPE._SLFK: return post ? CommandManager.IsPostSoliFlukCommand(command) : CommandManager.IsPreSoliFlukCommand(command);
                case (uint)D_PGM_MODULE_TYPE._SLFD: return post ? CommandManager.IsPostSoliDgnCommand(command) : CommandManager.IsPreSoliDgnCommand(command);
                case (uint)D_PGM_MODULE_TYPE._NDYNA:
                    if (type == (uint)D_SUBPMDL_NDYN._FLIP) return post ? CommandManager.IsPostFLIPCommand(command) : CommandManager.IsPreFLIPCommand(command);
                    if (type == (uint)D_SUBPMDL_NDYN._LIQC) return post ? CommandManager.IsPostLIQCACommand(command) : CommandManager.IsPreLIQCACommand(command);
                    return false;
            }
            return false;
        }

        /// <summary>Opens the command's dialog; false when no dispatcher knows the tag.</summary>
        protected virtual bool Dispatch(string command, uint key)
        {
            return false;
        }

        public Form GetCadViewForm() { return cadView; }

        public bool IsCadMode() { return cadMode; }

        /// <summary>
        /// Ends the drawing sub-command; true unless the view refuses (it never does here). As in the
        /// view, the end is told to the listeners after the caller's own work (posted).
        /// </summary>
        public bool CancelCadMode()
        {
            bool was = cadMode;
            cadMode = false;
            if (was && IsHandleCreated) BeginInvoke((Action)(() => { if (!IsDisposed) ViewCtrl.Instance.SendCadModeEnded(); }));
            else if (was) ViewCtrl.Instance.SendCadModeEnded();
            return true;
        }

        public void ExecuteOnlineHelp(object sender, HelpEventArgs hlpevent)
        {
            CommandLine.PrintAnswer("No online help is installed.");
            if (hlpevent != null) hlpevent.Handled = true;
        }

        public void UpdateFdnPre_BackgroundColor(Color color)
        {
            cadView.BackColor = color;
        }
    }
}
