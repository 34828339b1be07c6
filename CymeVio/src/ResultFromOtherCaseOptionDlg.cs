/*
 * Edits an analysis time range and a yield-progress setting that is either automatic, given by a
 * start value and a calculation interval, or a single fixed value. The values sit in private
 * fields behind plain properties. Data2Dlg copies them into the text boxes and radio buttons, and
 * Dlg2Data parses the text back; the OK button needs Dlg2Data to succeed before it closes with
 * DialogResult.OK. The radio buttons pick mode 0 or 1, and YieldProgressTypeChanged enables only
 * that mode's inputs.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

using CymeVio.Properties;

namespace CymeVio
{
    public partial class ResultFromOtherCaseOptionDlg : SFormBase
    {
        private double _StartTime;
        private double _EndTime;
        /// <summary>
        /// These defaults, 0.1, 0.001 and 0.2, are the same values Reset and Data2Dlg restore.
        /// </summary>
        private double _Initial = 0.1;
        private double _Increment = 0.001;
        private double _YieldProgress = 0.2;
        /// <summary>
        /// 0 selects the automatic mode (rdoAuto) and any other value the fixed mode (rdoSchedule);
        /// Dlg2Data only ever writes 0 or 1.
        /// </summary>
        private int _YieldProgressType;

        public double StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public double EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        public double Initial
        {
            get { return _Initial; }
            set { _Initial = value; }
        }

        public double Increment
        {
            get { return _Increment; }
            set { _Increment = value; }
        }

        public double YieldProgress
        {
            get { return _YieldProgress; }
            set { _YieldProgress = value; }
        }

        public int YieldProgressType
        {
            get { return _YieldProgressType; }
            set { _YieldProgressType = value; }
        }

        public ResultFromOtherCaseOptionDlg()
        {
            // The controls must exist before ApplyLanguage writes their captions, so this order is
            // required.
            InitializeComponent();

            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            grpAnalysisTime.Text       = TM._LS("IDS_SET_ANALTIME");

            lbStartTime.Text = TM._LS("IDS_START_TIME");
            lbEndTime.Text = TM._LS("IDS_END_TIME");

            grpYieldProgress.Text = TM._LS("IDS_SET_YIELDPROGRESS");
            lbInitial.Text = TM._LS("IDS_SEISML_STARTCAL");
            lbIncrement.Text = TM._LS("IDS_SEISML_INTERVALCAL");
            lbYieldProgress.Text = TM._LS("IDS_SEISML_YIELDPROGRESS");
            rdoAuto.Text = TM._LS("IDS_SEISML_AUTO");
            rdoSchedule.Text = TM._LS("IDS_SEISML_MANUAL");

            btnOK.Text       = TM._LS("IDS_OK");
            btnCancel.Text   = TM._LS("IDS_CANCEL");

            Text             = TM._LS("IDS_CMD_RFOC_OPTION");

            // Both time-unit labels show the same unit text, fetched once for D_UNITSYS._SEC.
            var unit = cAdapter.GetUnitSystem(D_UNITSYS._SEC);

            lbStartTimeUnit.Text = unit;
            lbEndTimeUnit.Text = unit;
        }

        #region CtrlDatas
        /// <summary>
        /// Stops at the first bad field, shows a message, focuses that box and returns false, so
        /// the dialog stays open. Fields parsed before the failure keep their new values, and
        /// TryParse writes its out argument either way, so the failing field is left at 0.
        /// </summary>
        public override bool Dlg2Data()
        {
            if (rdoAuto.Checked == true)
                _YieldProgressType = 0;
            else
                _YieldProgressType = 1;

            if (double.TryParse(txtStartTime.Text, out _StartTime) == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                txtStartTime.Focus();
                return false;
            }

            if (double.TryParse(txtEndTime.Text, out _EndTime) == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                txtEndTime.Focus();
                return false;
            }

            if (_YieldProgressType == 0)
            {
                if (double.TryParse(txtInitial.Text, out _Initial) == false)
                {
                    MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                    txtInitial.Focus();
                    return false;
                }

                if (double.TryParse(txtIncrement.Text, out _Increment) == false)
                {
                    MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                    txtIncrement.Focus();
                    return false;
                }

                // The interval must be strictly positive; 0 or a negative value gets its own
                // message.
                if (_Increment <= 0.0)
                {
                    MessageBox.Show(TM._LS("IDS_CMD_INCREMENT_DATA_ERROR"), DBAdapter.GetProductName());
                    txtIncrement.Focus();
                    return false;
                }

                // The unused fixed value is stored as 0, so YieldProgress reads 0 in automatic
                // mode, just as Initial and Increment read 0 in fixed mode.
                _YieldProgress = 0.0;
            }
            else
            {
                if (double.TryParse(txtYieldProgress.Text, out _YieldProgress) == false)
                {
                    MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                    txtYieldProgress.Focus();
                    return false;
                }

                _Initial = _Increment = 0.0;
            }
            return true;
        }

        /// <summary>
        /// Values are formatted with the current culture, the same culture double.TryParse reads in
        /// Dlg2Data, so 0.001 is written as text and parsed back to the same value.
        /// </summary>
        public override void Data2Dlg()
        {
            txtStartTime.Text = string.Format("{0}", _StartTime);
            txtEndTime.Text = string.Format("{0}", _EndTime);

            if (_YieldProgressType == 0)
            {
                // This shows the default 0.2 in the disabled box instead of the 0 that Dlg2Data
                // stored. It overwrites the field, so the YieldProgress property changes as well.
                _YieldProgress = 0.2;

                rdoAuto.Checked = true;
                rdoSchedule.Checked = false;
            }
            else
            {
                // These defaults replace the zeros from Dlg2Data, so the Initial and Increment
                // properties change too.
                _Initial = 0.1;
                _Increment = 0.001;

                rdoAuto.Checked = false;
                rdoSchedule.Checked = true;
            }

            txtInitial.Text = string.Format("{0}", _Initial);
            txtIncrement.Text = string.Format("{0}", _Increment);
            txtYieldProgress.Text = string.Format("{0}", _YieldProgress);
        }

        /// <summary>
        /// Fields change at once, so pressing Cancel after Reset still leaves the properties at
        /// these defaults.
        /// </summary>
        void Reset()
        {
            _StartTime = 0.0;
            _EndTime = 0.0;
            _Initial = 0.1;
            _Increment = 0.001;
            _YieldProgress = 0.2;
            _YieldProgressType = 0;
            UpdateData();
        }

        public void UpdateData()
        {
            // Setting Checked in Data2Dlg may not raise CheckedChanged when the value is
            // unchanged, so the enabled state is refreshed explicitly afterwards.
            Data2Dlg();

            YieldProgressTypeChanged();
        }

        public void YieldProgressTypeChanged()
        {
            if (rdoAuto.Checked == true)
            {
                lbYieldProgress.Enabled = txtYieldProgress.Enabled = false;

                lbInitial.Enabled       = lbIncrement.Enabled   = txtInitial.Enabled = txtIncrement.Enabled = true;
            }
            
            if (rdoSchedule.Checked == true) 
            {
                lbYieldProgress.Enabled = txtYieldProgress.Enabled = true;

                lbInitial.Enabled       = lbIncrement.Enabled   = txtInitial.Enabled = txtIncrement.Enabled = false;
            }
        }
        #endregion

        #region Events
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data() == false)
                return;

            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Dlg2Data is not called here, so the properties keep their earlier values, apart from any
        /// changes made by Reset.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch runs it twice, once for each button,
        /// with the same end result.
        /// </summary>
        private void rdoSchedule_CheckedChanged(object sender, EventArgs e)
        {
            YieldProgressTypeChanged();
        }
        #endregion
    }
}
