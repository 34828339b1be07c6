/*
 * Supplies one of two fixed soil tables, clay or sand, as strain-keyed stiffness-reduction and
 * damping curves, picked with two radio buttons in a group box. A caller passes four lists to
 * Dlg2Data, which dispatches on the checked button to a builder that clears the lists and fills
 * them index by index from parallel arrays. The panel also keeps its captions current: it
 * registers through TM.INSTANCE while its window handle exists and rewrites the three captions in
 * ApplyLanguage each time LangUpdate is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class StrainCompEqJL1457Page : UserControl, ObserverLanguage
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpStrata;
        private RadioButton rdoSand;
        private RadioButton rdoClay;

        /// <summary>
        /// Disposes the container only on an explicit dispose, not from finalization, then lets the
        /// base class release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box with its two radio buttons; clay starts checked, which gives
        /// Dlg2Data its default. The captions set here are replaced by ApplyLanguage in the
        /// constructor.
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
            this.grpStrata.Location = new System.Drawing.Point(4, 3);
            this.grpStrata.Name = "grpStrata";
            this.grpStrata.Size = new System.Drawing.Size(335, 70);
            this.grpStrata.TabIndex = 1;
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
            // 
            // StrainCompEqJL1457Page
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpStrata);
            this.Name = "StrainCompEqJL1457Page";
            this.Size = new System.Drawing.Size(342, 172);
            this.grpStrata.ResumeLayout(false);
            this.grpStrata.PerformLayout();
            this.ResumeLayout(false);
        }

        public StrainCompEqJL1457Page()
        {
            InitializeComponent();
            // Handlers are wired after InitializeComponent because they are attached to controls
            // that the designer method creates.
            InitEventhandler();
            // Runs after InitializeComponent so the translated text replaces the designer text
            // before the panel is shown.
            ApplyLanguage();
        }

        /// <summary>
        /// Detaches the same three handlers that InitEventhandler attached.
        /// </summary>
        ~StrainCompEqJL1457Page()
        {
            FreeEventhandler();
        }

        #region Methods(11)

        // Methods(11) 

        private void OnLoadForm(object sender, EventArgs e)
        {
        }

        #region Eventhandler
        private void InitEventhandler()
        {
            Load += OnLoadForm;
            rdoClay.Click += OnClickedRdoType;
            rdoSand.Click += OnClickedRdoType;
        }
        private void FreeEventhandler()
        {
            Load -= OnLoadForm;
            rdoClay.Click -= OnClickedRdoType;
            rdoSand.Click -= OnClickedRdoType;
        }
        #endregion
        #region Make Input Data

        /// <summary>
        /// Clears and refills the caller's four lists, so all four must be non-null. Clay is
        /// checked by default, so clay tables come back unless sand is picked; if neither is
        /// checked it returns false and leaves the lists untouched.
        /// </summary>
        public bool Dlg2Data(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            // Clay is tested first, so if both buttons ever report checked, the clay table is
            // returned.
            if(rdoClay.Checked)
                return MakeClayData(ref shear1, ref stiff, ref shear2, ref damp);
            if(rdoSand.Checked)
                return MakeSandData(ref shear1, ref stiff, ref shear2, ref damp);
            return false;
        }
        private bool MakeClayData(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            // Clearing first means repeated calls replace the caller's data instead of appending a
            // second copy of the curve.
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            // 37 strain points, nine per decade from 0.0001 up to 1.0. The loop runs on this
            // array's length, so the stiffness and damping arrays need at least as many entries,
            // or indexing throws.
            double[] tempAShear1 = new double[] { 0.0001, 0.0002, 0.0003, 0.0004, 0.0005, 0.0006, 0.0007, 0.0008, 0.0009, 0.001, 0.002, 0.003, 0.004, 0.005, 0.006, 0.007, 0.008, 0.009, 0.01, 0.02, 0.03, 0.04, 0.05, 0.06, 0.07, 0.08, 0.09, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0 };
            // Index t in each array pairs with strain t. Reduction is 1 at the smallest strain and
            // falls to 0.046 at 1.0.
            double[] tempaStiff = new double[] { 1, 0.99, 0.983, 0.975, 0.966, 0.957, 0.948, 0.937, 0.93, 0.92, 0.834, 0.763, 0.706, 0.659, 0.62, 0.587, 0.558, 0.533, 0.511, 0.377, 0.311, 0.269, 0.24, 0.219, 0.202, 0.188, 0.176, 0.167, 0.114, 0.091, 0.077, 0.068, 0.062, 0.056, 0.052, 0.049, 0.046 };
            // Damping stays at 0.02 through the first nine strains, then rises to 0.25; at strain
            // 0.01 (index 18) clay gives stiffness 0.511 and damping 0.128.
            double[] tempaDamp = new double[] { 0.02, 0.02, 0.02, 0.02, 0.02, 0.02, 0.02, 0.02, 0.02, 0.021, 0.044, 0.062, 0.077, 0.089, 0.1, 0.108, 0.116, 0.122, 0.128, 0.163, 0.181, 0.192, 0.199, 0.205, 0.209, 0.213, 0.216, 0.218, 0.232, 0.238, 0.242, 0.244, 0.246, 0.247, 0.248, 0.249, 0.25 };
            for (int t = 0; t < tempAShear1.Length; t++)
            {
                shear1.Add(tempAShear1[t]);
                // The same strain values fill both axes, so the stiffness curve and the damping
                // curve share one strain axis.
                shear2.Add(tempAShear1[t]);
                stiff.Add(tempaStiff[t]);
                damp.Add(tempaDamp[t]);
            }
            // Always succeeds once the lists are filled; false comes only from Dlg2Data when no
            // button is checked.
            return true;
        }
        /// <summary>
        /// Same shape as MakeClayData: the same 37 strains and the same clearing and filling order,
        /// with sand values.
        /// </summary>
        private bool MakeSandData(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            double[] tempAShear1 = new double[] { 0.0001, 0.0002, 0.0003, 0.0004, 0.0005, 0.0006, 0.0007, 0.0008, 0.0009, 0.001, 0.002, 0.003, 0.004, 0.005, 0.006, 0.007, 0.008, 0.009, 0.01, 0.02, 0.03, 0.04, 0.05, 0.06, 0.07, 0.08, 0.09, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0 };
            // Sand softens faster than clay: at strain 0.01 (index 18) stiffness is 0.333 against
            // clay's 0.511, falling to 0.023 at 1.0.
            double[] tempaStiff = new double[] { 1, 0.979, 0.962, 0.942, 0.922, 0.901, 0.881, 0.861, 0.842, 0.823, 0.678, 0.583, 0.517, 0.468, 0.429, 0.398, 0.373, 0.351, 0.333, 0.223, 0.183, 0.155, 0.137, 0.123, 0.112, 0.104, 0.097, 0.091, 0.06, 0.047, 0.04, 0.035, 0.031, 0.028, 0.026, 0.024, 0.023 };
            // Damping leaves 0.02 earlier than clay's, at index 4, and ends at 0.277; at strain
            // 0.01 it is 0.189.
            double[] tempaDamp = new double[] { 0.02, 0.02, 0.02, 0.02, 0.022, 0.028, 0.034, 0.039, 0.045, 0.05, 0.091, 0.118, 0.137, 0.151, 0.162, 0.17, 0.177, 0.184, 0.189, 0.218, 0.231, 0.239, 0.244, 0.248, 0.251, 0.254, 0.256, 0.257, 0.266, 0.27, 0.272, 0.273, 0.274, 0.275, 0.276, 0.276, 0.277 };

            for (int t = 0; t < tempAShear1.Length; t++)
            {
                shear1.Add(tempAShear1[t]);
                shear2.Add(tempAShear1[t]);
                stiff.Add(tempaStiff[t]);
                damp.Add(tempaDamp[t]);
            }
            return true;
        }

        #endregion
        #endregion

        #region ObserverLanguage 멤버

        /// <summary>
        /// Reassigns only the group caption and the two button captions; checked state and layout
        /// are untouched.
        /// </summary>
        public void ApplyLanguage()
        {
            grpStrata.Text = TM._LS("IDS_CMD_STRNCOMPEQ_STRATA");
            rdoClay.Text = TM._LS("IDS_CMD_STRNCOMPEQ_CLAY");
            rdoSand.Text = TM._LS("IDS_CMD_STRNCOMPEQ_SAND");
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            // Attached only while a window handle exists, so language updates reach a live
            // control; when the handle is recreated, the panel detaches and then reattaches.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detaching here pairs with the attach in OnHandleCreated, so no updates are delivered
            // once the window is gone.
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }


        /// <summary>
        /// Called on a registered panel when captions must change; it simply reruns ApplyLanguage.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
        }

        #endregion

        private void OnClickedRdoType(object sender, EventArgs e)
        {
        }
    }
}
