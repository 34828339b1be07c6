/*
 * A modal dialog that edits a mesh advanced-options object: the meshing method, the element shape,
 * a refinement factor and two flags. The caller can hand in its own object through SetOpt before
 * showing the form. On Load, InitCtrls fills both combo boxes and selects the stored keys, and
 * OnLoadForm then copies the factor and flags into the controls. OK runs Dlg2Data, which writes
 * the controls back into the same object and closes the form only if the factor parses and lies
 * between 0.5 and 2.0. While the dialog is open, changing the method rebuilds the shape list
 * unless _IsChanging is set.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using gdbAdapter;
    using MLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AdvancedOption : SFormBase
    {
        private IContainer components;
        /// <summary>
        /// Set to true only inside InitCtrls. While it is true, selection changes on cmbMesher
        /// leave cmbType untouched.
        /// </summary>
        private bool _IsChanging;
        private Button btnClose;
        private Button btnOK;
        private CheckBox chkGenerate;
        private CheckBox chkRegister;
        private MComboBoxStrNData cmbMesher;
        private MComboBoxStrNData cmbType;
        private GroupBox grpMesher;
        private Label lblMesher;
        private Label lblRefinementFactor;
        private Label lblType;
        /// <summary>
        /// Returns the object held in _meshOpt, which is the caller's own object if SetOpt was
        /// called. After a rejected OK followed by Cancel, it can still hold the keys written by
        /// that rejected Dlg2Data.
        /// </summary>
        public T_MESH_ADV_OPT MeshOpt
        {
            get
            {
                return this._meshOpt;
            }
        }

        /// <summary>
        /// Used as is when SetOpt is never called, so the dialog then starts from this object's
        /// initial values.
        /// </summary>
        private T_MESH_ADV_OPT _meshOpt = new T_MESH_ADV_OPT();
        private TextBox txtRefinementFactor;

        /// <summary>
        /// Controls must exist before ApplyLanguage sets their texts and before InitHandler
        /// attaches the mesher handler. InitializeComponent sets no combo selection, so the handler
        /// does not fire during construction.
        /// </summary>
        public AdvancedOption()
        {
            this.InitializeComponent();
            this.ApplyLanguage();
            this.InitHandler();
        }

        /// <summary>
        /// The designer also gives btnClose DialogResult.Cancel. This handler sets it again and
        /// closes explicitly.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when Dlg2Data accepts the input. Otherwise it stays open for
            // correction.
            if (this.Dlg2Data())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Rebuilds the shape list for the newly chosen method, except while InitCtrls is restoring
        /// saved values.
        /// </summary>
        private void cmbMesher_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._IsChanging)
            {
                this.FillCmbType();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Overwrites the designer's literal captions with strings looked up by resource key
        /// through TM._LS.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpMesher.Text = TM._LS("IDS_CMD_ADVOPT_MESHER");
            this.lblRefinementFactor.Text = TM._LS("IDS_CMD_ADVOPT_REFINEMENT_FACTOR");
            this.lblType.Text = TM._LS("IDS_KIND");
            this.lblMesher.Text = TM._LS("IDS_METHOD");
            this.chkRegister.Text = TM._LS("IDS_CMD_ADVOPT_REGISTER");
            this.chkGenerate.Text = TM._LS("IDS_CMD_ADVOPT_GENERATE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_CMD_ADVOPT");
        }

        /// <summary>
        /// Returns true only for a parsable factor within 0.5 to 2.0, bounds included. For example,
        /// "2" passes, while "abc" and "2.01" both show the same range message and return false.
        /// </summary>
        public override bool Dlg2Data()
        {
            // The keys are written into MeshOpt before the factor is parsed, so a rejected entry
            // still leaves the new mesher and type in MeshOpt.
            this._meshOpt._nMesher = (int) this.cmbMesher.GetCurSelKey();
            this._meshOpt._nMeshType = (int) this.cmbType.GetCurSelKey();
            double dblRFac;
            // The parse follows the current culture's number format, which is also the format
            // OnLoadForm writes with.
            if (!double.TryParse(this.txtRefinementFactor.Text, out dblRFac))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ADVOPT_ERR_RANGE"), DBAdapter.GetProductName());
                return false;
            }
            this._meshOpt._dblRFac = dblRFac;
            this._meshOpt._bGenerateHighOrderElement = this.chkGenerate.Checked;
            this._meshOpt._bReisterEachSetIndpendently = this.chkRegister.Checked;
            // Out-of-range values are clamped to the nearer bound in MeshOpt before the message is
            // shown, so 3.5 is stored as 2.0 and 0.1 as 0.5, but false is still returned and the
            // dialog stays open.
            if ((this._meshOpt._dblRFac > 2.0) || (this._meshOpt._dblRFac < 0.5))
            {
                if (this._meshOpt._dblRFac > 2.0)
                {
                    this._meshOpt._dblRFac = 2.0;
                }
                if (this._meshOpt._dblRFac < 0.5)
                {
                    this._meshOpt._dblRFac = 0.5;
                }
                MessageBox.Show(TM._LS("IDS_CMD_ADVOPT_ERR_RANGE"), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each item's position equals its key, which lets InitCtrls select the stored mesher by
        /// SelectedIndex.
        /// </summary>
        private void FillCmbMesher()
        {
            this.cmbMesher.ResetItem();
            this.cmbMesher.AddItem(0, TM._LS("IDS_CMD_ADVOPT_LOOP_MESHER"));
            this.cmbMesher.AddItem(1, TM._LS("IDS_CMD_ADVOPT_GRID_MESHER"));
            this.cmbMesher.AddItem(2, TM._LS("IDS_CMD_ADVOPT_DELAUNAY_MESHER"));
        }

        /// <summary>
        /// Reads the current mesher key, so cmbMesher must already have a selection. Shape keys
        /// stay fixed whatever their list position.
        /// </summary>
        private void FillCmbType()
        {
            this.cmbType.ResetItem();
            // Key 1 lists only the mixed and triangle shapes. Keys 0 and 2 also list quad first.
            if (1 != this.cmbMesher.GetCurSelKey())
            {
                this.cmbType.AddItem(0, TM._LS("IDS_CMD_ADVOPT_QUAD"));
            }
            this.cmbType.AddItem(1, TM._LS("IDS_CMD_ADVOPT_QUAD_TRI"));
            this.cmbType.AddItem(2, TM._LS("IDS_TRI"));
            // Picks the default shape by list position: index 0 for keys 0 and 1, index 1 for key
            // 2. With key 1, index 0 is the mixed shape.
            if (0 == this.cmbMesher.GetCurSelKey())
            {
                this.cmbType.SelectedIndex = 0;
            }
            if (1 == this.cmbMesher.GetCurSelKey())
            {
                this.cmbType.SelectedIndex = 0;
            }
            if (2 == this.cmbMesher.GetCurSelKey())
            {
                this.cmbType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Attached after InitializeComponent, so the designer setup cannot trigger a shape
        /// rebuild.
        /// </summary>
        private void InitHandler()
        {
            this.cmbMesher.SelectedIndexChanged += new EventHandler(this.cmbMesher_SelectedIndexChanged);
        }

        public override void InitCtrls()
        {
            // Suppresses cmbMesher_SelectedIndexChanged while indexes are restored, so setting
            // cmbMesher below does not rebuild cmbType and overwrite the stored type selection.
            this._IsChanging = true;
            this.FillCmbMesher();
            // Assigns the stored mesher value as an index. This works only because FillCmbMesher
            // adds keys 0, 1 and 2 in that order.
            this.cmbMesher.SelectedIndex = this._meshOpt._nMesher;
            // Called directly because the suppressed handler will not rebuild the list. It reads
            // the mesher just selected and sets a default shape.
            this.FillCmbType();
            // The stored type is a key; when only two shapes are listed, index 0 holds key 1, and a
            // key not listed keeps FillCmbType's default.
            this.cmbType.SetCurrentSelByKey((uint)this._meshOpt._nMeshType);
            this._IsChanging = false;
        }

        /// <summary>
        /// Both combo boxes use Key as their value member and strValue as their display member.
        /// Load and HelpRequested are hooked here, so a SetOpt made before the form is shown is
        /// what OnLoadForm reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpMesher = new GroupBox();
            this.txtRefinementFactor = new TextBox();
            this.cmbType = new MComboBoxStrNData(this.components);
            this.cmbMesher = new MComboBoxStrNData(this.components);
            this.lblRefinementFactor = new Label();
            this.lblType = new Label();
            this.lblMesher = new Label();
            this.chkRegister = new CheckBox();
            this.chkGenerate = new CheckBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.grpMesher.SuspendLayout();
            base.SuspendLayout();
            this.grpMesher.Controls.Add(this.txtRefinementFactor);
            this.grpMesher.Controls.Add(this.cmbType);
            this.grpMesher.Controls.Add(this.cmbMesher);
            this.grpMesher.Controls.Add(this.lblRefinementFactor);
            this.grpMesher.Controls.Add(this.lblType);
            this.grpMesher.Controls.Add(this.lblMesher);
            this.grpMesher.Location = new Point(12, 12);
            this.grpMesher.Name = "grpMesher";
            this.grpMesher.Size = new Size(0x10c, 0x68);
            this.grpMesher.TabIndex = 0;
            this.grpMesher.TabStop = false;
            this.grpMesher.Text = "요소망 생성방법";
            this.txtRefinementFactor.Location = new Point(0x6f, 0x4b);
            this.txtRefinementFactor.Name = "txtRefinementFactor";
            this.txtRefinementFactor.Size = new Size(0x90, 0x15);
            this.txtRefinementFactor.TabIndex = 5;
            this.txtRefinementFactor.TextAlign = HorizontalAlignment.Right;
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new Point(0x6f, 0x30);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(0x90, 20);
            this.cmbType.TabIndex = 3;
            this.cmbType.ValueMember = "Key";
            this.cmbMesher.DisplayMember = "strValue";
            this.cmbMesher.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMesher.FormattingEnabled = true;
            this.cmbMesher.IsMeasuring = true;
            this.cmbMesher.Location = new Point(0x6f, 0x16);
            this.cmbMesher.Name = "cmbMesher";
            this.cmbMesher.Size = new Size(0x90, 20);
            this.cmbMesher.TabIndex = 1;
            this.cmbMesher.ValueMember = "Key";
            this.lblRefinementFactor.AutoSize = true;
            this.lblRefinementFactor.Location = new Point(7, 0x4f);
            this.lblRefinementFactor.Name = "lblRefinementFactor";
            this.lblRefinementFactor.Size = new Size(0x41, 12);
            this.lblRefinementFactor.TabIndex = 4;
            this.lblRefinementFactor.Text = "내부조밀도";
            this.lblRefinementFactor.TextAlign = ContentAlignment.MiddleLeft;
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(7, 0x33);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(0x1d, 12);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "종류";
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMesher.AutoSize = true;
            this.lblMesher.Location = new Point(7, 0x18);
            this.lblMesher.Name = "lblMesher";
            this.lblMesher.Size = new Size(0x1d, 12);
            this.lblMesher.TabIndex = 0;
            this.lblMesher.Text = "방법";
            this.lblMesher.TextAlign = ContentAlignment.MiddleLeft;
            this.chkRegister.AutoSize = true;
            this.chkRegister.Location = new Point(12, 0x7c);
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Size = new Size(180, 0x10);
            this.chkRegister.TabIndex = 1;
            this.chkRegister.Text = "각 요소망을 독립적으로 생성";
            this.chkRegister.UseVisualStyleBackColor = true;
            this.chkGenerate.AutoSize = true;
            this.chkGenerate.Location = new Point(12, 0x94);
            this.chkGenerate.Name = "chkGenerate";
            this.chkGenerate.Size = new Size(100, 0x10);
            this.chkGenerate.TabIndex = 2;
            this.chkGenerate.Text = "고차요소 생성";
            this.chkGenerate.UseVisualStyleBackColor = true;
            this.btnOK.Location = new Point(0xa4, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x37, 0x17);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(0xe1, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x37, 0x17);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x124, 0xcd);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.chkGenerate);
            base.Controls.Add(this.chkRegister);
            base.Controls.Add(this.grpMesher);
            base.Name = "AdvancedOption";
            this.Text = "추가옵션";
            base.Load += new EventHandler(this.OnLoadForm);
            base.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.grpMesher.ResumeLayout(false);
            this.grpMesher.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and a main form exists.
            // Otherwise nothing happens.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // docPoint is used without a null check, so GetDocPoint must return an adapter here.
            if (docPoint.isConnectDB())
            {
                FormMainBase formMain = docPoint.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// InitCtrls fills both lists before the saved values are selected in them. The text box
        /// and check boxes are then loaded from MeshOpt.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            // Written with the current culture's default format, so the text round-trips through
            // the TryParse in Dlg2Data under the same culture.
            this.txtRefinementFactor.Text = string.Format("{0}", this._meshOpt._dblRFac);
            this.chkRegister.Checked = this._meshOpt._bReisterEachSetIndpendently;
            this.chkGenerate.Checked = this._meshOpt._bGenerateHighOrderElement;
        }

        /// <summary>
        /// Keeps the caller's object itself, so Dlg2Data writes straight into it even when it
        /// returns false.
        /// </summary>
        public void SetOpt(T_MESH_ADV_OPT opt)
        {
            // No copy is made. Changes made later by the caller to opt also show up in MeshOpt.
            this._meshOpt = opt;
        }

        /// <summary>
        /// Mesher keys and shape keys share the values 0 to 2, and each is used with its own combo
        /// box.
        /// </summary>
        private enum CmbKey
        {
            _LOOPMESHER = 0,
            _GRIDMESHER = 1,
            _DELAUNAYMESHER = 2,
            _QUAD = 0,
            _QUAD_TRI = 1,
            _TRI = 2
        }
    }
}
