/*
 * Dialog for defining nodal-head boundary conditions: the user picks points or lines in the
 * selection control, then a boundary set, a value in length units, a head type, a seepage function
 * and a Q0 option. On load, InitCtrls resets the controls and Data2Dlg fills them from a freshly
 * constructed T_NDHD_CS record. OK and Apply go through Dlg2Data, which validates the input and
 * passes the record to the boundary adapter, while Preview builds a similar record through
 * AddPreviewData. Selection changes refresh the preview, and OK, Apply, Close and Reset clear the
 * current selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace CymeVio
{
    public partial class NodalHead : LFormBase
    {

        public NodalHead()
        {
            // The designer controls must exist before ApplyLanguage sets their text and before
            // InitHandler subscribes to the selection control's event.
            InitializeComponent();

            ApplyLanguage();

            // Marks the preview as nodal-head data, so the base class's preview calls affect this
            // kind of boundary.
            SetPreviewType(D_LABEL._NDHD);

            // From here on, every change to the selected keys triggers UpdatePreviewData.
            InitHandler();
        }

        #region ------------  Destructor  ------------
        ~NodalHead()
        {
        }
        #endregion

        /// <summary>
        /// Replaces the designer's fixed captions with localized strings looked up by resource id.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            this.grpNodalHead.Text = TM._LS("IDS_CMD_NODALHEAD_NODALHEAD");
            this.label1.Text = TM._LS("IDS_FUNCTION");
            this.rdoPressure.Text = TM._LS("IDS_CMD_NODALHEAD_PRESSURE");
            this.rdoTotal.Text = TM._LS("IDS_CMD_NODALHEAD_TOTAL");
            this.lblNHType.Text = TM._LS("IDS_KIND");
            this.lblValue.Text = TM._LS("IDS_CMD_CONSTANT");
            this.Text = TM._LS("IDS_CMD_NODALHEAD");
            this.chkQ0.Text = TM._LS("IDS_NDHD_Q0");
        }
        //  다이얼로그 컨트롤 초기화
        public override void InitCtrls()
        {
            cmbBndrSet.Initialize();
            cmbSeepageFunc.Initialize();
            // Total head is the default type, and clearing the pressure radio follows from the two
            // buttons sharing one group.
            rdoTotal.Checked = true;
            txtValue.SetUnitType(D_UNITSYS._LENGTH);
            untValue.SetUnitType(D_UNITSYS._LENGTH);
            txtValue.ResetText();
            // The value box is cleared and then set to zero, so a reset dialog always starts at 0
            // in the current length unit.
            txtValue.SetValue(0d);
        }
        //  다이얼로그와 데이터 바인딩
        public override void Data2Dlg()
        {
            // The record is newly constructed rather than read from the database, so the dialog
            // shows that type's default values.
            T_NDHD_CS NHCS = new T_NDHD_CS();
            selectButtonVariableType.SelectedIndex = NHCS.nObjectType;
            // Type 1 checks Pressure. Any other value leaves Total checked, as set in InitCtrls.
            rdoPressure.Checked = NHCS.nType == 1 ? true : false;
            txtValue.SetValue(NHCS.dValue);
            cmbSeepageFunc.SetCurrentSelByKey(NHCS.SefcK);
            chkQ0.Checked = NHCS.bQ0;
            // Runs after the function combo is set, because ChangeOption reads its current key.
            ChangeOption();
        }
        //  데이터베이스에 경계조건 추가
        public override bool Dlg2Data()
        {
            // Without a database connection the method returns false silently, before any message
            // is shown.
            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            if (!DBAdp.isConnectDB())
            {
                return false;
            }
            // The order of checks is fixed: an empty selection is reported first, then a missing
            // boundary set name. Either one stops the method before a record is built.
            List<uint> SelKeyList = selectButtonVariableType.GetSelectedKeyList();
            if (SelKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }
            T_NDHD_CS NHCS = new T_NDHD_CS();
            NHCS.nObjectType = selectButtonVariableType.SelectedIndex;
            // Maps the radio buttons to the stored type. With Pressure checked nType is 1, and
            // with Total checked it is 0.
            NHCS.nType = rdoPressure.Checked ? 1 : 0;
            NHCS.dValue = txtValue.GetValue();
            NHCS.SefcK = cmbSeepageFunc.GetCurFuncKey();
            NHCS.bQ0 = chkQ0.Checked;

            // The boundary set is identified by its displayed text, not by a key. A false result
            // from the adapter is passed on to the caller, so OK and Apply leave the dialog state
            // unchanged.
            if (!DBAdp.bndrAdapter.AddNdhd(SelKeyList, NHCS, cmbBndrSet.Text))
            {
                return false;
            }
            return true;
        }


        #region ------------  일반 멤버 함수  ------------
        //  이벤트 핸들러 초기화
        private void InitHandler()
        {
            selectButtonVariableType.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(selectButtonVariableType_SelectedKeyListChanged);
        }

        //  대화상자 화면 초기화
        private void Reset()
        {
            //  Reset Ndhd object selection buttons
            selectButtonVariableType.DeselectSelectedKeys();
            InitCtrls();
            Data2Dlg();
        }
        //  해석전처리 단계에서 미리 보기
        protected override bool AddPreviewData()
        {
            // Uses the same connection, selection and boundary-set checks as Dlg2Data, so preview
            // and save reject the same input.
            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            if (!DBAdp.isConnectDB())
            {
                return false;
            }
            List<uint> SelKeyList = selectButtonVariableType.GetSelectedKeyList();
            if (SelKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }
            // Builds the same record as Dlg2Data except for the Q0 flag, then hands it to the
            // preview adapter together with the selected keys.
            T_NDHD_CS NHCS = new T_NDHD_CS();
            NHCS.nObjectType = selectButtonVariableType.SelectedIndex;
            NHCS.nType = rdoPressure.Checked ? 1 : 0;
            NHCS.dValue = txtValue.GetValue();
            NHCS.SefcK = cmbSeepageFunc.GetCurFuncKey();
            if (!DBAdp.bndrAdapter.AddPreviewNdhd(NHCS,SelKeyList))
            {
                return false;
            }
            return true;
        }
        //  Change contents of options group box
        private void ChangeOption()
        {
            // The key is read only when the combo has items.
            if (cmbSeepageFunc.Items.Count > 0)
            {
                uint seepKey = cmbSeepageFunc.GetCurFuncKey();            
            }
        }
        #endregion

        #region ------------  이벤트 핸들러  ------------
        //  초기 설정
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }
        //  미리 보기 버튼 클릭
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }
        //  리셋 버튼 클릭
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset passes true to CheckPreviewData, while OK, Apply and Close pass false.
            CheckPreviewData(true);
            List<uint> cur_sel = this.selectButtonVariableType.GetSelectedKeyList();
            // Existing selections are cleared before the controls are reinitialized. Unlike
            // OnLoadForm, Reset does not call Data2Dlg afterwards.
            if (cur_sel.Count > 0)
            {
                selectButtonVariableType.DeselectSelectedKeys();
            }
            this.InitCtrls();
        }
        //  확인 버튼 클릭
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                // Preview handling and deselection run only after the data is saved, so a failed
                // save keeps the user's selection.
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        //  닫기 버튼 클릭
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Preview and selection are cleared only when keys are selected. The dialog always
            // closes with Cancel.
            List<uint> cur_sel = this.selectButtonVariableType.GetSelectedKeyList();
            if (cur_sel.Count > 0)
            {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
            }
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        //  적용 버튼 클릭
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
            }
        }
        //  class SeepageFunction Subform
        private void btnSeepageFunc_Click(object sender, EventArgs e)
        {
            SeepageFunction dlg = new SeepageFunction();
            dlg.SetInitPos(MFormBaseInitPos.CENTER);
            // Index 0 or -1 opens the function editor without a preset key, and any later index
            // passes the current one.
            if (cmbSeepageFunc.SelectedIndex > 0)
            {
                dlg.CurKey = cmbSeepageFunc.GetCurSelKey();
            }
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        //  btnBndrSet_Click Subform
        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet dlg = new BoundarySet();
            dlg.SetInitPos(MFormBaseInitPos.CENTER);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        //  cmbSeepageFunc SelectedIndexChanged handler
        private void OnSelectedChangeCmbSpfc(object sender, EventArgs e)
        {
            ChangeOption();
        }

        private void selectButtonVariableType_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Keeps the preview in step with the selection. This handler is attached in
            // InitHandler, not in the designer.
            UpdatePreviewData();
        }
        #endregion

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            // Help is forwarded to the main form only when a database is connected and the main
            // form exists. Otherwise F1 does nothing here.
            if (DBAdp.isConnectDB() == true)
            {
                FormMainBase pFormMainBase = DBAdp.CtrlManager.FormMain;
                if (pFormMainBase != null)
                {
                    pFormMainBase.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        private void OnClickedChkQ0(object sender, EventArgs e)
        {

        }

    }  // end of partial class

}  // end of namespace
