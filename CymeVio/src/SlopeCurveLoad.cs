/*
 * A dialog that adds a load to a picked curve: either a point force or moment at one position, or
 * a distributed load between two positions. The user picks a curve with the select button and
 * fills the position and value boxes. Dlg2Data copies those into the single _cvldD record, which
 * AddPreviewData draws and which Apply and OK pass to loadAdapter.AddCvld. The load type combo and
 * the force/moment radio buttons rebuild the labels, unit types, visible fields and picture, and
 * their handlers also run whenever code sets SelectedIndex or Checked. On load, InitCtrls sets
 * defaults from CvldD and then Data2Dlg runs.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using gdbAdapter;
    using MLib;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from LFormBase and overrides Dlg2Data, Data2Dlg, InitCtrls and AddPreviewData. The
    /// base calls SetPreviewType, CheckPreviewData, UpdatePreviewData and OnPreview that this class
    /// uses belong to LFormBase.
    /// </summary>
    public class SlopeCurveLoad : LFormBase
    {
        /// <summary>
        /// Owns the unit text boxes, unit labels and load set combo built with it, so Dispose
        /// releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The one load record the dialog edits. Dlg2Data refills it, AddCvld and AddPreviewCvld
        /// read it, and the CvldD property can replace it before load. nType and nLoadType decide
        /// which of dP, dM, dLW, dRW and dRX carry values.
        /// </summary>
        private gdbAdapter.T_CVLD_CS _cvldD = new gdbAdapter.T_CVLD_CS();
        private Button btnReset;
        private Button btnPreview;
        private ComboBox cmbType;
        private LoadSetComboBox cmbLoadSet;
        private Button btnApply;
        private Button btnClose;
        private Button btnOK;
        private GroupBox grpLocation;
        private UnitLable untRX;
        private UnitText txtRX;
        private Label lblRX;
        private UnitLable untLX;
        private UnitText txtLX;
        private Label lblLX;
        private SelectButton btnSelectCurve;
        private GroupBox grpValue;
        private UnitLable untW1;
        private UnitText txtW1;
        private Label lblW1;
        private PictureBox picBox;
        private Label lblLoadType;
        private Label lblLoadSet;
        private Button btnLoadSet;
        private UnitLable untW2;
        private UnitText txtW2;
        private Label lblW2;
        /// <summary>
        /// The item index is saved as nDir. ApplyLanguage and both cmbType cases rebuild the three
        /// items in the same order, so an index keeps its meaning.
        /// </summary>
        private ComboBox cmbDrection;
        private Label lblDirection;
        private RadioButton rdoForce;
        private RadioButton rdoMoment;
        private GroupBox grpRdo;

        public SlopeCurveLoad()
        {
            // ApplyLanguage must come after InitializeComponent because it rewrites the item lists
            // and texts the designer created. InitHandler must come after both, once the controls
            // exist.
            this.InitializeComponent();
            this.ApplyLanguage();
            base.SetPreviewType(gdbAdapter.D_LABEL._CVLD);
            this.InitHandler();
        }

        /// <summary>
        /// Приложить Язык.
        /// </summary>
        protected override void ApplyLanguage()
        {
            // Clearing before adding means a second call does not duplicate the items. Clearing
            // also drops any selected index, and InitCtrls, which runs later on load, sets index 0
            // again.
            this.cmbType.Items.Clear();
            this.cmbType.Items.AddRange(new object[]
            {
                TM._LS("IDS_CMD_POINT_LOAD"),
                TM._LS("IDS_CMD_DISTRIBUTED_LOAD")
            });
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.grpLocation.Text = TM._LS("IDS_POSITION");
            this.btnSelectCurve.OrgText = TM._LS("IDS_CMD_SELECT_CURVE");
            this.btnSelectCurve.Text = TM._LS("IDS_CMD_SELECT_CURVE");
            this.grpValue.Text = TM._LS("IDS_VALUE");
            this.lblLoadType.Text = TM._LS("IDS_CMD_LOAD_TYPE");
            this.lblLoadSet.Text = TM._LS("IDS_LOAD_SET");
            this.cmbDrection.Items.Clear();
            this.cmbDrection.Items.AddRange(new object[]
            {
                TM._LS("IDS_CMD_NORMAL_DIRECTION"),
                TM._LS("IDS_GLOBAL_X"),
                TM._LS("IDS_GLOBAL_Z")
            });
            this.lblDirection.Text = TM._LS("IDS_DIRECTION");
            this.rdoForce.Text = TM._LS("IDS_FORCE");
            this.rdoMoment.Text = TM._LS("IDS_MOMENT");
            this.grpRdo.Text = TM._LS("IDS_TYPE");
            this.Text = TM._LS("IDS_CMD_SCURVLOAD");
        }

        /// <summary>
        /// Apply keeps the dialog open and resets the inputs and selection for the next load. OK
        /// does the same add and then closes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Dlg2Data shows its own message when no curve is picked, so nothing more is shown
            // here on failure.
            if (this.Dlg2Data())
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    List<uint> selectedKeyList = this.btnSelectCurve.GetSelectedKeyList();
                    if (docPoint.loadAdapter.AddCvld(selectedKeyList, this._cvldD, this.cmbLoadSet.Text))
                    {
                        // Both buttons run this step only after AddCvld succeeds. On failure the
                        // preview and selection stay, so the user can correct the input.
                        base.CheckPreviewData(false);
                        // Only the four boxes go back to "0". Load type, direction, force/moment
                        // and load set stay as they were, so the next load on another curve reuses
                        // those choices.
                        this.ClearTextBox();
                        this.btnSelectCurve.DeselectSelectedKeys();
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Deselects only when something is selected, so closing with no selection leaves the
            // preview untouched.
            List<uint> selectedKeyList = this.btnSelectCurve.GetSelectedKeyList();
            if (selectedKeyList.Count > 0)
            {
                base.CheckPreviewData(false);
                this.btnSelectCurve.DeselectSelectedKeys();
            }
            // The designer also gives this button DialogResult.Cancel. Setting it here as well
            // means Close ends the modal loop with Cancel even when the handler runs first.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet loadSet = new LoadSet();
            // Opens the load set editor modally over this dialog.
            loadSet.SetInitPos((MFormBaseInitPos)4, 0, 0, false);
            loadSet.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the editor returns.
            loadSet.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Unlike Apply, this does not clear the boxes because the form closes. On any failure
            // (no database, no curve, or AddCvld returning false) the dialog stays open and
            // DialogResult is not set.
            if (this.Dlg2Data())
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    List<uint> selectedKeyList = this.btnSelectCurve.GetSelectedKeyList();
                    if (docPoint.loadAdapter.AddCvld(selectedKeyList, this._cvldD, this.cmbLoadSet.Text))
                    {
                        base.CheckPreviewData(false);
                        this.btnSelectCurve.DeselectSelectedKeys();
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                }
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The record is refilled from the boxes first, so the preview shows what is typed now
            // and not what an earlier Preview or Apply stored.
            if (this.Dlg2Data())
            {
                this.OnPreview();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // This passes true, while every other handler passes false.
            base.CheckPreviewData(true);
            List<uint> selectedKeyList = this.btnSelectCurve.GetSelectedKeyList();
            if (selectedKeyList.Count > 0)
            {
                this.btnSelectCurve.DeselectSelectedKeys();
            }
            // When moment was on, this fires rdo_CheckedChanged, which restores the F label, force
            // units and direction controls before the combos are reset.
            this.rdoForce.Checked = true;
            // Setting index 0 on the two combos fires their change handlers, which reset the
            // units, the picture and the direction. The load set list may be empty (no set yet).
            if (this.cmbLoadSet.Items.Count > 0) this.cmbLoadSet.SelectedIndex = 0;
            this.cmbType.SelectedIndex = 0;
            // cmbType's handler already clears the boxes, but only when the index actually
            // changes. If the type was already 0, no event fires, and this call is what zeroes the
            // fields.
            this.ClearTextBox();
        }

        /// <summary>
        /// Rebuilds the value fields for the chosen load type. Changing SelectedIndex from code, as
        /// Reset and InitCtrls do, also runs this handler.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside 0 and 1, such as -1 after the items are cleared, skips both cases
            // but still runs the direction reset and ClearTextBox after the switch.
            int selectedIndex = this.cmbType.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    // Point-load layout: a single F box in force units. RX and w2 are hidden
                    // because Dlg2Data reads only LX and w1 for this type.
                    this.grpRdo.Enabled = true;
                    // Checked fires rdo_CheckedChanged only when the value changes. The label and
                    // unit lines below set the force layout either way.
                    this.rdoForce.Checked = true;
                    this.lblW1.Text = "F";
                    this.txtW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
                    this.untW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
                    this.lblRX.Hide();
                    this.txtRX.Hide();
                    this.untRX.Hide();
                    this.lblW2.Hide();
                    this.txtW2.Hide();
                    this.untW2.Hide();
                    this.cmbDrection.Items.Clear();
                    this.cmbDrection.Items.AddRange(new object[]
                    {
                        TM._LS("IDS_CMD_NORMAL_DIRECTION"),
                        TM._LS("IDS_GLOBAL_X"),
                        TM._LS("IDS_GLOBAL_Z")
                    });
                    this.picBox.Image = Properties.Resources.Load_SlopeCurveLoad_point;
                    break;

                case 1:
                    // Forces force mode before the group is disabled, so a distributed load can
                    // never be left as a moment.
                    this.rdoForce.Checked = true;
                    this.grpRdo.Enabled = false;
                    this.lblW1.Text = "w1";
                    // Only w1 switches between force and per-length units. w2 keeps the _UNITFORCE
                    // type InitCtrls gave it, because it is shown only in this layout.
                    this.txtW1.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
                    this.untW1.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
                    this.lblRX.Show();
                    this.txtRX.Show();
                    this.untRX.Show();
                    this.lblW2.Show();
                    this.txtW2.Show();
                    this.untW2.Show();
                    // Clearing the items drops the selection, which is why SelectedIndex is set
                    // back to 0 after the switch.
                    this.cmbDrection.Items.Clear();
                    this.cmbDrection.Items.AddRange(new object[]
                    {
                        TM._LS("IDS_CMD_NORMAL_DIRECTION"),
                        TM._LS("IDS_GLOBAL_X"),
                        TM._LS("IDS_GLOBAL_Z")
                    });
                    this.picBox.Image = Properties.Resources.Load_SlopeCurveLoad_dis;
                    break;
            }
            this.cmbDrection.SelectedIndex = 0;
            // Runs last so that w1 shows "0" after the unit type change above.
            this.ClearTextBox();
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch calls it twice: once for the button
        /// that clears and once for the one that sets. The result depends only on the final Checked
        /// state.
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing and then writing "0" zeroes the value on every switch. A number typed under
            // force units is not carried over into a moment box, and the reverse.
            this.txtW1.Clear();
            if (this.rdoMoment.Checked)
            {
                this.lblW1.Text = "M";
                this.txtW1.Text = "0";
                this.txtW1.SetUnitType(gdbAdapter.D_UNITSYS._MOMENT);
                this.untW1.SetUnitType(gdbAdapter.D_UNITSYS._MOMENT);
                // A moment has no direction, so the direction controls are locked while it is
                // chosen.
                this.lblDirection.Enabled = false;
                this.cmbDrection.Enabled = false;
            }
            else
            {
                this.lblW1.Text = "F";
                this.txtW1.Text = "0";
                this.txtW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
                this.untW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
                this.lblDirection.Enabled = true;
                this.cmbDrection.Enabled = true;
            }
        }

        /// <summary>
        /// Preview redraws with _cvldD as the last Dlg2Data call left it. It does not reread the
        /// text boxes when the selection changes.
        /// </summary>
        private void btnSelectCurve_SelectedKeyListChanged(object sender, EventArgs e)
        {
            base.UpdatePreviewData();
        }

        /// <summary>
        /// Each field is cleared and then set to "0", so a later GetValue parses a number and not
        /// an empty box.
        /// </summary>
        public void ClearTextBox()
        {
            this.txtLX.Clear();
            this.txtLX.Text = "0";
            this.txtRX.Clear();
            this.txtRX.Text = "0";
            this.txtW1.Clear();
            this.txtW1.Text = "0";
            this.txtW2.Clear();
            this.txtW2.Text = "0";
        }

        /// <summary>
        /// Fills _cvldD from the dialog and returns false without touching it when no database is
        /// connected or no curve is picked. Preview, Apply and OK all depend on it, so each of them
        /// stops at either failure.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }
            uint selectedKey = 0;
            // The select button is set to single selection, so one key is read here. The Apply and
            // OK handlers still pass the whole key list to AddCvld.
            if (!this.btnSelectCurve.GetSelectedKey(out selectedKey))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), DBAdapter.GetProductName());
                return false;
            }
            // Resets the record first so values from an earlier load type do not carry over. For
            // example, a dM from a moment entry must not stay in a later distributed-load record.
            this._cvldD.Initialize();
            gdbAdapter.T_CVLD_CS cvldD = this._cvldD;
            // The key comes from the selected item, while Apply and OK pass the combo's Text to
            // AddCvld. The designer makes this combo DropDown, so its text can also be typed.
            cvldD.LsetK = this.cmbLoadSet.GetCurSelKey();
            cvldD.CurvK = selectedKey;
            // LX is read for both load types because its box is never hidden. RX is read only in
            // the distributed branch.
            cvldD.dLX = this.txtLX.GetValue();
            // nType follows the cmbType item order: 0 is point, 1 is distributed. Reordering the
            // items in ApplyLanguage changes the saved type.
            if (this.cmbType.SelectedIndex == 0)
            {
                this._cvldD.nType = 0;
                if (this.rdoForce.Checked)
                {
                    this._cvldD.nLoadType = 0;
                    this._cvldD.dP = this.txtW1.GetValue();
                }
                else if (this.rdoMoment.Checked)
                {
                    // nLoadType 0 stores the value in dP and 1 stores it in dM. The other field
                    // keeps its reset value.
                    this._cvldD.nLoadType = 1;
                    this._cvldD.dM = this.txtW1.GetValue();
                }
                // nDir is the raw combo index: 0 is normal, 1 is global X and 2 is global Z. It is
                // read even for a moment, while the combo is disabled, so it keeps whatever index
                // was last selected.
                this._cvldD.nDir = this.cmbDrection.SelectedIndex;
            }
            else if (this.cmbType.SelectedIndex == 1)
            {
                this._cvldD.nType = 1;
                this._cvldD.dRX = this.txtRX.GetValue();
                // For a distributed load, w1 and w2 are the intensities at LX and RX. The single
                // value box is stored as dLW here, not as dP.
                this._cvldD.dLW = this.txtW1.GetValue();
                this._cvldD.dRW = this.txtW2.GetValue();
                this._cvldD.nDir = this.cmbDrection.SelectedIndex;
            }
            // Also returns true when cmbType has no selection. In that case only LsetK, CurvK and
            // dLX are filled after Initialize.
            return true;
        }

        /// <summary>
        /// Has no body, so CvldD values reach the controls only through InitCtrls.
        /// </summary>
        public override void Data2Dlg()
        {
        }

        /// <summary>
        /// Sets the combos first so that their handlers run before the fields receive the CvldD
        /// values and the unit types. The unit types set here match the point-load layout for index
        /// 0.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbLoadSet.Initialize();
            // Moving from -1 to 0 runs cmbType_SelectedIndexChanged, which zeroes the boxes. The
            // SetValue calls below then overwrite those zeros with the CvldD values.
            this.cmbType.SelectedIndex = 0;
            this.cmbDrection.SelectedIndex = 0;
            this.txtLX.SetValue(this.CvldD.dLX);
            this.txtRX.SetValue(this.CvldD.dRX);
            // The first value box is loaded from dLW even though index 0 means a point load.
            this.txtW1.SetValue(this.CvldD.dLW);
            this.txtW2.SetValue(this.CvldD.dRW);
            // These replace the _LENGTH unit type the designer gave every box. Per the summary, w1
            // gets _FORCE for the point layout. w2 gets _UNITFORCE ahead of being shown in the
            // distributed layout.
            this.txtLX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.untLX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtRX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.untRX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
            this.untW1.SetUnitType(gdbAdapter.D_UNITSYS._FORCE);
            this.txtW2.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
            this.untW2.SetUnitType(gdbAdapter.D_UNITSYS._UNITFORCE);
            // Repeats what the index-0 handler sets. Force mode therefore holds even when the
            // index was already 0 and no change event fired.
            if (this.cmbType.SelectedIndex == 0)
            {
                this.grpRdo.Enabled = true;
                this.rdoForce.Checked = true;
            }
        }

        /// <summary>
        /// Preview and Reset are wired only here and not in InitializeComponent. Wiring them in
        /// both places would run each click twice.
        /// </summary>
        private void InitHandler()
        {
            this.btnSelectCurve.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectCurve_SelectedKeyListChanged);
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent did not run. The null check lets
            // Dispose still reach the base class in that case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the controls, sets single curve selection on the select
        /// button, and wires the Load, HelpRequested, Apply, OK, Close, load set, type and radio
        /// handlers. ApplyLanguage later replaces the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlopeCurveLoad));
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.untRX = new GTS2D_adp.UnitLable(this.components);
            this.txtRX = new GTS2D_adp.UnitText(this.components);
            this.lblRX = new System.Windows.Forms.Label();
            this.untLX = new GTS2D_adp.UnitLable(this.components);
            this.txtLX = new GTS2D_adp.UnitText(this.components);
            this.lblLX = new System.Windows.Forms.Label();
            this.btnSelectCurve = new GTS2D_adp.SelectButton();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.untW2 = new GTS2D_adp.UnitLable(this.components);
            this.txtW2 = new GTS2D_adp.UnitText(this.components);
            this.lblW2 = new System.Windows.Forms.Label();
            this.untW1 = new GTS2D_adp.UnitLable(this.components);
            this.txtW1 = new GTS2D_adp.UnitText(this.components);
            this.lblW1 = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.lblLoadType = new System.Windows.Forms.Label();
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.cmbDrection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.rdoForce = new System.Windows.Forms.RadioButton();
            this.rdoMoment = new System.Windows.Forms.RadioButton();
            this.grpRdo = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.grpLocation.SuspendLayout();
            this.grpValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.grpRdo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(88, 14);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(164, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            this.cmbLoadSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "점하중",
            "분포하중"});
            this.cmbType.Location = new System.Drawing.Point(88, 43);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(193, 20);
            this.cmbType.TabIndex = 38;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(227, 433);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 37;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(166, 433);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 36;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(105, 433);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 35;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.untRX);
            this.grpLocation.Controls.Add(this.txtRX);
            this.grpLocation.Controls.Add(this.lblRX);
            this.grpLocation.Controls.Add(this.untLX);
            this.grpLocation.Controls.Add(this.txtLX);
            this.grpLocation.Controls.Add(this.lblLX);
            this.grpLocation.Controls.Add(this.btnSelectCurve);
            this.grpLocation.Location = new System.Drawing.Point(13, 70);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(269, 88);
            this.grpLocation.TabIndex = 34;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "위치";
            // 
            // untRX
            // 
            this.untRX.AutoSize = true;
            this.untRX.Location = new System.Drawing.Point(212, 61);
            this.untRX.Name = "untRX";
            this.untRX.Size = new System.Drawing.Size(16, 12);
            this.untRX.TabIndex = 10;
            this.untRX.Text = "m";
            this.untRX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtRX
            // 
            this.txtRX.Location = new System.Drawing.Point(161, 55);
            this.txtRX.Name = "txtRX";
            this.txtRX.Size = new System.Drawing.Size(47, 21);
            this.txtRX.TabIndex = 9;
            this.txtRX.TransValue = true;
            this.txtRX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtRX.UnitValue = 0D;
            this.txtRX.valueTypeDouble = true;
            this.txtRX.Text = "0";
            this.txtRX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRX
            // 
            this.lblRX.AutoSize = true;
            this.lblRX.Location = new System.Drawing.Point(139, 61);
            this.lblRX.Name = "lblRX";
            this.lblRX.Size = new System.Drawing.Size(21, 12);
            this.lblRX.TabIndex = 7;
            this.lblRX.Text = "RX";
            // 
            // untLX
            // 
            this.untLX.AutoSize = true;
            this.untLX.Location = new System.Drawing.Point(90, 61);
            this.untLX.Name = "untLX";
            this.untLX.Size = new System.Drawing.Size(16, 12);
            this.untLX.TabIndex = 4;
            this.untLX.Text = "m";
            this.untLX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtLX
            // 
            this.txtLX.Location = new System.Drawing.Point(39, 55);
            this.txtLX.Name = "txtLX";
            this.txtLX.Size = new System.Drawing.Size(47, 21);
            this.txtLX.TabIndex = 3;
            this.txtLX.TransValue = true;
            this.txtLX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtLX.UnitValue = 0D;
            this.txtLX.valueTypeDouble = true;
            this.txtLX.Text = "0";
            this.txtLX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLX
            // 
            this.lblLX.AutoSize = true;
            this.lblLX.Location = new System.Drawing.Point(13, 61);
            this.lblLX.Name = "lblLX";
            this.lblLX.Size = new System.Drawing.Size(20, 12);
            this.lblLX.TabIndex = 1;
            this.lblLX.Text = "LX";
            // 
            // btnSelectCurve
            // 
            this.btnSelectCurve.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectCurve.Checked = true;
            this.btnSelectCurve.GroupControl = null;
            this.btnSelectCurve.GroupMode = true;
            this.btnSelectCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectCurve.Image")));
            this.btnSelectCurve.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectCurve.InActiveForm = true;
            this.btnSelectCurve.Location = new System.Drawing.Point(7, 21);
            this.btnSelectCurve.MultiSelectionMode = false;
            this.btnSelectCurve.Name = "btnSelectCurve";
            this.btnSelectCurve.OrgText = "선 선택";
            this.btnSelectCurve.SelectMode = true;
            this.btnSelectCurve.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectCurve.Size = new System.Drawing.Size(256, 23);
            this.btnSelectCurve.TabIndex = 0;
            this.btnSelectCurve.TabStop = true;
            this.btnSelectCurve.Text = "선 선택";
            this.btnSelectCurve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectCurve.UseVisualStyleBackColor = true;
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.untW2);
            this.grpValue.Controls.Add(this.txtW2);
            this.grpValue.Controls.Add(this.lblW2);
            this.grpValue.Controls.Add(this.untW1);
            this.grpValue.Controls.Add(this.txtW1);
            this.grpValue.Controls.Add(this.lblW1);
            this.grpValue.Location = new System.Drawing.Point(13, 370);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(269, 53);
            this.grpValue.TabIndex = 33;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "값";
            // 
            // untW2
            // 
            this.untW2.AutoSize = true;
            this.untW2.Location = new System.Drawing.Point(212, 26);
            this.untW2.Name = "untW2";
            this.untW2.Size = new System.Drawing.Size(16, 12);
            this.untW2.TabIndex = 10;
            this.untW2.Text = "m";
            this.untW2.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtW2
            // 
            this.txtW2.Location = new System.Drawing.Point(161, 20);
            this.txtW2.Name = "txtW2";
            this.txtW2.Size = new System.Drawing.Size(47, 21);
            this.txtW2.TabIndex = 9;
            this.txtW2.TransValue = true;
            this.txtW2.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtW2.UnitValue = 0D;
            this.txtW2.valueTypeDouble = true;
            this.txtW2.Text = "0";
            this.txtW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblW2
            // 
            this.lblW2.AutoSize = true;
            this.lblW2.Location = new System.Drawing.Point(139, 26);
            this.lblW2.Name = "lblW2";
            this.lblW2.Size = new System.Drawing.Size(21, 12);
            this.lblW2.TabIndex = 8;
            this.lblW2.Text = "w2";
            // 
            // untW1
            // 
            this.untW1.AutoSize = true;
            this.untW1.Location = new System.Drawing.Point(90, 26);
            this.untW1.Name = "untW1";
            this.untW1.Size = new System.Drawing.Size(16, 12);
            this.untW1.TabIndex = 7;
            this.untW1.Text = "m";
            this.untW1.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtW1
            // 
            this.txtW1.Location = new System.Drawing.Point(39, 20);
            this.txtW1.Name = "txtW1";
            this.txtW1.Size = new System.Drawing.Size(47, 21);
            this.txtW1.TabIndex = 6;
            this.txtW1.TransValue = true;
            this.txtW1.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtW1.UnitValue = 0D;
            this.txtW1.valueTypeDouble = true;
            this.txtW1.Text = "0";
            this.txtW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblW1
            // 
            this.lblW1.AutoSize = true;
            this.lblW1.Location = new System.Drawing.Point(13, 26);
            this.lblW1.Name = "lblW1";
            this.lblW1.Size = new System.Drawing.Size(21, 12);
            this.lblW1.TabIndex = 5;
            this.lblW1.Text = "w1";
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Image = global::CymeVio.Properties.Resources.Load_SlopeCurveLoad_point;
            this.picBox.InitialImage = global::CymeVio.Properties.Resources.Load_SlopeCurveLoad_point;
            this.picBox.Location = new System.Drawing.Point(13, 245);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(269, 110);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 32;
            this.picBox.TabStop = false;
            // 
            // lblLoadType
            // 
            this.lblLoadType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLoadType.Location = new System.Drawing.Point(17, 42);
            this.lblLoadType.Name = "lblLoadType";
            this.lblLoadType.Size = new System.Drawing.Size(72, 20);
            this.lblLoadType.TabIndex = 31;
            this.lblLoadType.Text = "하중종류";
            this.lblLoadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(17, 15);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 30;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(256, 12);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 29;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // cmbDrection
            // 
            this.cmbDrection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrection.FormattingEnabled = true;
            this.cmbDrection.Items.AddRange(new object[] {
            "법선방향",
            "전체좌표계 X",
            "전체좌표계 Z"});
            this.cmbDrection.Location = new System.Drawing.Point(93, 216);
            this.cmbDrection.Name = "cmbDrection";
            this.cmbDrection.Size = new System.Drawing.Size(188, 20);
            this.cmbDrection.TabIndex = 40;
            // 
            // lblDirection
            // 
            this.lblDirection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirection.Location = new System.Drawing.Point(15, 216);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(72, 20);
            this.lblDirection.TabIndex = 39;
            this.lblDirection.Text = "방향";
            this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoForce
            // 
            this.rdoForce.AutoSize = true;
            this.rdoForce.Location = new System.Drawing.Point(14, 18);
            this.rdoForce.Name = "rdoForce";
            this.rdoForce.Size = new System.Drawing.Size(35, 16);
            this.rdoForce.TabIndex = 41;
            this.rdoForce.TabStop = true;
            this.rdoForce.Text = "힘";
            this.rdoForce.UseVisualStyleBackColor = true;
            this.rdoForce.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoMoment
            // 
            this.rdoMoment.AutoSize = true;
            this.rdoMoment.Location = new System.Drawing.Point(140, 18);
            this.rdoMoment.Name = "rdoMoment";
            this.rdoMoment.Size = new System.Drawing.Size(59, 16);
            this.rdoMoment.TabIndex = 42;
            this.rdoMoment.TabStop = true;
            this.rdoMoment.Text = "모멘트";
            this.rdoMoment.UseVisualStyleBackColor = true;
            this.rdoMoment.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // grpRdo
            // 
            this.grpRdo.Controls.Add(this.rdoMoment);
            this.grpRdo.Controls.Add(this.rdoForce);
            this.grpRdo.Location = new System.Drawing.Point(13, 166);
            this.grpRdo.Name = "grpRdo";
            this.grpRdo.Text = "종류";
            this.grpRdo.Size = new System.Drawing.Size(269, 44);
            this.grpRdo.TabIndex = 43;
            this.grpRdo.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(42, 433);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 19;
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 433);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 18;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // SlopeCurveLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 461);
            this.Controls.Add(this.grpRdo);
            this.Controls.Add(this.cmbDrection);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.grpValue);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.lblLoadType);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Name = "SlopeCurveLoad";
            this.Text = "선하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.grpRdo.ResumeLayout(false);
            this.grpRdo.PerformLayout();
            this.ResumeLayout(false);

        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is passed to the main window only when a database is connected and FormMain is
            // not null. Otherwise the request is ignored here.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                FormMainBase fMain = docPoint.CtrlManager.FormMain;
                if (fMain != null)
                {
                    fMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// InitCtrls must run before Data2Dlg, so that anything Data2Dlg writes is not overwritten
        /// by the defaults.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.Data2Dlg();
        }

        /// <summary>
        /// Draws a preview of the current record on every selected curve. Returns false when no
        /// database is connected.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }
            List<uint> selectedKeyList = this.btnSelectCurve.GetSelectedKeyList();
            return docPoint.loadAdapter.AddPreviewCvld(this._cvldD, selectedKeyList);
        }

        /// <summary>
        /// Setting this before the form loads gives the starting values used by InitCtrls. Dlg2Data
        /// overwrites the same record.
        /// </summary>
        public gdbAdapter.T_CVLD_CS CvldD
        {
            get
            {
                return this._cvldD;
            }
            set
            {
                // Dlg2Data calls Initialize on the stored record before filling it. Values set
                // here therefore reach the controls through InitCtrls but are cleared on the first
                // Preview, Apply or OK.
                this._cvldD = value;
            }
        }


    }
}
