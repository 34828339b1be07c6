/*
 * Shows a dialog that defines a surface flux load, uniform or linearly varying, on the selected
 * curves or edges and stores it under a boundary set. The constructor builds and localizes the
 * controls, tags the preview with the _FSFFL label, and subscribes to selection changes so the
 * preview follows the selection. On load, InitCtrls resets units and values, then Data2Dlg fills
 * in defaults from a freshly built T_FSFFL_CS. OK and Apply go through Dlg2Data, and Preview goes
 * through AddPreviewData. Both validate the input, turn the selection into keys and side indices,
 * and pass the condition to the load adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CymeVio
{
    /// <summary>
    /// Overrides the LFormBase hooks (ApplyLanguage, InitCtrls, Data2Dlg, Dlg2Data, AddPreviewData)
    /// that drive localization, initialization, writing and preview.
    /// </summary>
    public class FLIPSurfcaeFlux : CymeVio.LFormBase
    {
        #region 변수 정의
        /// <summary>
        /// Owns the custom controls built with it (cmbLoadSet, txtP1, txtP2, untP1, untP2), so
        /// Dispose releases them.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnLoadSet;
        /// <summary>
        /// Its text is the boundary set name passed to both the write and the preview call, and an
        /// empty text blocks both.
        /// </summary>
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private Label lblLoadSet;
        private System.Windows.Forms.GroupBox grpFLIPSurfaceFlux;
        /// <summary>
        /// Offers Line and SINGLEEDGE, in that order, so SelectedIndex 0 means curves and 1 means
        /// edges, matching the nObjectType branches in Dlg2Data.
        /// </summary>
        private GroupSelectObject groupSelectObject;
        /// <summary>
        /// Holds dPW2. It is disabled unless the linear load is chosen, but it is still read and
        /// written in every case.
        /// </summary>
        private GTS2D_adp.UnitText txtP2;
        /// <summary>
        /// Holds dPW1, which is read for both load types.
        /// </summary>
        private GTS2D_adp.UnitText txtP1;
        private GTS2D_adp.UnitLable untP2;
        private System.Windows.Forms.Label lblP2;
        private GTS2D_adp.UnitLable untP1;
        private System.Windows.Forms.Label lblP1;
        #endregion

        #region 생성자/소멸자
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the buttons, both radio buttons, Load and HelpRequested.
        /// rdoUniform starts checked, and ApplyLanguage later replaces the captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.grpFLIPSurfaceFlux = new System.Windows.Forms.GroupBox();
            this.txtP2 = new GTS2D_adp.UnitText(this.components);
            this.txtP1 = new GTS2D_adp.UnitText(this.components);
            this.untP2 = new GTS2D_adp.UnitLable(this.components);
            this.lblP2 = new System.Windows.Forms.Label();
            this.untP1 = new GTS2D_adp.UnitLable(this.components);
            this.lblP1 = new System.Windows.Forms.Label();
            this.rdoLinear = new System.Windows.Forms.RadioButton();
            this.rdoUniform = new System.Windows.Forms.RadioButton();
            this.groupSelectObject = new GroupSelectObject();
            this.grpFLIPSurfaceFlux.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(224, 230);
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
            this.btnClose.Location = new System.Drawing.Point(163, 230);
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
            this.btnOK.Location = new System.Drawing.Point(102, 230);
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
            this.btnReset.Location = new System.Drawing.Point(43, 230);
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
            this.btnPreview.Location = new System.Drawing.Point(12, 230);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(255, 7);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.IsMeasuring = true;
            this.cmbLoadSet.ItemHeight = 12;
            this.cmbLoadSet.Location = new System.Drawing.Point(97, 9);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(153, 18);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(12, 9);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(80, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "경계세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpFLIPSurfaceFlux
            // 
            this.grpFLIPSurfaceFlux.Controls.Add(this.txtP2);
            this.grpFLIPSurfaceFlux.Controls.Add(this.txtP1);
            this.grpFLIPSurfaceFlux.Controls.Add(this.untP2);
            this.grpFLIPSurfaceFlux.Controls.Add(this.lblP2);
            this.grpFLIPSurfaceFlux.Controls.Add(this.untP1);
            this.grpFLIPSurfaceFlux.Controls.Add(this.lblP1);
            this.grpFLIPSurfaceFlux.Controls.Add(this.rdoLinear);
            this.grpFLIPSurfaceFlux.Controls.Add(this.rdoUniform);
            this.grpFLIPSurfaceFlux.Location = new System.Drawing.Point(12, 115);
            this.grpFLIPSurfaceFlux.Name = "grpFLIPSurfaceFlux";
            this.grpFLIPSurfaceFlux.Size = new System.Drawing.Size(267, 105);
            this.grpFLIPSurfaceFlux.TabIndex = 4;
            this.grpFLIPSurfaceFlux.TabStop = false;
            this.grpFLIPSurfaceFlux.Text = "면유량";
            // 
            // txtP2
            // 
            this.txtP2.Location = new System.Drawing.Point(64, 74);
            this.txtP2.Name = "txtP2";
            this.txtP2.Size = new System.Drawing.Size(91, 21);
            this.txtP2.TabIndex = 14;
            this.txtP2.Text = "0";
            this.txtP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtP2.TransValue = true;
            this.txtP2.UnitType = 0;
            this.txtP2.UnitValue = 0D;
            this.txtP2.valueTypeDouble = true;
            // 
            // txtP1
            // 
            this.txtP1.Location = new System.Drawing.Point(64, 47);
            this.txtP1.Name = "txtP1";
            this.txtP1.Size = new System.Drawing.Size(91, 21);
            this.txtP1.TabIndex = 11;
            this.txtP1.Text = "0";
            this.txtP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtP1.TransValue = true;
            this.txtP1.UnitType = 0;
            this.txtP1.UnitValue = 0D;
            this.txtP1.valueTypeDouble = true;
            // 
            // untP2
            // 
            this.untP2.Location = new System.Drawing.Point(161, 74);
            this.untP2.Name = "untP2";
            this.untP2.Size = new System.Drawing.Size(81, 21);
            this.untP2.TabIndex = 15;
            this.untP2.Text = "tonf/mm^2";
            this.untP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untP2.UnitType = 0;
            // 
            // lblP2
            // 
            this.lblP2.Location = new System.Drawing.Point(22, 74);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(35, 21);
            this.lblP2.TabIndex = 13;
            this.lblP2.Text = "P2";
            this.lblP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untP1
            // 
            this.untP1.Location = new System.Drawing.Point(161, 47);
            this.untP1.Name = "untP1";
            this.untP1.Size = new System.Drawing.Size(81, 21);
            this.untP1.TabIndex = 12;
            this.untP1.Text = "tonf/mm^2";
            this.untP1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untP1.UnitType = 0;
            // 
            // lblP1
            // 
            this.lblP1.Location = new System.Drawing.Point(22, 47);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(35, 21);
            this.lblP1.TabIndex = 10;
            this.lblP1.Text = "P1";
            this.lblP1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoLinear
            // 
            this.rdoLinear.Location = new System.Drawing.Point(144, 20);
            this.rdoLinear.Name = "rdoLinear";
            this.rdoLinear.Size = new System.Drawing.Size(95, 21);
            this.rdoLinear.TabIndex = 9;
            this.rdoLinear.Text = "선형변화하중";
            this.rdoLinear.UseVisualStyleBackColor = true;
            this.rdoLinear.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoUniform
            // 
            this.rdoUniform.Checked = true;
            this.rdoUniform.Location = new System.Drawing.Point(28, 20);
            this.rdoUniform.Name = "rdoUniform";
            this.rdoUniform.Size = new System.Drawing.Size(85, 21);
            this.rdoUniform.TabIndex = 8;
            this.rdoUniform.TabStop = true;
            this.rdoUniform.Text = "등분포하중";
            this.rdoUniform.UseVisualStyleBackColor = true;
            this.rdoUniform.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // groupSelectObject
            // 
            this.groupSelectObject.AutoSize = true;
            this.groupSelectObject.Location = new System.Drawing.Point(14, 36);
            this.groupSelectObject.Name = "groupSelectObject";
            this.groupSelectObject.SelectedIndex = -1;
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.Line);
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.SINGLEEDGE);
            this.groupSelectObject.Size = new System.Drawing.Size(265, 73);
            this.groupSelectObject.TabIndex = 3;
            // 
            // FLIPSurfcaeFlux
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 264);
            this.Controls.Add(this.groupSelectObject);
            this.Controls.Add(this.grpFLIPSurfaceFlux);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "FLIPSurfcaeFlux";
            this.Text = "면유량 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpFLIPSurfaceFlux.ResumeLayout(false);
            this.grpFLIPSurfaceFlux.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Both radio buttons sit inside grpFLIPSurfaceFlux, which makes them mutually exclusive.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoLinear;
        private System.Windows.Forms.RadioButton rdoUniform;
        #endregion

        #region 생성자/소멸자
        public FLIPSurfcaeFlux()
        {
            // Must run first, because ApplyLanguage and InitHandler touch the controls it creates.
            InitializeComponent();
            ApplyLanguage();
            SetPreviewType(gdbAdapter.D_LABEL._FSFFL);
            // Subscribed only after construction, so selection changes made earlier do not refresh
            // the preview.
            InitHandler();
        }
        #endregion

        #region 언어 설정
        /// <summary>
        /// Replaces the designer captions with localized strings. The reset, preview and load-set
        /// buttons show only images and get no text, and the unit labels get their text from
        /// SetUnitType in InitCtrls.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");

            grpFLIPSurfaceFlux.Text = GTS2D_adp.TM._LS("IDS_CMD_SURFFLUX_SURFFLUX");
            rdoLinear.Text = GTS2D_adp.TM._LS("IDS_CMD_PRESLOAD_LINEAR");
            rdoUniform.Text = GTS2D_adp.TM._LS("IDS_CMD_PRESLOAD_UNIFORM");
            lblP1.Text = GTS2D_adp.TM._LS("IDS_PW1_VALUE");
            lblP2.Text = GTS2D_adp.TM._LS("IDS_PW2_VALUE");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_SURFFLUX");

        }
        #endregion

        #region 초기화
        /// <summary>
        /// Runs on form load and on reset. It leaves the radio buttons alone, so a reset keeps the
        /// current load type while P1 and P2 return to 0 in flow-length units.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLoadSet.Initialize();

            txtP1.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
            untP1.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
            txtP1.ResetText();
            txtP1.SetValue(0.0);

            txtP2.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
            untP2.SetUnitType(gdbAdapter.D_UNITSYS._FLOWLENG);
            txtP2.ResetText();
            txtP2.SetValue(0.0);

            // Uses the same enable rule as rdo_CheckedChanged, so P2 matches the radio state after
            // a reset.
            lblP2.Enabled = rdoLinear.Checked;
            txtP2.Enabled = lblP2.Enabled;
            untP2.Enabled = lblP2.Enabled;
        }
        #endregion

        #region 데이터 변환
        /// <summary>
        /// Shows the default values of a new T_FSFFL_CS, not a stored load. It runs after
        /// InitCtrls, so these values replace the zeros set there.
        /// </summary>
        public override void Data2Dlg()
        {
            gdbAdapter.T_FSFFL_CS pCond = new gdbAdapter.T_FSFFL_CS();

            groupSelectObject.SelectedIndex = pCond.nObjectType;

            txtP1.SetValue(pCond.dPW1);
            txtP2.SetValue(pCond.dPW2);
        }

        /// <summary>
        /// Returns false, with no write, when the database is not connected, and also after a
        /// message when nothing is selected or the load set text is empty. Otherwise it returns the
        /// result of AddFSffl. The OK and Apply handlers act only when it returns true.
        /// </summary>
        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter dBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dBAdapter.isConnectDB()) return false;

            List<uint> keyList = groupSelectObject.GetSelectedKeyList();
            if (keyList.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // Checks only the combo text, so any typed name passes this test.
            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_FSFFL_CS pCond = new gdbAdapter.T_FSFFL_CS();

            pCond.nObjectType = groupSelectObject.SelectedIndex;
            pCond.nType = 0;

            if (rdoLinear.Checked == true)
            {
                pCond.nType = 1;
            }

            // Both values are stored whatever the load type, so a uniform load still carries the
            // current P2 value.
            pCond.dPW1 = txtP1.GetValue();
            pCond.dPW2 = txtP2.GetValue();

            // For an object type other than 0 or 1, keyList goes through unchanged and sideList
            // stays empty.
            List<int> sideList = new List<int>();

            // Object type 0 picks curves: the element sides along them are loaded.
            if (pCond.nObjectType == 0)
            {
                List<uint> convertKeyList = new List<uint>();
                // Replaces the selected curve keys with the keys returned in convertKeyList and
                // fills sideList with their element sides.
                dBAdapter.meshAdapter.GetOuterElemSides(null, keyList, convertKeyList, sideList);
                keyList = convertKeyList;
            }
            if (pCond.nObjectType == 1)
            {
                List<uint> convertKeyList = new List<uint>();
                Dictionary<uint, GTS2D_adp.EdgeSide> bEdgeDic = groupSelectObject.GetSelectedEdgeDictionary();
                // Translates the edge selection into matching key and side lists before writing.
                GTS2D_adp.EdgeSide.GetMatchedKeySideArray(keyList, bEdgeDic, convertKeyList, sideList);
                keyList = convertKeyList;
            }

            // The load set is named by its text, not by the combo's selected Key.
            return dBAdapter.loadAdapter.AddFSffl(keyList, sideList, pCond, cmbLoadSet.Text);
        }
        #endregion

        #region 이벤트 핸들러 추가
        /// <summary>
        /// Connects selection changes to the preview refresh in
        /// groupSelectObject_SelectedKeyListChanged.
        /// </summary>
        private void InitHandler()
        {
            groupSelectObject.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(groupSelectObject_SelectedKeyListChanged);
        }
        #endregion

        #region 미리보기 데이터 추가
        /// <summary>
        /// Repeats the checks and message boxes of Dlg2Data, so a preview request with nothing
        /// selected shows the same warning. It returns the result of AddPreviewFSffl.
        /// </summary>
        protected override bool AddPreviewData()
        {
            GTS2D_adp.DBAdapter dBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dBAdapter.isConnectDB()) return false;

            List<uint> keyList = groupSelectObject.GetSelectedKeyList();
            if (keyList.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // nType follows the radio buttons as in Dlg2Data: uniform is 0 and linear is 1.
            gdbAdapter.T_FSFFL_CS pCond = new gdbAdapter.T_FSFFL_CS();

            pCond.nObjectType = groupSelectObject.SelectedIndex;
            pCond.nType = rdoLinear.Checked ? 1u : 0u;
            pCond.dPW1 = txtP1.GetValue();
            pCond.dPW2 = txtP2.GetValue();

            List<int> sideList = new List<int>();

            // Same curve and edge-to-side conversions as in Dlg2Data; keep both in step, or the preview will
            // show different targets than the ones applied.
            if (pCond.nObjectType == 0)
            {
                List<uint> convertKeyList = new List<uint>();
                dBAdapter.meshAdapter.GetOuterElemSides(null, keyList, convertKeyList, sideList);
                keyList = convertKeyList;
            }
            if (pCond.nObjectType == 1)
            {
                List<uint> convertKeyList = new List<uint>();
                Dictionary<uint, GTS2D_adp.EdgeSide> bEdgeDic = groupSelectObject.GetSelectedEdgeDictionary();
                GTS2D_adp.EdgeSide.GetMatchedKeySideArray(keyList, bEdgeDic, convertKeyList, sideList);
                keyList = convertKeyList;
            }

            return dBAdapter.loadAdapter.AddPreviewFSffl(keyList, sideList, pCond, cmbLoadSet.Text);
        }
        #endregion

        #region 이벤트 핸들러. 폼 로드
        /// <summary>
        /// 폼 로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Order matters here: if Data2Dlg ran first, InitCtrls would reset its values to 0.
            InitCtrls(); // 컨트롤 초기화
            Data2Dlg(); // 데이터를 화면에 표시
        }
        #endregion

        #region 이벤트 핸들러. 미리보기
        /// <summary>
        /// 미리보기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview(); // 미리보기 강제 갱신
        }
        #endregion

        #region 이벤트 핸들러. 리셋
        /// <summary>
        /// 리셋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Called with true here, while OK, Apply and Close pass false.
            CheckPreviewData(true); // 미리보기 확인

            List<uint> keyList = groupSelectObject.GetSelectedKeyList();
            // Deselects only when keys are selected, then resets the controls.
            if (keyList.Count > 0)
            {
                groupSelectObject.DeselectSelectedKeys();
            }

            InitCtrls(); // 컨트롤 초기화
        }
        #endregion

        #region 이벤트 핸들러. 확인 버튼
        /// <summary>
        /// 확인 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and keeps its inputs.
            if (Dlg2Data())
            {
                CheckPreviewData(false); // 화면 정보를 DB에 등록
                // Clearing the selection after a successful write leaves the viewer with no
                // selected objects.
                groupSelectObject.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region 이벤트 핸들러. 닫기
        /// <summary>
        /// 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Calls CheckPreviewData(false) and clears the selection only when something is
            // selected. The dialog result is Cancel in every case.
            List<uint> keyList = groupSelectObject.GetSelectedKeyList();
            if (keyList.Count > 0)
            {
                CheckPreviewData(false); // 화면 정보를 DB에 등록
                groupSelectObject.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 이벤트 핸들러. 적용 버튼
        /// <summary>
        /// 적용 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Works like OK but keeps the dialog open, so several loads can be added in one
            // session.
            if (Dlg2Data())
            {
                CheckPreviewData(false); // 화면 정보를 DB에 등록
                groupSelectObject.DeselectSelectedKeys();
            }
        }
        #endregion

        #region 이벤트 핸들러. 라디오버튼 체크 변경
        /// <summary>
        /// 라디오버튼 체크 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // The P2 label, box and unit label are enabled together, and only for the linear load.
            lblP2.Enabled = rdoLinear.Checked;
            txtP2.Enabled = lblP2.Enabled;
            untP2.Enabled = lblP2.Enabled;
        }
        #endregion

        #region 버튼 이벤트. 경계조건 세트 설정 핸들러
        /// <summary>
        /// 경계조건 세트 설정 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            // Opens the LoadSet dialog modally at screen centre and disposes of it as soon as it
            // closes.
            LoadSet LoadSet = new LoadSet();
            LoadSet.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            LoadSet.ShowDialog(this);
            LoadSet.Dispose();
        }
        #endregion

        /// <summary>
        /// Keeps the preview in step with every change of the selected keys.
        /// </summary>
        private void groupSelectObject_SelectedKeyListChanged(object sender, EventArgs e)
        {
            this.UpdatePreviewData();
        }
        #region 이벤트 핸들러. 도움말
        /// <summary>
        /// 도움말
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Does nothing when the database is not connected or there is no main form, so help
            // opens only through the main form.
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB() == false)
                return;

            GTS2D_adp.FormMainBase mainForm = dbAdapter.CtrlManager.FormMain;
            if (mainForm == null)
                return;

            mainForm.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion

    }
}
