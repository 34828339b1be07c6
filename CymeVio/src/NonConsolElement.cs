/*
 * Shows a dialog where the user picks line, structural line or surface objects and a boundary set,
 * then adds them through the boundary adapter's AddNcne or AddNcneByMesh calls. Both OK and Apply
 * run Dlg2Data, which checks the database connection, the picked keys and the boundary set name,
 * then branches on the selection-type index. On success, OK closes the dialog, while Apply clears
 * only the picked keys so another batch can be added. The boundary set combo is filled on Load,
 * and help requests go to the main form when a database is connected.
 */
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    public class NonConsolElement : SFormBase
    {
        private IContainer components = null;
        private Button btnApply;
        private Button btnClose;
        private Button btnOK;
        private Button btnReset;

        #region UI 변수
        private Button btnBndrSet;
        private BndrSetComboBox cmbBndrSet;
        private Label lblBndrSet;
        #endregion

        /// <summary>
        /// SelectedIndex follows the order of SelectTypeList filled in InitializeComponent (Line,
        /// StrctLine, Surface), and Dlg2Data's switch depends on that order.
        /// </summary>
        private GroupSelectObject selectButtonVariableType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnApply = new Button();
            btnClose = new Button();
            btnOK = new Button();
            btnReset = new Button();
            btnBndrSet = new Button();
            cmbBndrSet = new BndrSetComboBox(components);
            lblBndrSet = new Label();
            selectButtonVariableType = new GroupSelectObject();
            SuspendLayout();
            // 
            // btnApply
            // 
            btnApply.Location = new Point(225, 117);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(55, 23);
            btnApply.TabIndex = 4;
            btnApply.Text = "적용";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(164, 117);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(55, 23);
            btnClose.TabIndex = 7;
            btnClose.Text = "닫기";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new Point(103, 117);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(55, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "확인";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            btnReset.Image = CymeVio.Properties.Resources.reset_16;
            btnReset.Location = new Point(13, 117);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(25, 23);
            btnReset.TabIndex = 5;
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnBndrSet
            // 
            btnBndrSet.Image = CymeVio.Properties.Resources.Boundary_16;
            btnBndrSet.Location = new Point(255, 7);
            btnBndrSet.Name = "btnBndrSet";
            btnBndrSet.Size = new Size(26, 23);
            btnBndrSet.TabIndex = 2;
            btnBndrSet.UseVisualStyleBackColor = true;
            btnBndrSet.Click += new EventHandler(btnBndrSet_Click);
            // 
            // cmbBndrSet
            // 
            cmbBndrSet.DisplayMember = "strValue";
            cmbBndrSet.DropDownHeight = 200;
            cmbBndrSet.FormattingEnabled = true;
            cmbBndrSet.IntegralHeight = false;
            cmbBndrSet.Location = new Point(97, 9);
            cmbBndrSet.Name = "cmbBndrSet";
            cmbBndrSet.Size = new Size(153, 20);
            cmbBndrSet.TabIndex = 1;
            cmbBndrSet.ValueMember = "Key";
            // 
            // lblBndrSet
            // 
            lblBndrSet.Location = new Point(14, 9);
            lblBndrSet.Name = "lblBndrSet";
            lblBndrSet.Size = new Size(80, 20);
            lblBndrSet.TabIndex = 0;
            lblBndrSet.Text = "경계세트";
            lblBndrSet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // selectButtonVariableType
            // 
            selectButtonVariableType.AutoSize = true;
            selectButtonVariableType.Location = new Point(12, 35);
            selectButtonVariableType.Name = "selectButtonVariableType";
            selectButtonVariableType.SelectedIndex = -1;
            selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Line);
            selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.StrctLine);
            selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Surface);
            selectButtonVariableType.Size = new Size(269, 76);
            selectButtonVariableType.TabIndex = 3;
            // 
            // NonConsolElement
            // 
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(292, 149);
            Controls.Add(selectButtonVariableType);
            Controls.Add(btnApply);
            Controls.Add(btnClose);
            Controls.Add(btnOK);
            Controls.Add(btnReset);
            Controls.Add(btnBndrSet);
            Controls.Add(cmbBndrSet);
            Controls.Add(lblBndrSet);
            Name = "NonConsolElement";
            Text = "미압밀 경계요소";
            Load += new System.EventHandler(this.OnLoadForm);
            HelpRequested += new HelpEventHandler(OnHelpRequested);
            ResumeLayout(false);
            PerformLayout();
        }

        public NonConsolElement()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's fixed
            // texts; in the reverse order the designer would overwrite them.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnOK.Text = TM._LS("IDS_OK");

            lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");

            Text = TM._LS("미압밀 경계요소", "IDS_SWX_NONCONSOLELEMENT");
        }

        public override void InitCtrls()
        {
        }

        /// <summary>
        /// Returns true only when the adapter call succeeds; every failure path leaves the
        /// selection in place so the user can correct it and retry.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return false;

            List<uint> keyList = selectButtonVariableType.GetSelectedKeyList();
            // An empty selection is refused before any boundary set check, so the user fixes the
            // objects first.
            if (keyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_NCNE_CS data = new gdbAdapter.T_NCNE_CS();
            // Each case below overwrites this with the type code the adapter expects, which is not
            // always the index itself.
            data.nObjectType = selectButtonVariableType.SelectedIndex;

            switch (selectButtonVariableType.SelectedIndex)
            {
                case 0: // Line
                    {
                        data.nObjectType = 0;
                        if (dbAdapter.bndrAdapter.AddNcne(keyList, data, cmbBndrSet.Text))
                        {
                            // Clearing the document selection only after a successful add keeps
                            // the picked objects highlighted when the add fails.
                            dbAdapter.SelectControl.DeselectAll(this);
                            return true;
                        }

                        return false;
                    }
                // For example, index 1 (structural lines) stores type 0 like plain lines but goes
                // through the mesh-based call instead of AddNcne.
                case 1: // Line mesh
                    {
                        data.nObjectType = 0; // 0은 Line, 1은 Face
                        if (dbAdapter.bndrAdapter.AddNcneByMesh(keyList, data, cmbBndrSet.Text))
                        {
                            dbAdapter.SelectControl.DeselectAll(this);
                            return true;
                        }

                        return false;
                    }
                case 2: // 면
                    {
                        data.nObjectType = 1; // 0은 Line, 1은 Face
                        if (dbAdapter.bndrAdapter.AddNcne(keyList, data, cmbBndrSet.Text))
                        {
                            dbAdapter.SelectControl.DeselectAll(this);
                            return true;
                        }

                        return false;
                    }
                default:
                    return false;
            }
        }

        private void Reset()
        {
            // Clears only the picked keys; the boundary set combo keeps its current choice.
            selectButtonVariableType.DeselectSelectedKeys();
            InitCtrls();
        }

        #region formEvent

        private void OnLoadForm(object sender, System.EventArgs e)
        {
            InitCtrls();
            // The combo is filled on Load rather than in the constructor, so its contents are read
            // when the dialog opens.
            cmbBndrSet.Initialize();
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Reset();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Unlike OK, Apply keeps the dialog open and only drops the processed keys on success.
            if (Dlg2Data())
            {
                this.selectButtonVariableType.DeselectSelectedKeys();
            }
        }

        #endregion

        #region

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet boundarySet = new BoundarySet();
            boundarySet.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            boundarySet.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so it is disposed here
            // explicitly.
            boundarySet.Dispose();
        }

        #endregion

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // Help is forwarded only when a database is connected and the main form exists;
            // otherwise the request is ignored.
            if (dbAdapter.isConnectDB())
            {
                FormMainBase fm = dbAdapter.CtrlManager.FormMain;
                if (fm != null)
                {
                    fm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }

        }
    }
}
