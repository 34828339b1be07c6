/*
 * Dialog for defining element temperature loads. When the form loads, InitCtrls prepares the
 * controls and Data2Dlg fills them. OK and Apply call Dlg2Data, which builds a T_ELTP_CS record
 * from the temperature box, the function combo and the object selector, then stores it through
 * loadAdapter under the load set named in cmbLoadSet. Preview uses AddPreviewData with the same
 * record and is refreshed each time the selected keys change. Every method that reads or writes
 * the database returns early when no document database is connected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class ElementTemperature : CymeVio.LFormBase
    {
        #region override
        public ElementTemperature()
            : base()
        {
            // InitializeComponent must run first, because ApplyLanguage writes to the controls it
            // creates.
            InitializeComponent();
            ApplyLanguage();

            SetPreviewType(D_LABEL._ELTP);

            InitHandler();
        }
        /// <summary>
        /// Replaces the captions set in the designer with strings looked up by resource id through
        /// TM._LS.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblLoadSet.Text = TM._LS("IDS_LOAD_SET");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnOK.Text = TM._LS("IDS_OK");
            lblBaseFunction.Text = TM._LS("IDS_FUNCTION");
            lblTemperature.Text = TM._LS("IDS_CMD_TEMPERATURE");
            grpTemp.Text = TM._LS("IDS_CMD_ELEMTEMP_ELEM_TEMP");
            lblInitialTemperature.Text = TM._LS("IDS_CMD_ELEMTEMP_INIT_TEMP");
            this.Text = TM._LS("IDS_CMD_ELEMTEMP");
        }
        /// <summary>
        /// Both temperature boxes and their unit labels get the _TEMPER unit type, so values are
        /// shown in the current temperature unit.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLoadSet.Initialize();
            cmbBaseFunc.Initialize();

            txtInitialTemperature.SetUnitType(D_UNITSYS._TEMPER);
            untInitialTemperature.SetUnitType(D_UNITSYS._TEMPER);

            txtTemperature.SetUnitType(D_UNITSYS._TEMPER);
            untTemperature.SetUnitType(D_UNITSYS._TEMPER);
        }
        /// <summary>
        /// The initial temperature is set only when GetInip returns true; otherwise the read-only
        /// box keeps its previous value.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (!da.isConnectDB())
                return;
            //초기온도를 가져온다.
            T_INIP_CS tInip = new T_INIP_CS();
            if (da.mainAdapter.GetInip(tInip)) {
                txtInitialTemperature.SetValue(tInip.dInitTemp);
            }

            //요소온도 - Local 최초값 설정
            T_ELTP_CS tData = new T_ELTP_CS();
            selectButtonVariableType.SelectedIndex = tData.nObjectType;
            txtTemperature.SetValue(tData.dTemp);
        }
        /// <summary>
        /// Returns false when there is no connection or when AddEltp fails. The load set is passed
        /// by its displayed text, not by its key.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (!da.isConnectDB())
                return false;

            //요소온도
            T_ELTP_CS tData = new T_ELTP_CS();
            // SelectedIndex tells which selector kind was used; the designer lists Element,
            // MeshSet and Geometry in that order.
            tData.nObjectType = selectButtonVariableType.SelectedIndex;
            tData.dTemp = txtTemperature.GetValue();
            tData.BaseFuncK = cmbBaseFunc.GetCurFuncKey();

            List<uint> list = selectButtonVariableType.GetSelectedKeyList();
            if (da.loadAdapter.AddEltp(list, tData, cmbLoadSet.Text))
                return true;

            return false;
        }
        #endregion
        private void InitHandler()
        {
            selectButtonVariableType.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(selectButtonVariableType_SelectedKeyListChanged);
        }
        /// <summary>
        /// Builds the same record as Dlg2Data but sends it to AddPreviewEltp, so any field added to
        /// one method must be added to the other.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (!da.isConnectDB())
                return false;

            T_ELTP_CS tData = new T_ELTP_CS();
            tData.nObjectType = selectButtonVariableType.SelectedIndex;
            tData.dTemp = txtTemperature.GetValue();
            tData.BaseFuncK = cmbBaseFunc.GetCurFuncKey();
            List<uint> list = selectButtonVariableType.GetSelectedKeyList();

            return da.loadAdapter.AddPreviewEltp(tData, list);
        }

        #region Event Handlers
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Calls CheckPreviewData with true, unlike the other buttons. Keys are deselected only
            // when some are selected, and then the defaults are reloaded.
            CheckPreviewData(true);
            List<uint> list = selectButtonVariableType.GetSelectedKeyList();
            if (list.Count > 0) {
                selectButtonVariableType.DeselectSelectedKeys();
            }

            InitCtrls();
            Data2Dlg();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only after a successful save; on failure it stays open with its
            // input intact.
            if (Dlg2Data()) {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> list = selectButtonVariableType.GetSelectedKeyList();
            // Preview cleanup and deselection run only when objects are selected.
            if (list.Count > 0) {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Works like OK but leaves the dialog open, so further loads can be added.
            if (Dlg2Data()) {
                CheckPreviewData(false);
                selectButtonVariableType.DeselectSelectedKeys();
            }
        }
        private void btnFunction_Click(object sender, EventArgs e)
        {
            BaseFunction dlg = new BaseFunction();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);

            // Only an index above 0 preselects a function in the editor; at index 0, CurKey stays
            // unset.
            if (cmbBaseFunc.SelectedIndex > 0)
                dlg.CurKey = cmbBaseFunc.GetCurSelKey();

            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        private void btnuntInitialTemperature_Click(object sender, EventArgs e)
        {
            InitialParameter dlg = new InitialParameter();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
            // The initial temperature box is read-only, so this dialog returning OK is the only
            // way to change it.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtInitialTemperature.SetValue(dlg._initTemperature);
            dlg.Dispose();
        }
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet dlg = new LoadSet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        private void selectButtonVariableType_SelectedKeyListChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            // Help is forwarded only when connected and when a main form exists.
            if (da.isConnectDB()) {
                FormMainBase fmb = da.CtrlManager.FormMain;
                if (fmb != null)
                    fmb.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion
    }
}
