/*
 * Shows two radio buttons, clay and sand, and on request fills four caller-supplied lists with a
 * fixed 16-point table for the chosen one. Dlg2Data picks the table from whichever radio button is
 * checked. The page registers with TM for language updates while its window handle exists. It
 * reapplies its captions from TM string resources on each update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class StrainCompEqLIQPage : UserControl, ObserverLanguage
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpStrata;
        private RadioButton rdoSand;
        private RadioButton rdoClay;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the group and both radio buttons, with rdoClay checked by default. The captions
        /// set here are replaced by ApplyLanguage in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStrata = new GroupBox();
            this.rdoSand = new RadioButton();
            this.rdoClay = new RadioButton();
            this.grpStrata.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStrata
            // 
            this.grpStrata.Controls.Add(this.rdoSand);
            this.grpStrata.Controls.Add(this.rdoClay);
            this.grpStrata.Location = new System.Drawing.Point(4, 4);
            this.grpStrata.Name = "grpStrata";
            this.grpStrata.Size = new System.Drawing.Size(335, 70);
            this.grpStrata.TabIndex = 0;
            this.grpStrata.TabStop = false;
            this.grpStrata.Text = "지층";
            // 
            // rdoSand
            // 
            this.rdoSand.AutoSize = true;
            this.rdoSand.Location = new System.Drawing.Point(11, 43);
            this.rdoSand.Name = "rdoSand";
            this.rdoSand.Size = new System.Drawing.Size(59, 16);
            this.rdoSand.TabIndex = 1;
            this.rdoSand.Text = "사질토";
            this.rdoSand.UseVisualStyleBackColor = true;
            this.rdoSand.Click += new EventHandler(this.OnClickedRdoType);
            // 
            // rdoClay
            // 
            this.rdoClay.AutoSize = true;
            this.rdoClay.Checked = true;
            this.rdoClay.Location = new System.Drawing.Point(11, 21);
            this.rdoClay.Name = "rdoClay";
            this.rdoClay.Size = new System.Drawing.Size(47, 16);
            this.rdoClay.TabIndex = 0;
            this.rdoClay.TabStop = true;
            this.rdoClay.Text = "점토";
            this.rdoClay.UseVisualStyleBackColor = true;
            this.rdoClay.Click += new EventHandler(this.OnClickedRdoType);
            // 
            // StrainCompEqLIQPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpStrata);
            this.Name = "StrainCompEqLIQPage";
            this.Size = new System.Drawing.Size(342, 172);
            this.Load += new EventHandler(this.OnLoadForm);
            this.grpStrata.ResumeLayout(false);
            this.grpStrata.PerformLayout();
            this.ResumeLayout(false);
        }

        public StrainCompEqLIQPage()
        {
            InitializeComponent();

            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            grpStrata.Text = TM._LS("IDS_CMD_STRNCOMPEQ_STRATA");

            rdoClay.Text = TM._LS("IDS_CMD_STRNCOMPEQ_CLAY");
            rdoSand.Text = TM._LS("IDS_CMD_STRNCOMPEQ_SAND");
        }

        /// <summary>
        /// Returns false and leaves the lists untouched when neither button is checked. Otherwise
        /// the lists are cleared and refilled in place, so none may be null. rdoClay selects
        /// MakeData1 and rdoSand selects MakeData2.
        /// </summary>
        public bool Dlg2Data(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            if (rdoClay.Checked)
            {
                return MakeData1(ref shear1, ref stiff, ref shear2, ref damp);
            }
            else if (rdoSand.Checked)
            {
                return MakeData2(ref shear1, ref stiff, ref shear2, ref damp);
            }

            return false;
        }

        private bool MakeData1(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            // All four arrays have 16 entries, and entry i of each belongs together. The loop is
            // bounded by arr_shear_1, so the arrays must stay the same length. For example, the
            // tenth entries are 0.001, 0.311, 0.001 and 0.17.
            double[] arr_shear_1 = { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1 };
            double[] arr_stiff = { 1.0, 0.997, 0.987, 0.967, 0.939, 0.863, 0.767, 0.637, 0.447, 0.311, 0.2, 0.108, 0.064, 0.032, 0.012, 0.006 };
            double[] arr_shear_2 = { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1 };
            double[] arr_damp = { 0.005, 0.006, 0.011, 0.017, 0.024, 0.036, 0.05, 0.074, 0.124, 0.17, 0.21, 0.255, 0.273, 0.286, 0.296, 0.3 };

            for (int i = 0; i < arr_shear_1.Length; i++)
            {
                shear1.Add(arr_shear_1[i]);
                shear2.Add(arr_shear_2[i]);
                stiff.Add(arr_stiff[i]);
                damp.Add(arr_damp[i]);
            }
            return true;
        }

        private bool MakeData2(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            double[] arr_shear_1 = { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1 };
            // Uses the same shear points as MakeData1 with different values; here the tenth
            // stiffness and damping entries are 0.645 and 0.088.
            double[] arr_stiff = { 1.0, 0.993, 0.97, 0.948, 0.927, 0.893, 0.86, 0.82, 0.743, 0.645, 0.52, 0.327, 0.2, 0.103, 0.04, 0.02 };
            double[] arr_shear_2 = { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1 };
            double[] arr_damp = { 0.02, 0.022, 0.026, 0.03, 0.034, 0.041, 0.048, 0.056, 0.073, 0.088, 0.108, 0.149, 0.186, 0.208, 0.23, 0.24 };

            for (int i = 0; i < arr_shear_1.Length; i++)
            {
                shear1.Add(arr_shear_1[i]);
                shear2.Add(arr_shear_2[i]);
                stiff.Add(arr_stiff[i]);
                damp.Add(arr_damp[i]);
            }
            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
        }

        private void OnClickedRdoType(object sender, EventArgs e)
        {
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            // Paired with LangDetach in OnHandleDestroyed, so the registration spans the lifetime
            // of the window handle.
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// ObserverLanguage callback that reapplies the three captions.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
