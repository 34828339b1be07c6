/*
 * Lets the user pick curves and turns the dialog's inputs into an edge seed through the mesh
 * adapter, either as a preview or as a stored seed. The combo box index (0 to 3) picks one of four
 * seeding methods, and that same index decides which inputs are visible, which rule CheckData
 * applies, and which AddSeedN or AddPreviewSeedN call is made. OnLoadForm first moves the
 * method-specific inputs into place and then calls InitCtrls, which resets every value and either
 * loads an existing seed's name and curve (SelectedKey non-zero) or fetches a new default name.
 * Dlg2Data and AddPreviewData run the same checks in the same order: connection, curve selection,
 * name, then CheckData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public partial class EdgeSeed : LFormBase
    {
        // _selectedKey가 0 이면 모드 추가, _selectedKey가 0이 아니면 모드 수정
        uint _selectedKey = 0;
        /// <summary>
        /// Must be set before the form loads, because OnLoadForm calls InitCtrls, which reads it.
        /// Reset also reads it again through InitCtrls.
        /// </summary>
        public uint SelectedKey
        {
            set { _selectedKey = value; }
            get { return _selectedKey; }
        }

        public EdgeSeed()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized strings replace the designer's fixed
            // texts and combo items.
            ApplyLanguage();

            SetPreviewType(D_LABEL._SEED);

            // Hooks selection changes so that each change of the picked curves refreshes the
            // preview.
            InitHandler();
        }

        protected override void ApplyLanguage()
        {
            lblIntervalLength.Text = TM._LS("IDS_CMD_EDGESEED_INTERVAL_LENG");
            // Clearing first keeps exactly four items. Their order (interval, count, linear
            // length, linear ratio) must match the indexes 0 to 3 that every method in this class
            // switches on.
            cmbSeedingMethod.Items.Clear();
            cmbSeedingMethod.Items.AddRange(new object[] { TM._LS("IDS_CMD_EDGESEED_INTERVAL_LENG"), TM._LS("IDS_CMD_EDGESEED_DIV_COUNT"), 
                TM._LS("IDS_CMD_EDGESEED_LINEAR_LENGTH"), TM._LS("IDS_CMD_EDGESEED_LINEAR_RATIO") });
            lblSeedingMethod.Text = TM._LS("IDS_CMD_EDGESEED_SEEDING_METHOD");
            lblRatio.Text = TM._LS("IDS_CMD_EDGESEED_RATIO");
            lblDiv.Text = TM._LS("IDS_CMD_EDGESEED_DIV");
            chkSymmetric.Text = TM._LS("IDS_CMD_EDGESEED_SYMMETRIC");
            lblName.Text = TM._LS("IDS_NAME");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            lblSLen.Text = TM._LS("IDS_CMD_EDGESEED_START");
            lblELen.Text = TM._LS("IDS_CMD_EDGESEED_END");
            btnSelectEdges.Text = TM._LS("IDS_CMD_SELECT_CURVE");

            this.Text = TM._LS("IDS_SWX_FORMMAIN_RBTNEDGESEED");
        }

        public override void InitCtrls()
        {
            // If the index actually changes (for example from -1 on first load, or from 2 after a
            // reset), this raises SelectedIndexChanged, which shows the interval row and hides the
            // other inputs.
            cmbSeedingMethod.SelectedIndex = 0;

            txtInterval.SetUnitType(D_UNITSYS._LENGTH);
            untInterval.SetUnitType(D_UNITSYS._LENGTH);
            txtSLen.SetUnitType(D_UNITSYS._LENGTH);
            untSLen.SetUnitType(D_UNITSYS._LENGTH);
            txtELen.SetUnitType(D_UNITSYS._LENGTH);
            untELen.SetUnitType(D_UNITSYS._LENGTH);

            // Each length box is cleared and then set to 0.0, so stale text from a previous seed
            // cannot survive a reset.
            txtInterval.ResetText();
            txtInterval.SetValue(0.0);

            txtSLen.ResetText();
            txtSLen.SetValue(0.0);

            txtELen.ResetText();
            txtELen.SetValue(0.0);

            // Ratio and division count carry no unit, so they are reset through plain text.
            txtRatio.Text = "0";
            txtDiv.Text = "0";

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            // Edit mode: loads the stored seed's name, then replaces whatever is selected with
            // this one key as a curve selection.
            if (_selectedKey > 0)
            {
                T_SEED_CS pSeed = new T_SEED_CS();
                db.meshAdapter.GetSeed(_selectedKey, pSeed);
                txtName.Text = pSeed.strName;

                List<uint> kList = new List<uint>();
                kList.Clear();
                kList.Add(_selectedKey);
                db.SelectControl.DeselectAll(null);
                db.SelectControl.AddSelect(null, kList, SelectType._CURVE);
            }
            else
            {
                // Add mode: the adapter supplies a default name for the new seed.
                txtName.Text = db.meshAdapter.GetSeedNewName(string.Empty);
            }
        }

        /// <summary>
        /// Commits the seed. Any failed check shows a message and returns false, which keeps the
        /// dialog open for OK.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return false;
            }

            // 선택된 Key를 가져온다.
            List<uint> kList = btnSelectEdges.GetSelectedKeyList();
            if (kList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), DBAdapter.GetProductName());
                return false;
            }

            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            if (CheckData() == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_EDGESEED_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
                return false;
            }

            // The index decides which adapter call is made. Its meaning must stay in step with
            // CheckData and AddPreviewData.
            int idxMethod = cmbSeedingMethod.SelectedIndex;

            bool result = false;
            if (idxMethod == 0)
            {
                result = db.meshAdapter.AddSeed1(kList, txtInterval.GetValue(), txtName.Text);
            }
            else if (idxMethod == 1)
            {
                // Count mode reuses txtInterval. The cast truncates its value, so 4.9 would become
                // 4.
                result = db.meshAdapter.AddSeed2(kList, (int)txtInterval.GetValue(), txtName.Text);
            }
            else if (idxMethod == 2)
            {
                result = db.meshAdapter.AddSeed3(kList, txtSLen.GetValue(), txtELen.GetValue(), (int)txtDiv.GetValue(), chkSymmetric.Checked, txtName.Text);
            }
            else if (idxMethod == 3)
            {
                // The ratio may be typed as a fraction. For example, "3/2" splits into two parts
                // and gives 1.5. "3/0" leaves dRatio at 0.0. A part that fails TryParse counts as
                // 0. Text with no slash, or with more than one (such as "1/2/3"), falls back to
                // GetValue.
                double dRatio = 0.0;
                string[] numRatio = txtRatio.Text.Split(new char[] { '/' });
                if (numRatio.Length == 2)
                {
                    double[] num = new double[2];
                    for (int i = 0; i < 2; ++i)
                        double.TryParse(numRatio[i], out num[i]);
                    if (num[1] != 0) dRatio = num[0] / num[1];
                }
                else
                {
                    dRatio = txtRatio.GetValue();
                }

                result = db.meshAdapter.AddSeed4(kList, dRatio, (int)txtDiv.GetValue(), chkSymmetric.Checked, txtName.Text);
            }

            // After a successful commit, a fresh default name is fetched so the next Apply does
            // not reuse the one just stored.
            if (result == true)
            {
                txtName.Text = db.meshAdapter.GetSeedNewName(string.Empty);
            }

            return result;

        }

        private void InitHandler()
        {
            btnSelectEdges.SelectedKeyListChanged += btnSelectEdges_SelectedKeyListChanged;
        }

        /// <summary>
        /// Requires positive inputs for the chosen method and returns true for any index outside 0
        /// to 3. It parses the ratio the same way Dlg2Data does, so "0/5" and "5/0" both give 0 and
        /// fail.
        /// </summary>
        private bool CheckData()
        {
            int idxMethod = cmbSeedingMethod.SelectedIndex;
            // Indexes 0 and 1 both check txtInterval because count mode shares that box.
            if (idxMethod == 0) // 1
            {
                if (txtInterval.GetValue() <= 0)
                {
                    return false;
                }
            }
            else if (idxMethod == 1)  // 2
            {
                if (txtInterval.GetValue() <= 0)
                {
                    return false;
                }
            }
            else if (idxMethod == 2) // 3
            {
                if (txtSLen.GetValue() <= 0)
                {
                    return false;
                }
                if (txtELen.GetValue() <= 0)
                {
                    return false;
                }
                if (txtDiv.GetValue() <= 0)
                {
                    return false;
                }
            }
            else if (idxMethod == 3) // 4
            {
                if (txtDiv.GetValue() <= 0)
                {
                    return false;
                }
                
                double dRatio = 0.0;
                string[] numRatio = txtRatio.Text.Split(new char[] { '/' });
                if (numRatio.Length == 2)
                {
                    double[] num = new double[2];
                    for (int i = 0; i < 2; ++i)
                        double.TryParse(numRatio[i], out num[i]);
                    if (num[1] != 0) dRatio = num[0] / num[1];
                }
                else
                {
                    dRatio = txtRatio.GetValue();
                }

                if (dRatio <= 0.0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deselects the picked curves and then reinitializes. In edit mode, InitCtrls selects
        /// _selectedKey again.
        /// </summary>
        private void Reset()
        {
            List<uint> kList = btnSelectEdges.GetSelectedKeyList();
            if (kList.Count > 0)
            {
                btnSelectEdges.DeselectSelectedKeys();
            }
            InitCtrls();
        }

        /// <summary>
        /// Mirrors Dlg2Data step for step but calls the preview variants, and it does not fetch a
        /// new name.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return false;
            }

            // 선택된 Key를 가져온다.
            List<uint> kList = btnSelectEdges.GetSelectedKeyList();
            if (kList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), DBAdapter.GetProductName());
                return false;
            }

            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            if (CheckData() == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_EDGESEED_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
                return false;
            }

            int idxMethod = cmbSeedingMethod.SelectedIndex;

            bool result = false;
            if (idxMethod == 0)
            {
                result = db.meshAdapter.AddPreviewSeed1(kList, txtInterval.GetValue(), txtName.Text);
            }
            else if (idxMethod == 1)
            {
                result = db.meshAdapter.AddPreviewSeed2(kList, (int)txtInterval.GetValue(), txtName.Text);
            }
            else if (idxMethod == 2)
            {
                result = db.meshAdapter.AddPreviewSeed3(kList, txtSLen.GetValue(), txtELen.GetValue(), (int)txtDiv.GetValue(), chkSymmetric.Checked, txtName.Text);
            }
            else if (idxMethod == 3)
            {
                double dRatio = 0.0;
                string[] numRatio = txtRatio.Text.Split(new char[] { '/' });
                if (numRatio.Length == 2)
                {
                    double[] num = new double[2];
                    for (int i = 0; i < 2; ++i)
                        double.TryParse(numRatio[i], out num[i]);
                    if (num[1] != 0) dRatio = num[0] / num[1];
                }
                else
                {
                    dRatio = txtRatio.GetValue();
                }

                result = db.meshAdapter.AddPreviewSeed4(kList, dRatio, (int)txtDiv.GetValue(), chkSymmetric.Checked, txtName.Text);
            }

            return result;
        }

        #region Control Event handler

        /// <summary>
        /// The designer places the method-specific rows below the buttons (txtSLen at y 296). This
        /// shifts them up so their first row lines up with txtInterval in form coordinates.
        /// Example: 41 + 46 = 87, so hOffset = 296 - 87 = 209, and txtSLen moves to 87 while txtDiv
        /// moves from 323 to 114.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            Point pBefore = txtInterval.Location;
            Point pAfter = txtSLen.Location;

            int hOffset = pAfter.Y - (pBefore.Y + grpSeedingMethod.Location.Y);
            pAfter = lblSLen.Location;
            pAfter.Y -= hOffset;
            lblSLen.Location = pAfter;

            pAfter = txtSLen.Location;
            pAfter.Y -= hOffset;
            txtSLen.Location = pAfter;

            pAfter = untSLen.Location;
            pAfter.Y -= hOffset;
            untSLen.Location = pAfter;

            pAfter = lblELen.Location;
            pAfter.Y -= hOffset;
            lblELen.Location = pAfter;

            pAfter = txtELen.Location;
            pAfter.Y -= hOffset;
            txtELen.Location = pAfter;

            pAfter = untELen.Location;
            pAfter.Y -= hOffset;
            untELen.Location = pAfter;

            pAfter = lblDiv.Location;
            pAfter.Y -= hOffset;
            lblDiv.Location = pAfter;

            pAfter = txtDiv.Location;
            pAfter.Y -= hOffset;
            txtDiv.Location = pAfter;


            pAfter = txtRatio.Location;
            // The ratio row gets its own offset: 350 - 87 = 263, which puts txtRatio at 87. That
            // is the same height as the start/end row, which works because methods 2 and 3 never
            // show both rows at once.
            hOffset = pAfter.Y - (pBefore.Y + grpSeedingMethod.Location.Y);
            pAfter = lblRatio.Location;
            pAfter.Y -= hOffset;
            lblRatio.Location = pAfter;

            pAfter = txtRatio.Location;
            pAfter.Y -= hOffset;
            txtRatio.Location = pAfter;

            Size size = this.Size;
            // The form ends 50 pixels below the OK button: 259 + 23 + 50 = 332. This cuts off the
            // area the moved rows used to fill.
            size.Height = (btnOK.Location.Y + btnOK.Size.Height) + 50;
            this.Size = size;

            // Called last, so the combo index change shows or hides controls that are already in
            // their final positions.
            InitCtrls();
        }

        private void cmbSeedingMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idxMethod = cmbSeedingMethod.SelectedIndex;
            bool typeLength = false;
            // Only count mode switches the interval box to whole numbers. Only interval mode gives
            // it a length unit.
            bool valueTypeDouble = true;

            switch (idxMethod)
            {
                case 0:
                    typeLength = true;

                    lblIntervalLength.Text = TM._LS("IDS_CMD_EDGESEED_INTERVAL_LENG");
                    lblIntervalLength.Show();
                    txtInterval.Show();
                    untInterval.Show();
                    untInterval.Enabled = true;

                    lblSLen.Hide();
                    txtSLen.Hide();
                    untSLen.Hide();
                    lblELen.Hide();
                    txtELen.Hide();
                    untELen.Hide();
                    lblDiv.Hide();
                    txtDiv.Hide();
                    
                    lblRatio.Hide();
                    txtRatio.Hide();
                    // The symmetric option is enabled only for the two linear methods (indexes 2
                    // and 3), which are the ones that pass chkSymmetric to the adapter.
                    chkSymmetric.Enabled = false;
                    break;
                case 1:
                    valueTypeDouble = false;

                    lblIntervalLength.Text = TM._LS("IDS_CMD_EDGESEED_DIV_COUNT");
                    lblIntervalLength.Show();
                    txtInterval.Show();
                    untInterval.Show();
                    untInterval.Enabled = false;

                    lblSLen.Hide();
                    txtSLen.Hide();
                    untSLen.Hide();
                    lblELen.Hide();
                    txtELen.Hide();
                    untELen.Hide();
                    lblDiv.Hide();
                    txtDiv.Hide();
                    
                    lblRatio.Hide();
                    txtRatio.Hide();
                    chkSymmetric.Enabled = false;
                    break;
                case 2:
                    lblIntervalLength.Hide();
                    txtInterval.Hide();
                    untInterval.Hide();

                    lblSLen.Show();
                    txtSLen.Show();
                    untSLen.Show();
                    lblELen.Show();
                    txtELen.Show();
                    untELen.Show();
                    lblDiv.Show();
                    txtDiv.Show();
                    
                    lblRatio.Hide();
                    txtRatio.Hide();
                    chkSymmetric.Enabled = true;
                    break;
                case 3:
                    lblIntervalLength.Hide();
                    txtInterval.Hide();
                    untInterval.Hide();

                    lblSLen.Hide();
                    txtSLen.Hide();
                    untSLen.Hide();
                    lblELen.Hide();
                    txtELen.Hide();
                    untELen.Hide();
                    lblDiv.Show();
                    txtDiv.Show();
                    
                    lblRatio.Show();
                    txtRatio.Show();
                    chkSymmetric.Enabled = true;
                    break;
                default:
                    break;
            }

            // Count mode gets no unit, so the count is not converted as a length.
            if (typeLength)
            {
                txtInterval.SetUnitType(D_UNITSYS._LENGTH);
                untInterval.SetUnitType(D_UNITSYS._LENGTH);
            }
            else
            {
                txtInterval.SetUnitType(D_UNITSYS._NONE);
                untInterval.SetUnitType(D_UNITSYS._NONE);
            }
            txtInterval.SetValueType(valueTypeDouble);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Runs before Reset, which clears the selected keys and reinitializes the inputs.
            CheckPreviewData(true);

            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when the commit succeeds. On failure, Dlg2Data has already
            // shown a message and the dialog stays open.
            if (Dlg2Data()) // Dialog Data --> Data Class
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Preview and selection cleanup happen only when curves are still selected. The dialog
            // closes with Cancel either way.
            List<uint> kList = btnSelectEdges.GetSelectedKeyList();
            if (kList.Count > 0)
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
            }

            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Same as OK but keeps the dialog open for further seeds. Because btnApply is the
            // AcceptButton, pressing Enter also lands here.
            if (Dlg2Data()) // Dialog Data --> Data Class
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
            }
        }

        private void btnSelectEdges_SelectedKeyListChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return;
            }
            // If no main form is set, the null-conditional call does nothing.
            db.CtrlManager.FormMain?.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion


    }
}
