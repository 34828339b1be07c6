/*
 * Edits a set of ten partial factors held in a T_PAFT_D_CS: load factors for permanent and
 * variable actions, material factors, and two further resistance factors. A caller loads data with
 * Data2Dlg(ref), which fills the UnitText fields, and reads it back with Dlg2Data(ref), which
 * checks each field and returns false at the first zero. Picking a preset in the combo and
 * pressing Apply overwrites the working data and shows it again, and _isChanging passes from the
 * button handler to Data2Dlg so the preset name stays selected. At construction the current
 * project module sets _disableLEM, which decides whether unit weight and the reinforcement group
 * are shown and read. A language change rebuilds every caption and the preset list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Implementing ObserverLanguage lets a language change reach ApplyLanguage through LangUpdate.
    /// </summary>
    public class PartialFactorDefinePage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Working set of factors shown by the page: Data2Dlg(ref) replaces it, Dlg2Data reads the
        /// fields into it one by one, and ApplyDesignCodeFactor overwrites it with a preset.
        /// </summary>
        private T_PAFT_D_CS _curPaft = new T_PAFT_D_CS();
        /// <summary>
        /// One-shot flag, set only by btnApply_Click and cleared by the next Data2Dlg, which uses
        /// it to decide whether to reset the preset combo to None.
        /// </summary>
        private bool _isChanging = false;
        /// <summary>
        /// This starts as true, so if the project module cannot be read, Dlg2Data skips the
        /// slope-stability-only fields.
        /// </summary>
        private bool _disableLEM = true;

        /// <summary>
        /// The UnitText fields are constructed with this container, and Dispose releases it along
        /// with the page.
        /// </summary>
        private IContainer components;
        private ComboBox cmbDB;
        private GroupBox grpReinf;
        private UnitText txtReinf;
        private Label lblReinf;
        private UnitText txtSlide;
        private Label lblSlide;
        private GroupBox grpMatl;
        private UnitText txtDrainCoh;
        private Label lblDrainCoh;
        private UnitText txtAngle;
        private Label lblAngle;
        private UnitText txtCoh;
        private Label lblCoh;
        private GroupBox grpVar;
        private UnitText txtVarUnfav;
        private Label lblVarUnfav;
        private UnitText txtVarFav;
        private Label lblVarFav;
        private GroupBox grpPerm;
        private UnitText txtPermUnfav;
        private Label lblPermUnfav;
        private UnitText txtPermFav;
        private Label lblPermFav;
        private Button btnApply;
        private Label lblVar;
        private Label lblPerm;
        private UnitText txtMatlW;
        private Label lblMatlW;
        private Label lblDB;

        /// <summary>
        /// The values equal the combo item indices. NONE resets every factor to 1.0.
        /// </summary>
        private enum DgnFac
        {
            NONE = 0,
            DA1C1 = 1,
            DA1C2 = 2,
            DA2 = 3,
            DA3 = 4,
        }

        public PartialFactorDefinePage()
        {
            // ApplyLanguage rebuilds the combo items and drops the selection, so InitCtrls must
            // run after it to select index 0.
            this.InitializeComponent();
            this.ApplyLanguage();
            // InitCtrls runs only from here, so the module check and the show or hide that follows
            // happen once for the life of the page.
            this.InitCtrls();
        }

        #region ObserverLanguage 成员

        /// <summary>
        /// Reachable only through the interface. InitCtrls is not run again, so after a language
        /// change the combo has no selection until the next data load sets it to None.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguage();
        }
        #endregion
        
        /// <summary>
        /// Replaces every caption set in the designer with localized text. lblPerm and lblVar share
        /// one key, as do the two Favorable labels and the two Unfavorable labels. Only the None
        /// item of the preset list is localized, and the code names stay fixed.
        /// </summary>
        private void ApplyLanguage()
        {
            this.lblDB.Text = TM._LS("IDS_CMD_DATABASE_IMPORT");
            this.btnApply.Text = TM._LS("IDS_SWX_COMM_ASSIGN");
            this.grpPerm.Text = TM._LS("IDS_CMD_PAFT_PERMANENT");
            this.lblPermFav.Text = TM._LS("IDS_CMD_PAFT_FAV");
            this.lblPermUnfav.Text = TM._LS("IDS_CMD_PAFT_UNFAV");
            this.grpVar.Text = TM._LS("IDS_CMD_PAFT_VARIABLE");
            this.lblVarFav.Text = TM._LS("IDS_CMD_PAFT_FAV");
            this.lblVarUnfav.Text = TM._LS("IDS_CMD_PAFT_UNFAV");
            this.lblPerm.Text = TM._LS("IDS_CMD_PAFT_LOAD");
            this.lblVar.Text = TM._LS("IDS_CMD_PAFT_LOAD");
            this.grpMatl.Text = TM._LS("IDS_CMD_PAFT_MATL_PARAM");
            this.lblCoh.Text = TM._LS("IDS_CMD_GMAT_COH");
            this.lblAngle.Text = TM._LS("IDS_CMD_GMAT_INTERFRICT");
            this.lblDrainCoh.Text = TM._LS("IDS_CMD_PAFT_SU");
            this.lblMatlW.Text = TM._LS("IDS_CMD_SPRO_UNIT_WEIGHT");
            this.grpReinf.Text = TM._LS("IDS_CMD_PAFT_REIN_PARAM");
            this.lblSlide.Text = TM._LS("IDS_CMD_PAFT_SLIDING");
            this.lblReinf.Text = TM._LS("IDS_CMD_PAFT_REINF");
            // Clearing the items also clears the selected preset, so a language change leaves the
            // combo with no selection.
            this.cmbDB.Items.Clear();
            // The item order must match DgnFac, because ApplyDesignCodeFactor casts the selected
            // index to it.
            this.cmbDB.Items.AddRange(new object[] { TM._LS("IDS_NONE"), 
                "Eurocode 7 - DA1, C1", "Eurocode 7 - DA1, C2", "Eurocode 7 - DA2", "Eurocode 7 - DA3"});
        }

        private void InitCtrls()
        {
            this.cmbDB.SelectedIndex = 0;
            DBAdapter dbAp = DBAdapter.GetDocPoint();
            // Returning early here leaves the controls as the designer built them and _disableLEM
            // at its default.
            if (!dbAp.isConnectDB())
            {
                return;
            }

            uint moduleType = 0;
            uint moduleIndex = 0;
            if (!dbAp.mainAdapter.GetCurProjModule(ref moduleType, ref moduleIndex))
            {
                return;
            }

            // Only module type 2 enables unit weight and the reinforcement group.
            this._disableLEM = moduleType != 2u;
            // Unit weight stays visible but greyed out, while the sliding and reinforcement fields
            // are hidden with their group. Dlg2Data skips all three in either case.
            this.lblMatlW.Enabled = this.txtMatlW.Enabled = !this._disableLEM;
            if (this._disableLEM)
            {
                this.grpReinf.Hide();
            }
            else
            {
                this.grpReinf.Show();
            }
        }

        /// <summary>
        /// The page keeps PaftD as its working data and shows it. The preset combo goes back to
        /// None.
        /// </summary>
        public void Data2Dlg(ref T_PAFT_D_CS PaftD)
        {
            // Later edits read by Dlg2Data and presets from Apply are written into _curPaft, and
            // Dlg2Data returns it through PaftD.
            this._curPaft = PaftD;
            this.Data2Dlg();
        }

        /// <summary>
        /// PaftD is assigned only when every field passes. On failure, _curPaft may already hold
        /// the fields that were read before the rejected one.
        /// </summary>
        public bool Dlg2Data(ref T_PAFT_D_CS PaftD)
        {
            if (!this.Dlg2Data())
            {
                return false;
            }
            // A successful call hands back all ten factors, including the three that were not read
            // when _disableLEM is true.
            PaftD = this._curPaft;
            return true;
        }

        /// <summary>
        /// Writes all ten fields whatever _disableLEM is, so hidden or disabled fields still hold
        /// the stored values.
        /// </summary>
        private void Data2Dlg()
        {
            this.txtPermFav.SetValue(this._curPaft.Permanent.dFav);
            this.txtPermUnfav.SetValue(this._curPaft.Permanent.dUnFav);
            this.txtVarFav.SetValue(this._curPaft.Variable.dFav);
            this.txtVarUnfav.SetValue(this._curPaft.Variable.dUnFav);
            this.txtCoh.SetValue(this._curPaft.dCoh);
            this.txtAngle.SetValue(this._curPaft.dAng);
            this.txtDrainCoh.SetValue(this._curPaft.dDrainCoh);
            this.txtMatlW.SetValue(this._curPaft.dMatlW);
            this.txtSlide.SetValue(this._curPaft.dSlidingR);
            this.txtReinf.SetValue(this._curPaft.dReinf);
            // Only a preset applied through btnApply_Click keeps its name in the combo. Any other
            // refresh, such as loading new data, resets it to None because the shown values may no
            // longer match a preset.
            if (this._isChanging)
            {
                this._isChanging = false;
            }
            else
            {
                this.cmbDB.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only an exact 0.0 is rejected, so negative values pass. On rejection the user is told
        /// which field failed, focus moves to it and dValue is left unchanged.
        /// </summary>
        private bool GetCtrlValue(ref UnitText ctrl, ref double dValue, string str)
        {
            // The comparison is exact: 0.0 fails, while 1e-9 or -1.0 is accepted and stored.
            double dValue1 = ctrl.GetValue();
            if (dValue1 == 0.0)
            {
                // The field's display name is formatted into the localized message, and the
                // product name is the box caption.
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_ZERO_"), str),
                                DBAdapter.GetProductName());
                // Focus moves to the rejected control, so the user lands on the field that has to
                // change before the caller tries again.
                ctrl.Focus();
                return false;
            }
            dValue = dValue1;
            return true;
        }

        /// <summary>
        /// Fields are checked in on-screen order, and the first zero stops the read.
        /// </summary>
        private bool Dlg2Data()
        {
            string sz = string.Empty;
            // The load fields share their Favorable and Unfavorable labels, so the name in the
            // message joins the group text and the field text with a space to tell the four apart.
            sz = string.Format("{0} {1}", TM._LS("IDS_CMD_PAFT_PERMANENT"), TM._LS("IDS_CMD_PAFT_FAV"));
            if (!this.GetCtrlValue(ref this.txtPermFav, ref this._curPaft.Permanent.dFav, sz))
            {
                return false;
            }
            sz = string.Format("{0} {1}", TM._LS("IDS_CMD_PAFT_PERMANENT"), TM._LS("IDS_CMD_PAFT_UNFAV"));
            if (!this.GetCtrlValue(ref this.txtPermUnfav, ref this._curPaft.Permanent.dUnFav, sz))
            {
                return false;
            }
            sz = string.Format("{0} {1}", TM._LS("IDS_CMD_PAFT_VARIABLE"), TM._LS("IDS_CMD_PAFT_FAV"));
            if (!this.GetCtrlValue(ref this.txtVarFav, ref this._curPaft.Variable.dFav, sz))
            {
                return false;
            }
            sz = string.Format("{0} {1}", TM._LS("IDS_CMD_PAFT_VARIABLE"), TM._LS("IDS_CMD_PAFT_UNFAV"));
            if (!this.GetCtrlValue(ref this.txtVarUnfav, ref this._curPaft.Variable.dUnFav, sz))
            {
                return false;
            }
            // The material fields have labels of their own, so each one's label key serves as its
            // name.
            if (!this.GetCtrlValue(ref this.txtCoh, ref this._curPaft.dCoh, TM._LS("IDS_CMD_GMAT_COH")))
            {
                return false;
            }
            if (!this.GetCtrlValue(ref this.txtAngle, ref this._curPaft.dAng, TM._LS("IDS_CMD_GMAT_INTERFRICT")))
            {
                return false;
            }
            if (!this.GetCtrlValue(ref this.txtDrainCoh, ref this._curPaft.dDrainCoh, TM._LS("IDS_CMD_PAFT_SU")))
            {
                return false;
            }
            // These three fields are read only when _disableLEM is false. Otherwise their stored
            // values stay as they were loaded.
            if (!this._disableLEM)
            {
                if (!this.GetCtrlValue(ref this.txtMatlW, ref this._curPaft.dMatlW, TM._LS("IDS_CMD_SPRO_UNIT_WEIGHT")))
                {
                    return false;
                }
                if (!this.GetCtrlValue(ref this.txtSlide, ref this._curPaft.dSlidingR, TM._LS("IDS_CMD_PAFT_SLIDING")))
                {
                    return false;
                }
                if (!this.GetCtrlValue(ref this.txtReinf, ref this._curPaft.dReinf, TM._LS("IDS_CMD_PAFT_REINF")))
                {
                    return false;
                }
            }
            return true;
        }

        private void ApplyDesignCodeFactor()
        {
            // The combo index maps straight onto DgnFac, so the item order in ApplyLanguage must
            // match the enum. With no selection (index -1) no case matches, _curPaft is left as it
            // is and only the display is refreshed.
            DgnFac dgnFac = (DgnFac)this.cmbDB.SelectedIndex;
            // Every preset writes all ten factors, including the slope-stability-only ones, even
            // when those fields are hidden or skipped. DA1 C1 and DA2 use 1.35 and 1.5 for
            // unfavourable loads and 1.0 for strength, while DA1 C2 and DA3 use 1.25 for c and φ
            // and 1.4 for undrained cohesion.
            switch (dgnFac)
            {
                case DgnFac.NONE:
                    this._curPaft.Permanent.dFav = 1.0;
                    this._curPaft.Permanent.dUnFav = 1.0;
                    this._curPaft.Variable.dFav = 1.0;
                    this._curPaft.Variable.dUnFav = 1.0;
                    this._curPaft.dCoh = 1.0;
                    this._curPaft.dAng = 1.0;
                    this._curPaft.dDrainCoh = 1.0;
                    this._curPaft.dMatlW = 1.0;
                    this._curPaft.dSlidingR = 1.0;
                    this._curPaft.dReinf = 1.0;
                    break;
                case DgnFac.DA1C1:
                    this._curPaft.Permanent.dFav = 1.0;
                    this._curPaft.Permanent.dUnFav = 1.35;
                    this._curPaft.Variable.dFav = 1.0;
                    this._curPaft.Variable.dUnFav = 1.5;
                    this._curPaft.dCoh = 1.0;
                    this._curPaft.dAng = 1.0;
                    this._curPaft.dDrainCoh = 1.0;
                    this._curPaft.dMatlW = 1.0;
                    this._curPaft.dSlidingR = 1.0;
                    this._curPaft.dReinf = 1.1;
                    break;
                // Leaves permanent loads at 1.0 and uses 1.3 for unfavourable variable loads. No
                // other preset uses 1.3.
                case DgnFac.DA1C2:
                    this._curPaft.Permanent.dFav = 1.0;
                    this._curPaft.Permanent.dUnFav = 1.0;
                    this._curPaft.Variable.dFav = 1.0;
                    this._curPaft.Variable.dUnFav = 1.3;
                    this._curPaft.dCoh = 1.25;
                    this._curPaft.dAng = 1.25;
                    this._curPaft.dDrainCoh = 1.4;
                    this._curPaft.dMatlW = 1.0;
                    this._curPaft.dSlidingR = 1.0;
                    this._curPaft.dReinf = 1.1;
                    break;
                // Identical to DA1C1 except for sliding resistance, which is 1.1 here instead of
                // 1.0. No other preset changes that factor.
                case DgnFac.DA2:
                    this._curPaft.Permanent.dFav = 1.0;
                    this._curPaft.Permanent.dUnFav = 1.35;
                    this._curPaft.Variable.dFav = 1.0;
                    this._curPaft.Variable.dUnFav = 1.5;
                    this._curPaft.dCoh = 1.0;
                    this._curPaft.dAng = 1.0;
                    this._curPaft.dDrainCoh = 1.0;
                    this._curPaft.dMatlW = 1.0;
                    this._curPaft.dSlidingR = 1.1;
                    this._curPaft.dReinf = 1.1;
                    break;
                // Combines the material factors of DA1C2 with the load factors of DA1C1. It is the
                // only preset other than NONE that keeps reinforcement at 1.0.
                case DgnFac.DA3:
                    this._curPaft.Permanent.dFav = 1.0;
                    this._curPaft.Permanent.dUnFav = 1.35;
                    this._curPaft.Variable.dFav = 1.0;
                    this._curPaft.Variable.dUnFav = 1.5;
                    this._curPaft.dCoh = 1.25;
                    this._curPaft.dAng = 1.25;
                    this._curPaft.dDrainCoh = 1.4;
                    this._curPaft.dMatlW = 1.0;
                    this._curPaft.dSlidingR = 1.0;
                    this._curPaft.dReinf = 1.0;
                    break;
            }
            // ApplyDesignCodeFactor is called only from btnApply_Click, so _isChanging is true
            // here and the chosen preset stays selected after the refresh.
            this.Data2Dlg();
        }

        /// <summary>
        /// The preset goes into _curPaft and Data2Dlg then reloads every field from it. Any values
        /// typed into the fields but not yet read by Dlg2Data are therefore overwritten.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // This must be set before ApplyDesignCodeFactor so that its Data2Dlg call keeps the
            // chosen preset selected. Data2Dlg clears the flag again.
            this._isChanging = true;
            this.ApplyDesignCodeFactor();
        }

        /// <summary>
        /// The component container is released only on an explicit dispose, not from a finalizer.
        /// UserControl then disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The constructor calls ApplyLanguage right after this, and it replaces the list items and
        /// captions set here. Layout is suspended on the groups and the page while controls are
        /// added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.grpReinf = new System.Windows.Forms.GroupBox();
            this.txtReinf = new GTS2D_adp.UnitText(this.components);
            this.lblReinf = new System.Windows.Forms.Label();
            this.txtSlide = new GTS2D_adp.UnitText(this.components);
            this.lblSlide = new System.Windows.Forms.Label();
            this.grpMatl = new System.Windows.Forms.GroupBox();
            this.txtMatlW = new GTS2D_adp.UnitText(this.components);
            this.lblMatlW = new System.Windows.Forms.Label();
            this.txtDrainCoh = new GTS2D_adp.UnitText(this.components);
            this.lblDrainCoh = new System.Windows.Forms.Label();
            this.txtAngle = new GTS2D_adp.UnitText(this.components);
            this.lblAngle = new System.Windows.Forms.Label();
            this.txtCoh = new GTS2D_adp.UnitText(this.components);
            this.lblCoh = new System.Windows.Forms.Label();
            this.grpVar = new System.Windows.Forms.GroupBox();
            this.lblVar = new System.Windows.Forms.Label();
            this.txtVarUnfav = new GTS2D_adp.UnitText(this.components);
            this.lblVarUnfav = new System.Windows.Forms.Label();
            this.txtVarFav = new GTS2D_adp.UnitText(this.components);
            this.lblVarFav = new System.Windows.Forms.Label();
            this.grpPerm = new System.Windows.Forms.GroupBox();
            this.lblPerm = new System.Windows.Forms.Label();
            this.txtPermUnfav = new GTS2D_adp.UnitText(this.components);
            this.lblPermUnfav = new System.Windows.Forms.Label();
            this.txtPermFav = new GTS2D_adp.UnitText(this.components);
            this.lblPermFav = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblDB = new System.Windows.Forms.Label();
            this.grpReinf.SuspendLayout();
            this.grpMatl.SuspendLayout();
            this.grpVar.SuspendLayout();
            this.grpPerm.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Items.AddRange(new object[] {
            "None",
            "Eurocode 7 - DA1, C1",
            "Eurocode 7 - DA1, C2",
            "Eurocode 7 - DA2",
            "Eurocode 7 - DA3"});
            this.cmbDB.Location = new System.Drawing.Point(204, 7);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(181, 20);
            this.cmbDB.TabIndex = 2;
            // 
            // grpReinf
            // 
            this.grpReinf.Controls.Add(this.txtReinf);
            this.grpReinf.Controls.Add(this.lblReinf);
            this.grpReinf.Controls.Add(this.txtSlide);
            this.grpReinf.Controls.Add(this.lblSlide);
            this.grpReinf.Location = new System.Drawing.Point(204, 174);
            this.grpReinf.Name = "grpReinf";
            this.grpReinf.Size = new System.Drawing.Size(243, 76);
            this.grpReinf.TabIndex = 5;
            this.grpReinf.TabStop = false;
            this.grpReinf.Text = "Others";
            // 
            // txtReinf
            // 
            this.txtReinf.Location = new System.Drawing.Point(167, 46);
            this.txtReinf.Name = "txtReinf";
            this.txtReinf.Size = new System.Drawing.Size(63, 21);
            this.txtReinf.TabIndex = 3;
            this.txtReinf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReinf.TransValue = true;
            this.txtReinf.UnitType = 0;
            this.txtReinf.UnitValue = 0D;
            this.txtReinf.valueTypeDouble = true;
            // 
            // lblReinf
            // 
            this.lblReinf.AutoSize = true;
            this.lblReinf.Location = new System.Drawing.Point(12, 50);
            this.lblReinf.Name = "lblReinf";
            this.lblReinf.Size = new System.Drawing.Size(86, 12);
            this.lblReinf.TabIndex = 2;
            this.lblReinf.Text = "Reinforcement";
            // 
            // txtSlide
            // 
            this.txtSlide.Location = new System.Drawing.Point(167, 17);
            this.txtSlide.Name = "txtSlide";
            this.txtSlide.Size = new System.Drawing.Size(63, 21);
            this.txtSlide.TabIndex = 1;
            this.txtSlide.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlide.TransValue = true;
            this.txtSlide.UnitType = 0;
            this.txtSlide.UnitValue = 0D;
            this.txtSlide.valueTypeDouble = true;
            // 
            // lblSlide
            // 
            this.lblSlide.AutoSize = true;
            this.lblSlide.Location = new System.Drawing.Point(12, 22);
            this.lblSlide.Name = "lblSlide";
            this.lblSlide.Size = new System.Drawing.Size(110, 12);
            this.lblSlide.TabIndex = 0;
            this.lblSlide.Text = "Sliding Resistance";
            // 
            // grpMatl
            // 
            this.grpMatl.Controls.Add(this.txtMatlW);
            this.grpMatl.Controls.Add(this.lblMatlW);
            this.grpMatl.Controls.Add(this.txtDrainCoh);
            this.grpMatl.Controls.Add(this.lblDrainCoh);
            this.grpMatl.Controls.Add(this.txtAngle);
            this.grpMatl.Controls.Add(this.lblAngle);
            this.grpMatl.Controls.Add(this.txtCoh);
            this.grpMatl.Controls.Add(this.lblCoh);
            this.grpMatl.Location = new System.Drawing.Point(204, 38);
            this.grpMatl.Name = "grpMatl";
            this.grpMatl.Size = new System.Drawing.Size(243, 130);
            this.grpMatl.TabIndex = 4;
            this.grpMatl.TabStop = false;
            this.grpMatl.Text = "Material Parameters";
            // 
            // txtMatlW
            // 
            this.txtMatlW.Location = new System.Drawing.Point(167, 100);
            this.txtMatlW.Name = "txtMatlW";
            this.txtMatlW.Size = new System.Drawing.Size(63, 21);
            this.txtMatlW.TabIndex = 7;
            this.txtMatlW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMatlW.TransValue = true;
            this.txtMatlW.UnitType = 0;
            this.txtMatlW.UnitValue = 0D;
            this.txtMatlW.valueTypeDouble = true;
            // 
            // lblMatlW
            // 
            this.lblMatlW.AutoSize = true;
            this.lblMatlW.Location = new System.Drawing.Point(12, 104);
            this.lblMatlW.Name = "lblMatlW";
            this.lblMatlW.Size = new System.Drawing.Size(67, 12);
            this.lblMatlW.TabIndex = 6;
            this.lblMatlW.Text = "Unit Weight";
            // 
            // txtDrainCoh
            // 
            this.txtDrainCoh.Location = new System.Drawing.Point(167, 73);
            this.txtDrainCoh.Name = "txtDrainCoh";
            this.txtDrainCoh.Size = new System.Drawing.Size(63, 21);
            this.txtDrainCoh.TabIndex = 5;
            this.txtDrainCoh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrainCoh.TransValue = true;
            this.txtDrainCoh.UnitType = 0;
            this.txtDrainCoh.UnitValue = 0D;
            this.txtDrainCoh.valueTypeDouble = true;
            // 
            // lblDrainCoh
            // 
            this.lblDrainCoh.AutoSize = true;
            this.lblDrainCoh.Location = new System.Drawing.Point(12, 77);
            this.lblDrainCoh.Name = "lblDrainCoh";
            this.lblDrainCoh.Size = new System.Drawing.Size(141, 12);
            this.lblDrainCoh.TabIndex = 4;
            this.lblDrainCoh.Text = "Undrained Cohesion (c)";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(167, 46);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(63, 21);
            this.txtAngle.TabIndex = 3;
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAngle.TransValue = true;
            this.txtAngle.UnitType = 0;
            this.txtAngle.UnitValue = 0D;
            this.txtAngle.valueTypeDouble = true;
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(12, 50);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(148, 12);
            this.lblAngle.TabIndex = 2;
            this.lblAngle.Text = "Internal Friction Angle (φ)";
            // 
            // txtCoh
            // 
            this.txtCoh.Location = new System.Drawing.Point(167, 17);
            this.txtCoh.Name = "txtCoh";
            this.txtCoh.Size = new System.Drawing.Size(63, 21);
            this.txtCoh.TabIndex = 1;
            this.txtCoh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCoh.TransValue = true;
            this.txtCoh.UnitType = 0;
            this.txtCoh.UnitValue = 0D;
            this.txtCoh.valueTypeDouble = true;
            // 
            // lblCoh
            // 
            this.lblCoh.AutoSize = true;
            this.lblCoh.Location = new System.Drawing.Point(12, 22);
            this.lblCoh.Name = "lblCoh";
            this.lblCoh.Size = new System.Drawing.Size(80, 12);
            this.lblCoh.TabIndex = 0;
            this.lblCoh.Text = "Cohesion (c)";
            // 
            // grpVar
            // 
            this.grpVar.Controls.Add(this.lblVar);
            this.grpVar.Controls.Add(this.txtVarUnfav);
            this.grpVar.Controls.Add(this.lblVarUnfav);
            this.grpVar.Controls.Add(this.txtVarFav);
            this.grpVar.Controls.Add(this.lblVarFav);
            this.grpVar.Location = new System.Drawing.Point(3, 133);
            this.grpVar.Name = "grpVar";
            this.grpVar.Size = new System.Drawing.Size(194, 89);
            this.grpVar.TabIndex = 2;
            this.grpVar.TabStop = false;
            this.grpVar.Text = "Variable";
            // 
            // lblVar
            // 
            this.lblVar.AutoSize = true;
            this.lblVar.Location = new System.Drawing.Point(6, 15);
            this.lblVar.Name = "lblVar";
            this.lblVar.Size = new System.Drawing.Size(137, 12);
            this.lblVar.TabIndex = 0;
            this.lblVar.Text = "(Nodal/Pressure Load)";
            // 
            // txtVarUnfav
            // 
            this.txtVarUnfav.Location = new System.Drawing.Point(117, 58);
            this.txtVarUnfav.Name = "txtVarUnfav";
            this.txtVarUnfav.Size = new System.Drawing.Size(63, 21);
            this.txtVarUnfav.TabIndex = 4;
            this.txtVarUnfav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVarUnfav.TransValue = true;
            this.txtVarUnfav.UnitType = 0;
            this.txtVarUnfav.UnitValue = 0D;
            this.txtVarUnfav.valueTypeDouble = true;
            // 
            // lblVarUnfav
            // 
            this.lblVarUnfav.AutoSize = true;
            this.lblVarUnfav.Location = new System.Drawing.Point(12, 64);
            this.lblVarUnfav.Name = "lblVarUnfav";
            this.lblVarUnfav.Size = new System.Drawing.Size(71, 12);
            this.lblVarUnfav.TabIndex = 3;
            this.lblVarUnfav.Text = "Unfavorable";
            // 
            // txtVarFav
            // 
            this.txtVarFav.Location = new System.Drawing.Point(117, 31);
            this.txtVarFav.Name = "txtVarFav";
            this.txtVarFav.Size = new System.Drawing.Size(63, 21);
            this.txtVarFav.TabIndex = 2;
            this.txtVarFav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVarFav.TransValue = true;
            this.txtVarFav.UnitType = 0;
            this.txtVarFav.UnitValue = 0D;
            this.txtVarFav.valueTypeDouble = true;
            // 
            // lblVarFav
            // 
            this.lblVarFav.AutoSize = true;
            this.lblVarFav.Location = new System.Drawing.Point(12, 36);
            this.lblVarFav.Name = "lblVarFav";
            this.lblVarFav.Size = new System.Drawing.Size(60, 12);
            this.lblVarFav.TabIndex = 1;
            this.lblVarFav.Text = "Favorable";
            // 
            // grpPerm
            // 
            this.grpPerm.Controls.Add(this.lblPerm);
            this.grpPerm.Controls.Add(this.txtPermUnfav);
            this.grpPerm.Controls.Add(this.lblPermUnfav);
            this.grpPerm.Controls.Add(this.txtPermFav);
            this.grpPerm.Controls.Add(this.lblPermFav);
            this.grpPerm.Location = new System.Drawing.Point(3, 38);
            this.grpPerm.Name = "grpPerm";
            this.grpPerm.Size = new System.Drawing.Size(194, 89);
            this.grpPerm.TabIndex = 1;
            this.grpPerm.TabStop = false;
            this.grpPerm.Text = "Permanent";
            // 
            // lblPerm
            // 
            this.lblPerm.AutoSize = true;
            this.lblPerm.Location = new System.Drawing.Point(6, 16);
            this.lblPerm.Name = "lblPerm";
            this.lblPerm.Size = new System.Drawing.Size(137, 12);
            this.lblPerm.TabIndex = 0;
            this.lblPerm.Text = "(Nodal/Pressure Load)";
            // 
            // txtPermUnfav
            // 
            this.txtPermUnfav.Location = new System.Drawing.Point(117, 58);
            this.txtPermUnfav.Name = "txtPermUnfav";
            this.txtPermUnfav.Size = new System.Drawing.Size(63, 21);
            this.txtPermUnfav.TabIndex = 4;
            this.txtPermUnfav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPermUnfav.TransValue = true;
            this.txtPermUnfav.UnitType = 0;
            this.txtPermUnfav.UnitValue = 0D;
            this.txtPermUnfav.valueTypeDouble = true;
            // 
            // lblPermUnfav
            // 
            this.lblPermUnfav.AutoSize = true;
            this.lblPermUnfav.Location = new System.Drawing.Point(12, 64);
            this.lblPermUnfav.Name = "lblPermUnfav";
            this.lblPermUnfav.Size = new System.Drawing.Size(71, 12);
            this.lblPermUnfav.TabIndex = 3;
            this.lblPermUnfav.Text = "Unfavorable";
            // 
            // txtPermFav
            // 
            this.txtPermFav.Location = new System.Drawing.Point(117, 31);
            this.txtPermFav.Name = "txtPermFav";
            this.txtPermFav.Size = new System.Drawing.Size(63, 21);
            this.txtPermFav.TabIndex = 2;
            this.txtPermFav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPermFav.TransValue = true;
            this.txtPermFav.UnitType = 0;
            this.txtPermFav.UnitValue = 0D;
            this.txtPermFav.valueTypeDouble = true;
            // 
            // lblPermFav
            // 
            this.lblPermFav.AutoSize = true;
            this.lblPermFav.Location = new System.Drawing.Point(12, 36);
            this.lblPermFav.Name = "lblPermFav";
            this.lblPermFav.Size = new System.Drawing.Size(60, 12);
            this.lblPermFav.TabIndex = 1;
            this.lblPermFav.Text = "Favorable";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(391, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(56, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new System.Drawing.Point(3, 12);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(97, 12);
            this.lblDB.TabIndex = 1;
            this.lblDB.Text = "Import Database";
            // 
            // PartialFactorDefinePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.grpReinf);
            this.Controls.Add(this.cmbDB);
            this.Controls.Add(this.grpMatl);
            this.Controls.Add(this.grpVar);
            this.Controls.Add(this.grpPerm);
            this.Name = "PartialFactorDefinePage";
            this.Size = new System.Drawing.Size(453, 372);
            this.grpReinf.ResumeLayout(false);
            this.grpReinf.PerformLayout();
            this.grpMatl.ResumeLayout(false);
            this.grpMatl.PerformLayout();
            this.grpVar.ResumeLayout(false);
            this.grpVar.PerformLayout();
            this.grpPerm.ResumeLayout(false);
            this.grpPerm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
