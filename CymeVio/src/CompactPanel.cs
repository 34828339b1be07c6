/*
 * Edits the compaction-method measures of the parent form's Prev record: the upper end Dw1, the
 * depth D, the BUE width and its side, the pile row count, the side of the base width, and the
 * material key. Data2Dlg copies Prev into the controls. Dlg2Data copies the controls back into
 * Prev and derives dB from the material spacing it looks up through DBAdapter. Both methods set
 * _bIsChanging while they run, so that change events raised by their own writes do nothing. Any
 * other edit goes through OnControlsChanged to the parent's Dlg2Data and UpdatePreview. On load,
 * the unit types are set before the first fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// 2.2 Compact 방법
    /// </summary>
    public class CompactPanel : UserControl, DBUpdateConnector
    {
        #region [사용중인 MODELESS 폼의 Parent 구조체]
        /// <summary>
        /// Owner of Prev, the record that every data method here reads or writes. It is also the
        /// target of the refresh and property-form calls, so it must be set before any of them run.
        /// </summary>
        private PreventionDesign      _ParentForm;
        #endregion

        #region [모래다짐말뚝 물성값 관련 변수]
        private T_SPRO_SLFD_COMP_CS    _Comp;
        /// <summary>
        /// While true, OnControlsChanged returns without doing anything.
        /// </summary>
        private bool                   _bIsChanging;              // Changing Flag
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="ParentForm">상위폼</param>
        ///
        public CompactPanel(PreventionDesign ParentForm)
        {
            // Buffer that GetSproSlfdComp fills on each Dlg2Data call, which is then read for dX1.
            _Comp = new T_SPRO_SLFD_COMP_CS();
            _ParentForm = ParentForm;
            InitializeComponent();
            // Runs after InitializeComponent because it writes captions into the controls created
            // there.
            ApplyLanguage();
        }

        /// <summary>
        /// 시스템 설정 다국어처리
        /// </summary>
        ///
        private void ApplyLanguage()
        {
            grbPrevData.Text    = TM._LS("IDS_SOLI_PREVENTION");
            laDw1.Text          = TM._LS("IDS_SOLI_PREVENTION_DW1");
            laD.Text            = TM._LS("IDS_SOLI_PREVENTION_D");
            laPileCnt.Text      = TM._LS("IDS_SOLI_PREVENTION_B");
            laBUE.Text          = TM._LS("IDS_SOLI_PREVENTION_BUE"); 
            rdoLeftBue.Text     = TM._LS("IDS_SOLI_PREVENTION_LEFT");
            rdoRightBue.Text    = TM._LS("IDS_SOLI_PREVENTION_RIGHT");

            // laPileCnt gets a caption a second time here, and this later value is the one shown.
            laPileCnt.Text      = TM._LS("IDS_SOLI_PREVENTION_COUNT_PILE");
            grbPrev.Text        = TM._LS("IDS_SOLI_PREVENTION_STRUCTURE");
            rdoLeftB.Text       = TM._LS("IDS_SOLI_PREVENTION_LEFT");
            rdoRightB.Text      = TM._LS("IDS_SOLI_PREVENTION_RIGHT");
        }

        /// <summary>
        /// 컨트롤 Unit 설정
        /// </summary>
        ///
        private void InitCtrls()
        {
            txtDw1.SetUnitType(D_UNITSYS._LENGTH);
            txtD.SetUnitType(D_UNITSYS._LENGTH);
            // Overrides the _LENGTH unit the designer gave txtPileCnt, so the row count is treated
            // as a plain number.
            txtPileCnt.SetUnitType(D_UNITSYS._NONE);
            txtBUE.SetUnitType(D_UNITSYS._LENGTH);
            unitDw1.SetUnitType(D_UNITSYS._LENGTH);
            unitD.SetUnitType(D_UNITSYS._LENGTH);
            unitBUE.SetUnitType(D_UNITSYS._LENGTH);
            // Links the combo and the key edit box in both directions.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);
        }

        /// <summary>
        /// 물성콤보 및 에디트 초기화
        /// </summary>
        ///
        public void ResetAttrControls()
        {
            List<D_SPRO_TYPE> sprotype = new List<D_SPRO_TYPE>();
            sprotype.Clear();
            sprotype.Add(D_SPRO_TYPE._sprp_SLFD_comp);
            // Restricts the combo to the one material type used by this panel.
            cmbAttr.ChangeSproType(sprotype);
            if (cmbAttr.Items.Count > 0)
                cmbAttr.SelectedIndex = 0;      // 항상 첫번째 물성값 표시
            edtAttr.UpdateKey(cmbAttr.GetCurSelKey());
            // Keep Prev's material in step with the combo's selection.
            _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey();
        }

        /// <summary>
        /// 모래다짐말뚝 Compact 물성값 등록
        /// </summary>
        ///
        public void Data2Dlg()
        {
            // Setting controls raises TextChanged, CheckedChanged and SelectedIndexChanged. The
            // flag stops OnControlsChanged from writing half-loaded values back into Prev.
            _bIsChanging = true;

            txtDw1.SetValue(_ParentForm.Prev.dDw1);
            txtD.SetValue(_ParentForm.Prev.dD);

            // The side of BUE comes from bPlusBUE, not from the sign of dBUE.
            if (_ParentForm.Prev.bPlusBUE == true)
            {
                rdoRightBue.Checked = true;
                txtBUE.SetValue(_ParentForm.Prev.dBUE);
            }
            else
            {
                rdoLeftBue.Checked = true;
                // Undo the stored sign so the box always shows a magnitude; the radio button
                // carries the direction.
                txtBUE.SetValue(-1 * _ParentForm.Prev.dBUE);
            }

            // Only the side of the base width is shown. dB itself has no box and is derived in
            // Dlg2Data.
            if (_ParentForm.Prev.bPlusB == true)
            {
                rdoRightB.Checked = true;
            }
            else
            {
                rdoLeftB.Checked = true;
            }

            // The stored count is widened to double because the text box takes doubles.
            txtPileCnt.SetValue((double)_ParentForm.Prev.nPileCount);

            List<D_SPRO_TYPE> sprotype = new List<D_SPRO_TYPE>();
            sprotype.Clear();
            sprotype.Add(D_SPRO_TYPE._sprp_SLFD_comp);
            // The combo list is rebuilt before selecting by key, so the stored key can be found
            // among its items.
            cmbAttr.ChangeSproType(sprotype);
            cmbAttr.SetCurSelByKey(_ParentForm.Prev.SproK);
            edtAttr.UpdateKey(_ParentForm.Prev.SproK);

            // Clear the flag only after every control is filled, so later user edits are written
            // back again.
            _bIsChanging = false;
        }

        /// <summary>
        /// 모래다짐말뚝 Compact 물성값 수정
        /// </summary>
        ///
        public void Dlg2Data()
        {
            // Guards against change events raised while Prev is being rewritten.
            _bIsChanging = true;

            // Each value is read from its control, which has been given its unit type.
            _ParentForm.Prev.dDw1 = txtDw1.GetValue();
            _ParentForm.Prev.dD = txtD.GetValue();
            // The cast truncates toward zero, so 3.7 becomes 3 rows.
            _ParentForm.Prev.nPileCount = (int)txtPileCnt.GetValue();

            // The combo's key is copied into Prev first, so the selected material is read.
            _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey();
            // Only a positive key triggers the material lookup and the dB recalculation.
            if (_ParentForm.Prev.SproK > 0)
            {
                DBAdapter dbA = DBAdapter.GetDocPoint();
                dbA.attrAdapter.GetSproSlfdComp(_ParentForm.Prev.SproK, _Comp);
                // Base width is derived from the material's spacing dX1 and the row count: dX1 =
                // 1.5 with 5 rows gives dB = 1.5 * 4 = 6.0. One row gives zero. Without a stored
                // material key dB keeps its earlier value.
                _ParentForm.Prev.dB = _Comp.dX1 * (_ParentForm.Prev.nPileCount - 1);
            }

            if (rdoRightBue.Checked == true)
            {
                _ParentForm.Prev.bPlusBUE = true;
                _ParentForm.Prev.dBUE = txtBUE.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusBUE = false;
                // BUE is stored signed: left with 3.0 typed in stores -3.0, and Data2Dlg negates
                // it again so the box shows 3.0.
                _ParentForm.Prev.dBUE = -1 * txtBUE.GetValue();
            }

            // For the right side, dB is left as computed above. If the lookup was skipped, a
            // negative dB from an earlier left-side save stays negative.
            if (rdoRightB.Checked == true)
            {
                _ParentForm.Prev.bPlusB = true;
            }
            else
            {
                _ParentForm.Prev.bPlusB = false;
                // A left-hand base width is kept as a negative dB, so the sign carries the
                // direction.
                _ParentForm.Prev.dB = -Math.Abs(_ParentForm.Prev.dB);
            }

            _bIsChanging = false;
        }

        /// <summary>
        /// Handles the event when a child control value is changed
        /// </summary>
        ///
        private void OnControlsChanged(object sender, EventArgs e)
        {
            // Ignore events raised while data is loaded or saved.
            if (_bIsChanging == false)
            {
                // Calls the parent's Dlg2Data, not this panel's, and then redraws the preview from
                // the updated Prev.
                _ParentForm.Dlg2Data();
                _ParentForm.UpdatePreview();

                // RadioButton의 이벤트 이후에는 포커스를 주지 않는다.
                if (!(sender is RadioButton))
                {
                    // The cast holds because this handler is attached only to controls.
                    Control cSender = (Control)sender;
                    cSender.Focus();
                }
            }
        }

        /// <summary>
        /// Compact 패널 로드시 데이터 초기화
        /// </summary>
        ///
        private void CompactPanel_Load(object sender, EventArgs e)
        {
            // Unit types are set before Data2Dlg so values are shown in the current length unit.
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// 물성 상세입력 버튼 이벤트
        /// </summary>
        /// 
        private void btnSpro_Click(object sender, EventArgs e)
        {
            // Opens the material property form through a named command and passes the type of this
            // prevention method.
            CommandHandler.OnPrivateCommand(_ParentForm, "SLFKPROPERTYFORM", MLib.MFormBaseInitPos.None, null, _ParentForm.Prev.iPrevType);
        }



        /// <summary>
        /// Updates the status of dialog by the information from View.
        /// </summary>
        /// <param name="lHint">Hint</param>
        /// <param name="nDBID">DBID of selected type</param>
        /// <param name="bDirectDrawLabel">whether to draw label right now.</param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only this hint pulls the dialog values into Prev; other hints are ignored.
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                this.Dlg2Data();
            }
        }

        /// <summary>
        /// 패널 Dispose
        /// </summary>
        ///
        protected override void Dispose(bool disposing)
        {
            // components owns the container-created controls (unit texts, unit labels, the combo),
            // so disposing it frees them with the panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 폼 내 컨트롤 초기화
        /// </summary>
        ///
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.laBUE = new System.Windows.Forms.Label();
            this.grbPrevData = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoLeftB = new System.Windows.Forms.RadioButton();
            this.rdoRightB = new System.Windows.Forms.RadioButton();
            this.grbPrev = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnSpro = new System.Windows.Forms.Button();
            this.unitBUE = new GTS2D_adp.UnitLable(this.components);
            this.unitD = new GTS2D_adp.UnitLable(this.components);
            this.unitDw1 = new GTS2D_adp.UnitLable(this.components);
            this.rdoLeftBue = new System.Windows.Forms.RadioButton();
            this.rdoRightBue = new System.Windows.Forms.RadioButton();
            this.txtPileCnt = new GTS2D_adp.UnitText(this.components);
            this.txtBUE = new GTS2D_adp.UnitText(this.components);
            this.laPileCnt = new System.Windows.Forms.Label();
            this.txtD = new GTS2D_adp.UnitText(this.components);
            this.txtDw1 = new GTS2D_adp.UnitText(this.components);
            this.laD = new System.Windows.Forms.Label();
            this.laDw1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grbPrevData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbPrev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // laBUE
            // 
            this.laBUE.AutoSize = true;
            this.laBUE.Location = new System.Drawing.Point(11, 63);
            this.laBUE.Name = "laBUE";
            this.laBUE.Size = new System.Drawing.Size(121, 12);
            this.laBUE.TabIndex = 4;
            this.laBUE.Text = "제방하부 개량폭 BUE";
            // 
            // grbPrevData
            // 
            this.grbPrevData.Controls.Add(this.grbPrev);
            this.grbPrevData.Controls.Add(this.unitBUE);
            this.grbPrevData.Controls.Add(this.unitD);
            this.grbPrevData.Controls.Add(this.unitDw1);
            this.grbPrevData.Controls.Add(this.rdoLeftBue);
            this.grbPrevData.Controls.Add(this.rdoRightBue);
            this.grbPrevData.Controls.Add(this.txtPileCnt);
            this.grbPrevData.Controls.Add(this.txtBUE);
            this.grbPrevData.Controls.Add(this.laPileCnt);
            this.grbPrevData.Controls.Add(this.laBUE);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLeftB);
            this.panel1.Controls.Add(this.rdoRightB);
            this.panel1.Location = new System.Drawing.Point(147, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 21);
            this.panel1.TabIndex = 21;
            // 
            // rdoLeftB
            // 
            this.rdoLeftB.AutoSize = true;
            this.rdoLeftB.Checked = true;
            this.rdoLeftB.Location = new System.Drawing.Point(2, 2);
            this.rdoLeftB.Margin = new System.Windows.Forms.Padding(0);
            this.rdoLeftB.Name = "rdoLeftB";
            this.rdoLeftB.Size = new System.Drawing.Size(35, 16);
            this.rdoLeftB.TabIndex = 0;
            this.rdoLeftB.TabStop = true;
            this.rdoLeftB.Text = "좌";
            this.rdoLeftB.UseVisualStyleBackColor = true;
            this.rdoLeftB.CheckedChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // rdoRightB
            // 
            this.rdoRightB.AutoSize = true;
            this.rdoRightB.Location = new System.Drawing.Point(43, 2);
            this.rdoRightB.Margin = new System.Windows.Forms.Padding(0);
            this.rdoRightB.Name = "rdoRightB";
            this.rdoRightB.Size = new System.Drawing.Size(35, 16);
            this.rdoRightB.TabIndex = 1;
            this.rdoRightB.Text = "우";
            this.rdoRightB.UseVisualStyleBackColor = true;
            this.rdoRightB.CheckedChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // grbPrev
            // 
            this.grbPrev.Controls.Add(this.cmbAttr);
            this.grbPrev.Controls.Add(this.edtAttr);
            this.grbPrev.Controls.Add(this.btnSpro);
            this.grbPrev.Location = new System.Drawing.Point(13, 106);
            this.grbPrev.Name = "grbPrev";
            this.grbPrev.Size = new System.Drawing.Size(329, 43);
            this.grbPrev.TabIndex = 28;
            this.grbPrev.TabStop = false;
            this.grbPrev.Text = "물성";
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
            this.cmbAttr.TabIndex = 22;
            this.cmbAttr.ValueMember = "Key";
            this.cmbAttr.SelectedIndexChanged += new System.EventHandler(this.OnControlsChanged);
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
            // unitBUE
            // 
            this.unitBUE.AutoSize = true;
            this.unitBUE.Location = new System.Drawing.Point(315, 67);
            this.unitBUE.Name = "unitBUE";
            this.unitBUE.Size = new System.Drawing.Size(27, 12);
            this.unitBUE.TabIndex = 25;
            this.unitBUE.Text = "mm";
            this.unitBUE.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // unitD
            // 
            this.unitD.AutoSize = true;
            this.unitD.Location = new System.Drawing.Point(315, 44);
            this.unitD.Name = "unitD";
            this.unitD.Size = new System.Drawing.Size(27, 12);
            this.unitD.TabIndex = 24;
            this.unitD.Text = "mm";
            this.unitD.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // unitDw1
            // 
            this.unitDw1.AutoSize = true;
            this.unitDw1.Location = new System.Drawing.Point(315, 21);
            this.unitDw1.Name = "unitDw1";
            this.unitDw1.Size = new System.Drawing.Size(27, 12);
            this.unitDw1.TabIndex = 23;
            this.unitDw1.Text = "mm";
            this.unitDw1.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // rdoLeftBue
            // 
            this.rdoLeftBue.AutoSize = true;
            this.rdoLeftBue.Checked = true;
            this.rdoLeftBue.Location = new System.Drawing.Point(149, 62);
            this.rdoLeftBue.Name = "rdoLeftBue";
            this.rdoLeftBue.Size = new System.Drawing.Size(35, 16);
            this.rdoLeftBue.TabIndex = 5;
            this.rdoLeftBue.TabStop = true;
            this.rdoLeftBue.Text = "좌";
            this.rdoLeftBue.UseVisualStyleBackColor = true;
            this.rdoLeftBue.CheckedChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // rdoRightBue
            // 
            this.rdoRightBue.AutoSize = true;
            this.rdoRightBue.Location = new System.Drawing.Point(190, 62);
            this.rdoRightBue.Name = "rdoRightBue";
            this.rdoRightBue.Size = new System.Drawing.Size(35, 16);
            this.rdoRightBue.TabIndex = 6;
            this.rdoRightBue.Text = "우";
            this.rdoRightBue.UseVisualStyleBackColor = true;
            this.rdoRightBue.CheckedChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // txtPileCnt
            // 
            this.txtPileCnt.Location = new System.Drawing.Point(231, 83);
            this.txtPileCnt.Name = "txtPileCnt";
            this.txtPileCnt.Size = new System.Drawing.Size(111, 21);
            this.txtPileCnt.TabIndex = 9;
            this.txtPileCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPileCnt.TransValue = true;
            this.txtPileCnt.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtPileCnt.UnitValue = 0D;
            this.txtPileCnt.valueTypeDouble = false;
            this.txtPileCnt.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // txtBUE
            // 
            this.txtBUE.Location = new System.Drawing.Point(231, 60);
            this.txtBUE.Name = "txtBUE";
            this.txtBUE.Size = new System.Drawing.Size(83, 21);
            this.txtBUE.TabIndex = 7;
            this.txtBUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBUE.TransValue = true;
            this.txtBUE.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtBUE.UnitValue = 0D;
            this.txtBUE.valueTypeDouble = true;
            this.txtBUE.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // laPileCnt
            // 
            this.laPileCnt.AutoSize = true;
            this.laPileCnt.Location = new System.Drawing.Point(11, 86);
            this.laPileCnt.Name = "laPileCnt";
            this.laPileCnt.Size = new System.Drawing.Size(81, 12);
            this.laPileCnt.TabIndex = 8;
            this.laPileCnt.Text = "모래말뚝 열수";
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(231, 37);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(83, 21);
            this.txtD.TabIndex = 3;
            this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtD.TransValue = true;
            this.txtD.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtD.UnitValue = 0D;
            this.txtD.valueTypeDouble = true;
            this.txtD.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // txtDw1
            // 
            this.txtDw1.Location = new System.Drawing.Point(231, 14);
            this.txtDw1.Name = "txtDw1";
            this.txtDw1.Size = new System.Drawing.Size(83, 21);
            this.txtDw1.TabIndex = 1;
            this.txtDw1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDw1.TransValue = true;
            this.txtDw1.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtDw1.UnitValue = 0D;
            this.txtDw1.valueTypeDouble = true;
            this.txtDw1.TextChanged += new System.EventHandler(this.OnControlsChanged);
            // 
            // laD
            // 
            this.laD.AutoSize = true;
            this.laD.Location = new System.Drawing.Point(11, 40);
            this.laD.Name = "laD";
            this.laD.Size = new System.Drawing.Size(65, 12);
            this.laD.TabIndex = 2;
            this.laD.Text = "개량깊이 D";
            // 
            // laDw1
            // 
            this.laDw1.AutoSize = true;
            this.laDw1.Location = new System.Drawing.Point(11, 17);
            this.laDw1.Name = "laDw1";
            this.laDw1.Size = new System.Drawing.Size(97, 12);
            this.laDw1.TabIndex = 0;
            this.laDw1.Text = "개량 상부단 Dw1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CymeVio.Properties.Resources.SLFK_Comp;
            this.pictureBox1.InitialImage = global::CymeVio.Properties.Resources.SLFK_Comp;
            this.pictureBox1.Location = new System.Drawing.Point(7, 159);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(345, 206);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // CompactPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grbPrevData);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CompactPanel";
            this.Size = new System.Drawing.Size(358, 374);
            this.Load += new System.EventHandler(this.CompactPanel_Load);
            this.grbPrevData.ResumeLayout(false);
            this.grbPrevData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbPrev.ResumeLayout(false);
            this.grbPrev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container handed to the GTS2D_adp controls in InitializeComponent and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row count box. The designer sets it to whole numbers, and Dlg2Data casts its value to
        /// int.
        /// </summary>
        private GTS2D_adp.UnitText txtPileCnt;
        private GTS2D_adp.UnitText txtBUE;
        private System.Windows.Forms.Label laBUE;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grbPrevData;
        private System.Windows.Forms.Label laPileCnt;
        private GTS2D_adp.UnitText txtD;
        private GTS2D_adp.UnitText txtDw1;
        private System.Windows.Forms.Label laD;
        private System.Windows.Forms.Label laDw1;
        /// <summary>
        /// The left and right BUE buttons sit directly in grbPrevData, so they form one exclusive
        /// pair.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoLeftBue;
        private System.Windows.Forms.RadioButton rdoRightBue;
        private GTS2D_adp.UnitLable unitBUE;
        private GTS2D_adp.UnitLable unitD;
        private GTS2D_adp.UnitLable unitDw1;
        /// <summary>
        /// Holds rdoLeftB and rdoRightB in their own container. Radio buttons are exclusive per
        /// container, so this pair toggles independently of the BUE pair.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoLeftB;
        private System.Windows.Forms.RadioButton rdoRightB;
        private System.Windows.Forms.GroupBox grbPrev;
        /// <summary>
        /// Shows the selected material's key, kept in step with cmbAttr through the links made in
        /// InitCtrls.
        /// </summary>
        private GTS2D_adp.EditAttr edtAttr;
        private System.Windows.Forms.Button btnSpro;
        /// <summary>
        /// Its selected key becomes Prev.SproK in Dlg2Data and ResetAttrControls.
        /// </summary>
        private GTS2D_adp.ComboAttr cmbAttr;

    }
}
