/*
 * A Windows Forms dialog where the user picks ground, water-level and base curves and enters four
 * bank X positions (crown front/back, levee front/back), then sends them to
 * meshAdapter.AutoRegion. On load it preselects curves from stored slyr, sbln and wlfc records,
 * and InitCtrls fills the boxes from a stored bank or a fresh one. Focusing a box starts the
 * "1point" command; a picked point or a typed value is written into _Bank, its Z is looked up on
 * the ground-line curves, and the preview is redrawn. ViewCtrl.GetPoints is subscribed in
 * InitCtrls and removed in FormClosing, and NotifyCtrl registration follows the window handle's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// 영역 일괄 지정 Form
    /// </summary>
    public class AutoRegionSLFD : GeomDrawLForm, DBUpdateConnector
    {
        /// <summary>
        /// Holds the four X positions, their Z values on the ground line and their on-curve flags;
        /// the preview and AutoRegion both read it.
        /// </summary>
        T_BANK_CS _Bank = new T_BANK_CS();
        /// <summary>
        /// X of the latest picked point, after ConvertUnitLengthCADOut.
        /// </summary>
        double _firstPoint_x;
        /// <summary>
        /// Index into _aTextBoxes of the focused box: 0 crown front, 1 crown back, 2 levee front, 3
        /// levee back, and -1 until a box is first entered.
        /// </summary>
        int _CurIndex;

        /// <summary>
        /// False while InitCtrls writes stored values into the boxes; OnLeaveTextBoxes does nothing
        /// and UpdateByFixedPoint skips preview and warning while it is false.
        /// </summary>
        bool _bIsInitialized;
        /// <summary>
        /// A Z lookup happens for a point only when its flag is true; the flags are set true by
        /// loading a stored bank or by entering that point's box.
        /// </summary>
        bool _bCrownFrontChanged, _bCrownBackChanged, _bLeveeFrontChanged, _bLeveeBackChanged;
        /// <summary>
        /// Order must match the index cases in CheckOnSlyr and OnEnterTextBoxes, since _CurIndex
        /// indexes this list.
        /// </summary>
        List<UnitText> _aTextBoxes = new List<UnitText>();

        /// <summary>
        /// Set by a mouse click in a box and cleared on its next Leave, so leaving a box entered by
        /// mouse does not jump focus to the next one.
        /// </summary>
        bool _bIsClickTextBox = false;

        /// <summary>
        /// ApplyLanguage must come after InitializeComponent because it writes into the controls
        /// created there.
        /// </summary>
        public AutoRegionSLFD()
        {
            InitializeComponent();

            ApplyLanguage();
        }

        public override void InitCtrls()
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            txtCrownFront.SetUnitType(D_UNITSYS._LENGTH);
            txtCrownBack.SetUnitType(D_UNITSYS._LENGTH);
            txtLeveeFront.SetUnitType(D_UNITSYS._LENGTH);
            txtLeveeBack.SetUnitType(D_UNITSYS._LENGTH);

            unitCrownFront.SetUnitType(D_UNITSYS._LENGTH);
            unitCrownBack.SetUnitType(D_UNITSYS._LENGTH);
            unitLeveeFront.SetUnitType(D_UNITSYS._LENGTH);
            unitLeveeBack.SetUnitType(D_UNITSYS._LENGTH);

            // Bank 정보 가져옮
            if (!db.meshAdapter.GetBank(_Bank))
            {
                // No stored bank: Initialize supplies the values and the change flags stay false,
                // so no Z is looked up until each box is entered.
                _Bank.Initialize();
            }
            else
            {
                _bCrownFrontChanged = true;
                _bCrownBackChanged = true;
                _bLeveeFrontChanged = true;
                _bLeveeBackChanged = true;
            }

            // Cleared around the SetValue calls so writing stored values does not run the Z lookup
            // and preview on Leave.
            _bIsInitialized = false;
            txtCrownFront.SetValue(_Bank.dCrownFrontX);
            txtCrownBack.SetValue(_Bank.dCrownBackX);
            txtLeveeFront.SetValue(_Bank.dLeveeFrontX);
            txtLeveeBack.SetValue(_Bank.dLeveeBackX);
            _bIsInitialized = true;

            // 아이템 초기화
            _aTextBoxes.Add(txtCrownFront);
            // Added in index order 0 to 3.
            _aTextBoxes.Add(txtCrownBack);
            _aTextBoxes.Add(txtLeveeFront);
            _aTextBoxes.Add(txtLeveeBack);

            // No box is current yet, so CheckOnSlyr returns false until a box gets focus.
            _CurIndex = -1;
            AdjustPicture();

            SetPreviewType(D_LABEL._BANK);

            // 다이얼로그창에 대한 핸들러 설정
            ViewCtrl viewCtrl = ViewCtrl.Instance;
            // Picked points arrive through this handler; FormClosing removes it.
            viewCtrl.GetPoints += viewCtrl_GetPoints;
        }

        protected override bool AddPreviewData()
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // The preview draws the current _Bank contents.
            return db.meshAdapter.AddPreviewBank(_Bank);
        }

        protected override void ApplyLanguage()
        {
            // Localized strings replace the designer text; the trailing comments give the default
            // wording.
            grbBank.Text = TM._LS("IDS_SOLI_BANK"); //"성토 영역";

            laX.Text = TM._LS("IDS_SOLI_PREVENTION_X"); //"X 좌표";

            grpGL.Text = TM._LS("IDS_SET_GROUNDLINE"); //"지표선 지정";

            grpBL.Text = TM._LS("IDS_SET_BASELINE"); //"지지층선 지정";

            this.chkAutoSurface.Text = TM._LS("IDS_SWX_FORMMAIN_RBTNSMARTSURFACE"); //"면 자동 생성";

            this.grpWL.Text = TM._LS("IDS_SET_WATERLINE"); //"수위선 지정";

            this.btnClose.Text = TM._LS("IDS_CANCEL"); //"닫기";

            this.btnOK.Text = TM._LS("IDS_OK"); //"확인";

            this.btnSelectGL.Text = TM._LS("IDS_CMD_SELECT_CURVE"); //"선 선택";

            this.btnSelectWL.Text = TM._LS("IDS_CMD_SELECT_CURVE"); //"선 선택";

            this.btnSelectBL.Text = TM._LS("IDS_CMD_SELECT_CURVE"); //"선 선택";

            this.laClownFront.Text = TM._LS("IDS_SOLI_BANK_CROWN_FRONT"); //"천단 앞";

            this.laClownBack.Text = TM._LS("IDS_SOLI_BANK_CROWN_BACK"); //"천단 뒤";

            this.laLeveeFront.Text = TM._LS("IDS_SOLI_BANK_LEVEE_FRONT"); //"제방 앞";

            this.laLeveeBack.Text = TM._LS("IDS_SOLI_BANK_LEVEE_BACK"); //"제방 뒤";

            this.Text = TM._LS("IDS_SOLI_AUTOREGION"); //"영역 일괄설정";
        }

        /// <summary>
        /// Lets UpdateByFixedPoint be passed to Control.Invoke.
        /// </summary>
        delegate void UpdateViewCallback(double[] aValueType);
        public void viewCtrl_GetPoints(double[] aValueType)
        {
            // GetPoints may be raised off the UI thread; Invoke runs UpdateByFixedPoint on it and
            // waits.
            if (this.InvokeRequired == true)
            {
                UpdateViewCallback callback = new UpdateViewCallback(UpdateByFixedPoint);
                this.Invoke(callback, new object[] { aValueType });
            }
            else
            {
                UpdateByFixedPoint(aValueType);
            }
        }

        /// <summary>
        /// Example: with _CurIndex 1, a pick sets txtCrownBack, CheckOnSlyr stores dCrownBackX and
        /// its Z, and on success the preview is redrawn and focus moves to txtLeveeFront.
        /// </summary>
        void UpdateByFixedPoint(double[] aValueType)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // Only the first element, the X coordinate, is used.
            _firstPoint_x = aValueType[0];
            _firstPoint_x = db.mainAdapter.ConvertUnitLengthCADOut(_firstPoint_x);

            FormMainBase main = db.CtrlManager.FormMain;

            // Cancels the current CAD mode and issues "1point" again, leaving the view ready for
            // another pick.
            main.CancelCadMode();
            db.CtrlManager.FormMain.ExecuteCommand("1point");

            double dPickPoint_X = _firstPoint_x;

            // Requires _CurIndex to be 0 to 3, which OnEnterTextBoxes sets.
            _aTextBoxes[_CurIndex].SetValue(dPickPoint_X);

            bool bIsOnSlyr = CheckOnSlyr();

            if (_bIsInitialized)
            {
                if (bIsOnSlyr)
                {
                    UpdatePreviewData();

                    MoveFocus();
                }
                else
                {
                    // The value stays in the box, but _Bank holds Z 0 and the flag false for this
                    // point.
                    db.bndrAdapter.NotOnSlyrWarning();
                }
            }
        }

        private void AdjustPicture()
        {
            if (chkAutoSurface.Checked) //면 자동생성
            {
                this.pictureBox1.Image = Properties.Resources.SLFD_Autoregion2;
            }
            else if (!chkAutoSurface.Checked)
            {
                this.pictureBox1.Image = Properties.Resources.SLFD_Autoregion1;
            }
        }

        /// <summary>
        /// Copies the current box's value into _Bank and resolves its Z; with _CurIndex -1 it
        /// returns false and leaves _Bank unchanged.
        /// </summary>
        private bool CheckOnSlyr()
        {
            // Z is always taken from the curves selected on btnSelectGL.
            List<uint> aKeyGL = btnSelectGL.GetSelectedKeyList();

            if (_CurIndex == 0) // 천단 앞
            {
                _Bank.dCrownFrontX = this.txtCrownFront.GetValue();

                return CheckOnSlyr(_bCrownFrontChanged, aKeyGL, _Bank.dCrownFrontX, ref _Bank.dCrownFrontZ, ref _Bank.bCrownFront);
            }
            else if (_CurIndex == 1)// 천단 뒤
            {
                _Bank.dCrownBackX = this.txtCrownBack.GetValue();

                return CheckOnSlyr(_bCrownBackChanged, aKeyGL, _Bank.dCrownBackX, ref _Bank.dCrownBackZ, ref _Bank.bCrownBack);
            }
            else if (_CurIndex == 2)// 제방 앞
            {
                _Bank.dLeveeFrontX = this.txtLeveeFront.GetValue();

                return CheckOnSlyr(_bLeveeFrontChanged, aKeyGL, _Bank.dLeveeFrontX, ref _Bank.dLeveeFrontZ, ref _Bank.bLeveeFront);
            }
            else if (_CurIndex == 3)// 제방 뒤
            {
                _Bank.dLeveeBackX = this.txtLeveeBack.GetValue();

                return CheckOnSlyr(_bLeveeBackChanged, aKeyGL, _Bank.dLeveeBackX, ref _Bank.dLeveeBackZ, ref _Bank.bLeveeBack);
            }

            return false;
        }

        private bool CheckOnSlyr(bool bIsChanged, List<uint> aKeyGL, double dX, ref double dZ, ref bool bIsOnSlyr)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // Z is looked up only when the point's change flag is true; a false flag or a failed
            // lookup writes Z 0 and marks the point off the curve.
            if (bIsChanged && db.meshAdapter.GetZOnSlyr(aKeyGL, dX, ref dZ))
            {
                bIsOnSlyr = true;
                return true;
            }
            else
            {
                dZ = 0;
                bIsOnSlyr = false;
                return false;
            }
        }

        private void MoveFocus()
        {
            // Example: _CurIndex 2 gives 3, so txtLeveeBack gets focus; at index 3 the count is 4
            // and focus stays.
            int nTextBoxCount = _CurIndex + 1;

            if (nTextBoxCount < 4)
            {
                _aTextBoxes[_CurIndex + 1].Focus();
            }
        }

        // notify 함수
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Every hint except _BUFFER_AFTER is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        private void UpdateBuffer()
        {

        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Registers for notifyUpdate while the window handle exists; OnHandleDestroyed
            // unregisters.
            NotifyCtrl.connect(this);

        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }

        // Form이 완전히 Open된 뒤에 최초 한번 실행
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            OnPreview();

            // _CurIndex is still -1 here, so this leaves _Bank unchanged and UpdatePreviewData
            // draws the loaded or initialized bank.
            CheckOnSlyr();
            UpdatePreviewData();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Check connected to DB
            DBAdapter db = DBAdapter.GetDocPoint();
            // Nothing happens when no DB is connected.
            if (!db.isConnectDB()) return;

            // Using InputValues
            List<uint> aKeyBL = btnSelectGL.GetSelectedKeyList();
            // Keys from btnSelectGL, btnSelectWL and btnSelectBL are passed to AutoRegion in that
            // order.
            List<uint> aKeyWL = btnSelectWL.GetSelectedKeyList();
            List<uint> aKeyGL = btnSelectBL.GetSelectedKeyList();

            string strError = string.Empty;
            // Only the first empty list is reported, checked in the order ground line, water
            // level, base line.
            if (aKeyBL.Count == 0)
            {
                strError = TM._LS("IDS_SOLI_GROUND_LINE");
            }

            if (strError == string.Empty && aKeyWL.Count == 0)
            {
                strError = TM._LS("IDS_CMD_WATER_LEVEL");
            }

            if (strError == string.Empty && aKeyGL.Count == 0)
            {
                strError = TM._LS("IDS_SOLI_BASE_LINE");
            }

            if (strError != string.Empty)
            {
                string strErrorMsg = string.Format("{0} {1}", strError, TM._LS("IDS_ERR_DATA_DONT_SELECTED"));
                ShowMsgBox(strErrorMsg);
                return;
            }

            //AutoRegion
            bool bGenerateSurface = chkAutoSurface.Checked;
            // _Bank is passed with whatever X, Z and flags the last CheckOnSlyr calls left in it.
            bool bResult = db.meshAdapter.AutoRegion(aKeyBL, aKeyWL, aKeyGL, _Bank, bGenerateSurface);

            // On failure the dialog stays open so the user can adjust the inputs.
            if (bResult)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // The result is not checked; the later adapter calls run either way.
            db.isConnectDB();

            // Clears any previous selection before stored curves are filled in below.
            btnSelectGL.DeselectSelectedKeys();
            btnSelectBL.DeselectSelectedKeys();
            btnSelectWL.DeselectSelectedKeys();

            T_SLYR_CS stSlyr = new T_SLYR_CS();
            // The stored slyr's curve keys preselect the ground-line button; the sbln below does
            // the same for the base line.
            if (db.meshAdapter.GetSlyr(stSlyr)) // get slyr
            {
                btnSelectGL.SetSelectedKeyList(stSlyr.aCurvK);
                btnSelectGL.Checked = false;
            }

            T_SBLN_CS stSbln = new T_SBLN_CS();
            if (db.meshAdapter.GetSbln(stSbln)) // get sbln
            {
                btnSelectBL.SetSelectedKeyList(stSbln.aCurvK);
                btnSelectBL.Checked = false;
            }

            uint[] aKeyWla = null;
            db.bndrAdapter.GetWlfcKeyList(out aKeyWla); // GetWlfc

            // Only the first wlfc record's curves preselect the water-level button.
            if (aKeyWla.Length > 0)
            {
                T_WLFC_CS stWlfc = new T_WLFC_CS();
                if (db.bndrAdapter.GetWlfc(aKeyWla[0], stWlfc))
                {
                    btnSelectWL.SetSelectedKeyList(stWlfc.aCurvK);
                    btnSelectWL.Checked = false;
                }
            }

            // InitCtrls runs after the curves are set so the first Z lookups use them.
            InitCtrls();
            btnSelectGL.Select();
        }

        private void OnLeaveTextBoxes(object sender, EventArgs e)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            FormMainBase main = db.CtrlManager.FormMain;

            // Before InitCtrls finishes nothing is recomputed, but the click flag, CAD mode and
            // background are still reset.
            if (this._bIsInitialized)
            {
                CheckOnSlyr();

                UpdatePreviewData();

                if (!_bIsClickTextBox) //마우스로 텍스트박스를 클릭하지 않은 경우
                {
                    MoveFocus();
                }
            }
            _bIsClickTextBox = false;

            main.CancelCadMode();
                        
            // Leave fires before the next box's Enter, so _CurIndex still points at the box being
            // left.
            _aTextBoxes[_CurIndex].BackColor = SystemColors.Window;
        }

        private void OnEnterTextBoxes(object sender, EventArgs e)
        {
            // Unchecks the curve-select buttons so a pick in the view goes to this box.
            this.btnSelectBL.Checked = false;
            this.btnSelectGL.Checked = false;
            this.btnSelectWL.Checked = false;

            DBAdapter db = DBAdapter.GetDocPoint();
            FormMainBase main = db.CtrlManager.FormMain;
            db.CtrlManager.FormMain.ExecuteCommand("1point");

            UnitText sUnitText = sender as UnitText;
            // The sender is matched to one of the four boxes by hash code; a match also sets that
            // point's change flag so its Z is looked up.
            int nHashCode = sUnitText.GetHashCode();

            if (nHashCode == txtCrownFront.GetHashCode())
            {
                _CurIndex = 0;

                _bCrownFrontChanged = true;
            }
            else if (nHashCode == txtCrownBack.GetHashCode())
            {
                _CurIndex = 1;

                _bCrownBackChanged = true;
            }
            else if (nHashCode == txtLeveeFront.GetHashCode())
            {
                _CurIndex = 2;

                _bLeveeFrontChanged = true;
            }
            else if (nHashCode == txtLeveeBack.GetHashCode())
            {
                _CurIndex = 3;

                _bLeveeBackChanged = true;
            }

            // The active box is shown in PaleGreen until it loses focus.
            _aTextBoxes[_CurIndex].BackColor = Color.PaleGreen;

            UpdatePreviewData();
        }

        private void OnClickTextBoxes(object sender, MouseEventArgs e)
        {
            _bIsClickTextBox = true;
        }

        private void AutoRegionSLFD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the preview before the dialog closes.
            CheckPreviewData(true);

            DBAdapter db = DBAdapter.GetDocPoint();
            // The creation option is reset and GetPoints unsubscribed only when isConnectDB
            // returns true.
            if (!db.isConnectDB()) return;
            db.mainAdapter.ResetCreateDialogOption();

            ViewCtrl viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints -= viewCtrl_GetPoints;
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            // The auto-surface checkbox changes both the preview and the explanatory picture.
            UpdatePreviewData();
            AdjustPicture();
        }

        private void OnSelectButtonsCheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three curve-select buttons.
            UpdatePreviewData();
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container as well as the form.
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
        /// Builds the controls and wires their events: Enter, Leave and MouseClick on the four
        /// boxes, CheckedChanged on the select buttons and checkbox, and the form's Load and
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoRegionSLFD));
            this.grpGL = new System.Windows.Forms.GroupBox();
            this.btnSelectGL = new GTS2D_adp.SelectButton();
            this.chkAutoSurface = new System.Windows.Forms.CheckBox();
            this.grpWL = new System.Windows.Forms.GroupBox();
            this.btnSelectWL = new GTS2D_adp.SelectButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbBank = new System.Windows.Forms.GroupBox();
            this.laX = new System.Windows.Forms.Label();
            this.unitLeveeBack = new GTS2D_adp.UnitLable(this.components);
            this.laLeveeBack = new System.Windows.Forms.Label();
            this.txtLeveeBack = new GTS2D_adp.UnitText(this.components);
            this.unitLeveeFront = new GTS2D_adp.UnitLable(this.components);
            this.laLeveeFront = new System.Windows.Forms.Label();
            this.txtLeveeFront = new GTS2D_adp.UnitText(this.components);
            this.unitCrownBack = new GTS2D_adp.UnitLable(this.components);
            this.laClownBack = new System.Windows.Forms.Label();
            this.txtCrownBack = new GTS2D_adp.UnitText(this.components);
            this.unitCrownFront = new GTS2D_adp.UnitLable(this.components);
            this.laClownFront = new System.Windows.Forms.Label();
            this.txtCrownFront = new GTS2D_adp.UnitText(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSelectBL = new GTS2D_adp.SelectButton();
            this.grpBL = new System.Windows.Forms.GroupBox();
            this.grpGL.SuspendLayout();
            this.grpWL.SuspendLayout();
            this.grbBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpBL.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGL
            // 
            this.grpGL.Controls.Add(this.btnSelectGL);
            this.grpGL.Location = new System.Drawing.Point(12, 12);
            this.grpGL.Name = "grpGL";
            this.grpGL.Size = new System.Drawing.Size(260, 44);
            this.grpGL.TabIndex = 0;
            this.grpGL.TabStop = false;
            this.grpGL.Text = "지표선 지정";
            // 
            // btnSelectGL
            // 
            this.btnSelectGL.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectGL.Checked = true;
            this.btnSelectGL.GroupControl = null;
            this.btnSelectGL.GroupMode = true;
            this.btnSelectGL.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectGL.Image")));
            this.btnSelectGL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectGL.InActiveForm = true;
            this.btnSelectGL.Location = new System.Drawing.Point(8, 14);
            this.btnSelectGL.MultiSelectionMode = true;
            this.btnSelectGL.Name = "btnSelectGL";
            this.btnSelectGL.OrgText = "";
            this.btnSelectGL.SelectMode = true;
            this.btnSelectGL.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectGL.Size = new System.Drawing.Size(243, 23);
            this.btnSelectGL.TabIndex = 0;
            this.btnSelectGL.TabStop = true;
            this.btnSelectGL.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectGL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectGL.UseVisualStyleBackColor = true;
            this.btnSelectGL.CheckedChanged += new System.EventHandler(this.OnSelectButtonsCheckedChanged);
            // 
            // chkAutoSurface
            // 
            this.chkAutoSurface.AutoSize = true;
            this.chkAutoSurface.Checked = true;
            this.chkAutoSurface.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoSurface.Location = new System.Drawing.Point(12, 293);
            this.chkAutoSurface.Name = "chkAutoSurface";
            this.chkAutoSurface.Size = new System.Drawing.Size(92, 16);
            this.chkAutoSurface.TabIndex = 4;
            this.chkAutoSurface.Text = "면 자동 생성";
            this.chkAutoSurface.UseVisualStyleBackColor = true;
            this.chkAutoSurface.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // grpWL
            // 
            this.grpWL.Controls.Add(this.btnSelectWL);
            this.grpWL.Location = new System.Drawing.Point(12, 57);
            this.grpWL.Name = "grpWL";
            this.grpWL.Size = new System.Drawing.Size(260, 44);
            this.grpWL.TabIndex = 1;
            this.grpWL.TabStop = false;
            this.grpWL.Text = "수위선 지정";
            // 
            // btnSelectWL
            // 
            this.btnSelectWL.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectWL.Checked = true;
            this.btnSelectWL.GroupControl = null;
            this.btnSelectWL.GroupMode = true;
            this.btnSelectWL.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectWL.Image")));
            this.btnSelectWL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectWL.InActiveForm = true;
            this.btnSelectWL.Location = new System.Drawing.Point(8, 14);
            this.btnSelectWL.MultiSelectionMode = true;
            this.btnSelectWL.Name = "btnSelectWL";
            this.btnSelectWL.OrgText = "";
            this.btnSelectWL.SelectMode = true;
            this.btnSelectWL.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectWL.Size = new System.Drawing.Size(243, 23);
            this.btnSelectWL.TabIndex = 0;
            this.btnSelectWL.TabStop = true;
            this.btnSelectWL.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectWL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectWL.UseVisualStyleBackColor = true;
            this.btnSelectWL.CheckedChanged += new System.EventHandler(this.OnSelectButtonsCheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(196, 519);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(115, 519);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbBank
            // 
            this.grbBank.Controls.Add(this.laX);
            this.grbBank.Controls.Add(this.unitLeveeBack);
            this.grbBank.Controls.Add(this.laLeveeBack);
            this.grbBank.Controls.Add(this.txtLeveeBack);
            this.grbBank.Controls.Add(this.unitLeveeFront);
            this.grbBank.Controls.Add(this.laLeveeFront);
            this.grbBank.Controls.Add(this.txtLeveeFront);
            this.grbBank.Controls.Add(this.unitCrownBack);
            this.grbBank.Controls.Add(this.laClownBack);
            this.grbBank.Controls.Add(this.txtCrownBack);
            this.grbBank.Controls.Add(this.unitCrownFront);
            this.grbBank.Controls.Add(this.laClownFront);
            this.grbBank.Controls.Add(this.txtCrownFront);
            this.grbBank.Location = new System.Drawing.Point(11, 147);
            this.grbBank.Name = "grbBank";
            this.grbBank.Size = new System.Drawing.Size(261, 140);
            this.grbBank.TabIndex = 9;
            this.grbBank.TabStop = false;
            this.grbBank.Text = "성토 영역";
            // 
            // laX
            // 
            this.laX.AutoSize = true;
            this.laX.Location = new System.Drawing.Point(138, 17);
            this.laX.Name = "laX";
            this.laX.Size = new System.Drawing.Size(41, 12);
            this.laX.TabIndex = 23;
            this.laX.Text = "X 좌표";
            // 
            // unitLeveeBack
            // 
            this.unitLeveeBack.AutoSize = true;
            this.unitLeveeBack.Location = new System.Drawing.Point(222, 114);
            this.unitLeveeBack.Name = "unitLeveeBack";
            this.unitLeveeBack.Size = new System.Drawing.Size(27, 12);
            this.unitLeveeBack.TabIndex = 21;
            this.unitLeveeBack.Text = "mm";
            this.unitLeveeBack.UnitType = 0;
            // 
            // laLeveeBack
            // 
            this.laLeveeBack.AutoSize = true;
            this.laLeveeBack.Location = new System.Drawing.Point(9, 113);
            this.laLeveeBack.Name = "laLeveeBack";
            this.laLeveeBack.Size = new System.Drawing.Size(45, 12);
            this.laLeveeBack.TabIndex = 20;
            this.laLeveeBack.Text = "제방 뒤";
            // 
            // txtLeveeBack
            // 
            this.txtLeveeBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLeveeBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLeveeBack.Location = new System.Drawing.Point(104, 110);
            this.txtLeveeBack.Name = "txtLeveeBack";
            this.txtLeveeBack.Size = new System.Drawing.Size(112, 21);
            this.txtLeveeBack.TabIndex = 19;
            this.txtLeveeBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLeveeBack.TransValue = true;
            this.txtLeveeBack.UnitType = 0;
            this.txtLeveeBack.UnitValue = 0D;
            this.txtLeveeBack.valueTypeDouble = true;
            this.txtLeveeBack.Leave += new System.EventHandler(this.OnLeaveTextBoxes);
            this.txtLeveeBack.Enter += new System.EventHandler(this.OnEnterTextBoxes);
            this.txtLeveeBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnClickTextBoxes);
            // 
            // unitLeveeFront
            // 
            this.unitLeveeFront.AutoSize = true;
            this.unitLeveeFront.Location = new System.Drawing.Point(222, 90);
            this.unitLeveeFront.Name = "unitLeveeFront";
            this.unitLeveeFront.Size = new System.Drawing.Size(27, 12);
            this.unitLeveeFront.TabIndex = 18;
            this.unitLeveeFront.Text = "mm";
            this.unitLeveeFront.UnitType = 0;
            // 
            // laLeveeFront
            // 
            this.laLeveeFront.AutoSize = true;
            this.laLeveeFront.Location = new System.Drawing.Point(9, 89);
            this.laLeveeFront.Name = "laLeveeFront";
            this.laLeveeFront.Size = new System.Drawing.Size(45, 12);
            this.laLeveeFront.TabIndex = 17;
            this.laLeveeFront.Text = "제방 앞";
            // 
            // txtLeveeFront
            // 
            this.txtLeveeFront.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLeveeFront.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLeveeFront.Location = new System.Drawing.Point(104, 86);
            this.txtLeveeFront.Name = "txtLeveeFront";
            this.txtLeveeFront.Size = new System.Drawing.Size(112, 21);
            this.txtLeveeFront.TabIndex = 16;
            this.txtLeveeFront.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLeveeFront.TransValue = true;
            this.txtLeveeFront.UnitType = 0;
            this.txtLeveeFront.UnitValue = 0D;
            this.txtLeveeFront.valueTypeDouble = true;
            this.txtLeveeFront.Leave += new System.EventHandler(this.OnLeaveTextBoxes);
            this.txtLeveeFront.Enter += new System.EventHandler(this.OnEnterTextBoxes);
            this.txtLeveeFront.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnClickTextBoxes);
            // 
            // unitCrownBack
            // 
            this.unitCrownBack.AutoSize = true;
            this.unitCrownBack.Location = new System.Drawing.Point(222, 66);
            this.unitCrownBack.Name = "unitCrownBack";
            this.unitCrownBack.Size = new System.Drawing.Size(27, 12);
            this.unitCrownBack.TabIndex = 15;
            this.unitCrownBack.Text = "mm";
            this.unitCrownBack.UnitType = 0;
            // 
            // laClownBack
            // 
            this.laClownBack.AutoSize = true;
            this.laClownBack.Location = new System.Drawing.Point(9, 65);
            this.laClownBack.Name = "laClownBack";
            this.laClownBack.Size = new System.Drawing.Size(45, 12);
            this.laClownBack.TabIndex = 14;
            this.laClownBack.Text = "천단 뒤";
            // 
            // txtCrownBack
            // 
            this.txtCrownBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCrownBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCrownBack.Location = new System.Drawing.Point(104, 62);
            this.txtCrownBack.Name = "txtCrownBack";
            this.txtCrownBack.Size = new System.Drawing.Size(112, 21);
            this.txtCrownBack.TabIndex = 13;
            this.txtCrownBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCrownBack.TransValue = true;
            this.txtCrownBack.UnitType = 0;
            this.txtCrownBack.UnitValue = 0D;
            this.txtCrownBack.valueTypeDouble = true;
            this.txtCrownBack.Leave += new System.EventHandler(this.OnLeaveTextBoxes);
            this.txtCrownBack.Enter += new System.EventHandler(this.OnEnterTextBoxes);
            this.txtCrownBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnClickTextBoxes);
            // 
            // unitCrownFront
            // 
            this.unitCrownFront.AutoSize = true;
            this.unitCrownFront.Location = new System.Drawing.Point(222, 42);
            this.unitCrownFront.Name = "unitCrownFront";
            this.unitCrownFront.Size = new System.Drawing.Size(27, 12);
            this.unitCrownFront.TabIndex = 12;
            this.unitCrownFront.Text = "mm";
            this.unitCrownFront.UnitType = 0;
            // 
            // laClownFront
            // 
            this.laClownFront.AutoSize = true;
            this.laClownFront.Location = new System.Drawing.Point(9, 41);
            this.laClownFront.Name = "laClownFront";
            this.laClownFront.Size = new System.Drawing.Size(45, 12);
            this.laClownFront.TabIndex = 11;
            this.laClownFront.Text = "천단 앞";
            // 
            // txtCrownFront
            // 
            this.txtCrownFront.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCrownFront.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCrownFront.Location = new System.Drawing.Point(104, 38);
            this.txtCrownFront.Name = "txtCrownFront";
            this.txtCrownFront.Size = new System.Drawing.Size(112, 21);
            this.txtCrownFront.TabIndex = 10;
            this.txtCrownFront.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCrownFront.TransValue = true;
            this.txtCrownFront.UnitType = 0;
            this.txtCrownFront.UnitValue = 0D;
            this.txtCrownFront.valueTypeDouble = true;
            this.txtCrownFront.Leave += new System.EventHandler(this.OnLeaveTextBoxes);
            this.txtCrownFront.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnClickTextBoxes);
            this.txtCrownFront.Enter += new System.EventHandler(this.OnEnterTextBoxes);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.soli_region1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 312);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(260, 201);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // btnSelectBL
            // 
            this.btnSelectBL.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectBL.Checked = true;
            this.btnSelectBL.GroupControl = null;
            this.btnSelectBL.GroupMode = true;
            this.btnSelectBL.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectBL.Image")));
            this.btnSelectBL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectBL.InActiveForm = true;
            this.btnSelectBL.Location = new System.Drawing.Point(8, 14);
            this.btnSelectBL.MultiSelectionMode = true;
            this.btnSelectBL.Name = "btnSelectBL";
            this.btnSelectBL.OrgText = "";
            this.btnSelectBL.SelectMode = true;
            this.btnSelectBL.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectBL.Size = new System.Drawing.Size(243, 23);
            this.btnSelectBL.TabIndex = 0;
            this.btnSelectBL.TabStop = true;
            this.btnSelectBL.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectBL.UseVisualStyleBackColor = true;
            this.btnSelectBL.CheckedChanged += new System.EventHandler(this.OnSelectButtonsCheckedChanged);
            // 
            // grpBL
            // 
            this.grpBL.Controls.Add(this.btnSelectBL);
            this.grpBL.Location = new System.Drawing.Point(11, 102);
            this.grpBL.Name = "grpBL";
            this.grpBL.Size = new System.Drawing.Size(260, 44);
            this.grpBL.TabIndex = 2;
            this.grpBL.TabStop = false;
            this.grpBL.Text = "지지층선 지정";
            // 
            // AutoRegionSLFD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 550);
            this.Controls.Add(this.grbBank);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAutoSurface);
            this.Controls.Add(this.grpBL);
            this.Controls.Add(this.grpWL);
            this.Controls.Add(this.grpGL);
            this.Name = "AutoRegionSLFD";
            this.Text = "영역일괄설정";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoRegionSLFD_FormClosing);
            this.grpGL.ResumeLayout(false);
            this.grpWL.ResumeLayout(false);
            this.grbBank.ResumeLayout(false);
            this.grbBank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpBL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The four UnitText boxes are also held in _aTextBoxes, and the three SelectButtons supply
        /// the curve keys used for Z lookup and AutoRegion.
        /// </summary>
        private System.Windows.Forms.GroupBox grpGL;
        private System.Windows.Forms.CheckBox chkAutoSurface;
        private System.Windows.Forms.GroupBox grpWL;
        private GTS2D_adp.SelectButton btnSelectGL;
        private GTS2D_adp.SelectButton btnSelectWL;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grbBank;
        private GTS2D_adp.UnitLable unitLeveeFront;
        private System.Windows.Forms.Label laLeveeFront;
        private GTS2D_adp.UnitText txtLeveeFront;
        private GTS2D_adp.UnitLable unitCrownBack;
        private System.Windows.Forms.Label laClownBack;
        private GTS2D_adp.UnitText txtCrownBack;
        private GTS2D_adp.UnitLable unitCrownFront;
        private System.Windows.Forms.Label laClownFront;
        private GTS2D_adp.UnitText txtCrownFront;
        private GTS2D_adp.UnitLable unitLeveeBack;
        private System.Windows.Forms.Label laLeveeBack;
        private GTS2D_adp.UnitText txtLeveeBack;
        private System.Windows.Forms.Label laX;
        private GTS2D_adp.SelectButton btnSelectBL;
        private System.Windows.Forms.GroupBox grpBL;
    }
}
