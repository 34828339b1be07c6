/*
 * Lets the user change the local axes of selected 1D or 2D mesh elements. The constructor builds
 * the designer controls, adds the beta-angle combo in code and applies localized text; loading the
 * form then resets every control through InitCtrls. Dlg2Data turns the checked radio button into
 * an option code and passes the element type, the selected element keys, the reference element and
 * the angle to meshAdapter.AddElemLocalAxis. OK closes the form after a successful apply, while
 * Apply keeps it open for the next pick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using GTS2D_db;
using Syncfusion.Windows.Forms.Grid;
using MLib;

namespace CymeVio
{
    public partial class ChangeLocalAxis : SFormBase
    {
        #region UI 생성자

        public ChangeLocalAxis()
        {
            // InitializeComponent must run first, because InitCustomComponent adds the combo into
            // grpOption and ApplyLanguage sets text on controls it creates.
            this.InitializeComponent();

            this.InitCustomComponent();
            this.ApplyLanguage();
        }

        #endregion

        #region UI 설정 메서드

        protected override void ApplyLanguage()
        {
            rdoBetaAngle.Text    = TM._LS("IDS_CMD_CHANGELAX_BETA_ANGLE");
            rdoAlignLocal.Text   = TM._LS("IDS_CMD_CHANGELAX_ALIGN_LOCAL");
            rdoReverseNormal.Text = TM._LS("IDS_CMD_CHANGELAX_REVERSE_NORMAL");
            rdoAutoAlign.Text    = TM._LS("IDS_CMD_CHANGELAX_CONNECTED_AUTO");
            btnOK.Text           = TM._LS("IDS_OK"); 
            btnClose.Text        = TM._LS("IDS_CLOSE");
            btnApply.Text        = TM._LS("IDS_APPLY"); 
            btnSelectElements.Text    = TM._LS("IDS_CMD_SELECT_ELEMENT");
            btnSelectBaseElement.OrgText  = TM._LS("IDS_CMD_SELECT_BASE_ELEM");
            btnSelectBaseElement.Text = TM._LS("IDS_CMD_SELECT_BASE_ELEM");
            rdo1D.Text           = TM._LS("IDS_1DELEM");
            rdo2D.Text           = TM._LS("IDS_ADP_SELCCTRL_2DELEM");
            this.Text            = TM._LS("IDS_CMD_CHANGELAX");
        }

        /// <summary>
        /// Restores the defaults: the combo goes back to 0, and auto-align and 1D are checked.
        /// Reset reuses this method.
        /// </summary>
        public override void InitCtrls()
        {
            InitCombo();
            // Checking a radio that was unchecked fires its CheckedChanged handlers, which already
            // refresh the enabled states before the explicit call below.
            rdoAutoAlign.Checked = true;
            rdo1D.Checked = true;
            btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEMENT;
            btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEMENT1D;
            UpdateSelectButtonState();
        }

        #endregion
        #region 데이터 로직

        /// <summary>
        /// Returns false and changes nothing when no database is connected; otherwise it returns
        /// whatever AddElemLocalAxis reports.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            if (!dBAdapter.isConnectDB())
            {
                return false;
            }

            // Option codes are 0 reverse normal, 1 align to a reference element and 2 beta angle.
            // The default 3 remains when auto-align is the checked radio. refElemID and betaAngle
            // stay 0 for options that do not use them.
            int option = 3;
            uint refElemID = 0;
            double betaAngle = 0;

            if (rdoReverseNormal.Checked)
            {
                option = 0;
            }
            else if (rdoAlignLocal.Checked)
            {
                option = 1;

                // Get reference element
                uint refElemId;
                // The base-element button is in single-selection mode, so only one key is read.
                btnSelectBaseElement.GetSelectedKey(out refElemId);              
                refElemID = refElemId;
            }
            else if (rdoBetaAngle.Checked)
            {
                option = 2;
                // The combo is a drop-down list holding only 0 and 180, so Text is "0" or "180"
                // and converts to 0.0 or 180.0.
                betaAngle = Convert.ToDouble(cmbBetaAngle.Text);
            }
                
            // 0 means 1D elements and 1 means 2D elements.
            int elemType = rdo1D.Checked ? 0 : 1;

            List<uint> keys = btnSelectElements.GetSelectedKeyList();
            if (dBAdapter.meshAdapter.AddElemLocalAxis(elemType,keys, option, refElemID, betaAngle))
            {
                // The selection is cleared only after success, so a failed attempt keeps the
                // picked elements.
                dBAdapter.SelectControl.DeselectAll(this);
                return true;
            }
            return false;
        }

        #endregion

        #region 콤보박스

        /// <summary>
        /// The combo is created here, but its field is declared with the designer fields. It starts
        /// disabled, and UpdateSelectButtonState enables it only for the beta-angle option.
        /// </summary>
        private void InitCustomComponent()
        {
            cmbBetaAngle = new MComboBox();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();

            this.grpOption.Controls.Add(cmbBetaAngle);
            this.cmbBetaAngle.Enabled = false;
            this.cmbBetaAngle.FormattingEnabled = true;
            this.cmbBetaAngle.Location = new System.Drawing.Point(120, 122);
            this.cmbBetaAngle.Name = "cmbBetaAngle";
            this.cmbBetaAngle.Size = new System.Drawing.Size(91, 20);
            this.cmbBetaAngle.Strict = true;
            this.cmbBetaAngle.TabIndex = 4;
            this.cmbBetaAngle.DropDownStyle = ComboBoxStyle.DropDownList;

            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clearing first keeps repeated calls from Reset from adding the items twice.
        /// </summary>
        private void InitCombo()
        {
            this.cmbBetaAngle.Items.Clear();
            this.cmbBetaAngle.Items.Add(0);
            this.cmbBetaAngle.Items.Add(180);
            // Index 0 selects the first item, so the angle defaults to 0.
            this.cmbBetaAngle.SelectedIndex = 0;
        }

        #endregion

        #region 리셋
        /// <summary>
        /// Clears both selection buttons before InitCtrls restores the option defaults.
        /// </summary>
        private void Reset()
        {
            btnSelectElements.DeselectSelectedKeys();
            btnSelectBaseElement.DeselectSelectedKeys();

            InitCtrls();
        }
        #endregion

        #region 선택 버튼 상태 업데이트

        /// <summary>
        /// Only align-local enables the reference pick, and only beta angle enables the combo;
        /// auto-align and reverse normal disable both. If no radio is checked, the states are left
        /// as they are.
        /// </summary>
        private void UpdateSelectButtonState()
        {
            if (rdoAutoAlign.Checked)
            {
                btnSelectBaseElement.Enabled = false;
                cmbBetaAngle.Enabled = false;
            }
            else if (rdoReverseNormal.Checked)
            {
                btnSelectBaseElement.Enabled = false;
                cmbBetaAngle.Enabled = false;
            }
            else if (rdoAlignLocal.Checked)
            {
                btnSelectBaseElement.Enabled = true;
                cmbBetaAngle.Enabled = false;
            }
            else if (rdoBetaAngle.Checked)
            {
                btnSelectBaseElement.Enabled = false;
                cmbBetaAngle.Enabled = true;
            }
        }

        #endregion

        #region 이벤트 핸들러

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            // Checking the element button starts element picking as soon as the form opens.
            btnSelectElements.Checked = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Selections are cleared only when applying succeeds; element picking restarts either
            // way.
            if (Dlg2Data())
            {
                btnSelectElements.DeselectSelectedKeys();
                btnSelectBaseElement.DeselectSelectedKeys();
            }
            btnSelectElements.Checked = true;
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectButtonState();
        }

        /// <summary>
        /// Both the radio losing its check and the radio gaining it raise this event, so each
        /// branch tests the current state. In 2D mode align-local becomes the only usable option,
        /// which sends option 1 to Dlg2Data. Switching back to 1D re-enables the other radios but
        /// leaves align-local checked.
        /// </summary>
        private void rdo_CheckedChanged_1D2D(object sender, EventArgs e)
        {
            if (rdo1D.Checked)
            {
                rdoAutoAlign.Enabled = true;
                rdoReverseNormal.Enabled = true;
                rdoBetaAngle.Enabled = true;
                btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEMENT1D;
                btnSelectBaseElement.SelectType = GTS2D_adp.SelectType.ELEMENT1D;
                btnSelectBaseElement.Text = TM._LS("IDS_CMD_SELECT_BASE_ELEM");
            }
            else if (rdo2D.Checked)
            {
                rdoAutoAlign.Enabled = false;
                rdoReverseNormal.Enabled = false;
                rdoBetaAngle.Enabled = false;
                rdoAutoAlign.Checked = false;
                rdoReverseNormal.Checked = false;
                rdoAlignLocal.Checked = true;
                rdoBetaAngle.Checked = false;
                btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEMENT;
                btnSelectBaseElement.SelectType = SelectType.ELEMENT;
                btnSelectBaseElement.Text = TM._LS("IDS_CMD_SELECT_BASE_ELEM");
            }

            UpdateSelectButtonState();
        }
        
        /// <summary>
        /// Help is forwarded to the main form only when a database is connected and a main form
        /// exists; otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var dBAdapter = DBAdapter.GetDocPoint();
            if (dBAdapter.isConnectDB())
            {
                var formMain = dBAdapter.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #endregion

    }
}
