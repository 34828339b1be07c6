/*
 * Loading the dialog runs ApplyLanguage, fills the load-set combo, calls InitCtrls and then
 * Data2Dlg. InitCtrls builds a fresh record, and in edit mode with a connected database it loads
 * that record and locks the load-set controls. Data2Dlg selects the type in the combo and hosts
 * one of three parameter panels in panelParam, handing that panel the shared _Slod record. Saving
 * goes through InsertData: Dlg2Data pulls the values back from the active panel, then the load is
 * either modified under SelKey or added as a new load whose key is then adopted. SelKey must be
 * set before the form loads for it to open in edit mode.
 */
namespace CymeVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GTS2D_adp;

    /// <summary>
    /// Dialog for adding or editing one soil-improvement load in a load set. The method type
    /// chooses which parameter panel is shown.
    /// </summary>
    public class SoliFlukLoad : GTS2D_adp.SFormBase
    {
        //메뉴 입력, 수정에서 사용하는 키
        private uint _SelKey;
        /// <summary>
        /// Zero means add mode. A nonzero key set before the form loads makes InitCtrls read that
        /// load, and InsertData sets it after a successful add.
        /// </summary>
        public uint SelKey
        {
            get { return this._SelKey; }
            set { this._SelKey = value; }
        }

        private gdbAdapter.T_SLOD_CS _Slod;
        /// <summary>
        /// InitCtrls replaces this with a new record, so a value assigned before the form loads is
        /// discarded.
        /// </summary>
        public gdbAdapter.T_SLOD_CS Slod
        {
            get { return this._Slod; }
            set { this._Slod = value; }
        }

        /// <summary>
        /// The three panels are created in InitCtrls and reused after that. At most one sits in
        /// panelParam at a time, and the record passes between the dialog and the panel through
        /// each panel's Slod property.
        /// </summary>
        private LoadCompactPanel _LoadCompactPanel;
        private LoadConsolidationPanel _LoadConsolidationPanel;
        private LoadStealPanel _LoadStealPanel;

        private IContainer components = null;

		public SoliFlukLoad()
		{
			this.InitializeComponent();
		}

		//언어 텍스트셋팅
		protected override void ApplyLanguage()
		{
			this.Text = GTS2D_adp.TM._LS("IDS_SOLI_SLOD");
			this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnAdd.Text = GTS2D_adp.TM._LS("IDS_ADD");
            this.btnModify.Text = GTS2D_adp.TM._LS("IDS_MODIFY");
            this.grbType.Text = GTS2D_adp.TM._LS("IDS_SOLI_SLOD_PREV_TYPE");
            this.laType.Text = GTS2D_adp.TM._LS("IDS_SOLI_SLOD_PREV");
            btnAdd.Text = GTS2D_adp.TM._LS("IDS_OK");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnModify.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");
		}

        public override void InitCtrls()
        {
            DBAdapter pAdapter = DBAdapter.GetDocPoint();

            // A new record is made on each call. It is then either filled from the database (edit)
            // or left at its initialized defaults (add).
            _Slod = new gdbAdapter.T_SLOD_CS();

            // The selected index is stored directly as nType and compared with D_SLOD_TYPE values,
            // so the order of these items must follow those values.
            cmbType.Items.AddRange(new object[] { 
                GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_COMPACT"),
                GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_CONSOLIDATION"),
                GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_STEAL")});

            _LoadCompactPanel = new LoadCompactPanel();
            _LoadConsolidationPanel = new LoadConsolidationPanel();
            _LoadStealPanel = new LoadStealPanel();

            _Slod.Initialize();

            // Without a database connection, the dialog shows the default record and the load set
            // combo stays enabled.
            if (!pAdapter.isConnectDB())
                return;
            //메뉴 수정
            if(SelKey > 0)
            {
                // The record already created above is filled in place, so its defaults are
                // overwritten by the stored load.
                pAdapter.loadAdapter.GetSlod(SelKey, _Slod);
                // This selects the stored load's set, so the name InsertData later reads from
                // cmbLoadSet.Text matches it. The set controls are then disabled so an existing
                // load cannot be moved to another set from here.
                cmbLoadSet.SetCurrentSelByKey(_Slod.LsetK);
                cmbLoadSet.Enabled = false;
                btnLoadSet.Enabled = false;
                lblLoadSet.Enabled = false;

            }
        }
        public override void Data2Dlg()
        {
            // nType is used as a combo index, so it must be -1..2; other values make WinForms
            // throw. Changing the index raises cmbType_SelectedIndexChanged, which calls back into
            // this method once.
            cmbType.SelectedIndex = _Slod.nType;
        
            // If nType matches none of the three types, for example -1, no branch runs and
            // panelParam keeps whatever panel it already shows.
            if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLAD)
            {
                _LoadCompactPanel.Slod = _Slod;
                _LoadCompactPanel.Data2Dlg();
                // Clear detaches the previous panel without disposing it, so it can be shown again
                // when the type changes back.
                panelParam.Controls.Clear();
                panelParam.Controls.Add(_LoadCompactPanel);
            }
            else if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLCS)
            {
                _LoadConsolidationPanel.Slod = _Slod;
                _LoadConsolidationPanel.Data2Dlg();
                panelParam.Controls.Clear();
                panelParam.Controls.Add(_LoadConsolidationPanel);
            }
            else if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLPW)
            {
                _LoadStealPanel.Slod = _Slod;
                _LoadStealPanel.Data2Dlg();
                panelParam.Controls.Clear();
                panelParam.Controls.Add(_LoadStealPanel);
            }
        }

        /// <summary>
        /// This always returns true, so the check at the top of InsertData never stops a save.
        /// </summary>
        public override bool Dlg2Data()
        {
            // With no type selected this is -1, no branch below runs, and the record is saved with
            // its other fields unchanged.
            _Slod.nType = cmbType.SelectedIndex;

            if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLAD)
            {
                _LoadCompactPanel.Dlg2Data();
                // The panel may hold the record object given to it in Data2Dlg. Taking it back
                // here makes the active panel's record the one that is saved.
                _Slod = _LoadCompactPanel.Slod;
            }
            else if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLCS)
            {
                _LoadConsolidationPanel.Dlg2Data();
                _Slod = _LoadConsolidationPanel.Slod;
            }
            else if (_Slod.nType == (int)gdbAdapter.D_SLOD_TYPE._SLPW)
            {
                _LoadStealPanel.Dlg2Data();
                _Slod = _LoadStealPanel.Slod;
            }

            return true;
        }

        /// <summary>
        /// Returns false when the database is not connected or when the load adapter reports a
        /// failure, and true after a successful modify or add.
        /// </summary>
        public bool InsertData()
        {
            if (!Dlg2Data())
                return false;

            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            if (!pAdapter.isConnectDB())
                return false;

            if (SelKey > 0)
            {
                // The load set is passed by its displayed name, not by its key.
                if (pAdapter.loadAdapter.ModifySlod(cmbLoadSet.Text, SelKey, _Slod))
                    return true;
                else return false;
            }
            else
            {
                if (pAdapter.loadAdapter.AddSlod(cmbLoadSet.Text, _Slod))
                {
                    // The added load is the newest of its set; a later Apply or OK modifies it.
                    List<uint> keys = new List<uint>();
                    pAdapter.loadAdapter.GetKeyByLsetSlod(_Slod.LsetK, keys);
                    // Storing the key puts later InsertData calls on the modify path. The load-set
                    // controls stay enabled, though, because only InitCtrls disables them.
                    SelKey = keys[keys.Count - 1];
                    return true;
                }
                else return false;
            }
        }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
		}
        //다이얼로그 초기화 및 적용
        private void SoilFlukLoad_Load(object sender, EventArgs e)
        {
            // InitCtrls must fill the type items and load the record before Data2Dlg selects an
            // index from it.
            ApplyLanguage();
            cmbLoadSet.Initialize();
            InitCtrls();
            Data2Dlg();
        }
        //데이터 확인
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Apply saves without closing. A failed save is not reported here.
            InsertData();
        }
        //데이터 추가
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (InsertData())
            {
                // The dialog closes only after a successful save. A failed save leaves it open
                // with the entered values.
                Close();
            }
        }
        //창 닫기
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        //하중세트 설정창 열기
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            // The load-set editor opens modally, centered on the screen. It is disposed explicitly
            // because a form shown with ShowDialog is not disposed when it closes.
            LoadSet pLoadSet = new LoadSet();
            pLoadSet.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            pLoadSet.ShowDialog(this);
            pLoadSet.Dispose();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nType must be updated first, because Data2Dlg picks the panel from it.
            _Slod.nType = cmbType.SelectedIndex;
            Data2Dlg();
        }

        /// <summary>
        /// 리소스 정리
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                // The panels are disposed here because any panel not currently in panelParam is
                // outside the form's control tree and would not be disposed along with the form.
                if (_LoadCompactPanel != null) _LoadCompactPanel.Dispose();
                if (_LoadConsolidationPanel != null) _LoadConsolidationPanel.Dispose();
                if (_LoadStealPanel != null) _LoadStealPanel.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private Button btnClose;
        private Button btnModify;
        private Button btnAdd;
        private GroupBox grbType;
        private ComboBox cmbType;
        private Label laType;
        private Button btnLoadSet;
        private Label lblLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        /// <summary>
        /// Host for the single parameter panel chosen by Data2Dlg.
        /// </summary>
        private Panel panelParam;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grbType = new System.Windows.Forms.GroupBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.laType = new System.Windows.Forms.Label();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.panelParam = new System.Windows.Forms.Panel();
            this.grbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(295, 613);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(219, 613);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 23);
            this.btnModify.TabIndex = 16;
            this.btnModify.Text = "적용";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(143, 613);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "확인";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grbType
            // 
            this.grbType.Controls.Add(this.cmbType);
            this.grbType.Controls.Add(this.laType);
            this.grbType.Location = new System.Drawing.Point(13, 40);
            this.grbType.Name = "grbType";
            this.grbType.Size = new System.Drawing.Size(351, 48);
            this.grbType.TabIndex = 19;
            this.grbType.TabStop = false;
            this.grbType.Text = "공법종류";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(179, 18);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(166, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // laType
            // 
            this.laType.AutoSize = true;
            this.laType.Location = new System.Drawing.Point(12, 21);
            this.laType.Name = "laType";
            this.laType.Size = new System.Drawing.Size(53, 12);
            this.laType.TabIndex = 0;
            this.laType.Text = "대책공법";
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(338, 11);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 23;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(14, 13);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 24;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.cmbLoadSet.Location = new System.Drawing.Point(76, 14);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(258, 18);
            this.cmbLoadSet.TabIndex = 22;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // panelParam
            // 
            this.panelParam.Location = new System.Drawing.Point(13, 94);
            this.panelParam.Name = "panelParam";
            this.panelParam.Size = new System.Drawing.Size(351, 513);
            this.panelParam.TabIndex = 25;
            // 
            // SoliFlukLoad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(376, 648);
            this.Controls.Add(this.panelParam);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.grbType);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Name = "SoliFlukLoad";
            this.Text = "SoilFlukLoad";
            this.Load += new System.EventHandler(this.SoilFlukLoad_Load);
            this.grbType.ResumeLayout(false);
            this.grbType.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
