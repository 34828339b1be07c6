/*
 * Collects a nodal mass (mX, mZ, rmY) for the picked objects and a load set, and stores it through
 * the database adapter's load adapter. Dlg2Data checks the selection and the load set, then fills
 * the shared _aKey and _data. btnOK_Click and btnApply_Click pass those to AddNmas: OK then closes
 * the dialog, while Apply keeps it open. AddPreviewData runs the same checks and fills, but sends
 * the values to AddPreviewNmas instead. The load-set combo is built in code by InitCustomCtrl, so
 * it must exist before OnLoadForm runs InitCtrls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public partial class NodalMassForm : LFormBase
    {
        /// <summary>
        /// Keys from the most recent Dlg2Data or AddPreviewData call; the OK and Apply handlers
        /// read it right after Dlg2Data succeeds.
        /// </summary>
        private List<uint> _aKey;
        /// <summary>
        /// Reused for every read; Initialize resets it at the start of each fill, so a failed check
        /// leaves it cleared.
        /// </summary>
        private T_NMAS_CS _data = new T_NMAS_CS();

        /// <summary>
        /// InitCustomCtrl has to run here, before the Load event, because InitCtrls calls
        /// cmbLset.Initialize and cmbLset is only created there.
        /// </summary>
        public NodalMassForm()
        {
            InitializeComponent();
            ApplyLanguage();
            SetPreviewType(D_LABEL._NMAS);
            InitCustomCtrl();
            InitHandler();
        }

        protected override void ApplyLanguage()
        {
            lblLset.Text = TM._LS("IDS_LOAD_SET");
            grpMass.Text = TM._LS("IDS_NODALMASS");
            Text = TM._LS("IDS_CMD_NODALMASS");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
        }

        /// <summary>
        /// Runs on load and again from Reset. It puts every value back to "0" and gives each edit
        /// box and its unit label the same unit type, so the number and its caption stay in step.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLset.Initialize();
            edtMX.Text = "0";
            edtMX.SetUnitType(D_UNITSYS._MASS);
            untMX.SetUnitType(D_UNITSYS._MASS);
            edtMZ.Text = "0";
            edtMZ.SetUnitType(D_UNITSYS._MASS);
            untMZ.SetUnitType(D_UNITSYS._MASS);
            edtRMY.Text = "0";
            edtRMY.SetUnitType(D_UNITSYS._ROMASS);
            untRMY.SetUnitType(D_UNITSYS._ROMASS);
        }

        public override void Data2Dlg()
        {
        }

        /// <summary>
        /// The selection is checked before the load set, so when neither is given only the
        /// selection message appears. The load-set test only looks at the combo's text, and a
        /// DropDown-style combo accepts typed text.
        /// </summary>
        public override bool Dlg2Data()
        {
            _data.Initialize();

            _aKey = grpSelect.GetSelectedKeyList();
            if (_aKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            if (cmbLset.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_LSET"), DBAdapter.GetProductName());
                return false;
            }

            _data.nObjectType = grpSelect.SelectedIndex;
            _data.dMX = edtMX.GetValue();
            _data.dMZ = edtMZ.GetValue();
            _data.dRMY = edtRMY.GetValue();

            return true;
        }

        /// <summary>
        /// The combo is set up and added to Controls here rather than in InitializeComponent;
        /// DisplayMember and ValueMember name the item properties that are shown and used as the
        /// value.
        /// </summary>
        private void InitCustomCtrl()
        {
            this.cmbLset = new LoadSetComboBox(this.components);
            this.SuspendLayout();

            this.cmbLset.DisplayMember = "strValue";
            this.cmbLset.DropDownHeight = 200;
            this.cmbLset.ValueMember = "Key";
            this.cmbLset.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbLset.FormattingEnabled = true;
            this.cmbLset.Location = new System.Drawing.Point(94, 12);
            this.cmbLset.Name = "cmbLset";
            this.cmbLset.Size = new System.Drawing.Size(153, 20);
            this.cmbLset.TabIndex = 1;
            this.Controls.Add(this.cmbLset);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A change in the selection refreshes the preview, and the preview button is wired here
        /// instead of in the designer.
        /// </summary>
        private void InitHandler()
        {
            grpSelect.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(selectButtonVariableType_SelectedKeyListChanged);
            btnPreview.Click += new EventHandler(btnPreview_Click);
        }

        /// <summary>
        /// Returns false without a message when no database is connected; otherwise it repeats
        /// Dlg2Data's checks. No load-set name is passed to the preview call.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            _data.Initialize();

            _aKey = grpSelect.GetSelectedKeyList();
            if (_aKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            if (cmbLset.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_LSET"), DBAdapter.GetProductName());
                return false;
            }

            _data.nObjectType = grpSelect.SelectedIndex;
            _data.dMX = edtMX.GetValue();
            _data.dMZ = edtMZ.GetValue();
            _data.dRMY = edtRMY.GetValue();

            return db.loadAdapter.AddPreviewNmas(_data, _aKey);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Dlg2Data runs first so that _aKey and _data are current. Only when AddNmas succeeds are
        /// the preview and the selection cleared and the dialog closed with OK; on failure the
        /// dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (db.loadAdapter.AddNmas(_aKey, _data, cmbLset.Text))
            {
                CheckPreviewData(false);
                grpSelect.DeselectSelectedKeys();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The preview is cleared and the selection dropped only when something is selected; the
        /// dialog closes with Cancel in every case.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            List<uint> aKey = grpSelect.GetSelectedKeyList();
            if (aKey.Count > 0)
            {
                CheckPreviewData(false);
                grpSelect.DeselectSelectedKeys();
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Works like OK but leaves the dialog open, so more objects can be given a mass.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (db.loadAdapter.AddNmas(_aKey, _data, cmbLset.Text))
            {
                CheckPreviewData(false);
                grpSelect.DeselectSelectedKeys();
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        /// <summary>
        /// Unlike the other handlers, this one passes true to CheckPreviewData. It then drops the
        /// selection, and InitCtrls re-initializes the combo and zeroes the fields.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            CheckPreviewData(true);

            List<uint> aKey = grpSelect.GetSelectedKeyList();
            if (aKey.Count > 0)
            {
                grpSelect.DeselectSelectedKeys();
            }

            InitCtrls();
        }

        /// <summary>
        /// The load-set editor opens as a modal dialog and is disposed once it returns.
        /// </summary>
        private void OnClickedBtnLset(object sender, EventArgs e)
        {
            LoadSet ldSet = new LoadSet();
            ldSet.SetInitPos(MLib.MFormBaseInitPos.CenterRight, 0, 0, false);
            ldSet.ShowDialog(this);
            ldSet.Dispose();
        }

        private void selectButtonVariableType_SelectedKeyListChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }
        /// <summary>
        /// Passes F1 help on to the main form; nothing happens if no database is connected or there
        /// is no main form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            FormMainBase formMain = db.CtrlManager.FormMain;
            if (formMain == null) return;

            formMain.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
