/*
 * Lets the user edit one record held in _lccsD: a boundary set key, a type index and four length
 * values. OnLoadForm first resolves SelKey, then InitControls resets the controls and Data2Dlg
 * fills them from the stored record or from defaults. Preview, Apply and OK each copy the controls
 * back into _lccsD through Dlg2Data before calling the boundary adapter. OK modifies the record
 * when SelKey is nonzero and adds a new one otherwise, while Apply always adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio {
    public partial class LimitCircularSurface : LFormBase {
        /// <summary>
        /// A nonzero value puts the dialog in edit mode. OnLoadForm and Data2Dlg reset it to 0 when
        /// no matching record is found, which switches the dialog to new-entry mode.
        /// </summary>
        public uint SelKey { get { return _selKey; } set { _selKey = value; } }
        uint _selKey = 0;                                                       // 연계된 그림 키가 있으면 수정
        /// <summary>
        /// Shared buffer: GetLccs fills it in Data2Dlg, Dlg2Data overwrites it from the controls,
        /// and preview, add and modify all read it.
        /// </summary>
        gdbAdapter.T_LCCS_CS _lccsD = new gdbAdapter.T_LCCS_CS();               // 입력에 필요한 데이터

        public LimitCircularSurface() {
            this.InitializeComponent();
            this.ApplyLanguage();                   // 언어 적용
            SetPreviewType(gdbAdapter.D_LABEL._LCCS);
        }
        protected override void ApplyLanguage() {
            cmbType.Items.Clear();
            cmbType.Items.AddRange(new object[]{   TM._LS("전체원호제한", "IDS_CMD_LIMITSURFACE_TOTAL"),
                                                    TM._LS("시종점별도제한", "IDS_CMD_LIMITSURFACE_STARTEND")});
            lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            lblBndrType.Text = TM._LS("경계종류", "IDS_CMD_LIMITSURFACE_BNDRTYPE");
            grpLocation.Text = TM._LS("위치설정", "IDS_CMD_LIMITSURFACE_SET_LOC");
            btnOK.Text = TM._LS("IDS_OK");  btnClose.Text = TM._LS("IDS_CLOSE");    btnApply.Text = TM._LS("IDS_APPLY");
        	Text = TM._LS("원호통과제한 정의", "IDS_CMD_LIMITSURFACE");
        }

        /// <summary>
        /// Zeroes the four values and switches them to length units. Assigning SelectedIndex 0
        /// raises cmbType_SelectedIndexChanged only when the index actually changes.
        /// </summary>
        void InitControls() {
            cmbBndrSet.Initialize();
            txtX1.SetValue(0.0);    txtX2.SetValue(0.0);
            txtX3.SetValue(0.0);    txtX4.SetValue(0.0);
            txtX1.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);    txtX2.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtX3.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);    txtX4.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untX1.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);    untX2.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untX3.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);    untX4.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            cmbType.SelectedIndex = 0;
        }
        public override void Data2Dlg() {
            // In edit mode the set combo, the set button and Apply are disabled, so an edit can
            // only be committed through OK's ModifyLccs.
            if (SelKey > 0) {        // 연계된 그림이 있으면 수정
                DBAdapter db = DBAdapter.GetDocPoint();
                db.isConnectDB();
                if (false == db.bndrAdapter.GetLccs(SelKey, _lccsD)) {  SelKey = 0; }
                cmbBndrSet.Enabled = btnBndrSet.Enabled = btnApply.Enabled = false;
            }
            if (SelKey < 1) { _lccsD.Initialize(); }                  // 새로 입력

            cmbBndrSet.SetCurrentSelByKey(_lccsD.BsetK);
            // The stored type is used directly as the combo index, so 0 is the first item and 1
            // the second, in the order set in ApplyLanguage.
            cmbType.SelectedIndex = _lccsD.nBndrType;
            txtX1.SetValue(_lccsD.dX1);     txtX2.SetValue(_lccsD.dX2);
            txtX3.SetValue(_lccsD.dX3);     txtX4.SetValue(_lccsD.dX4);
        }

        public override bool Dlg2Data() {
            // Initializing first returns any field not copied below to its default. No input is
            // checked, so this always returns true.
            _lccsD.Initialize();
            _lccsD.BsetK = cmbBndrSet.GetCurSelKey();
            _lccsD.nBndrType = cmbType.SelectedIndex;
            _lccsD.dX1 = txtX1.GetValue();  _lccsD.dX2 = txtX2.GetValue();
            _lccsD.dX3 = txtX3.GetValue();  _lccsD.dX4 = txtX4.GetValue();
            return true;
        }
        protected override bool AddPreviewData() {
            DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a connected document the preview is not added and false is returned.
            if (false == db.isConnectDB()) { return false; }
            if (false == Dlg2Data()) { return false; }
            return db.bndrAdapter.AddPreviewLccs(_lccsD);
        }
        //---------------------------------------------------EVENT------------------------------------
        
        void OnLoadForm(object sender, EventArgs e) {
            // SelKey is mapped to the first key from GetKeyByBsetLccs, and an empty result falls
            // back to a new entry. This must run before Data2Dlg, which reads SelKey.
            if (SelKey > 0) {       // 수정시 선택 경계조건 세트 
                DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
                List<uint> keyL = new List<uint>();
                db.bndrAdapter.GetKeyByBsetLccs(SelKey, keyL);
                if (keyL.Count == 0) { SelKey = 0; }
                else { SelKey = keyL[0]; }
            }
            InitControls();
            cmbBndrSet.Initialize();
            this.Data2Dlg();
        }

        void btnBndrSet_Click(object sender, EventArgs e) {
            BoundarySet dlg = new BoundarySet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        void cmbType_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 disables the x3 and x4 rows and shows the whole-arc picture. Index 1 enables
            // them and shows the start/end picture.
            bool bState = (0 == cmbType.SelectedIndex);
            lblX3.Enabled = txtX3.Enabled = untX3.Enabled = !bState;
            lblX4.Enabled = txtX4.Enabled = untX4.Enabled = !bState;
            ((ISupportInitialize)picBox).BeginInit();
            // The picture swap sits between a BeginInit and its matching EndInit.
            if (bState) { picBox.Image = Properties.Resources.LimitCircularSurface_total; }
            else { picBox.Image = Properties.Resources.LimitCircularSurface_StartEnd; }
            ((ISupportInitialize)picBox).EndInit();
        }

        /// <summary>
        /// Adds a new record and leaves the dialog open, passing the set combo's text along with
        /// the data. CheckPreviewData(false) then runs once the record has been added.
        /// </summary>
        void btnApply_Click(object sender, EventArgs e) {            // 적용
            if (!Dlg2Data()) { return; }
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return; }
            db.bndrAdapter.AddLccs(_lccsD, cmbBndrSet.Text);
            CheckPreviewData(false);
        }

        void btnClose_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The dialog stays open when no document is connected, so nothing is saved and no result
        /// is set.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e) {
            if (Dlg2Data()) {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB()) { return; }
                if (SelKey > 0) { db.bndrAdapter.ModifyLccs(SelKey, _lccsD); }
                else { db.bndrAdapter.AddLccs(_lccsD, cmbBndrSet.Text); }
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        void btnReset_Click(object sender, EventArgs e) {            // 리셋
            // Runs CheckPreviewData(true) first, then returns the inputs to their zero defaults.
            CheckPreviewData(true);
            InitControls();
        }

        void btnPreview_Click(object sender, EventArgs e) {            // 미리보기
            if (!Dlg2Data()) { return; }
            OnPreview();
        }

        void OnHelpRequested(object sender, HelpEventArgs hlpevent) {
            DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            // Help is forwarded only when a document is connected and the main form exists;
            // otherwise the request is ignored.
            if (db.isConnectDB()) {
                FormMainBase pMain = db.CtrlManager.FormMain;
                if (null != pMain) { pMain.ExecuteOnlineHelp(sender, hlpevent); }
            }
        }
    }
}
