/*
 * A dialog that gathers a flux value and function, a seepage rate value and function, and the Q0
 * flag into a T_SFFL_CS item, and stores it through bndrAdapter.AddSffl on the objects picked in
 * groupSelectObject, under the boundary set named in cmbBndrSet. On load, InitCtrls sets up units
 * and Data2Dlg fills the controls from a new item. OK and Apply run Dlg2Data and, if it succeeds,
 * clear the preview and the selection. AddPreviewData builds the same item for AddPreviewSffl, and
 * each selection change refreshes the preview through UpdatePreviewData. For object type 0 the
 * picked keys are swapped for matched keys plus a list of edge sides before the item is stored or
 * previewed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;

namespace CymeVio
{
    public class SurfcaeFlux : CymeVio.LFormBase
    {
        /// <summary>
        /// The designer passes this container to the GTS2D_adp combo boxes and the unit controls,
        /// and Dispose disposes it together with the form.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnBndrSet;
        /// <summary>
        /// Its Text, not a selected key, is the boundary set name that Dlg2Data and AddPreviewData
        /// pass to the store and preview calls.
        /// </summary>
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.GroupBox grpSurfaceFlux;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Button btnSeepageFunc;
        private System.Windows.Forms.Label lblFunction;
        private GTS2D_adp.UnitLable untValue;
        /// <summary>
        /// The flux value is read back as text and parsed in Dlg2Data. The seepage rate box below
        /// is read through its Value property instead.
        /// </summary>
        private GTS2D_adp.UnitText txtValue;
        private GTS2D_adp.SepfComboBox cmbSeepageFunc;
        /// <summary>
        /// The designer adds Line first and Face second to its SelectTypeList, and its
        /// SelectedIndex starts at -1 until Data2Dlg sets it.
        /// </summary>
        private GroupSelectObject groupSelectObject;
        private System.Windows.Forms.CheckBox chkQ0;
        private System.Windows.Forms.GroupBox grpSeepageRate;
        private System.Windows.Forms.Label lblSrfc;
        private System.Windows.Forms.Button btnSrfc;
        private System.Windows.Forms.Label lblSrValue;
        private GTS2D_adp.DoubleValueTextBox txtSrValue;
        private GTS2D_adp.SrfcComboBox cmbSrfc;

        public SurfcaeFlux()
        {
            InitializeComponent();
            ApplyLanguage();
            // The base form's preview is set to the _SFFL label, which matches the T_SFFL_CS item
            // that AddPreviewData builds.
            SetPreviewType(gdbAdapter.D_LABEL._SFFL);

            // This must run after InitializeComponent, because groupSelectObject is null until the
            // designer code creates it.
            InitHandler();
            // Two range options, bounded at 0.0 and 1.0, are added to the seepage rate box after
            // the controls and handlers exist.
            txtSrValue.AddRangeOption(new GTS2D_adp.ValueRange(GTS2D_adp.ValueRangeType.EqualLess, 0.0));
            txtSrValue.AddRangeOption(new GTS2D_adp.ValueRange(GTS2D_adp.ValueRangeType.GreaterEqual, 1.0));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class releases its own resources after the container has been disposed.
            base.Dispose(disposing);
        }
        
        #region [Windows Form Designer generated code]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.grpSurfaceFlux = new System.Windows.Forms.GroupBox();
            this.cmbSeepageFunc = new GTS2D_adp.SepfComboBox(this.components);
            this.untValue = new GTS2D_adp.UnitLable(this.components);
            this.txtValue = new GTS2D_adp.UnitText(this.components);
            this.lblFunction = new System.Windows.Forms.Label();
            this.btnSeepageFunc = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.groupSelectObject = new GroupSelectObject();
            this.chkQ0 = new System.Windows.Forms.CheckBox();
            this.grpSeepageRate = new System.Windows.Forms.GroupBox();
            this.txtSrValue = new GTS2D_adp.DoubleValueTextBox();
            this.cmbSrfc = new GTS2D_adp.SrfcComboBox(this.components);
            this.lblSrfc = new System.Windows.Forms.Label();
            this.btnSrfc = new System.Windows.Forms.Button();
            this.lblSrValue = new System.Windows.Forms.Label();
            this.grpSurfaceFlux.SuspendLayout();
            this.grpSeepageRate.SuspendLayout();
            this.SuspendLayout();

            //
            // btnApply
            //
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(224, 295);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(163, 295);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(102, 295);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnReset
            //
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 295);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // btnPreview
            //
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 295);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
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
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(97, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(153, 18);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            //
            // lblBndrSet
            //
            this.lblBndrSet.Location = new System.Drawing.Point(12, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // grpSurfaceFlux
            //
            this.grpSurfaceFlux.Controls.Add(this.cmbSeepageFunc);
            this.grpSurfaceFlux.Controls.Add(this.untValue);
            this.grpSurfaceFlux.Controls.Add(this.txtValue);
            this.grpSurfaceFlux.Controls.Add(this.lblFunction);
            this.grpSurfaceFlux.Controls.Add(this.btnSeepageFunc);
            this.grpSurfaceFlux.Controls.Add(this.lblValue);
            this.grpSurfaceFlux.Location = new System.Drawing.Point(12, 115);
            this.grpSurfaceFlux.Name = "grpSurfaceFlux";
            this.grpSurfaceFlux.Size = new System.Drawing.Size(267, 71);
            this.grpSurfaceFlux.TabIndex = 4;
            this.grpSurfaceFlux.TabStop = false;
            this.grpSurfaceFlux.Text = "면유량";
            //
            // cmbSeepageFunc
            //
            this.cmbSeepageFunc.DisplayMember = "strValue";
            this.cmbSeepageFunc.DropDownHeight = 200;
            this.cmbSeepageFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeepageFunc.FormattingEnabled = true;
            this.cmbSeepageFunc.IntegralHeight = false;
            this.cmbSeepageFunc.IsMeasuring = true;
            this.cmbSeepageFunc.Location = new System.Drawing.Point(71, 45);
            this.cmbSeepageFunc.Name = "cmbSeepageFunc";
            this.cmbSeepageFunc.Size = new System.Drawing.Size(158, 20);
            this.cmbSeepageFunc.TabIndex = 4;
            this.cmbSeepageFunc.ValueMember = "Key";
            this.cmbSeepageFunc.SelectedIndexChanged += new System.EventHandler(this.OnSelectedChangeCmbSpfc);
            //
            // untValue
            //
            this.untValue.AutoSize = true;
            this.untValue.Location = new System.Drawing.Point(159, 20);
            this.untValue.Name = "untValue";
            this.untValue.Size = new System.Drawing.Size(106, 12);
            this.untValue.TabIndex = 2;
            this.untValue.Text = "mm^3/sec/mm^2";
            this.untValue.UnitType = 0;
            //
            // txtValue
            //
            this.txtValue.Location = new System.Drawing.Point(71, 15);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(85, 21);
            this.txtValue.TabIndex = 1;
            this.txtValue.Text = "0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.TransValue = true;
            this.txtValue.UnitType = 0;
            this.txtValue.UnitValue = 0;
            this.txtValue.valueTypeDouble = true;
            //
            // lblFunction
            //
            this.lblFunction.Location = new System.Drawing.Point(6, 44);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(55, 21);
            this.lblFunction.TabIndex = 3;
            this.lblFunction.Text = "함수";
            this.lblFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnSeepageFunc
            //
            this.btnSeepageFunc.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnSeepageFunc.Location = new System.Drawing.Point(235, 43);
            this.btnSeepageFunc.Name = "btnSeepageFunc";
            this.btnSeepageFunc.Size = new System.Drawing.Size(26, 23);
            this.btnSeepageFunc.TabIndex = 5;
            this.btnSeepageFunc.UseVisualStyleBackColor = true;
            this.btnSeepageFunc.Click += new System.EventHandler(this.btnSeepageFunc_Click);
            //
            // lblValue
            //
            this.lblValue.Location = new System.Drawing.Point(6, 17);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(46, 20);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "값";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupSelectObject
            //
            this.groupSelectObject.AutoSize = true;
            this.groupSelectObject.Location = new System.Drawing.Point(14, 36);
            this.groupSelectObject.Name = "groupSelectObject";
            this.groupSelectObject.SelectedIndex = -1;
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.Line);
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.Face);
            this.groupSelectObject.Size = new System.Drawing.Size(265, 73);
            this.groupSelectObject.TabIndex = 3;

            //
            // chkQ0
            //
            this.chkQ0.AutoSize = true;
            this.chkQ0.Location = new System.Drawing.Point(12, 273);
            this.chkQ0.Name = "chkQ0";
            this.chkQ0.Size = new System.Drawing.Size(254, 16);
            this.chkQ0.TabIndex = 6;
            this.chkQ0.Text = "면유량 > 투수계수이면, 전수두 = 위치수두";
            this.chkQ0.UseVisualStyleBackColor = true;
            this.chkQ0.CheckedChanged += new System.EventHandler(this.chkQ0_CheckedChanged);

            //
            // grpSeepageRate
            //
            this.grpSeepageRate.Controls.Add(this.txtSrValue);
            this.grpSeepageRate.Controls.Add(this.cmbSrfc);
            this.grpSeepageRate.Controls.Add(this.lblSrfc);
            this.grpSeepageRate.Controls.Add(this.btnSrfc);
            this.grpSeepageRate.Controls.Add(this.lblSrValue);
            this.grpSeepageRate.Location = new System.Drawing.Point(12, 192);
            this.grpSeepageRate.Name = "grpSeepageRate";
            this.grpSeepageRate.Size = new System.Drawing.Size(267, 71);
            this.grpSeepageRate.TabIndex = 5;
            this.grpSeepageRate.TabStop = false;
            this.grpSeepageRate.Text = "침투율";
            //
            // txtSrValue
            //
            this.txtSrValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSrValue.InvalidColor = System.Drawing.Color.Red;
            this.txtSrValue.Location = new System.Drawing.Point(71, 16);
            this.txtSrValue.Name = "txtSrValue";
            this.txtSrValue.Size = new System.Drawing.Size(85, 21);
            this.txtSrValue.TabIndex = 1;
            this.txtSrValue.Text = "0";
            this.txtSrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSrValue.Value = 0;
            //
            // cmbSrfc
            //
            this.cmbSrfc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSrfc.FormattingEnabled = true;
            this.cmbSrfc.IsMeasuring = true;
            this.cmbSrfc.Location = new System.Drawing.Point(71, 45);
            this.cmbSrfc.Name = "cmbSrfc";
            this.cmbSrfc.Size = new System.Drawing.Size(158, 20);
            this.cmbSrfc.TabIndex = 3;
            this.cmbSrfc.SelectedIndexChanged += new System.EventHandler(this.cmbSrfc_SelectedIndexChanged);
            //
            // lblSrfc
            //
            this.lblSrfc.Location = new System.Drawing.Point(6, 44);
            this.lblSrfc.Name = "lblSrfc";
            this.lblSrfc.Size = new System.Drawing.Size(55, 21);
            this.lblSrfc.TabIndex = 2;
            this.lblSrfc.Text = "함수";
            this.lblSrfc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnSrfc
            //
            this.btnSrfc.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnSrfc.Location = new System.Drawing.Point(235, 43);
            this.btnSrfc.Name = "btnSrfc";
            this.btnSrfc.Size = new System.Drawing.Size(26, 23);
            this.btnSrfc.TabIndex = 4;
            this.btnSrfc.UseVisualStyleBackColor = true;
            this.btnSrfc.Click += new System.EventHandler(this.btnSrfc_Click);
            //
            // lblSrValue
            //
            this.lblSrValue.Location = new System.Drawing.Point(6, 17);
            this.lblSrValue.Name = "lblSrValue";
            this.lblSrValue.Size = new System.Drawing.Size(46, 20);
            this.lblSrValue.TabIndex = 0;
            this.lblSrValue.Text = "값";
            this.lblSrValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // SurfcaeFlux
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 329);
            this.Controls.Add(this.grpSeepageRate);
            this.Controls.Add(this.chkQ0);
            this.Controls.Add(this.groupSelectObject);
            this.Controls.Add(this.grpSurfaceFlux);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "SurfcaeFlux";
            this.Text = "면유량 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSurfaceFlux.ResumeLayout(false);
            this.grpSurfaceFlux.PerformLayout();
            this.grpSeepageRate.ResumeLayout(false);
            this.grpSeepageRate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region [Language]
        /// <summary>
        /// Runs from the constructor after InitializeComponent and replaces the designer's fixed
        /// captions with lookups from TM._LS. btnReset and btnPreview show only images, so they get
        /// no text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.lblBndrSet.Text = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
            this.grpSurfaceFlux.Text = GTS2D_adp.TM._LS("IDS_CMD_SURFFLUX_SURFFLUX");
            this.lblFunction.Text = GTS2D_adp.TM._LS("IDS_FUNCTION");
            this.lblValue.Text = GTS2D_adp.TM._LS("IDS_VALUE");
            this.grpSeepageRate.Text = GTS2D_adp.TM._LS("IDS_CMD_SEEPAGE_RATE");
            this.lblSrValue.Text = GTS2D_adp.TM._LS("IDS_VALUE");
            this.lblSrfc.Text = GTS2D_adp.TM._LS("IDS_FUNCTION");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_SURFFLUX");
            this.chkQ0.Text = GTS2D_adp.TM._LS("IDS_SFFL_Q0");
        }
        #endregion

        #region [Method]
        /// <summary>
        /// Shared by OnLoadForm and btnReset_Click. It resets only the boundary set combo and the
        /// flux value, so on reset the seepage function, the seepage rate controls and chkQ0 keep
        /// their current values.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbBndrSet.Initialize();
            this.txtValue.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
            this.untValue.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
           
            txtValue.ResetText();
            // After ResetText clears the box, the value is set to 0.0 with the flow length unit
            // set just above.
            txtValue.SetValue(0.0);
            
        }

        /// <summary>
        /// Called from OnLoadForm after InitCtrls.
        /// </summary>
        public override void Data2Dlg()
        {
            // The form is filled from a newly built T_SFFL_CS, so opening the dialog shows that
            // type's default values, not a condition already stored.
            gdbAdapter.T_SFFL_CS Item = new gdbAdapter.T_SFFL_CS();
            this.groupSelectObject.SelectedIndex = Item.nObjectType;
            // ToString uses the current culture, as does the double.TryParse call in Dlg2Data, so
            // the default value reads back the same way it was written.
            this.txtValue.Text = Item.dValue.ToString();
            this.cmbSeepageFunc.SetCurSelByKey(Item.SefcK);

            // The seepage rate is set through Value, so the range options added in the constructor
            // apply to it rather than to raw text.
            txtSrValue.Value = Item.dSrValue;
            cmbSrfc.SetCurSelByKey(Item.SrfcK);

            chkQ0.Checked = Item.bQ0;
        }

        /// <summary>
        /// Shared by OK and Apply. The checks run in order (connection, selection, boundary set,
        /// flux value), and the first one that fails returns false with nothing stored.
        /// </summary>
        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            // With no database connection this returns false without a message, and the callers
            // then leave the dialog and the selection as they are.
            if (!docPoint.isConnectDB())
                return false;

            List<uint> keyList = this.groupSelectObject.GetSelectedKeyList();
            // An empty selection stops here before any item is built, so the store is never called
            // with no keys.
            if (keyList.Count < 1)
            {
                // Each message box uses the product name as its caption.
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // The boundary set is passed by its combo text, so any non-empty text is accepted as
            // the set name.
            if (this.cmbBndrSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            gdbAdapter.T_SFFL_CS Item = new gdbAdapter.T_SFFL_CS();
            Item.nObjectType = this.groupSelectObject.SelectedIndex;
            double dValue;
            // For example, the text "2.5" gives 2.5 and goes on, while an empty or non-numeric
            // text shows the invalid value message and returns false.
            if (!double.TryParse(this.txtValue.Text, out dValue))
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_ERR_INVALID_VALUE"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            Item.dValue = dValue;
            // GetCurFuncKey supplies the key stored in the item. The editor buttons use
            // GetCurSelKey instead.
            Item.SefcK = cmbSeepageFunc.GetCurFuncKey();
            
            // The seepage rate is stored even while chkQ0 is unchecked and its group is disabled.
            Item.dSrValue = txtSrValue.Value;
            Item.SrfcK = cmbSrfc.GetCurFuncKey();

            List<int> edgeList = new List<int>();
            // Only object type 0 gathers edge sides. For any other type edgeList stays empty and
            // keyList is passed on as selected.
            if (Item.nObjectType == 0)
            {
                // 면유량 작용대상에 편집 속성 대상이 포함되면 편집대상만 추출
                List<uint> matchedKeyList = new List<uint>();
                // The picked curves give the element sides along them: their elements go into
                // matchedKeyList and their sides into edgeList.
                docPoint.meshAdapter.GetOuterElemSides(null, keyList, matchedKeyList, edgeList);
                // From here on, only the matched keys go to AddSffl. If the mesh call matches
                // nothing, the list is empty even though the selection check above passed.
                keyList = matchedKeyList;
            }
            Item.bQ0 = chkQ0.Checked;
            // The return value of AddSffl decides whether OK and Apply clear the preview and the
            // selection.
            return docPoint.bndrAdapter.AddSffl(keyList, edgeList, Item, this.cmbBndrSet.Text);
            
        }
        private void InitHandler()
        {
            this.groupSelectObject.SelectedKeyListChanged += new CymeVio.GroupSelectObject.SelectedKeyListChangedEventHandler(this.groupSelectObject_SelectedKeyListChanged);
        }

        /// <summary>
        /// This builds the same item as Dlg2Data and passes it to the preview call rather than
        /// storing it.
        /// </summary>
        protected override bool AddPreviewData()
        {
            // The checks and their order repeat those in Dlg2Data, so a selection that fails here
            // fails to store in the same way.
            GTS2D_adp.DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return false;

            List<uint> keyList = this.groupSelectObject.GetSelectedKeyList();
            if (keyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (this.cmbBndrSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            gdbAdapter.T_SFFL_CS Item = new gdbAdapter.T_SFFL_CS();
            Item.nObjectType = this.groupSelectObject.SelectedIndex;
            double dValue;
            if (!double.TryParse(this.txtValue.Text, out dValue))
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_ERR_INVALID_VALUE"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            Item.dValue = dValue;
            Item.SefcK = cmbSeepageFunc.GetCurFuncKey();

            Item.dSrValue = txtSrValue.Value;
            Item.SrfcK = cmbSrfc.GetCurFuncKey();

            List<int> edgeList = new List<int>();
            if (Item.nObjectType == 0)
            {
                // 면유량 작용대상에 편집 속성 대상이 포함되면 편집대상만 추출
                List<uint> matchedKeyList = new List<uint>();
                // The preview takes edge sides from the selection's own edge dictionary, whereas
                // Dlg2Data asks the mesh adapter through GetOuterElemSides.
                Dictionary<uint, GTS2D_adp.EdgeSide> edgeDic = this.groupSelectObject.GetSelectedEdgeDictionary();
                // Fills matchedKeyList and edgeList from the picked keys and the dictionary, and
                // the result replaces keyList for the preview call.
                GTS2D_adp.EdgeSide.GetMatchedKeySideArray(keyList, edgeDic, matchedKeyList, edgeList);
                keyList = matchedKeyList;
            }

            return docPoint.bndrAdapter.AddPreviewSffl(keyList, edgeList, Item, this.cmbBndrSet.Text);
        }
        #endregion
        #region [EventHandler]
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Unit types are set before Data2Dlg writes the value, so the value text is shown in
            // the flow length unit.
            InitCtrls();
            Data2Dlg();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // OnPreview comes from the base form and is used here only to handle the preview
            // button.
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The preview is handled with true before the selection is cleared and the controls
            // are reset.
            CheckPreviewData(true);

            List<uint> keyList = this.groupSelectObject.GetSelectedKeyList();
            // DeselectSelectedKeys is called only when at least one key is selected.
            if (keyList.Count > 0)
                this.groupSelectObject.DeselectSelectedKeys();
            InitCtrls();
        }
      
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // The preview and the selection are cleared only after the data was stored. If
                // storing fails, the dialog stays open with its preview and selection unchanged.
                CheckPreviewData(false);
                // The dialog is about to close, so the selection is cleared without checking
                // whether it is empty, unlike in btnCancel_Click.
                this.groupSelectObject.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
          
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The preview is cleared on close only when something is selected; with an empty
            // selection the dialog closes straight away.
            List<uint> keyList = this.groupSelectObject.GetSelectedKeyList();
            if (keyList.Count > 0)
            {
                // The false argument matches the OK and Apply paths, as against the true that
                // btnReset_Click passes.
                CheckPreviewData(false);
                this.groupSelectObject.DeselectSelectedKeys();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
 
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply stores the data like OK but keeps the dialog open for the next selection.
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                // After this, the cleared selection raises SelectedKeyListChanged, and the dialog
                // stays ready for the next pick.
                this.groupSelectObject.DeselectSelectedKeys();
            }
        }
      
        private void btnSeepageFunc_Click(object sender, EventArgs e)
        {
            SeepageFunction frmSeepageFunc = new SeepageFunction();
            // The editor is placed at the cursor position.
            frmSeepageFunc.SetInitPos(MLib.MFormBaseInitPos.CURSOR, 0, 0, false);
            
            // Index 0 is skipped, so the function editor opens with no current key when the first
            // entry or no entry is selected.
            if (cmbSeepageFunc.SelectedIndex > 0)
            {
                // The current seepage function key is handed over, so the editor opens on that
                // entry.
                frmSeepageFunc.CurKey = cmbSeepageFunc.GetCurSelKey();                
            }
            frmSeepageFunc.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmSeepageFunc.Dispose();
        }

        private void btnSrfc_Click(object sender, EventArgs e)
        {
            SeepageRateFunction frm = new SeepageRateFunction();
            frm.SetInitPos(MLib.MFormBaseInitPos.CURSOR, 0, 0, false);

            // The same index 0 rule applies to the seepage rate function editor.
            if (cmbSrfc.SelectedIndex > 0)
            {
                // The current seepage rate function key is handed over when an entry past index 0
                // is selected.
                frm.CurKey = cmbSrfc.GetCurSelKey();
            }
            frm.ShowDialog(this);
            // Disposed for the same reason as the seepage function editor.
            frm.Dispose();
        }
 
        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            // The boundary set editor opens modal with no key passed in, whatever cmbBndrSet
            // currently shows.
            BoundarySet frmSet = new BoundarySet();
            frmSet.SetInitPos(MLib.MFormBaseInitPos.CURSOR, 0, 0, false);

            frmSet.ShowDialog(this);
            frmSet.Dispose();
        }
        /// <summary>
        /// Every change of the selected keys rebuilds the preview, so the preview follows the
        /// selection without pressing the preview button.
        /// </summary>
        private void groupSelectObject_SelectedKeyListChanged(object sender, System.EventArgs e)
        {
            // UpdatePreviewData comes from the base form. The same event also fires when OK, Apply
            // or Reset clears the selection.
            this.UpdatePreviewData();
        }
        /// <summary>
        /// Help is shown only when the database is connected and the main form exists; otherwise F1
        /// does nothing.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                // The online help runs on the main form, reached through the control manager.
                GTS2D_adp.FormMainBase frmMain = docPoint.CtrlManager.FormMain;
                if (frmMain != null)
                {
                    // The original sender and help arguments are passed on unchanged.
                    frmMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        private void OnSelectedChangeCmbSpfc(object sender, EventArgs e)
        {
            
        }
        #endregion

        private void cmbSrfc_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The seepage rate group can be edited only while chkQ0 is checked. Setting Checked in
        /// Data2Dlg raises this only when the value actually changes.
        /// </summary>
        private void chkQ0_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group box also disables txtSrValue, cmbSrfc and btnSrfc inside it.
            grpSeepageRate.Enabled = chkQ0.Checked;
        }
    }
}
