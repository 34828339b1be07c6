/*
 * A WinForms panel that edits three length values (D0, Dw1, D) and a property key, all held in the
 * parent form's Prev object. Data2Dlg copies Prev into the controls and Dlg2Data copies them back,
 * both with _bIsChanging raised. An edit in a text box or the right radio button makes the parent
 * collect data and redraw its preview. On Load, unit types are set and then values are loaded; a
 * DBUpdateConnector notice of the buffered-after kind pulls the panel values back into Prev.
 */
using gdbAdapter;
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    public class StealPanel : UserControl, DBUpdateConnector
    {
        /// <summary>
        /// Owner form whose Prev object every load, save and command in this panel reads or writes,
        /// so it must be set before Load.
        /// </summary>
        private PreventionDesign _ParentForm;

        /// <summary>
        /// While true, OnControlsChanged returns at once; Data2Dlg and Dlg2Data hold it raised for
        /// their whole body.
        /// </summary>
        private bool _bIsChanging = false;

        #region Wind Form Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only txtD0, txtDw1, txtD and rdoRightD0 are wired to OnControlsChanged; cmbAttr and
        /// edtAttr get no change handler here, so picking a property does not redraw the preview by
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbPrevData = new System.Windows.Forms.GroupBox();
            this.grbPrev = new System.Windows.Forms.GroupBox();
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnSpro = new System.Windows.Forms.Button();
            this.unitD = new GTS2D_adp.UnitLable(this.components);
            this.unitDw1 = new GTS2D_adp.UnitLable(this.components);
            this.unitD0 = new GTS2D_adp.UnitLable(this.components);
            this.rdoRightD0 = new System.Windows.Forms.RadioButton();
            this.rdoLeftD0 = new System.Windows.Forms.RadioButton();
            this.txtD0 = new GTS2D_adp.UnitText(this.components);
            this.laD0 = new System.Windows.Forms.Label();
            this.txtD = new GTS2D_adp.UnitText(this.components);
            this.txtDw1 = new GTS2D_adp.UnitText(this.components);
            this.laD = new System.Windows.Forms.Label();
            this.laDw1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.grbPrevData.SuspendLayout();
            this.grbPrev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grbPrevData
            // 
            this.grbPrevData.Controls.Add(this.grbPrev);
            this.grbPrevData.Controls.Add(this.unitD);
            this.grbPrevData.Controls.Add(this.unitDw1);
            this.grbPrevData.Controls.Add(this.unitD0);
            this.grbPrevData.Controls.Add(this.rdoRightD0);
            this.grbPrevData.Controls.Add(this.rdoLeftD0);
            this.grbPrevData.Controls.Add(this.txtD0);
            this.grbPrevData.Controls.Add(this.laD0);
            this.grbPrevData.Controls.Add(this.txtD);
            this.grbPrevData.Controls.Add(this.txtDw1);
            this.grbPrevData.Controls.Add(this.laD);
            this.grbPrevData.Controls.Add(this.laDw1);
            this.grbPrevData.Location = new System.Drawing.Point(0, 0);
            this.grbPrevData.Name = "grbPrevData";
            this.grbPrevData.Size = new System.Drawing.Size(358, 155);
            this.grbPrevData.TabIndex = 0;
            this.grbPrevData.TabStop = false;
            this.grbPrevData.Text = "대책공 제원";
            // 
            // grbPrev
            // 
            this.grbPrev.Controls.Add(this.cmbAttr);
            this.grbPrev.Controls.Add(this.edtAttr);
            this.grbPrev.Controls.Add(this.btnSpro);
            this.grbPrev.Location = new System.Drawing.Point(13, 106);
            this.grbPrev.Name = "grbPrev";
            this.grbPrev.Size = new System.Drawing.Size(329, 43);
            this.grbPrev.TabIndex = 29;
            this.grbPrev.TabStop = false;
            this.grbPrev.Text = "물성";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(10, 17);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 14;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSpro
            // 
            this.btnSpro.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnSpro.Location = new System.Drawing.Point(297, 17);
            this.btnSpro.Name = "btnSpro";
            this.btnSpro.Size = new System.Drawing.Size(26, 23);
            this.btnSpro.TabIndex = 13;
            this.btnSpro.UseVisualStyleBackColor = true;
            this.btnSpro.Click += new System.EventHandler(this.btnSpro_Click);
            // 
            // unitD
            // 
            this.unitD.AutoSize = true;
            this.unitD.Location = new System.Drawing.Point(316, 67);
            this.unitD.Name = "unitD";
            this.unitD.Size = new System.Drawing.Size(27, 12);
            this.unitD.TabIndex = 10;
            this.unitD.Text = "mm";
            this.unitD.UnitType = ((int)(0));
            // 
            // unitDw1
            // 
            this.unitDw1.AutoSize = true;
            this.unitDw1.Location = new System.Drawing.Point(316, 43);
            this.unitDw1.Name = "unitDw1";
            this.unitDw1.Size = new System.Drawing.Size(27, 12);
            this.unitDw1.TabIndex = 7;
            this.unitDw1.Text = "mm";
            this.unitDw1.UnitType = ((int)(0));
            // 
            // unitD0
            // 
            this.unitD0.AutoSize = true;
            this.unitD0.Location = new System.Drawing.Point(316, 18);
            this.unitD0.Name = "unitD0";
            this.unitD0.Size = new System.Drawing.Size(27, 12);
            this.unitD0.TabIndex = 4;
            this.unitD0.Text = "mm";
            this.unitD0.UnitType = ((int)(0));
            // 
            // rdoRightD0
            // 
            this.rdoRightD0.AutoSize = true;
            this.rdoRightD0.Location = new System.Drawing.Point(193, 17);
            this.rdoRightD0.Name = "rdoRightD0";
            this.rdoRightD0.Size = new System.Drawing.Size(35, 16);
            this.rdoRightD0.TabIndex = 2;
            this.rdoRightD0.Text = "우";
            this.rdoRightD0.UseVisualStyleBackColor = true;
            this.rdoRightD0.CheckedChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // rdoLeftD0
            // 
            this.rdoLeftD0.AutoSize = true;
            this.rdoLeftD0.Checked = true;
            this.rdoLeftD0.Location = new System.Drawing.Point(152, 16);
            this.rdoLeftD0.Name = "rdoLeftD0";
            this.rdoLeftD0.Size = new System.Drawing.Size(35, 16);
            this.rdoLeftD0.TabIndex = 1;
            this.rdoLeftD0.TabStop = true;
            this.rdoLeftD0.Text = "좌";
            this.rdoLeftD0.UseVisualStyleBackColor = true;
            // 
            // txtD0
            // 
            this.txtD0.Location = new System.Drawing.Point(231, 15);
            this.txtD0.Name = "txtD0";
            this.txtD0.Size = new System.Drawing.Size(80, 21);
            this.txtD0.TabIndex = 3;
            this.txtD0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtD0.TransValue = true;
            this.txtD0.UnitType = ((int)(0));
            this.txtD0.UnitValue = 0;
            this.txtD0.valueTypeDouble = true;
            this.txtD0.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // laD0
            // 
            this.laD0.AutoSize = true;
            this.laD0.Location = new System.Drawing.Point(11, 19);
            this.laD0.Name = "laD0";
            this.laD0.Size = new System.Drawing.Size(99, 12);
            this.laD0.TabIndex = 0;
            this.laD0.Text = "수평거리 옵셋 D0";
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(231, 63);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(80, 21);
            this.txtD.TabIndex = 9;
            this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtD.TransValue = true;
            this.txtD.UnitType = ((int)(0));
            this.txtD.UnitValue = 0;
            this.txtD.valueTypeDouble = true;
            this.txtD.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // txtDw1
            // 
            this.txtDw1.Location = new System.Drawing.Point(231, 39);
            this.txtDw1.Name = "txtDw1";
            this.txtDw1.Size = new System.Drawing.Size(80, 21);
            this.txtDw1.TabIndex = 6;
            this.txtDw1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDw1.TransValue = true;
            this.txtDw1.UnitType = ((int)(0));
            this.txtDw1.UnitValue = 0;
            this.txtDw1.valueTypeDouble = true;
            this.txtDw1.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // laD
            // 
            this.laD.AutoSize = true;
            this.laD.Location = new System.Drawing.Point(11, 67);
            this.laD.Name = "laD";
            this.laD.Size = new System.Drawing.Size(69, 12);
            this.laD.TabIndex = 8;
            this.laD.Text = "개량 깊이 D";
            // 
            // laDw1
            // 
            this.laDw1.AutoSize = true;
            this.laDw1.Location = new System.Drawing.Point(11, 43);
            this.laDw1.Name = "laDw1";
            this.laDw1.Size = new System.Drawing.Size(97, 12);
            this.laDw1.TabIndex = 5;
            this.laDw1.Text = "개량 상부단 Dw1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CymeVio.Properties.Resources.soli_prev2;
            this.pictureBox1.InitialImage = global::CymeVio.Properties.Resources.pile_panel_guide;
            this.pictureBox1.Location = new System.Drawing.Point(7, 159);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(345, 206);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(65, 17);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(220, 20);
            this.cmbAttr.TabIndex = 16;
            this.cmbAttr.ValueMember = "Key";
            // 
            // StealPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.grbPrevData);
            this.Controls.Add(this.pictureBox1);
            this.Name = "StealPanel";
            this.Size = new System.Drawing.Size(361, 374);
            this.Load += new System.EventHandler(this.StealPanel_Load);
            this.grbPrevData.ResumeLayout(false);
            this.grbPrevData.PerformLayout();
            this.grbPrev.ResumeLayout(false);
            this.grbPrev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grbPrevData;
        private UnitText txtD;
        private UnitText txtDw1;
        private System.Windows.Forms.Label laD;
        private System.Windows.Forms.Label laDw1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rdoRightD0;
        private System.Windows.Forms.RadioButton rdoLeftD0;
        private UnitText txtD0;
        private System.Windows.Forms.Label laD0;
        private UnitLable unitD;
        private UnitLable unitDw1;
        private UnitLable unitD0;
        private System.Windows.Forms.GroupBox grbPrev;
        private EditAttr edtAttr;
        private Button btnSpro;
        private ComboAttr cmbAttr;

        /// <summary>
        /// The parent is stored before InitializeComponent, but no values are read until the Load
        /// event.
        /// </summary>
        public StealPanel(PreventionDesign ParentForm)
        {
            _ParentForm = ParentForm;
            // ApplyLanguage runs after InitializeComponent so the localized captions replace the
            // designer text.
            InitializeComponent();
            ApplyLanguage();
        }
        /// <summary>
        /// 언어셋 정의
        /// </summary>
        void ApplyLanguage()
        {
            grbPrevData.Text = TM._LS("IDS_SOLI_PREVENTION");
            laDw1.Text = TM._LS("IDS_SOLI_PREVENTION_DW1");
            laD.Text = TM._LS("IDS_SOLI_PREVENTION_D");
            laD0.Text = TM._LS("IDS_SOLI_PREVENTION_DO");
            rdoLeftD0.Text = TM._LS("IDS_SOLI_PREVENTION_LEFT");
            rdoRightD0.Text = TM._LS("IDS_SOLI_PREVENTION_RIGHT");
            grbPrev.Text= TM._LS("IDS_SOLI_PREVENTION_STRUCTURE");
        }
        /// <summary>
        /// Gives every text box and unit label the length unit type, so entered values and shown
        /// units use the same unit system.
        /// </summary>
        void InitCtrls()
        {
            txtD0.SetUnitType(D_UNITSYS._LENGTH);
            txtDw1.SetUnitType(D_UNITSYS._LENGTH);
            txtD.SetUnitType(D_UNITSYS._LENGTH);

            unitD0.SetUnitType(D_UNITSYS._LENGTH);
            unitDw1.SetUnitType(D_UNITSYS._LENGTH);
            unitD.SetUnitType(D_UNITSYS._LENGTH);

            // The editor and combo are linked both ways so each can follow the other's selection.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);
        }
        /// <summary>
        /// Rebuilds the combo list with only the slope-improvement type, selects its first entry if
        /// there is one, and makes both the editor and Prev.SproK follow that selection.
        /// </summary>
        public void ResetAttrControls()
        {
            List<D_SPRO_TYPE> lstSproType = new List<D_SPRO_TYPE>();
            lstSproType.Clear();
            lstSproType.Add(D_SPRO_TYPE._SLOPE_IMPROVEMENT);
            cmbAttr.ChangeSproType(lstSproType);

            // 리스트박스 기본선택!!
            if (cmbAttr.Items.Count > 0)
                cmbAttr.SelectedIndex = 0;
            // The editor is pointed at the same key the combo now shows.
            edtAttr.UpdateKey(cmbAttr.GetCurSelKey());

            _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey();
        }
        public void Data2Dlg()
        {
            // Raised so the TextChanged and CheckedChanged events fired by the SetValue calls
            // below don't reach OnControlsChanged and write half-loaded values back.
            _bIsChanging = true;

            txtDw1.SetValue(_ParentForm.Prev.dDw1);
            txtD.SetValue(_ParentForm.Prev.dD);
            // The stored D0 is signed: a left offset is kept negative and the box shows its
            // magnitude. For example, left with 5 stored as -5 loads back as 5.
            if (_ParentForm.Prev.bPlusD0)
            {
                rdoRightD0.Checked = true;
                txtD0.SetValue(_ParentForm.Prev.dD0);
            }
            else
            {
                rdoLeftD0.Checked = true;
                txtD0.SetValue(-1 * _ParentForm.Prev.dD0);
            }

            // The list is rebuilt before selecting, so the stored key is looked up among
            // slope-improvement entries only.
            List<D_SPRO_TYPE> lstSproType = new List<D_SPRO_TYPE>();
            lstSproType.Clear();
            lstSproType.Add(D_SPRO_TYPE._SLOPE_IMPROVEMENT);
            cmbAttr.ChangeSproType(lstSproType);
            cmbAttr.SetCurSelByKey(_ParentForm.Prev.SproK);
            edtAttr.UpdateKey(_ParentForm.Prev.SproK);

            _bIsChanging = false;
        }
        public void Dlg2Data()
        {
            _bIsChanging = true;

            _ParentForm.Prev.dDw1 = txtDw1.GetValue();
            _ParentForm.Prev.dD = txtD.GetValue();
            // Inverse of Data2Dlg: only the radio choice decides the sign, so entering -5 with
            // "left" checked stores +5.
            if (rdoRightD0.Checked)
            {
                _ParentForm.Prev.bPlusD0 = true;
                _ParentForm.Prev.dD0 = txtD0.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusD0 = false;
                _ParentForm.Prev.dD0 = -1 * txtD0.GetValue();
            }
            // The property key is read from the combo's current selection, not from the editor.
            _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey();

            _bIsChanging = false;

        }
        /// <summary>
        /// Only rdoRightD0 is wired here. Checking left unchecks right, so either choice raises
        /// this once.
        /// </summary>
        private void OnControlsChanged(object sender, EventArgs e)
        {
            if (_bIsChanging)
                return;
            // Data is gathered through the parent first, then the preview is redrawn from it.
            _ParentForm.Dlg2Data();
            _ParentForm.UpdatePreview();
            // Text boxes get focus back after the preview refresh. Radio buttons are skipped.
            if (sender is RadioButton)
                return;
            // The cast holds because the only other senders wired here are the UnitText boxes.
            Control ctl = (Control)sender;
            ctl.Focus();
        }
        private void StealPanel_Load(object sender, EventArgs e)
        {
            // Unit types must be set before Data2Dlg fills the boxes.
            InitCtrls();
            Data2Dlg();
        }

        private void btnSpro_Click(object sender, EventArgs e)
        {
            // Opens the property form centered on the parent, passing the current prevention type
            // from Prev.
            CommandHandler.OnPrivateCommand(_ParentForm, "SLFKPROPERTYFORM", MLib.MFormBaseInitPos.CENTER, null, _ParentForm.Prev.iPrevType);
        }
        /// <summary>
        /// Only the D_UPDATE._BUFFER_AFTER hint is acted on; any other hint leaves Prev unchanged.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // After a buffered update the current panel values are pulled into the design data,
            // as CompactPanel does; no notice comes before an update.
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                Dlg2Data();
            }
        }
    }
}
