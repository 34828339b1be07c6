/*
 * Dialog that adds a draining boundary with a total head of 0 to the picked element edges or
 * elements, under the boundary set chosen or typed in the combo. The selector's SelectedIndex
 * becomes the boundary's object type, so the order in which InitializeComponent fills
 * SelectTypeList decides the stored value. OK closes only after Dlg2Data succeeds, and Apply stays
 * open and clears the picks. Reset clears the picks without writing, and Close leaves without
 * writing. The boundary-set button opens the BoundarySet dialog modally.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using GTS2D_db;
using gdbAdapter;
using MLib;


#endregion


namespace CymeVio
{
    public class Draining : GTS2D_adp.SFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private GroupSelectObject selectButtonVariableType;

        public Draining()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        #region Language
        /// <summary>
        /// Runs after InitializeComponent in the constructor, so these texts replace the
        /// designer's. The reset and boundary-set buttons show only images and get no text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");

            this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");

            this.Text = TM._LS("IDS_CMD_DRAINNG");
        }
        #endregion

        public override void InitCtrls()
        {
        }

        /// <summary>
        /// Returns false without a message when no document is connected, so OK neither closes the
        /// dialog nor reports anything.
        /// </summary>
        public override bool Dlg2Data()
        {

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB() == false)
            {
                return false;
            }

            // Selection Check
            List<uint> keylist = selectButtonVariableType.GetSelectedKeyList();
            // An empty selection is reported before the set name is checked, so only one message
            // appears per attempt.
            if (keylist.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            // Only an empty name is rejected; any other typed text is passed on as the set name.
            if (cmbBndrSet.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_DRAN_CS drnCS = new T_DRAN_CS();

            // The selector's index is stored as the object type, so the order of SelectTypeList
            // entries (element edge, then element) defines the meaning of each value.
            drnCS.nObjectType = selectButtonVariableType.SelectedIndex;

            // Total head
            drnCS.dTotalHead = 0;
            
            // Selection is cleared only when the boundary was added, so a failed add leaves the
            // picked objects for another try.
            if (dbAdapter.bndrAdapter.AddDran(keylist, drnCS, cmbBndrSet.Text))
            {
                dbAdapter.SelectControl.DeselectAll(this);
                return true;
            }
            return false;
        }

        #region User Function
        /// <summary>
        /// Clears picked keys before InitCtrls, which here does nothing else.
        /// </summary>
        private void Reset()
        {
            this.selectButtonVariableType.DeselectSelectedKeys();
            InitCtrls();
        }
        #endregion

        /// <summary>
        /// The boundary-set list is filled on load rather than in the constructor.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            this.cmbBndrSet.Initialize();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// A failed Dlg2Data leaves the dialog open with its inputs as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        
        /// <summary>
        /// Wired to the Close button; nothing is written to the document.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Apply keeps the dialog open and clears just this selector's keys, ready for the next
        /// pick.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.selectButtonVariableType.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// The using block disposes the BoundarySet dialog once it is closed.
        /// </summary>
        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            using (BoundarySet frmPrevBndrSet = new BoundarySet())
            {
                frmPrevBndrSet.SetInitPos(MFormBaseInitPos.CENTER_SCREEN);
                frmPrevBndrSet.ShowDialog(this);
            }
        }

        /// <summary>
        /// The same forwarding as DlgLayout.Help: F1 reaches the main window's online help only
        /// with a connected document and a main form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB())
            {
                FormMainBase mainWnd = dbAdapter.CtrlManager.FormMain;
                if (null != mainWnd)
                {
                    mainWnd.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #region Designer
        /// <summary>
        /// components owns the boundary-set combo, which was built with it, so the combo is
        /// disposed here along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode None keeps these pixel positions unscaled. The selector starts with no
        /// index, and its list order (element edge, then element) gives the object types 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.selectButtonVariableType = new GroupSelectObject();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 117);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(164, 117);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 117);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(255, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(97, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(153, 20);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(14, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectButtonVariableType
            // 
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(12, 35);
            this.selectButtonVariableType.Name = "selectButtonVariableType";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.LIST_TYPE_ELEM_EDGE);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.LIST_TYPE_ELEMENT);
            this.selectButtonVariableType.Size = new System.Drawing.Size(269, 76);
            this.selectButtonVariableType.TabIndex = 3;
            // 
            // Draining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 149);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "Draining";
            this.Text = "배수조건";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
