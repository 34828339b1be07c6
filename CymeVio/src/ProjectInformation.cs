/*
 * Builds a read-only multi-line text box with a close button and fills it in the constructor.
 * Data2Dlg reads the file path, the module and type, the units and the model counts from the
 * connected model and writes one "label : value" line for each. Without a connection the box stays
 * empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Dialog that shows the project: its file, module and analysis type, unit and model size.</summary>
    public class ProjectInformation : SFormBase
    {
        private TextBox txtInfo;

        public ProjectInformation()
        {
            DlgLayout l = new DlgLayout(this, 360);
            txtInfo = l.Full(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, 200);
            l.Buttons(this, "IDS_CLOSE");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            // Called after the layout exists, so txtInfo is ready to take the text.
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PROJECT_INFORMATION"); }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            string path = string.Empty;
            db.mainAdapter.GetDBPath(ref path);
            // Both values start at 0, so if the query leaves them unset the module prints as the
            // enum's 0 value and no type is shown.
            uint module = 0, type = 0;
            db.mainAdapter.GetCurProjModule(ref module, ref type);
            uint[] k;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(TM._LS("IDS_PROGRAM") + " : " + DBAdapter.GetProductName());
            sb.AppendLine(TM._LS("IDS_FILE") + " : " + path);
            // The module number is cast to D_PGM_MODULE_TYPE, so a value with no name prints as
            // its number; the type is added in brackets only when it is non-zero, for example "
            // (2)".
            sb.AppendLine(TM._LS("IDS_MODULE") + " : " + (D_PGM_MODULE_TYPE)module + (type != 0 ? " (" + type + ")" : string.Empty));
            sb.AppendLine(TM._LS("IDS_UNIT") + " : " + cAdapter.GetCurForceString() + ", " + cAdapter.GetCurLengthString());
            // Each count line prints the return value of the key-list call; the keys themselves go
            // into the shared k and are not used.
            sb.AppendLine(TM._LS("IDS_NODE") + " : " + db.meshAdapter.GetNodeKeyList(out k));
            sb.AppendLine(TM._LS("IDS_ELEMENT") + " : " + db.meshAdapter.GetElemKeyList(out k));
            sb.AppendLine(TM._LS("IDS_MESH_SET") + " : " + db.meshAdapter.GetMeshKeyList(out k));
            sb.AppendLine(TM._LS("IDS_STAGE") + " : " + db.stagAdapter.GetStagCount());
            sb.AppendLine(TM._LS("IDS_ANALYSIS_CASE") + " : " + db.stagAdapter.GetAcasKeyList(out k));
            txtInfo.Text = sb.ToString();
        }
    }
}
