/*
 * Creates spring elements on picked nodes from a gap-type structural property key and a mesh set
 * name. The constructor builds the controls and applies localized texts, and Load then calls
 * InitCtrls to link the property key box with its combo, limit the combo to gap properties and
 * fill the mesh set combo. OK and Apply both go through Dlg2Data, which needs a connected database
 * and at least one selected node before calling Add0DElem. OK closes the dialog on success, while
 * Apply stays open and clears the node keys. Reset clears the node keys and runs InitCtrls again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using MLib;

using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Overrides the SFormBase hooks ApplyLanguage, InitCtrls and Dlg2Data; the rest of the class
    /// is event wiring around them.
    /// </summary>
    public class CreatePointSpring : SFormBase
    {
        /// <summary>
        /// Owns the components built with this container (cmbAttr and cmbMeshSet), which Dispose
        /// releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnAttribute;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        /// <summary>
        /// Set up in InitializeComponent for node picking in multi-selection mode; its key list is
        /// the only node input that Dlg2Data reads.
        /// </summary>
        private GTS2D_adp.SelectButton btnSelectNodes;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.Button btnMeshSet;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;

        public CreatePointSpring()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it overwrites the designer texts on existing
            // controls.
            ApplyLanguage();
        }

        /// <summary>
        /// btnReset, btnAttribute and btnMeshSet show only images, so they get no localized text
        /// here.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpAttribute.Text = TM._LS("IDS_SPRO");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnSelectNodes.Text = TM._LS("IDS_SELECT_NODE");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.Text = TM._LS("IDS_CMD_CREATSPRING");
        }
        /// <summary>
        /// Runs both on Load and from Reset, so it executes more than once while the dialog is
        /// open.
        /// </summary>
        public override void InitCtrls()
        {
            // The key box and combo are linked both ways so editing either updates the other.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            // Only gap-type properties are offered, matching the type the property editor is
            // opened with.
            List<gdbAdapter.D_SPRO_TYPE> listType = new List<gdbAdapter.D_SPRO_TYPE>();
            listType.Add(gdbAdapter.D_SPRO_TYPE.GAP);
            cmbAttr.ChangeSproType(listType);

            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;
        }

        /// <summary>
        /// Creates spring elements from the dialog state. Returns true only when the database is
        /// connected, at least one node is picked and Add0DElem succeeds; otherwise nothing is
        /// deselected and the caller keeps the dialog as is.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            List<uint> nodeKeyList = btnSelectNodes.GetSelectedKeyList();
            if (nodeKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_NODE"), DBAdapter.GetProductName());
                return false;
            }

            // The key is read from the edit box, which the combo keeps in step through the link
            // set up in InitCtrls.
            uint sproKey = edtAttr.GetKey();
            List<uint> elemKeyList = new List<uint>();
            // Text rather than a selected item is read because this combo is editable (unlike the
            // property combo), so a typed name is passed through as the mesh set.
            string nMeshSet = cmbMeshSet.Text;
            if (adapter.meshAdapter.Add0DElem(nodeKeyList, sproKey, nMeshSet, elemKeyList))
            {
                // The selection is cleared only after a successful add, so a failed attempt leaves
                // the picked nodes for a retry.
                adapter.SelectControl.DeselectAll(this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the mesh adapter for a name to use for a new mesh set.
        /// </summary>
        private string GetNewMeshName()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();

            // An empty string is returned when no document is available.
            if (pDBAdapter is null) return "";

            return pDBAdapter.meshAdapter.GetNewMeshSet();
        }

        private void Reset()
        {
            // Node keys are cleared before InitCtrls reloads the lists.
            btnSelectNodes.DeselectSelectedKeys();
            InitCtrls();
        }

        /// <summary>
        /// Control setup waits for Load rather than the constructor.
        /// </summary>
        private void CreatePointSpring_Load(object sender, EventArgs e)
        {
            InitCtrls();

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when creation succeeded.
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Wired to btnClose, whose designer DialogResult is also Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Apply keeps the dialog open; node keys are cleared only on success so the next batch
        /// starts empty.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // On failure the picked nodes stay selected, as they do in OK.
            if (Dlg2Data()) btnSelectNodes.DeselectSelectedKeys();
        }

        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Opens the property editor filtered to the same gap type the combo lists.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.PARENT_RIGHT, null, gdbAdapter.D_SPRO_TYPE.GAP);
        }

        /// <summary>
        /// Opens the mesh set dialog modally, owned by this form and placed to its right.
        /// </summary>
        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            MeshSet dlg = new MeshSet();

            dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0);

            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            dlg.Dispose();
        }

        #region Help관련
        /// <summary>
        /// Does nothing when no database is connected, because the main form is reached through the
        /// adapter.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();

            if (!pDBAdapter.isConnectDB()) return;

            // Help is shown only when the main form derives from FormMainBase.
            FormMainBase mainDlg = pDBAdapter.CtrlManager.FormMain as FormMainBase;
            if(mainDlg != null)
                mainDlg.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion

        /// <summary>
        /// The base class disposes the child controls; this override releases only the container's
        /// components.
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
        /// AcceptButton is btnApply, so Enter creates elements and keeps the dialog open instead of
        /// acting like OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePointSpring));
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectNodes = new GTS2D_adp.SelectButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Location = new System.Drawing.Point(12, 66);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(268, 50);
            this.grpAttribute.TabIndex = 1;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.ValueMember = "Key";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(48, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(185, 20);
            this.cmbAttr.TabIndex = 1;
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(6, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(239, 18);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(23, 23);
            this.btnAttribute.TabIndex = 2;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 151);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(109, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(53, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(168, 151);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(53, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(227, 151);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(53, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectNodes
            // 
            this.btnSelectNodes.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNodes.Checked = true;
            this.btnSelectNodes.GroupControl = null;
            this.btnSelectNodes.GroupMode = true;
            this.btnSelectNodes.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNodes.Image")));
            this.btnSelectNodes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNodes.InActiveForm = true;
            this.btnSelectNodes.Location = new System.Drawing.Point(12, 122);
            this.btnSelectNodes.MultiSelectionMode = true;
            this.btnSelectNodes.Name = "btnSelectNodes";
            this.btnSelectNodes.OrgText = "";
            this.btnSelectNodes.SelectMode = true;
            this.btnSelectNodes.SelectType = GTS2D_adp.SelectType.NODE;
            this.btnSelectNodes.Size = new System.Drawing.Size(268, 23);
            this.btnSelectNodes.TabIndex = 2;
            this.btnSelectNodes.TabStop = true;
            this.btnSelectNodes.Text = "절점 선택";
            this.btnSelectNodes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNodes.UseVisualStyleBackColor = true;
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(12, 12);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(268, 48);
            this.grpMeshSet.TabIndex = 0;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(239, 17);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.ValueMember = "Key";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 19);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(226, 20);
            this.cmbMeshSet.TabIndex = 0;
            // 
            // CreatePointSpring
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 186);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.btnSelectNodes);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpAttribute);
            this.Name = "CreatePointSpring";
            this.Text = "스프링요소 생성";
            this.Load += new System.EventHandler(this.CreatePointSpring_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
