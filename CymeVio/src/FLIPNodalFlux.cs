/*
 * Collects a node or logical-element selection, a flow-rate value and a boundary set name, and
 * writes them as a nodal flux record through the document's load adapter. On load, InitCtrls sets
 * units and Data2Dlg fills defaults. After that, every change to the selection refreshes the
 * preview through UpdatePreviewData. OK and Apply both call Dlg2Data, and only when it succeeds do
 * they clear the preview and the selection. AddPreviewData repeats the same checks as Dlg2Data but
 * sends the data to the preview call instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class FLIPNodalFlux : LFormBase
    {
        /// <summary>
        /// InitializeComponent must run first, because ApplyLanguage and InitHandler use the
        /// controls it creates.
        /// </summary>
        public FLIPNodalFlux()
        {
            InitializeComponent();
            ApplyLanguage();
            SetPreviewType(gdbAdapter.D_LABEL._FNDFL);
            InitHandler();
        }

        /// <summary>
        /// Replaces the designer's fixed Korean captions with localized strings. The reset and
        /// preview buttons are left out because they show only images.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");
            grpFLIPNodalFlux.Text = GTS2D_adp.TM._LS("IDS_CMD_NODALFLUX_NODALFLUX");
            lblValue.Text = GTS2D_adp.TM._LS("IDS_VALUE");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_NODALFLUX");
        }
        /// <summary>
        /// Both the text box and the unit label switch to flow-rate units, replacing the designer's
        /// "m", so the shown number and unit stay consistent.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLoadSet.Initialize();
            txtValue.SetUnitType(gdbAdapter.D_UNITSYS._FLOWRATE);
            untValue.SetUnitType(gdbAdapter.D_UNITSYS._FLOWRATE);
        }
        /// <summary>
        /// Defaults come from a newly constructed T_FNDFL_CS rather than from stored data, so the
        /// dialog always opens with that struct's default type and value.
        /// </summary>
        public override void Data2Dlg()
        {
            gdbAdapter.T_FNDFL_CS stcData = new gdbAdapter.T_FNDFL_CS();
            selectButtonVariableType.SelectedIndex = stcData.nObjectType;
            txtValue.SetValue(stcData.dValue);
        }
        /// <summary>
        /// Returns false without writing in three cases: when no database is connected (with no
        /// message), when nothing is selected, or when the boundary set box is empty. The set is
        /// passed by its displayed text.
        /// </summary>
        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
            {
                return false;
            }

            List<uint> VarPtKey = this.selectButtonVariableType.GetSelectedKeyList();
            if (VarPtKey.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"),
                                GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"),
                                GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_FNDFL_CS stcData = new gdbAdapter.T_FNDFL_CS();
            stcData.nObjectType = this.selectButtonVariableType.SelectedIndex;
            stcData.dValue = this.txtValue.GetValue();

            return dba.loadAdapter.AddFNdfl(VarPtKey, stcData, cmbLoadSet.Text);
        }

        /// <summary>
        /// Clears the selection, but only if there is one, and then restores the units and default
        /// values.
        /// </summary>
        private void Reset()
        {
            List<uint> VarPtKey = this.selectButtonVariableType.GetSelectedKeyList();
            if(VarPtKey.Count > 0)
            {
                this.selectButtonVariableType.DeselectSelectedKeys();
            }

            InitCtrls();
            Data2Dlg();
        }
        private void InitHandler()
        {
            this.selectButtonVariableType.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(selectButtonVariableType_SelectedKeyListChanged);
        }

        /// <summary>
        /// Makes the same checks as Dlg2Data, including the boundary set check, even though the
        /// preview call receives no set name.
        /// </summary>
        protected override bool AddPreviewData()
        {
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
            {
                return false;
            }

            List<uint> VarPtKey = this.selectButtonVariableType.GetSelectedKeyList();
            if (VarPtKey.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"),
                                GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"),
                                GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_FNDFL_CS stcData = new gdbAdapter.T_FNDFL_CS();
            stcData.nObjectType = this.selectButtonVariableType.SelectedIndex;
            stcData.dValue = this.txtValue.GetValue();

            return dba.loadAdapter.AddPreviewFNdfl(stcData, VarPtKey);
        }

        // 화면 Control event 처리 //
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
            // The preview is checked before Reset, while the selection that produced it still
            // exists.
            CheckPreviewData(true);

            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // The preview is handled before deselecting, because deselecting changes the key
                // list and would otherwise fire another preview update.
                CheckPreviewData(false);
                this.selectButtonVariableType.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The preview is cleaned up only when a selection exists. With an empty selection the
            // dialog just closes.
            List<uint> VarPtKey = this.selectButtonVariableType.GetSelectedKeyList();
            if(VarPtKey.Count > 0)
            {
                CheckPreviewData(false);
                this.selectButtonVariableType.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                this.selectButtonVariableType.DeselectSelectedKeys();
            }
        }

        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            // The form is disposed explicitly because a form shown with ShowDialog is not disposed
            // when it closes.
            LoadSet frm = new LoadSet();
            frm.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void chkReview_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any change to the selected keys, including the deselection done by OK, Apply and Reset,
        /// refreshes the preview.
        /// </summary>
        private void selectButtonVariableType_SelectedKeyListChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }

        // help
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help goes to the main form only when a database is connected and a main form exists;
            // otherwise the request is ignored.
            GTS2D_adp.DBAdapter dbo = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dbo.isConnectDB())
            {
                GTS2D_adp.FormMainBase fmd = dbo.CtrlManager.FormMain;
                if (fmd != null)
                {
                    fmd.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
