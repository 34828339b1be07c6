/*
 * The partial factor sets of the construction stages (T_STAG_D_CS.PaftK): the stored sets listed
 * by name on the left, the shown one edited on the right in PartialFactorPage (definition,
 * property and load tabs), Add / Modify / Delete / Close below, as in the other named-record
 * dialogs (RecordForm). CurKey picks the set shown first. The sets are kept by the attribute
 * adapter (GetPaftKeyList / GetPaft / AddPaft / ModifyPaft / DelPaft, the name beside the record).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class PartialFactorForm : SFormBase, DBUpdateConnector
    {
        public uint CurKey { get; set; }
        readonly ListView lstRec = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
        readonly TextBox txtName = new TextBox();
        readonly Label lblName = new Label();
        readonly PartialFactorPage page = new PartialFactorPage();
        readonly Button btnAdd = new Button(), btnModify = new Button(), btnDelete = new Button(), btnClose = new Button();
        T_PAFT_D_CS _data = new T_PAFT_D_CS();
        bool _loading;

        public PartialFactorForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(690, 480);
            lstRec.SetBounds(8, 8, 200, 432);
            lstRec.Columns.Add("", 40);
            lstRec.Columns.Add("", 150);
            lblName.SetBounds(216, 11, 80, 20);
            txtName.SetBounds(300, 8, 382, 21);
            page.SetBounds(216, 34, 466, 406);
            int x = 690 - 4 * 68;
            foreach (Button b in new[] { btnAdd, btnModify, btnDelete, btnClose }) { b.SetBounds(x, 448, 62, 24); x += 68; }
            Controls.AddRange(new Control[] { lstRec, lblName, txtName, page, btnAdd, btnModify, btnDelete, btnClose });
            btnAdd.Click += (s, e) => Save(false);
            btnModify.Click += (s, e) => Save(true);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            CancelButton = btnClose;
            lstRec.SelectedIndexChanged += (s, e) =>
            {
                if (_loading || lstRec.SelectedItems.Count == 0) return;
                CurKey = (uint)lstRec.SelectedItems[0].Tag;
                Data2Dlg();
            };
            Load += (s, e) => { FillList(); Data2Dlg(); };
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("Partial Factor", "IDS_CMD_PAFT");
            lstRec.Columns[0].Text = TM._LS("IDS_NO");
            lstRec.Columns[1].Text = TM._LS("IDS_NAME");
            lblName.Text = TM._LS("IDS_NAME");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        /// <summary>A new set starts with every factor 1 (the page refuses a zero factor).</summary>
        static T_PAFT_D_CS NewSet()
        {
            T_PAFT_D_CS d = new T_PAFT_D_CS();
            d.dAng = d.dCoh = d.dDrainCoh = d.dMatlW = d.dReinf = d.dSlidingR = 1;
            d.Permanent.dFav = d.Permanent.dUnFav = d.Variable.dFav = d.Variable.dUnFav = 1;
            return d;
        }

        void FillList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            _loading = true;
            lstRec.Items.Clear();
            uint[] keys;
            db.attrAdapter.GetPaftKeyList(out keys);
            T_PAFT_D_CS d = new T_PAFT_D_CS();
            foreach (uint k in keys ?? new uint[0])
            {
                string name = "";
                if (!db.attrAdapter.GetPaft(k, ref name, d)) continue;
                ListViewItem it = new ListViewItem(new[] { k.ToString(), name }) { Tag = k };
                lstRec.Items.Add(it);
                if (k == CurKey) it.Selected = true;
            }
            _loading = false;
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            string name = "";
            _data = new T_PAFT_D_CS();
            if (CurKey == 0 || !db.attrAdapter.GetPaft(CurKey, ref name, _data)) { CurKey = 0; _data = NewSet(); name = ""; }
            txtName.Text = name;
            page.Data2Dlg(ref _data);
        }

        public override bool Dlg2Data()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                txtName.Focus();
                return false;
            }
            return page.Dlg2Data(ref _data);
        }

        void Save(bool modify)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || !Dlg2Data()) return;
            if (modify && (lstRec.SelectedItems.Count == 0 || CurKey == 0))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            string name = txtName.Text.Trim();
            uint key = modify ? CurKey : db.attrAdapter.GetNewPaftKey();
            // The adapter refuses a name another set holds.
            if (!(modify ? db.attrAdapter.ModifyPaft(key, name, _data) : db.attrAdapter.AddPaft(key, name, _data)))
            {
                MessageBox.Show(TM._LS("The name is in use.", "IDS_ERR_SAME_NAME"), DBAdapter.GetProductName());
                txtName.Focus();
                txtName.SelectAll();
                return;
            }
            CurKey = key;
            FillList();
        }

        void DeleteSelected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (lstRec.SelectedItems.Count == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            foreach (ListViewItem it in lstRec.SelectedItems) db.attrAdapter.DelPaft((uint)it.Tag);
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            DBAdapter db = DBAdapter.GetDocPoint();
            FillList();
            string name = "";
            if (CurKey != 0 && !db.attrAdapter.GetPaft(CurKey, ref name, new T_PAFT_D_CS())) { CurKey = 0; Data2Dlg(); }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { base.OnHandleDestroyed(e); NotifyCtrl.disconnect(this); }
    }
}
