/*
 * Collects options for creating boundary elements on the meshes picked with btnSelectMeshSet,
 * either viscous boundaries (side and/or base) or a fluid-structure coupling surface, and passes
 * them to meshAdapter.AddVBound. The constructor builds and relabels the controls, and the Load
 * event runs InitCtrls, which sets defaults, syncs the enabled states and, the first time only,
 * inserts chkUseKKf and enlarges the layout. OK and Apply both go through Dlg2Data, which
 * validates the inputs, fills the shared _VBoundOpt and clears the selection when the database
 * call succeeds.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public partial class CreateViscousBoundary : SFormBase
    {
        /// <summary>
        /// A single instance is reused by every Dlg2Data call; each field Dlg2Data sets is
        /// rewritten on every call that reaches AddVBound.
        /// </summary>
        T_VBOUND_OPT _VBoundOpt = new T_VBOUND_OPT();
        /// <summary>
        /// Not part of the designer layout: InitCtrls adds it to grpSideVBound at runtime, and it
        /// only counts when the side boundary is enabled and checked.
        /// </summary>
        CheckBox chkUseKKf = new CheckBox();

        /// <summary>
        /// InitializeComponent must run first so the controls exist before ApplyLanguage overwrites
        /// their texts; defaults come later from InitCtrls on Load.
        /// </summary>
        public CreateViscousBoundary()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }
        protected override void ApplyLanguage()
        {
            btnSelectMeshSet.Text = TM._LS("IDS_CMD_SELECT_MESH");

            rdoVBound.Text = TM._LS("IDS_CMD_VBOUND");
            chkSideVBound.Text = TM._LS("IDS_CMD_SIDE_VBOUND");
            lblVpInc.Text = TM._LS("IDS_CMD_P_VEROCITY_INCREASE");
            chkBaseVBound.Text = TM._LS("IDS_CMD_BASE_VBOUND");
            lblVp.Text = TM._LS("IDS_CMD_P_VEROCITY");
            lblVs.Text = TM._LS("IDS_CMD_S_VEROCITY");
            lblMDens.Text = TM._LS("IDS_FLIP_SPRO_DENSITY");
            lblWidth.Text = TM._LS("IDS_CMD_DEPTH_DIRECTION_WIDTH");
            rdoFStruct.Text = TM._LS("IDS_CMD_FSTRUCT");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_CMD_AUTO_CREATE_VISCOUS_BOUNDARY_ELEMENT");
        }       
        
        /// <summary>
        /// Runs on Load and again from Reset, so every step here must be safe to repeat.
        /// </summary>
        public override void InitCtrls()
        {
            cmbSideVBoundMeshSet.Initialize();
            cmbSideVBoundMeshSet.AllowConnectView = false;
            cmbSideVBoundMeshSet.Text = TM._LS("IDS_CMD_FLIP_SIDE_VBOUND_SHORT");

            cmbBaseVBoundMeshSet.Initialize();
            cmbBaseVBoundMeshSet.AllowConnectView = false;
            cmbBaseVBoundMeshSet.Text = TM._LS("IDS_CMD_FLIP_BASE_VBOUND_SHORT");

            cmbFStructMeshSet.Initialize();
            cmbFStructMeshSet.AllowConnectView = false;
            cmbFStructMeshSet.Text = TM._LS("IDS_CMD_FLIP_FSTRUCT_SHORT");

            untVp.SetUnitType(D_UNITSYS._L_TIME);
            edtVp.SetUnitType(D_UNITSYS._L_TIME);
            untVs.SetUnitType(D_UNITSYS._L_TIME);
            edtVs.SetUnitType(D_UNITSYS._L_TIME);
            untMDens.SetUnitType(D_UNITSYS._DENSITY);
            edtMDens.SetUnitType(D_UNITSYS._DENSITY);
            untWidth.SetUnitType(D_UNITSYS._LENGTH);
            edtWidth.SetUnitType(D_UNITSYS._LENGTH);

            UpdateSelectButtonState();

            // Setting Checked in code doesn't raise Click, so the helper is called directly to
            // bring the dependent controls in line.
            chkSideVBound.Checked = false;
            chkSideVBound_Checked(false);

            chkBaseVBound.Checked = false;
            chkBaseVBound_Checked(false);

            cmbFStructMeshSet.Enabled = false;

            edtVpInc.Text = "100";
            edtVp.SetValue(1600.00);
            edtVs.SetValue(300.00);
            edtMDens.SetValue(19.60);

            // K + Kf 옵션이 측면 점성경계 그룹 내부에 놓이도록 UI를 확장한다.
            if (!grpSideVBound.Controls.Contains(chkUseKKf))
            {
                // The Contains guard keeps this expansion to one pass; without it each Reset would
                // push controls down and grow the form by another 24 px.
                int shift = 24;
                // grpSideVBound sits inside grpVBound, so its Bottom is in grpVBound coordinates
                // (21 + 75 = 96). Each group from it up to the form grows, and the controls beside
                // it at or below its old bottom move down.
                for (Control grown = grpSideVBound; grown != this; grown = grown.Parent)
                {
                    // First pass: originBottom is 96, grpBaseVBound (Top 127) moves to 151 while
                    // rdoVBound (Top 0) stays, and grpSideVBound grows 75→99. Second pass:
                    // grpVBound's bottom is 340, grpFStruct moves 346→370 and the buttons 409→433.
                    // The loop ends when grown reaches the form.
                    int originBottom = grown.Bottom;
                    foreach (Control ctrl in grown.Parent.Controls)
                    {
                        if (ctrl != grown && ctrl.Top >= originBottom)
                            ctrl.Top = ctrl.Top + shift;
                    }
                    grown.Height += shift;
                }
                // The form grows by the same amount so the moved buttons stay inside it.
                this.Height = this.Height + shift;

                chkUseKKf.Text = "K + Kf";
                chkUseKKf.AutoSize = true;
                // edtVpInc's bottom is 50 + 21 = 71, so the box lands at y = 75, which is why
                // grpSideVBound needed the extra height.
                chkUseKKf.Location = new System.Drawing.Point(
                    lblVpInc.Left, edtVpInc.Bottom + 4);
                grpSideVBound.Controls.Add(chkUseKKf);
                chkUseKKf.BringToFront();
            }
            // Starts unchecked and, since chkSideVBound was just unchecked, disabled.
            chkUseKKf.Checked = false;
            chkUseKKf.Enabled = chkSideVBound.Checked;
        }

        /// <summary>
        /// Returns false with nothing written when the database isn't connected, no mesh is
        /// selected or a number fails to parse; otherwise returns AddVBound's result.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB() == false) return false;

            //요소 생성
            System.Collections.Generic.List<uint> selKeys = btnSelectMeshSet.GetSelectedKeyList();
            if (selKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName());
                return false;
            }

            // 0 means viscous boundary and 1 fluid-structure; if neither radio is checked it stays
            // 0.
            _VBoundOpt.nType = 0;
            if (rdoVBound.Checked){ _VBoundOpt.nType = 0; }
            else if (rdoFStruct.Checked) { _VBoundOpt.nType = 1; }
            // A child's Enabled reports false while its group box is disabled, so choosing
            // fluid-structure forces bSide (and below bUseKKf, bBase) to false.
            _VBoundOpt.bSide = chkSideVBound.Enabled && chkSideVBound.Checked;
            _VBoundOpt.strSideName = cmbSideVBoundMeshSet.Text;
            double dVpInc;
            // A bad factor only blocks when the side boundary is used; otherwise TryParse leaves
            // dVpInc at 0 and that is stored.
            if (!double.TryParse(edtVpInc.Text, out dVpInc) && _VBoundOpt.bSide)
            {
                MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                edtVpInc.Focus();
                return false;
            }
            _VBoundOpt.dVpInc = dVpInc;
            _VBoundOpt.bUseKKf = chkSideVBound.Enabled && chkSideVBound.Checked && chkUseKKf.Checked;
            _VBoundOpt.bBase = chkBaseVBound.Enabled && chkBaseVBound.Checked;
            _VBoundOpt.strBaseName = cmbBaseVBoundMeshSet.Text;
            double dVp, dVs, dMDens, dWidth;
            // All four are parsed whatever bBase is, and || stops at the first failure, so e.g. an
            // empty edtVs stops even a fluid-structure request.
            if (!double.TryParse(edtVp.Text, out dVp) || !double.TryParse(edtVs.Text, out dVs) ||
                !double.TryParse(edtMDens.Text, out dMDens) || !double.TryParse(edtWidth.Text, out dWidth))
            {
                MessageBox.Show(TM._LS("IDS_CMD_INVALID_DATA"), DBAdapter.GetProductName());
                return false;
            }
            _VBoundOpt.dVp = dVp;
            _VBoundOpt.dVs = dVs;
            _VBoundOpt.dMDens = dMDens;
            _VBoundOpt.dWidth = dWidth;
            _VBoundOpt.strFluidName = cmbFStructMeshSet.Text;

            //DB Add
            bool bRtn = dbAdapter.meshAdapter.AddVBound(selKeys, _VBoundOpt);
            if (bRtn) dbAdapter.SelectControl.DeselectAll(this);

            return bRtn;
        }
        private void InitHandler()
        { }

        /// <summary>
        /// Returns an empty string when there is no document adapter.
        /// </summary>
        private string GetNewMeshName()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter == null) return "";

            return dbAdapter.meshAdapter.GetNewMeshSet();
        }

        /// <summary>
        /// Clears the picked keys, then reapplies the same defaults as on Load.
        /// </summary>
        private void Reset()
        {
            btnSelectMeshSet.DeselectSelectedKeys();

            InitCtrls();
        }

        private void CreateViscousBoundary_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void UpdateSelectButtonState()
        {
            btnSelectMeshSet.SelectType = SelectType.MULTIMESH;
        }

        /// <summary>
        /// The two radios sit in different group boxes, so Windows Forms doesn't make them
        /// exclusive; each click unchecks the other one by hand.
        /// </summary>
        private void rdo_Check(object sender, EventArgs e)
        {
            if (sender == rdoVBound)
            {
                rdoFStruct.Checked = false;
            }
            else if (sender == rdoFStruct)
            {
                rdoVBound.Checked = false;
            }

        }

        /// <summary>
        /// Disabling the whole groups also disables every control inside them, which Dlg2Data reads
        /// through Enabled.
        /// </summary>
        private void rdoVBound_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVBound.Checked)
            {
                grpSideVBound.Enabled = true;
                grpBaseVBound.Enabled = true;

            }
            else
            {
                grpSideVBound.Enabled = false;
                grpBaseVBound.Enabled = false;
            }
        }

        private void chkSideVBound_Click(object sender, EventArgs e)
        {
            chkSideVBound_Checked(chkSideVBound.Checked);
        }

        /// <summary>
        /// Shared by the Click handler and InitCtrls so both keep the side controls, including
        /// chkUseKKf, in step with the checkbox.
        /// </summary>
        private void chkSideVBound_Checked(bool bCheck)
        {
            cmbSideVBoundMeshSet.Enabled = bCheck;
            lblVpInc.Enabled = bCheck;
            edtVpInc.Enabled = bCheck;
            chkUseKKf.Enabled = bCheck;
        }

        private void chkBaseVBound_Click(object sender, EventArgs e)
        {
            chkBaseVBound_Checked(chkBaseVBound.Checked);
        }

        /// <summary>
        /// Same pattern as the side helper, covering the base combo and the four value rows.
        /// </summary>
        private void chkBaseVBound_Checked(bool bCheck)
        {
            cmbBaseVBoundMeshSet.Enabled = bCheck;

            lblVp.Enabled = bCheck;
            edtVp.Enabled = bCheck;
            untVp.Enabled = bCheck;

            lblVs.Enabled = bCheck;
            edtVs.Enabled = bCheck;
            untVs.Enabled = bCheck;

            lblMDens.Enabled = bCheck;
            edtMDens.Enabled = bCheck;
            untMDens.Enabled = bCheck;

            lblWidth.Enabled = bCheck;
            edtWidth.Enabled = bCheck;
            untWidth.Enabled = bCheck;
        }

        /// <summary>
        /// The coupling-surface combo is usable only while its radio is checked.
        /// </summary>
        private void rdoFStruct_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFStruct.Checked)
            {
                cmbFStructMeshSet.Enabled = true;
            }
            else
            {
                cmbFStructMeshSet.Enabled = false;
            }
        }

        /// <summary>
        /// With viscous boundary chosen but neither side nor base checked, this returns silently
        /// and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if ((rdoVBound.Checked) && !chkSideVBound.Checked && !chkBaseVBound.Checked)
            {
                return;
            }

            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Same guard and call as btnOK_Click, but without calling Close.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if ((rdoVBound.Checked) && !chkSideVBound.Checked && !chkBaseVBound.Checked)
            {
                return;
            }

            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
