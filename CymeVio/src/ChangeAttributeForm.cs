/*
 * Dialog that assigns a ground-material or structural attribute to selected volumes or meshes
 * under a chosen boundary set. The designer code builds the fixed controls, InitCustomCtrl adds
 * the boundary-set combo and the linked attribute combo and edit box, and OnLoadForm then links
 * them through InitCtrls and fills the boundary sets. OK and Apply both run Dlg2Data, which
 * validates the input and calls ReplaceChmtByMesh or ReplaceChmt depending on the selection type.
 * The ground/structure radio choice decides both which attributes are listed and which selection
 * types the selector offers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;



namespace CymeVio
{
    /// <summary>
    /// Derives from SFormBase and overrides its ApplyLanguage, InitCtrls and Dlg2Data hooks.
    /// </summary>
    public class ChangeAttributeForm : GTS2D_adp.SFormBase
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GTS2D_adp.BndrSetComboBox cmbBset;
        private System.Windows.Forms.Label lblBCSet;
        private System.Windows.Forms.Button btnBset;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoStructure;
        private System.Windows.Forms.RadioButton rdoGround;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnAttr;
        private System.Windows.Forms.GroupBox grpAttr;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GroupSelectObject btnSelectObjectsButton;


        public ChangeAttributeForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent so the localized strings replace the literal texts
            // set by the designer.
            ApplyLanguage();

            // cmbBset, cmbAttr, edtAttr and components stay null until this call, so nothing may
            // use them earlier in the constructor.
            InitCustomCtrl();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds cmbBset and cmbAttr, because InitCustomCtrl created them with
                // this container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBCSet = new System.Windows.Forms.Label();
            this.btnBset = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoStructure = new System.Windows.Forms.RadioButton();
            this.rdoGround = new System.Windows.Forms.RadioButton();
            this.btnAttr = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpAttr = new System.Windows.Forms.GroupBox();
            this.btnSelectObjectsButton = new GroupSelectObject();
            this.panel1.SuspendLayout();
            this.grpAttr.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBCSet
            // 
            this.lblBCSet.AutoSize = true;
            this.lblBCSet.Location = new System.Drawing.Point(14, 12);
            this.lblBCSet.Name = "lblBCSet";
            this.lblBCSet.Size = new System.Drawing.Size(53, 12);
            this.lblBCSet.TabIndex = 0;
            this.lblBCSet.Text = "경계세트";
            // 
            // btnBset
            // 
            this.btnBset.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBset.Location = new System.Drawing.Point(255, 7);
            this.btnBset.Name = "btnBset";
            this.btnBset.Size = new System.Drawing.Size(26, 23);
            this.btnBset.TabIndex = 2;
            this.btnBset.UseVisualStyleBackColor = true;
            this.btnBset.Click += new System.EventHandler(btnBset_Clicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoStructure);
            this.panel1.Controls.Add(this.rdoGround);
            this.panel1.Location = new System.Drawing.Point(17, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 26);
            this.panel1.TabIndex = 0;
            // 
            // rdoStructure
            // 
            this.rdoStructure.AutoSize = true;
            this.rdoStructure.Location = new System.Drawing.Point(129, 7);
            this.rdoStructure.Name = "rdoStructure";
            this.rdoStructure.Size = new System.Drawing.Size(71, 16);
            this.rdoStructure.TabIndex = 1;
            this.rdoStructure.Text = "구조특성";
            this.rdoStructure.UseVisualStyleBackColor = true;
            // 
            // rdoGround
            // 
            this.rdoGround.AutoSize = true;
            this.rdoGround.Checked = true;
            this.rdoGround.Location = new System.Drawing.Point(3, 7);
            this.rdoGround.Name = "rdoGround";
            this.rdoGround.Size = new System.Drawing.Size(71, 16);
            this.rdoGround.TabIndex = 0;
            this.rdoGround.TabStop = true;
            this.rdoGround.Text = "지반재질";
            this.rdoGround.UseVisualStyleBackColor = true;
            this.rdoGround.CheckedChanged += new System.EventHandler(this.OnAttributeCheckedChanged);
            // 
            // btnAttr
            // 
            this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(230, 46);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(25, 23);
            this.btnAttr.TabIndex = 2;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.btnAttr_Clicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(btnOK_Clicked);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(164, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(btnClose_Clicked);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 220);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(btnApply_Clicked);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(15, 220);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(btnReset_Clicked);
            // 
            // grpAttr
            // 
            this.grpAttr.Controls.Add(this.panel1);
            this.grpAttr.Controls.Add(this.btnAttr);
            this.grpAttr.Location = new System.Drawing.Point(15, 129);
            this.grpAttr.Name = "grpAttr";
            this.grpAttr.Size = new System.Drawing.Size(265, 75);
            this.grpAttr.TabIndex = 9;
            this.grpAttr.TabStop = false;
            this.grpAttr.Text = "특성";
            // 
            // btnSelectObjectsButton
            // 
            this.btnSelectObjectsButton.AutoSize = true;
            this.btnSelectObjectsButton.Location = new System.Drawing.Point(15, 43);
            this.btnSelectObjectsButton.Name = "btnSelectObjectsButton";
            this.btnSelectObjectsButton.SelectedIndex = -1;
            this.btnSelectObjectsButton.SelectTypeList.Add(GTS2D_adp.SelectType.VOLUME);
            this.btnSelectObjectsButton.SelectTypeList.Add(GTS2D_adp.SelectType.MESH);
            this.btnSelectObjectsButton.Size = new System.Drawing.Size(265, 80);
            this.btnSelectObjectsButton.TabIndex = 11;
            // 
            // ChangeAttributeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 253);
            this.Controls.Add(this.btnSelectObjectsButton);
            this.Controls.Add(this.grpAttr);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBset);
            this.Controls.Add(this.lblBCSet);
            this.Name = "ChangeAttributeForm";
            this.Text = "특성변경 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingForm);
            this.HelpRequested += new HelpEventHandler(OnHelpRequested);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpAttr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void ApplyLanguage()
        {
            // Texts come from TM._LS lookups by resource ID; btnBset, btnAttr and btnReset show
            // only images and get no text.
            lblBCSet.Text = TM._LS("IDS_BOUNDARY_SET");
            rdoStructure.Text = TM._LS("IDS_SPRO");
            rdoGround.Text = TM._LS("IDS_CMD_GMAT");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            grpAttr.Text = TM._LS("IDS_ATTRIBUTE");
            
            this.Text = TM._LS("IDS_CMD_CHANGEATTR");
        }

        public override void InitCtrls()
        {
            // If the radio was on structure, this raises CheckedChanged, which switches the
            // attribute list and the selection types back to the ground setup.
            rdoGround.Checked = true;
            // The edit box and the combo are linked in both directions before the attribute type
            // is set, so the loaded list can reach the edit box.
            this.edtAttr.SetCombo(this.cmbAttr);
            cmbAttr.SetEdit(this.edtAttr);
            this.cmbAttr.ChangeAttrType(ATTRTYPE.DOMAIN);
            this.cmbAttr._bExceptRigidLink = true;
        }

        /// <summary>
        /// Returns true only after a successful replace; a false return keeps the dialog unchanged,
        /// and OK and Apply act only on true.
        /// </summary>
        public override bool Dlg2Data()
        {
            List<uint> lstSelected = this.btnSelectObjectsButton.GetSelectedKeyList();
            if (lstSelected.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            // Only an empty text is rejected; the text itself is passed on as the boundary-set
            // name.
            if (this.cmbBset.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }
            uint uKeyAttr = this.cmbAttr.GetCurSelKey();

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // A missing database connection returns false without a message.
            if (!docPoint.isConnectDB())
                return false;

            // 0 means ground material and 1 means structural property, taken from the radio
            // buttons.
            int attrType = this.rdoGround.Checked ? 0 : 1;
            // Mesh selections use the mesh variant of the replace call; any other selected type
            // goes to ReplaceChmt.
            if (this.btnSelectObjectsButton.SelectedType == GTS2D_adp.SelectType.MESH)
            {
                if (docPoint.bndrAdapter.ReplaceChmtByMesh(attrType, lstSelected, this.cmbBset.Text, uKeyAttr, false))
                {
                    docPoint.SelectControl.DeselectAll(this);
                    return true;
                }
            }
            else
            {
                if (docPoint.bndrAdapter.ReplaceChmt(attrType, lstSelected, this.cmbBset.Text, uKeyAttr, false))
                {
                    docPoint.SelectControl.DeselectAll(this);
                    return true;
                }
            }
            return false;
        }

        void InitCustomCtrl()
        {
            // The container is created here, so Dispose can release the two combos registered with
            // it; edtAttr is not registered and is reached only through grpAttr's controls.
            this.components = new System.ComponentModel.Container();
            this.cmbBset = new GTS2D_adp.BndrSetComboBox(this.components);
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();

            this.grpAttr.SuspendLayout();
            this.SuspendLayout();

            this.grpAttr.Controls.Add(this.cmbAttr);
            this.grpAttr.Controls.Add(this.edtAttr);
            // Items are shown by their strValue member and identified by their Key member.
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(69, 48);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(155, 20);
            this.cmbAttr.TabIndex = 1;
            this.cmbAttr.ValueMember = "Key";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(17, 47);
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(46, 21);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbBset.DisplayMember = "strValue";
            this.cmbBset.DropDownHeight = 200;
            this.cmbBset.FormattingEnabled = true;
            this.cmbBset.IntegralHeight = false;
            this.cmbBset.Location = new System.Drawing.Point(97, 9);
            this.cmbBset.Name = "cmbBset";
            this.cmbBset.Size = new System.Drawing.Size(153, 20);
            this.cmbBset.TabIndex = 1;
            this.cmbBset.ValueMember = "Key";
            this.Controls.Add(this.cmbBset);

            this.grpAttr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region EventProcess

        /// <summary>
        /// Controls are set up here rather than in the constructor, so the boundary-set list is
        /// filled each time the form loads.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            this.cmbBset.Initialize();
        }

        void OnClosingForm(object sender, FormClosingEventArgs e)
        {
        }


        void btnOK_Clicked(object sender, EventArgs e)
        {
            // The dialog closes only if the data was accepted, so the user can correct the input
            // after an error message.
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        void btnApply_Clicked(object sender, EventArgs e)
        {
            // Unlike OK, the form stays open for further changes; the selection is cleared again
            // here with a null owner.
            if (Dlg2Data())
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                docPoint.SelectControl.DeselectAll(null);
            }
        }

        void btnClose_Clicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void btnReset_Clicked(object sender, EventArgs e)
        {
            // Clears the picked objects first, then resets the attribute controls to the ground
            // setup.
            this.btnSelectObjectsButton.DeselectSelectedKeys();
            this.InitCtrls();
        }

        /// <summary>
        /// Only rdoGround is wired, but radio buttons in the same panel toggle together, so this
        /// runs on every switch. Example starting from [VOLUME, MESH]: choosing structure removes
        /// VOLUME at index 0 and inserts CURVE there, giving [CURVE, MESH]; choosing ground
        /// reverses this.
        /// </summary>
        void OnAttributeCheckedChanged(object sender, EventArgs e)
        {
            GTS2D_adp.SelectType sType = GTS2D_adp.SelectType.OBJSELBASIC;
            GTS2D_adp.SelectType changeType = GTS2D_adp.SelectType.OBJSELBASIC;
            if (this.rdoGround.Checked)
            {
                this.cmbAttr.ChangeAttrType(ATTRTYPE.DOMAIN);
                sType = GTS2D_adp.SelectType.CURVE;
                changeType = GTS2D_adp.SelectType.VOLUME;
            }
            else
            {
                this.cmbAttr.ChangeAttrType(ATTRTYPE.STRUCTURAL);
                sType = GTS2D_adp.SelectType.VOLUME;
                changeType = GTS2D_adp.SelectType.CURVE;

            }

            // The index is read before removal, so the new type takes the removed type's slot.
            int idx = this.btnSelectObjectsButton.SelectTypeList.IndexOf(sType);

            if (this.btnSelectObjectsButton.SelectTypeList.Contains(sType))
                this.btnSelectObjectsButton.SelectTypeList.Remove(sType);
            
            if (!this.btnSelectObjectsButton.SelectTypeList.Contains(changeType))
                this.btnSelectObjectsButton.SelectTypeList.Insert(idx, changeType);
            
            // Makes the selector use the updated type list.
            this.btnSelectObjectsButton.ResetSelectType();
        }

        void btnAttr_Clicked(object sender, EventArgs e)
        {
            // Opens the material or property command for the current radio choice, placed to the
            // right of this form.
            if (this.rdoGround.Checked)
                CommandHandler.OnPrivateCommand(this, "GROUNDMATERIAL", MFormBaseInitPos.PARENT_RIGHT, null, null);
            else
                CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.PARENT_RIGHT, null, null);
        }

        void btnBset_Clicked(object sender, EventArgs e)
        {
            // The boundary-set editor runs modally and is disposed by hand, because a form shown
            // with ShowDialog is not disposed when it closes.
            CymeVio.BoundarySet bndrSet = new CymeVio.BoundarySet();
            bndrSet.SetInitPos(MLib.MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
            bndrSet.ShowDialog(this);
            bndrSet.Dispose();
        }

        void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
// Help is passed to the main form, and only when a database is connected and a main form exists.
DBAdapter Doc = DBAdapter.GetDocPoint();
if(Doc.isConnectDB()) {
FormMainBase m_pFormMain = Doc.CtrlManager.FormMain;
if(m_pFormMain != null) m_pFormMain.ExecuteOnlineHelp(sender, hlpevent);
}
        }

        #endregion


    }
}
