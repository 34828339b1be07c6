namespace GTS2D_adp
{
    /// <summary>Holds the main window so dialogs can reach it (commands, help, CAD mode, command line).</summary>
    public class CtrlManager
    {
        public FormMainBase FormMain { get; set; }

        public MLib.MCommandLine GetCommandLine()
        {
            return FormMain?.CommandLine;
        }
    }
}
