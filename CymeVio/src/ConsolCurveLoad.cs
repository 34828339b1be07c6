/*
 * Runs a dialog that defines a point, line, strip or rectangular load on a selected curve and
 * hands it to the document's load adapter. The constructor builds and localizes the controls,
 * registers the preview and attaches the extra handlers. When the form loads, it fills the load
 * set list and selects type 0, which fires cmbType_SelectedIndexChanged to clear the boxes, set
 * units and lay out the rows. Dlg2Data copies the boxes into the shared CsldD record. Preview, OK
 * and Apply call it first and then read that record, and OK and Apply add it with the selected
 * curve keys and the load set text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MLib;


namespace CymeVio
{
    /// <summary>
    /// Dialog that defines a load on selected curves. The load type chooses which position and
    /// value boxes are shown, and the boxes that are read match that choice.
    /// </summary>
    public class ConsolCurveLoad : LFormBase
    {
        /// <summary>
        /// Backing record for CsldD, created with the form, so the getter returns an instance
        /// before any set or Dlg2Data call.
        /// </summary>
        gdbAdapter.T_CSLD_CS _csldD = new gdbAdapter.T_CSLD_CS();
        /// <summary>
        /// Load record filled by Dlg2Data and handed to the preview and to AddCsld. It is replaced,
        /// not copied, on set.
        /// </summary>
        public gdbAdapter.T_CSLD_CS CsldD
        {
            set
            {
                _csldD = value;
            }
            get
            {
                return _csldD;
            }
        }
        public ConsolCurveLoad()
        {
            // The controls must exist before ApplyLanguage writes their texts and before
            // InitHandler subscribes to their events.
            InitializeComponent();

            ApplyLanguage();

            // The preview is registered under the curve-load label before the handlers are
            // attached.
            SetPreviewType(gdbAdapter.D_LABEL._CSLD);

            InitHandler();
        }

        /// <summary>
        /// Releases the components container that InitializeComponent passed to the unit boxes,
        /// unit labels and load set combo, but only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null until InitializeComponent assigns it, which is why Dispose checks it before
        /// use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.Label lblLoadType;
        private System.Windows.Forms.PictureBox picBox;
        private GTS2D_adp.UnitLable untW2;
        private GTS2D_adp.UnitText txtW2;
        private System.Windows.Forms.GroupBox grpValue;
        private System.Windows.Forms.Label lblW2;
        private GTS2D_adp.UnitLable untW1;
        private GTS2D_adp.UnitText txtW1;
        private System.Windows.Forms.Label lblW1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblX1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbType;
        private GTS2D_adp.SelectButton btnSelectCurve;
        private System.Windows.Forms.Label lblLX;
        private GTS2D_adp.UnitText txtLX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblB;
        private GTS2D_adp.UnitText txtY;
        private GTS2D_adp.UnitLable untY;
        private GTS2D_adp.UnitText txtB;
        private GTS2D_adp.UnitLable untB;
        private GTS2D_adp.UnitLable untLX;
        private System.Windows.Forms.GroupBox grpLocation;
        private GTS2D_adp.UnitLable untRX;
        private GTS2D_adp.UnitText txtRX;
        private System.Windows.Forms.Label lblRX;

        /// <summary>
        /// The designer positions give the taller arrangement that cmbType_SelectedIndexChanged
        /// uses for the rectangular load: the location group is 117 high and the buttons sit at y
        /// 375. OnLoadForm and the type handler replace these positions at run time, and
        /// ApplyLanguage replaces most of the fixed texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolCurveLoad));
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.lblLoadType = new System.Windows.Forms.Label();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.untW2 = new GTS2D_adp.UnitLable(this.components);
            this.txtW2 = new GTS2D_adp.UnitText(this.components);
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.lblW2 = new System.Windows.Forms.Label();
            this.untW1 = new GTS2D_adp.UnitLable(this.components);
            this.txtW1 = new GTS2D_adp.UnitText(this.components);
            this.lblW1 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblX1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSelectCurve = new GTS2D_adp.SelectButton();
            this.lblLX = new System.Windows.Forms.Label();
            this.txtLX = new GTS2D_adp.UnitText(this.components);
            this.lblY = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.txtY = new GTS2D_adp.UnitText(this.components);
            this.untY = new GTS2D_adp.UnitLable(this.components);
            this.txtB = new GTS2D_adp.UnitText(this.components);
            this.untB = new GTS2D_adp.UnitLable(this.components);
            this.untLX = new GTS2D_adp.UnitLable(this.components);
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.untRX = new GTS2D_adp.UnitLable(this.components);
            this.txtRX = new GTS2D_adp.UnitText(this.components);
            this.lblRX = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.grpValue.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(17, 15);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoadType
            // 
            this.lblLoadType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLoadType.Location = new System.Drawing.Point(17, 42);
            this.lblLoadType.Name = "lblLoadType";
            this.lblLoadType.Size = new System.Drawing.Size(72, 20);
            this.lblLoadType.TabIndex = 0;
            this.lblLoadType.Text = "하중종류";
            this.lblLoadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(256, 12);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Image = CymeVio.Properties.Resources.Load_1DCurveLoad_point;
            this.picBox.InitialImage = CymeVio.Properties.Resources.Load_1DCurveLoad_point;
            this.picBox.Location = new System.Drawing.Point(12, 198);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(269, 110);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            // 
            // untW2
            // 
            this.untW2.AutoSize = true;
            this.untW2.Location = new System.Drawing.Point(211, 26);
            this.untW2.Name = "untW2";
            this.untW2.Size = new System.Drawing.Size(16, 12);
            this.untW2.TabIndex = 0;
            this.untW2.Text = "m";
            this.untW2.UnitType = 0;
            // 
            // txtW2
            // 
            this.txtW2.Location = new System.Drawing.Point(161, 20);
            this.txtW2.Name = "txtW2";
            this.txtW2.Size = new System.Drawing.Size(47, 21);
            this.txtW2.TabIndex = 10;
            this.txtW2.Text = "0";
            this.txtW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtW2.TransValue = true;
            this.txtW2.UnitType = 0;
            this.txtW2.UnitValue = 0D;
            this.txtW2.valueTypeDouble = true;
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.untW2);
            this.grpValue.Controls.Add(this.txtW2);
            this.grpValue.Controls.Add(this.lblW2);
            this.grpValue.Controls.Add(this.untW1);
            this.grpValue.Controls.Add(this.txtW1);
            this.grpValue.Controls.Add(this.lblW1);
            this.grpValue.Location = new System.Drawing.Point(12, 314);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(269, 53);
            this.grpValue.TabIndex = 0;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "값";
            // 
            // lblW2
            // 
            this.lblW2.AutoSize = true;
            this.lblW2.Location = new System.Drawing.Point(137, 26);
            this.lblW2.Name = "lblW2";
            this.lblW2.Size = new System.Drawing.Size(21, 12);
            this.lblW2.TabIndex = 0;
            this.lblW2.Text = "w2";
            // 
            // untW1
            // 
            this.untW1.AutoSize = true;
            this.untW1.Location = new System.Drawing.Point(88, 26);
            this.untW1.Name = "untW1";
            this.untW1.Size = new System.Drawing.Size(16, 12);
            this.untW1.TabIndex = 0;
            this.untW1.Text = "m";
            this.untW1.UnitType = 0;
            // 
            // txtW1
            // 
            this.txtW1.Location = new System.Drawing.Point(39, 20);
            this.txtW1.Name = "txtW1";
            this.txtW1.Size = new System.Drawing.Size(47, 21);
            this.txtW1.TabIndex = 9;
            this.txtW1.Text = "0";
            this.txtW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtW1.TransValue = true;
            this.txtW1.UnitType = 0;
            this.txtW1.UnitValue = 0D;
            this.txtW1.valueTypeDouble = true;
            // 
            // lblW1
            // 
            this.lblW1.AutoSize = true;
            this.lblW1.Location = new System.Drawing.Point(16, 26);
            this.lblW1.Name = "lblW1";
            this.lblW1.Size = new System.Drawing.Size(21, 12);
            this.lblW1.TabIndex = 0;
            this.lblW1.Text = "w1";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(226, 375);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblX1
            // 
            this.lblX1.Location = new System.Drawing.Point(9, -59);
            this.lblX1.Name = "lblX1";
            this.lblX1.Size = new System.Drawing.Size(20, 21);
            this.lblX1.TabIndex = 0;
            this.lblX1.Text = "x1";
            this.lblX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(165, 375);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "점하중",
            "선하중",
            "띠하중",
            "구형하중"});
            this.cmbType.Location = new System.Drawing.Point(88, 43);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(193, 20);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.Image = CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(42, 375);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 19;
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Image = CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 375);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 18;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnSelectCurve
            // 
            this.btnSelectCurve.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectCurve.Checked = true;
            this.btnSelectCurve.GroupControl = null;
            this.btnSelectCurve.GroupMode = true;
            this.btnSelectCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectCurve.Image")));
            this.btnSelectCurve.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectCurve.InActiveForm = true;
            this.btnSelectCurve.Location = new System.Drawing.Point(7, 21);
            this.btnSelectCurve.MultiSelectionMode = false;
            this.btnSelectCurve.Name = "btnSelectCurve";
            this.btnSelectCurve.OrgText = "선 선택";
            this.btnSelectCurve.SelectMode = true;
            this.btnSelectCurve.SelectType = GTS2D_adp.SelectType.CURVE;
            this.btnSelectCurve.Size = new System.Drawing.Size(256, 23);
            this.btnSelectCurve.TabIndex = 0;
            this.btnSelectCurve.TabStop = true;
            this.btnSelectCurve.Text = "선 선택";
            this.btnSelectCurve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectCurve.UseVisualStyleBackColor = true;
            // 
            // lblLX
            // 
            this.lblLX.AutoSize = true;
            this.lblLX.Location = new System.Drawing.Point(13, 61);
            this.lblLX.Name = "lblLX";
            this.lblLX.Size = new System.Drawing.Size(20, 12);
            this.lblLX.TabIndex = 0;
            this.lblLX.Text = "LX";
            // 
            // txtLX
            // 
            this.txtLX.Location = new System.Drawing.Point(39, 55);
            this.txtLX.Name = "txtLX";
            this.txtLX.Size = new System.Drawing.Size(47, 21);
            this.txtLX.TabIndex = 4;
            this.txtLX.Text = "0";
            this.txtLX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLX.TransValue = true;
            this.txtLX.UnitType = 0;
            this.txtLX.UnitValue = 0D;
            this.txtLX.valueTypeDouble = true;
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(142, 60);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(13, 12);
            this.lblY.TabIndex = 0;
            this.lblY.Text = "Y";
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(143, 89);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(12, 12);
            this.lblB.TabIndex = 0;
            this.lblB.Text = "b";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(161, 55);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(47, 21);
            this.txtY.TabIndex = 5;
            this.txtY.Text = "0";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY.TransValue = true;
            this.txtY.UnitType = 0;
            this.txtY.UnitValue = 0D;
            this.txtY.valueTypeDouble = true;
            // 
            // untY
            // 
            this.untY.AutoSize = true;
            this.untY.Location = new System.Drawing.Point(210, 61);
            this.untY.Name = "untY";
            this.untY.Size = new System.Drawing.Size(16, 12);
            this.untY.TabIndex = 0;
            this.untY.Text = "m";
            this.untY.UnitType = 0;
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(161, 84);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(47, 21);
            this.txtB.TabIndex = 7;
            this.txtB.Text = "0";
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.TransValue = true;
            this.txtB.UnitType = 0;
            this.txtB.UnitValue = 0D;
            this.txtB.valueTypeDouble = true;
            // 
            // untB
            // 
            this.untB.AutoSize = true;
            this.untB.Location = new System.Drawing.Point(210, 90);
            this.untB.Name = "untB";
            this.untB.Size = new System.Drawing.Size(16, 12);
            this.untB.TabIndex = 0;
            this.untB.Text = "m";
            this.untB.UnitType = 0;
            // 
            // untLX
            // 
            this.untLX.AutoSize = true;
            this.untLX.Location = new System.Drawing.Point(88, 61);
            this.untLX.Name = "untLX";
            this.untLX.Size = new System.Drawing.Size(16, 12);
            this.untLX.TabIndex = 9;
            this.untLX.Text = "m";
            this.untLX.UnitType = 0;
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.untRX);
            this.grpLocation.Controls.Add(this.txtRX);
            this.grpLocation.Controls.Add(this.lblRX);
            this.grpLocation.Controls.Add(this.untLX);
            this.grpLocation.Controls.Add(this.untB);
            this.grpLocation.Controls.Add(this.txtB);
            this.grpLocation.Controls.Add(this.untY);
            this.grpLocation.Controls.Add(this.txtY);
            this.grpLocation.Controls.Add(this.lblB);
            this.grpLocation.Controls.Add(this.lblY);
            this.grpLocation.Controls.Add(this.txtLX);
            this.grpLocation.Controls.Add(this.lblLX);
            this.grpLocation.Controls.Add(this.btnSelectCurve);
            this.grpLocation.Location = new System.Drawing.Point(12, 70);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(269, 117);
            this.grpLocation.TabIndex = 0;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "위치";
            // 
            // untRX
            // 
            this.untRX.AutoSize = true;
            this.untRX.Location = new System.Drawing.Point(88, 90);
            this.untRX.Name = "untRX";
            this.untRX.Size = new System.Drawing.Size(16, 12);
            this.untRX.TabIndex = 11;
            this.untRX.Text = "m";
            this.untRX.UnitType = 0;
            // 
            // txtRX
            // 
            this.txtRX.Location = new System.Drawing.Point(39, 84);
            this.txtRX.Name = "txtRX";
            this.txtRX.Size = new System.Drawing.Size(47, 21);
            this.txtRX.TabIndex = 12;
            this.txtRX.Text = "0";
            this.txtRX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRX.TransValue = true;
            this.txtRX.UnitType = 0;
            this.txtRX.UnitValue = 0D;
            this.txtRX.valueTypeDouble = true;
            // 
            // lblRX
            // 
            this.lblRX.AutoSize = true;
            this.lblRX.Location = new System.Drawing.Point(12, 89);
            this.lblRX.Name = "lblRX";
            this.lblRX.Size = new System.Drawing.Size(21, 12);
            this.lblRX.TabIndex = 10;
            this.lblRX.Text = "RX";
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(88, 14);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(164, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            this.cmbLoadSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // ConsolCurveLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 404);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblX1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.grpValue);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.lblLoadType);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Name = "ConsolCurveLoad";
            this.Text = "선하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region override
        /// <summary>
        /// Each caption is looked up by resource id through TM._LS. The row labels lblW1 and lblRX
        /// are left out because cmbType_SelectedIndexChanged sets their texts for each load type.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");
            lblLoadType.Text = GTS2D_adp.TM._LS("IDS_CMD_LOAD_TYPE");
            grpValue.Text = GTS2D_adp.TM._LS("IDS_VALUE");
            btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            // The designer items are replaced with localized texts in the same order, because
            // every type check in this class works on SelectedIndex, not on text.
            cmbType.Items.Clear();
            cmbType.Items.AddRange(new object[] { GTS2D_adp.TM._LS("IDS_CMD_POINT_LOAD"), GTS2D_adp.TM._LS("IDS_CMD_LINE_LOAD"), GTS2D_adp.TM._LS("IDS_CMD_BAND_LOAD"), GTS2D_adp.TM._LS("IDS_CMD_CIRCLE_LOAD") });
            btnSelectCurve.OrgText = GTS2D_adp.TM._LS("IDS_CMD_SELECT_CURVE");
            btnSelectCurve.Text = GTS2D_adp.TM._LS("IDS_CMD_SELECT_CURVE");
            grpLocation.Text = GTS2D_adp.TM._LS("IDS_POSITION");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_CURVLOAD");
        }
        /// <summary>
        /// Runs when the form loads and again after every Apply. SetUnit(0) sets the point-load
        /// units, so callers that keep another type selected must call SetUnit again afterwards.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLoadSet.Initialize();
            SetUnit(0);            
        }
        /// <summary>
        /// Nothing is copied from CsldD into the boxes here, so the dialog opens with the zeros
        /// written by ClearTextBox rather than with values from an earlier record.
        /// </summary>
        public override void Data2Dlg()
        {
            
        }
        /// <summary>
        /// Returns true for every type index, including -1, the index when no type is selected.
        /// With -1 no branch runs, and nType and the type-specific fields keep the values
        /// Initialize gave them.
        /// </summary>
        public override bool Dlg2Data()
        {
            // A curve must be selected. Without one the user gets a message and nothing in CsldD
            // is changed.
            UInt32 selectedK = 0;
            if (btnSelectCurve.GetSelectedKey(out selectedK) == false)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // CsldD is reset before filling. Fields that the chosen type does not set then hold
            // their initial values instead of values left over from an earlier Apply or Preview of
            // another type.
            CsldD.Initialize();
            // The record stores the load set by key, while btnOK_Click and btnApply_Click pass the
            // combo text to AddCsld as well.
            CsldD.LsetK = cmbLoadSet.GetCurSelKey();
            CsldD.CurvK = selectedK;
            // LX is read for every type, because each layout keeps the LX row visible.
            CsldD.dLX = txtLX.GetValue();
            // The branches map the cmbType index directly to nType: 0 point, 1 line, 2 strip, 3
            // rectangular. The item order in ApplyLanguage must stay in that sequence.
            if (cmbType.SelectedIndex == 0)
            {
                CsldD.nType = 0;
                CsldD.dY = txtY.GetValue();
                // For the point load, w1 holds the force F, in the force unit that SetUnit(0) gave
                // txtW1.
                CsldD.dW1 = txtW1.GetValue();
            }
            else if (cmbType.SelectedIndex == 1)
            {
                CsldD.nType = 1;
                // The line load takes only LX and w. Y, RX, B and w2 are not read, even if they
                // still hold numbers.
                CsldD.dW1 = txtW1.GetValue();
            }
            else if (cmbType.SelectedIndex == 2)
            {
                CsldD.nType = 2;
                // For the strip load, the RX box sits in the right column of the first row, where
                // the strip branch of cmbType_SelectedIndexChanged moved it.
                CsldD.dRX = txtRX.GetValue();
                CsldD.dW1 = txtW1.GetValue();
                // w1 and w2 are both pressures for the strip type, since SetUnit gives index 2
                // pressure for w1 and every type pressure for w2.
                CsldD.dW2 = txtW2.GetValue();
            }
            else if (cmbType.SelectedIndex == 3)
            {
                // The rectangular load has no box of its own for "a". It reuses the RX box, which
                // cmbType_SelectedIndexChanged relabels "a" for this type, so dA comes from txtRX.
                CsldD.nType = 3;
                CsldD.dY = txtY.GetValue();
                CsldD.dA = txtRX.GetValue();
                CsldD.dB = txtB.GetValue();
                CsldD.dW1 = txtW1.GetValue();
            }

            return true;
        }
        #endregion

        #region Init Controls


        void InitHandler()
        {
            // Handlers for preview and reset are added in code because the designer does not wire
            // these buttons.
            btnSelectCurve.SelectedKeyListChanged += btnSelectCurve_SelectedKeyListChanged;

            btnPreview.Click += btnPreview_Click;
            btnReset.Click += btnReset_Click;
        }
        #endregion

        /// <summary>
        /// Position boxes always use length, and w2 always uses pressure. Only w1 depends on type;
        /// any type value above 1 falls through to pressure.
        /// </summary>
        public void SetUnit(int type)
        {
            txtLX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtY.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtRX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtB.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtW2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);

            // Each unit label gets the same unit type as the box beside it, so the shown unit
            // matches the box.
            untLX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untY.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untRX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untB.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untW2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);

            // Example: SetUnit(0) gives w1 force, SetUnit(1) gives unit force, and SetUnit(2),
            // SetUnit(3) or SetUnit(-1) give pressure.
            if (type == 0)
            {
                txtW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
                untW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
            }
            else if (type == 1)
            {
                txtW1.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
                untW1.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
            }
            else
            {
                txtW1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
                untW1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            }
        }

        /// <summary>
        /// Each box is set to "0" rather than left empty, so GetValue reads a number after a clear.
        /// </summary>
        public void ClearTextBox()
        {
            // All six boxes are reset, including those the current type hides. A hidden box
            // therefore holds 0 when the type changes and it is shown again.
            txtLX.Clear();
            txtLX.Text = "0";
            txtRX.Clear();
            txtRX.Text = "0";
            txtB.Clear();
            txtB.Text = "0";
            txtY.Clear();
            txtY.Text = "0";
            txtW1.Clear();
            txtW1.Text = "0";
            txtW2.Clear();
            txtW2.Text = "0";
        }

        #region highlight, preview

        /// <summary>
        /// This uses CsldD as last filled by Dlg2Data together with the curves currently selected.
        /// It returns false when no document database is connected or the adapter rejects the data.
        /// </summary>
        override protected bool AddPreviewData()
        {
            // Without a connected document no preview is added, and false is returned before the
            // selection is read.
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
            {
                return false;
            }

            // The key list is read now and passed beside CsldD. The record's CurvK holds only the
            // single key that Dlg2Data took from GetSelectedKey.
            List<UInt32> selectedKeyList = btnSelectCurve.GetSelectedKeyList();
            if (!dba.loadAdapter.AddPreviewCsld(CsldD, selectedKeyList))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region event functions

        /// <summary>
        /// Runs once, when the form is first shown.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            // InitCtrls fills the load set list before anything reads cmbLoadSet. Data2Dlg changes
            // nothing.
            InitCtrls();
            Data2Dlg();

            // Setting the index fires cmbType_SelectedIndexChanged, which clears the boxes and
            // sets the units for the point load. It runs after InitCtrls so that its SetUnit call
            // is the last one.
            cmbType.SelectedIndex = 0;

            // The dialog opens in the short layout used by the point load, overriding the taller
            // designer layout.
            var width = grpLocation.Width;
            // Only the height changes: the group keeps its designer width, and 88 fits a single
            // row of position boxes.
            grpLocation.Size = new System.Drawing.Size(width, 88);
            picBox.Location = new System.Drawing.Point(12, 169);
            grpValue.Location = new System.Drawing.Point(12, 284);
            btnOK.Location = new System.Drawing.Point(104, 345);
            btnClose.Location = new System.Drawing.Point(165, 345);
            btnApply.Location = new System.Drawing.Point(226, 345);
            btnPreview.Location = new System.Drawing.Point(11, 345);
            btnReset.Location = new System.Drawing.Point(42, 345);

            this.ClientSize = new System.Drawing.Size(294, 374);

            // These calls repeat the state that the index-0 branch of the type handler has just
            // set: F and Y shown, w2, b and RX hidden.
            lblW1.Show();
            txtW1.Show();
            untW1.Show();
            lblY.Show();
            txtY.Show();
            untY.Show();

            lblW2.Hide();
            txtW2.Hide();
            untW2.Hide();
            lblB.Hide();
            txtB.Hide();
            untB.Hide();
            lblRX.Hide();
            txtRX.Hide();
            txtRX.Hide();
        }

        /// <summary>
        /// Every run first clears the boxes and sets the units. Indexes 0 to 2 share the short
        /// layout, and index 3 switches to the tall one. An index of -1 still clears the boxes and
        /// sets w1 to pressure, but changes no layout.
        /// </summary>
        void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The boxes are cleared before the units change, so a number typed for one type is not
            // read again under another type's unit.
            ClearTextBox();
            // The index doubles as the unit selector for w1: 0 gives force, 1 gives unit force,
            // and 2 or 3 give pressure.
            SetUnit(cmbType.SelectedIndex);

            if (cmbType.SelectedIndex == 0 || cmbType.SelectedIndex == 1 || cmbType.SelectedIndex == 2)
            {
                if (cmbType.SelectedIndex == 0)
                {
                    // The point load shows LX and Y for the position and a single force F.
                    lblW1.Text = "F";
                    lblY.Show();
                    txtY.Show();
                    untY.Show();
                    lblRX.Hide();
                    txtRX.Hide();
                    untRX.Hide();
                    lblW2.Hide();
                    txtW2.Hide();
                    untW2.Hide();

                    // The picture is swapped with the type so that the sketch matches the boxes
                    // shown.
                    this.picBox.Image = Properties.Resources.Load_1DCurveLoad_point;
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    // The line load is positioned by LX alone and has one distributed value w.
                    lblW1.Text = "w";
                    lblY.Hide();
                    txtY.Hide();
                    untY.Hide();
                    lblW2.Hide();
                    txtW2.Hide();
                    untW2.Hide();
                    lblRX.Hide();
                    txtRX.Hide();
                    untRX.Hide();

                    this.picBox.Image = Properties.Resources.Load_1DCurveLoad_line;
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    lblW1.Text = "w1";
                    // The label is set back to RX because the rectangular branch renames it "a".
                    lblRX.Text = "RX";
                    // The strip load hides Y, so the RX row is moved up into Y's place in the
                    // right column. The rectangular branch moves it back to the left column of the
                    // lower row.
                    lblRX.Location = new System.Drawing.Point(139, 61);
                    txtRX.Location = new System.Drawing.Point(161, 55);
                    untRX.Location = new System.Drawing.Point(210, 61);
                    lblRX.Show();
                    txtRX.Show();
                    untRX.Show();
                    lblW1.Show();
                    txtW1.Show();
                    untW1.Show();
                    lblW2.Show();
                    txtW2.Show();
                    untW2.Show();
                    
                    lblY.Hide();
                    txtY.Hide();
                    untY.Hide();

                    this.picBox.Image = Properties.Resources.Load_1DCurveLoad_strip;
                }

                // The b box is used only by the rectangular load, so all three short-layout types
                // hide it.
                lblB.Hide();
                txtB.Hide();
                untB.Hide();

                // The three single-row types share the short layout: location group 88 high,
                // dialog client height 374.
                grpLocation.Size = new System.Drawing.Size(269, 88);
                picBox.Location = new System.Drawing.Point(12, 169);
                grpValue.Location = new System.Drawing.Point(12, 284);
                btnOK.Location = new System.Drawing.Point(104, 345);
                btnClose.Location = new System.Drawing.Point(165, 345);
                btnApply.Location = new System.Drawing.Point(226, 345);
                btnPreview.Location = new System.Drawing.Point(11, 345);
                btnReset.Location = new System.Drawing.Point(42, 345);

                this.ClientSize = new System.Drawing.Size(294, 374);
            }
            else if (cmbType.SelectedIndex == 3)
            {
                // The rectangular load has one pressure value w, so w2 is hidden below and only w1
                // is read.
                lblW1.Text = "w";
                lblRX.Text = "a";
                
                this.picBox.Image = Properties.Resources.Load_1DCurveLoad_rec;

                // The rectangular load needs the second location row for a and b. The group grows
                // from 88 to 117, and everything below it moves down about 30 pixels, giving a
                // client height of 405 instead of 374.
                this.ClientSize = new System.Drawing.Size(294, 405);
                grpLocation.Size = new System.Drawing.Size(269, 117);
                // RX returns to the left column of the second row, under LX, where it serves as
                // "a" beside b.
                lblRX.Location = new System.Drawing.Point(12, 89);
                txtRX.Location = new System.Drawing.Point(39, 84);
                untRX.Location = new System.Drawing.Point(88, 90);
                lblY.Location = new System.Drawing.Point(142, 60);
                txtY.Location = new System.Drawing.Point(161, 55);
                untY.Location = new System.Drawing.Point(210, 61);
                picBox.Location = new System.Drawing.Point(12, 198);
                grpValue.Location = new System.Drawing.Point(12, 314);
                btnOK.Location = new System.Drawing.Point(104, 375);
                btnClose.Location = new System.Drawing.Point(165, 375);
                btnApply.Location = new System.Drawing.Point(226, 375);
                btnPreview.Location = new System.Drawing.Point(11, 375);
                btnReset.Location = new System.Drawing.Point(42, 375);

               
                lblB.Show();
                txtB.Show();
                untB.Show();
                lblY.Show();
                txtY.Show();
                untY.Show();
                lblRX.Show();
                txtRX.Show();
                txtRX.Show();
                untRX.Show();
                lblW2.Hide();
                txtW2.Hide();
                untW2.Hide();
            }
        }

        void btnLoadSet_Click(object sender, EventArgs e)
        {
            // The load set editor is modal. The load set list here is only reloaded through
            // InitCtrls, as on Apply.
            LoadSet dlg = new LoadSet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.None, 0, 0, false);
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Dlg2Data must succeed first, because AddCsld reads the CsldD it fills.
            if (!Dlg2Data()) return;
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a connected document the dialog stays open. CsldD has already been refilled,
            // but nothing is added.
            if (!dba.isConnectDB()) return;

            List<UInt32> selectedKeyList = btnSelectCurve.GetSelectedKeyList();
            // The load set is passed by its combo text, not by key. The combo is an editable
            // drop-down, so this is whatever text is shown or typed.
            if (!dba.loadAdapter.AddCsld(selectedKeyList, CsldD, this.cmbLoadSet.Text)) return;
            // The preview is cleared before the dialog closes, so the preview of the added load
            // does not stay on screen.
            CheckPreviewData(false);
            // The curve selection is released, so it does not carry over into the next command.
            btnSelectCurve.DeselectSelectedKeys();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            List<UInt32> selectedKeyList = btnSelectCurve.GetSelectedKeyList();
            // The preview and the selection are only touched when at least one curve is selected.
            if (selectedKeyList.Count > 0)
            {
                CheckPreviewData(false);
                btnSelectCurve.DeselectSelectedKeys();
            }
            // Closing gives Cancel, so a caller checking DialogResult can tell it apart from OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void btnApply_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            List<UInt32> selectedKeyList = btnSelectCurve.GetSelectedKeyList();
            // Apply uses the same add path as OK, and a failed add leaves the boxes and the
            // selection unchanged for another try.
            if (!dba.loadAdapter.AddCsld(selectedKeyList, CsldD, this.cmbLoadSet.Text)) return;
            CheckPreviewData(false);
            // Apply keeps the dialog open for the next curve. The load set list is reloaded, the
            // boxes are reset to 0 and the selection is released.
            InitCtrls();
            // SetUnit must come after InitCtrls, because InitCtrls resets the units to the
            // point-load set. Without this call, a line or strip load would keep w1 in force units
            // after an Apply.
            SetUnit(cmbType.SelectedIndex);
            ClearTextBox();
            btnSelectCurve.DeselectSelectedKeys();
        }

        void btnPreview_Click(object sender, EventArgs e)
        {
            // The preview is built from CsldD, so the dialog values are copied into it first. A
            // failed copy, such as no curve selected, shows no preview.
            if (!Dlg2Data()) return;
            // OnPreview comes from the base form and builds the preview from the data that
            // AddPreviewData supplies.
            OnPreview();
        }

        void btnReset_Click(object sender, EventArgs e)
        {
            // Reset passes true to CheckPreviewData, while OK, Apply and Close pass false.
            CheckPreviewData(true);
            List<UInt32> selectedKeyList = btnSelectCurve.GetSelectedKeyList();
            if (selectedKeyList.Count > 0)
            {
                btnSelectCurve.DeselectSelectedKeys();
            }
            // Only the box values go back to 0. The chosen type, its units, its layout and the
            // load set stay as they were.
            ClearTextBox();
        }

        /// <summary>
        /// Raised by the select button whenever its set of selected curve keys changes.
        /// </summary>
        void btnSelectCurve_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Picking or dropping curves rebuilds the preview for the new selection.
            UpdatePreviewData();
        }

        void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is only routed when a document is connected and the main form exists.
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            // The help request goes to the main form held by the adapter's control manager, which
            // may be null.
            GTS2D_adp.FormMainBase fmb = dba.CtrlManager.FormMain;
            if (fmb != null)
            {
                fmb.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion
    }
}
