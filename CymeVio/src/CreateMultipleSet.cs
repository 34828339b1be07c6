/*
 * Creates a batch of sets in one step, naming each as the prefix text followed by a running
 * number. SetType stores the set kind and fills a default prefix, and Dlg2Data then loops over the
 * count, asking the load, boundary or mesh adapter to add each name and counting the adds that
 * succeed.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog that creates several empty sets at once, named prefix + number: mesh sets (type 0),
    /// load sets (1) or boundary sets (2), as SetType chose.
    /// </summary>
    public class CreateMultipleSet : SFormBase
    {
        private int _type;
        private TextBox txtPrefix;
        private NumericUpDown numStart, numCount;

        public CreateMultipleSet()
        {
            DlgLayout l = new DlgLayout(this);
            txtPrefix = l.Row("IDS_PREFIX", new TextBox());
            numStart = l.Row("IDS_START_NUMBER", new NumericUpDown { Minimum = 0, Maximum = 100000, Value = 1 });
            numCount = l.Row("IDS_NUMBER", new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 1 });
            l.Buttons(this, "IDS_OK", "IDS_CANCEL");
            ApplyLanguage();
            SetType(0);
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_CREATE_MULTI_SET"); }

        public void SetType(int type)
        {
            _type = type;
            // Any type other than 1 or 2 gets the mesh set prefix, matching the mesh branch in
            // Dlg2Data.
            txtPrefix.Text = type == 1 ? "Load Set-" : type == 2 ? "Boundary Set-" : "Mesh Set-";
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // A prefix of only spaces is rejected, but a non-blank prefix goes into the names
            // untrimmed.
            if (txtPrefix.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME");
            int made = 0;
            for (int i = 0; i < (int)numCount.Value; i++)
            {
                // Names count up from the start number; prefix "Set-", start 1 and count 3 give
                // "Set-1", "Set-2" and "Set-3".
                string name = txtPrefix.Text + (numStart.Value + i);
                uint key = 0;
                bool ok;
                if (_type == 1) ok = db.loadAdapter.AddLset(name, string.Empty, 0, ref key);
                else if (_type == 2) ok = db.bndrAdapter.AddBset(name, string.Empty, 0, ref key);
                else
                {
                    T_MESH_CS m = new T_MESH_CS();
                    m.strName = name;
                    // Each mesh set gets new line and face colors before it is added.
                    db.meshAdapter.GetMeshNewColor(ref m.nLineColor, ref m.nFaceColor);
                    ok = db.meshAdapter.AddMesh(m, ref key);
                }
                if (ok) made++;
            }
            // A failed add for one name is skipped; the same-name error is returned only when no
            // set at all was added.
            if (made == 0) return DlgLayout.Error("IDS_CMD_ERR_SAME_NAME");
            return true;
        }
    }
}
