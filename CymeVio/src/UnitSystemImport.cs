/*
 * A dialog for picking force, length and time units for one list item whose type does not yet have
 * all three base units fixed. The constructor rejects items that already have all three base units
 * set, maps each radio button into arrays indexed by the adapter's unit index constants, and shows
 * the item's name. The Load handler then reads the project module and post mode from the database
 * adapter before preselecting buttons. Buttons fill in the current or default units, and the three
 * closing buttons report OK, Yes or Cancel so the caller can read the chosen indices through the
 * three public properties.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class UnitSystemImport : SFormBase
    {
        /// <summary>
        /// The item carries a D_UNIT_INDEX in its Tag for the fixed base units and, in sub-items 3
        /// to 5, boxed int Tags holding earlier chosen indices, negative for none.
        /// </summary>
        private ListViewItem _item;
        /// <summary>
        /// Each array position equals the adapter's unit index, so a button's slot is the value
        /// reported back; slots without a button stay null.
        /// </summary>
        private RadioButton[] _aRdoForce;
        private RadioButton[] _aRdoLength;
        private RadioButton[] _aRdoTime;

        public int UnitForceIndex
        {
            get
            {
                return GetUnitIndex(_aRdoForce);
            }
        }
        public int UnitLengthIndex
        {
            get
            {
                return GetUnitIndex(_aRdoLength);
            }
        }
        public int UnitTimeIndex
        {
            get
            {
                return GetUnitIndex(_aRdoTime);
            }
        }

        /// <summary>
        /// Returns the slot of the first checked button, skipping null slots such as the year entry
        /// in the time array, or -1 when nothing is checked.
        /// </summary>
        private int GetUnitIndex(RadioButton[] aRdo)
        {
            for (int i = 0; i < aRdo.Length; i++)
            {
                RadioButton rdo = aRdo[i];
                if (rdo != null && rdo.Checked)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Throws when the item's type already has all three base units, so construction doubles as
        /// a precondition check; a caller must catch it rather than show the dialog.
        /// </summary>
        public UnitSystemImport(ListViewItem item)
        {
            InitializeComponent();
            // Runs after InitializeComponent so localized texts replace the designer's fixed
            // strings.
            ApplyLanguage();

            _item = item;
            if (!CheckItem())
            {
                throw new System.Exception();
            }

            InitializeCheckBoxArray();
            InitializeTitle();
        }

        protected override void ApplyLanguage()
        {
            this.lblTitle.Text                  = GTS2D_adp.TM._LS("IDS_CMD_UNITSYSMTEIMPORT_TITLE");
            this.btnSetDefault.Text             = GTS2D_adp.TM._LS("IDS_CMD_UNITSYSMTEIMPORT_SET_DEFAULT");
            this.btnSetCurrent.Text             = GTS2D_adp.TM._LS("IDS_CMD_UNITSYSMTEIMPORT_SET_CURRENT");
            this.grpForceUnit.Text              = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_FORCE_UNIT");
            this.grpLengthUnit.Text             = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_LENGTH_UNIT");
            this.grpTimeUnit.Text               = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_TIME_UNIT");
            this.btnApplyAll.Text               = GTS2D_adp.TM._LS("IDS_CMD_UNITSYSMTEIMPORT_APPLY_ALL");
            this.btnApply.Text                  = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text                  = GTS2D_adp.TM._LS("IDS_CANCEL");
            this.Text                           = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_UNIT_SETTING");
        }

        private bool CheckItem()
        {
            // The Tag must hold a D_UNIT_INDEX; any other value throws an invalid cast here.
            gdbAdapter.D_UNIT_INDEX unit = (gdbAdapter.D_UNIT_INDEX)_item.Tag;

            // 이미 단위계에 영향을 받은 타입들이면
            if (unit.nBase_Force >= 0 && unit.nBase_Length >= 0 && unit.nBase_Time >= 0)
                return false;
            
            // If even one base index is negative, the item still has a unit to choose and the
            // dialog proceeds.
            return true;
        }

        private void InitializeCheckBoxArray()
        {
            _aRdoForce = new RadioButton[gdbAdapter.D_UNITSYS_FORCE._LAST_INDEX + 1];
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_KG] = rdoForceKgf;
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_TON] = rdoForceTonf;
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_N] = rdoForceN;
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_KN] = rdoForceKN;
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF] = rdoForceLbf;
            _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP] = rdoForceKips;

            _aRdoLength = new RadioButton[gdbAdapter.D_UNITSYS_LENGTH._LAST_INDEX + 1];
            _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM] = rdoLengthCm;
            _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT] = rdoLengthFt;
            _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN] = rdoLengthInch;
            _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._INDEX_M] = rdoLengthM;
            _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM] = rdoLengthMm;
            
            _aRdoTime = new RadioButton[gdbAdapter.D_UNITSYS_TIME._LAST_INDEX + 1];
            _aRdoTime[gdbAdapter.D_UNITSYS_TIME._INDEX_DAY] = rdoTimeDay;
            _aRdoTime[gdbAdapter.D_UNITSYS_TIME._INDEX_HOUR] = rdoTimeHour;
            _aRdoTime[gdbAdapter.D_UNITSYS_TIME._INDEX_MIN] = rdoTimeMin;
            _aRdoTime[gdbAdapter.D_UNITSYS_TIME._INDEX_SEC] = rdoTimeSec;
            // The time array has a year slot with no button; it is set null so GetUnitIndex and
            // btnSetCurrent_Click skip it.
            _aRdoTime[gdbAdapter.D_UNITSYS_TIME._INDEX_YEAR] = null;
        }

        private void InitializeTitle()
        {
            txtTitleName.Text = _item.SubItems[0].Text;
        }

        /// <summary>
        /// Called only from the Load handler, which must first set grpTimeUnit.Tag; the bool
        /// unboxing below throws if Tag is still null.
        /// </summary>
        private void InitializeRadioButton()
        {
            gdbAdapter.D_UNIT_INDEX unit = (gdbAdapter.D_UNIT_INDEX)_item.Tag;
            InitializeRadioButton(grpForceUnit, _aRdoForce, unit.nBase_Force, (int)_item.SubItems[3].Tag, gdbAdapter.D_UNITSYS_FORCE._DEFAULT_INDEX);
            InitializeRadioButton(grpLengthUnit, _aRdoLength, unit.nBase_Length, (int)_item.SubItems[4].Tag, gdbAdapter.D_UNITSYS_LENGTH._DEFAULT_INDEX);
            // False when the time group was locked in Load, which leaves it at the designer
            // default of sec.
            if ((bool)grpTimeUnit.Tag)
            {
                InitializeRadioButton(grpTimeUnit, _aRdoTime, unit.nBase_Time, (int)_item.SubItems[5].Tag, gdbAdapter.D_UNITSYS_TIME._DEFAULT_INDEX);
            }
        }

        /// <summary>
        /// A non-negative original index locks the group on that unit; otherwise the group stays
        /// editable and shows the earlier choice, or the default when there is none. For example,
        /// org -1 and mod 2 enables the group and checks slot 2; org 3 disables it and checks slot
        /// 3 whatever mod holds.
        /// </summary>
        private void InitializeRadioButton(GroupBox groupBox, RadioButton[] aRdoBtn, int nOrgIndex, int nModIndex, int nDefaultIndex)
        {
            groupBox.Enabled = (nOrgIndex < 0) ? true : false;
            if (groupBox.Enabled)
            {
                if (nModIndex < 0)
                {
                    // Checking one radio button clears the others in the same group box, so one
                    // assignment is enough.
                    aRdoBtn[nDefaultIndex].Checked = true;
                }
                else
                {
                    aRdoBtn[nModIndex].Checked = true;
                }
            }
            else
            {
                aRdoBtn[nOrgIndex].Checked = true;
            }
        }

        /// <summary>
        /// Turning this off also hides the title bar control box, leaving only the OK and apply-all
        /// buttons to close the dialog.
        /// </summary>
        public void EnableCloseButton(bool bShow)
        {
            btnClose.Enabled = bShow;
            ControlBox = bShow;
        }

        #region Event handler

        /// <summary>
        /// If the database is not connected or the module lookup fails, the method returns before
        /// InitializeRadioButton, so every group keeps its designer default and stays enabled.
        /// </summary>
        private void UnitSystem_Load(object sender, EventArgs e)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (!pDoc.isConnectDB())
                return;

            uint uiProjModule = 0;
            uint uiAnalType = 0;

            if (!pDoc.mainAdapter.GetCurProjModule(ref uiProjModule, ref uiAnalType))
                return;

            bool bPostMode = pDoc.mainAdapter.IsPostMode();
            // Defaults to initializing the time group; only the branch below clears it.
            grpTimeUnit.Tag = true;
            // In post mode for the foundation module (16) the whole time group is locked and left
            // uninitialised.
            if (uiProjModule == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PILE)
            {
                if (bPostMode)
                {
                    grpTimeUnit.Tag = false;
                    grpTimeUnit.Enabled = false;
                }
            }
            else if (uiProjModule == 8u)
            {
                // Here only the day choice is disabled; the rest of the time group stays usable.
                if (pDoc.mainAdapter.IsPostEnable())
                    rdoTimeDay.Enabled = false;
            }

            InitializeRadioButton();
        }

        /// <summary>
        /// Copies the project's current units into the groups that are still editable; locked
        /// groups keep the item's fixed units.
        /// </summary>
        private void btnSetCurrent_Click(object sender, EventArgs e)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (!pDoc.isConnectDB())
                return;

            gdbAdapter.D_UNIT_INDEX unit = new gdbAdapter.D_UNIT_INDEX();
            if (!pDoc.mainAdapter.GetUnitIndexCurrent(ref unit))
                return;

            if ( grpForceUnit.Enabled )
                _aRdoForce[unit.nBase_Force].Checked = true;
            if ( grpLengthUnit.Enabled )
                _aRdoLength[unit.nBase_Length].Checked = true;
            // The null check covers a current time index that falls on the year slot, which has no
            // button.
            if (grpTimeUnit.Enabled && _aRdoTime[unit.nBase_Time] != null)
                _aRdoTime[unit.nBase_Time].Checked = true;
        }

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            if ( grpForceUnit.Enabled )
                _aRdoForce[gdbAdapter.D_UNITSYS_FORCE._DEFAULT_INDEX].Checked = true;
            if ( grpLengthUnit.Enabled )
                _aRdoLength[gdbAdapter.D_UNITSYS_LENGTH._DEFAULT_INDEX].Checked = true;
            if ( grpTimeUnit.Enabled )
                _aRdoTime[gdbAdapter.D_UNITSYS_TIME._DEFAULT_INDEX].Checked = true;
        }

        /// <summary>
        /// Yes rather than OK lets the caller tell apply-to-all apart from applying to this item
        /// only.
        /// </summary>
        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Forwards F1 help to the main form when the database is connected and a main form exists;
        /// otherwise the request is dropped.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (!pDoc.isConnectDB())
                return;

            FormMainBase pFormMain = pDoc.CtrlManager.FormMain;
            if (pFormMain != null)
                pFormMain.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion
    }
}
