/*
 * Implements a dialog for defining a nodal load. The user enters the FX, FZ and MY components,
 * picks a load set and a base function, and selects nodes or curves. The result is written to the
 * open document through loadAdapter. The constructor must run InitializeComponent before
 * InitCustomComponent, because the combo boxes created there attach to the designer's components
 * container and grpComponents. On Load, InitCtrls sets up the combo boxes and units, then Data2Dlg
 * fills in the defaults. OK and Apply share Dlg2Data, and the preview path mirrors it in
 * AddPreviewData. After a successful write, the preview data is cleared and the selection
 * released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;


namespace CymeVio
{
    public partial class NodalLoad : LFormBase
    {
        public NodalLoad()
        {
            this.InitializeComponent();
            ApplyLanguage();

            // Tells the base form which entity type the preview draws, so preview calls produce
            // nodal-load data.
            SetPreviewType(D_LABEL._PNLD);        //미리보기용

            // cmbLoadSet and cmbBaseFunc are declared in the designer part but created here, so
            // they exist before OnLoadForm calls Initialize on them.
            this.InitCustomComponent();
            this.InitHandler();
        }

        #region Implementation of LFormBase

        protected override void ApplyLanguage()
        {
            lblLoadSet.Text = TM._LS("IDS_LOAD_SET");
            grpComponents.Text = TM._LS("IDS_COMPONENT");
            lblBaseFunction.Text = TM._LS("IDS_FUNCTION");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_CMD_NODALLOAD");
        }

        /// <summary>
        /// Fills both combo boxes and binds each text box and unit label pair to the same unit
        /// type, so the entered numbers and the shown unit agree: force for FX and FZ, moment for
        /// MY.
        /// </summary>
        public override void InitCtrls()
        {
            //하중세트 Combo Box
            cmbLoadSet.Initialize();

            //기준 함수 Combo Box
            cmbBaseFunc.Initialize();

            //////
            // 힘 성분/////
            //////

            //*Fx UnitText
            txtFX.SetUnitType(D_UNITSYS._FORCE);
            //*Fx UnitLabel
            untFX.SetUnitType(D_UNITSYS._FORCE);

            //*Fz UnitText
            txtFZ.SetUnitType(D_UNITSYS._FORCE);
            //*Fz UnitLabel
            untFZ.SetUnitType(D_UNITSYS._FORCE);

            //////
            // 모멘트 성분/////
            //////

            //*My UnitText
            txtMY.SetUnitType(D_UNITSYS._MOMENT);
            //*My UnitLabel
            untMY.SetUnitType(D_UNITSYS._MOMENT);
        }

        /// <summary>
        /// Values come from a newly constructed T_PNLD_CS rather than from stored data, so the
        /// dialog always opens and resets with that type's defaults.
        /// </summary>
        public override void Data2Dlg()
        {
            T_PNLD_CS Model = new T_PNLD_CS();

            //Command UI 에 Data를 표시한다.            

            //*FX
            txtFX.SetValue(Model.dFX);

            //*FZ
            txtFZ.SetValue(Model.dFZ);

            //*MY
            txtMY.SetValue(Model.dMY);

            //적용위치
            selectButtonVariableType.SelectedIndex = Model.nObjectType;

        }

        /// <summary>
        /// Validates and then writes one nodal load for every selected key. It returns false
        /// without writing if no document is open, the load set text is empty, or nothing is
        /// selected. It returns the adapter's result otherwise.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();

            //Doc이 Open 되어있는지 확인한다.
            if (!docDB.isConnectDB())
            {
                return false;
            }

            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_INPUT_LSET"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            List<uint> Selected = selectButtonVariableType.GetSelectedKeyList();
            if (Selected.Count < 1)
            {
                // The selector lists Node first and Curve second, so index 0 reports a missing
                // node and any other index, including -1, reports a missing curve.
                if (selectButtonVariableType.SelectedIndex == 0)
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_NODE"), GTS2D_adp.DBAdapter.GetProductName());
                else
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            //Dialog 출력값들을 구조체에 넣음
            T_PNLD_CS NLModel = new T_PNLD_CS();

            //FX
            NLModel.dFX = txtFX.GetValue();

            //FZ
            NLModel.dFZ = txtFZ.GetValue();

            //MY
            NLModel.dMY = txtMY.GetValue();

            //기준함수
            NLModel.BaseFuncK = cmbBaseFunc.GetCurFuncKey();

            //하중세트
            NLModel.LsetK = cmbLoadSet.GetCurSelKey();

            //적용위치
            NLModel.nObjectType = selectButtonVariableType.SelectedIndex;

            // The load set's display text is passed along with its key from LsetK.
            return docDB.loadAdapter.AddPnld(Selected, NLModel, cmbLoadSet.Text);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Order matters: controls must be initialized and given unit types before Data2Dlg pushes
        /// values into them.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// The load set editor is modal and disposed right after it closes. This handler does not
        /// refresh cmbLoadSet.
        /// </summary>
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet Dlg = new LoadSet();
            Dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
            Dlg.ShowDialog(this);
            Dlg.Dispose();
        }

        /// <summary>
        /// The current function is handed to the editor only when SelectedIndex is above 0, so the
        /// first entry is never preselected.
        /// </summary>
        private void btnBaseFunc_Click(object sender, EventArgs e)
        {
            BaseFunction Dlg = new BaseFunction();
            Dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);

            //현재 선택된 함수가 있으면 선택해둠
            if (cmbBaseFunc.SelectedIndex > 0)
                Dlg.CurKey = cmbBaseFunc.GetCurSelKey();

            Dlg.ShowDialog(this);
            Dlg.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The preview is cleared and the selection released only after a successful write. On
            // failure the dialog stays open with the user's input intact.
            if (Dlg2Data())
            {
                CheckPreviewData(false);        //미리보기화면의 데이터 삭제
                selectButtonVariableType.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Preview cleanup and deselection run only when something is selected. The dialog then
        /// closes as Cancel either way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> selectedObjectKeys = selectButtonVariableType.GetSelectedKeyList();
            if (selectedObjectKeys.Count > 0)
            {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Same as OK but keeps the dialog open, so several loads can be added in one session.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);        //미리보기화면의 데이터 삭제
                selectButtonVariableType.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Clears the preview with the flag set to true, unlike the false used elsewhere. It then
        /// drops any selection and repeats the Load sequence to restore the initial state.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            CheckPreviewData(true);         //미리보기화면의 데이터 삭제
            List<uint> selectedObjectKeys = selectButtonVariableType.GetSelectedKeyList();
            if (selectedObjectKeys.Count > 0)
            {
                selectButtonVariableType.DeselectSelectedKeys();
            }
            InitCtrls();
            Data2Dlg();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }
        
        /// <summary>
        /// Each change in the selected keys refreshes the preview data.
        /// </summary>
        private void selectButtonVariableType_SelectedKeyListChanged(object sender, System.EventArgs e)
        {
            UpdatePreviewData();
        }

        /// <summary>
        /// Help is forwarded to the main form only while a document is connected and the main form
        /// exists. Otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (docDB.isConnectDB())
            {
                FormMainBase frmMain = docDB.CtrlManager.FormMain;
                if (frmMain != null)
                    frmMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion

        #region Custom Implementation Method

        /// <summary>
        /// Layout is suspended around the additions so both controls are placed in one pass.
        /// cmbLoadSet is added to the form and cmbBaseFunc to grpComponents.
        /// </summary>
        private void InitCustomComponent()
        {
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.cmbBaseFunc = new GTS2D_adp.FunctionComboBox(this.components);
            this.grpComponents.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(97, 9);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(153, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // cmbBaseFunc
            // 
            this.grpComponents.Controls.Add(this.cmbBaseFunc);
            this.cmbBaseFunc.DisplayMember = "strValue";
            this.cmbBaseFunc.DropDownHeight = 200;
            // Only the base function box gets DropDownList; no style is set on cmbLoadSet, which
            // is why its Text is checked for an empty value.
            this.cmbBaseFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseFunc.FormattingEnabled = true;
            this.cmbBaseFunc.IntegralHeight = false;
            this.cmbBaseFunc.Location = new System.Drawing.Point(144, 183);
            this.cmbBaseFunc.Name = "cmbBaseFunc";
            this.cmbBaseFunc.Size = new System.Drawing.Size(88, 20);
            this.cmbBaseFunc.TabIndex = 11;
            this.cmbBaseFunc.ValueMember = "Key";
            this.Controls.Add(this.cmbLoadSet);
            this.grpComponents.ResumeLayout(false);
            this.grpComponents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// btnPreview has no Click handler in InitializeComponent, so it is wired here along with
        /// the selector's change event.
        /// </summary>
        private void InitHandler()
        {
            this.selectButtonVariableType.SelectedKeyListChanged += new CymeVio.GroupSelectObject.SelectedKeyListChangedEventHandler(this.selectButtonVariableType_SelectedKeyListChanged);
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
        }

        /// <summary>
        /// Applies the same checks and builds the same model as Dlg2Data. It then sends the model
        /// to AddPreviewPnld instead of AddPnld, without the load set name.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();

            //Doc이 Open 되어있는지 확인한다.
            if (!docDB.isConnectDB())
            {
                return false;
            }

            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_INPUT_LSET"), DBAdapter.GetProductName());
                return false;
            }

            List<uint> Selected = selectButtonVariableType.GetSelectedKeyList();
            if (Selected.Count < 1)
            {
                if (selectButtonVariableType.SelectedIndex == 0)
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_NODE"), DBAdapter.GetProductName());
                else
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), DBAdapter.GetProductName());
                return false;
            }

            //Dialog 출력값들을 구조체에 넣음
            T_PNLD_CS NLModel = new T_PNLD_CS();

            //FX
            NLModel.dFX = txtFX.GetValue();

            //FZ
            NLModel.dFZ = txtFZ.GetValue();

            //MY
            NLModel.dMY = txtMY.GetValue();

            //기준함수
            NLModel.BaseFuncK = cmbBaseFunc.GetCurFuncKey();

            //하중세트
            NLModel.LsetK = cmbLoadSet.GetCurSelKey();

            //적용위치
            NLModel.nObjectType = selectButtonVariableType.SelectedIndex;

            return docDB.loadAdapter.AddPreviewPnld(NLModel, Selected);
        }
        #endregion
    }
}
