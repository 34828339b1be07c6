/*
 * Reads mean effective stress σ'm and grain size D50 and turns them into two curves: six points of
 * shear strain against modulus and three points of shear strain against damping. Dlg2Data checks
 * both inputs against fixed ranges. It then evaluates (A + B·log10 D50)·σ'm^(C + D·log10 D50)
 * using one fixed coefficient row per strain. While its window handle exists, the control is
 * registered with TM.INSTANCE as a language observer, so LangUpdate can reapply the localized
 * captions.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using System.Collections.Generic;

namespace CymeVio
{
    public class StrainCompEqASUDAPage : System.Windows.Forms.UserControl, ObserverLanguage
    {
        private System.Windows.Forms.GroupBox grpStrata;
        private System.Windows.Forms.Label lblMeanDesc;
        private GTS2D_adp.UnitLable untMeanEffStress;
        private GTS2D_adp.UnitText edtMeanEffStress;
        private System.Windows.Forms.Label lblMeanEffStress;
        private System.Windows.Forms.Label lblD50Desc;
        private System.Windows.Forms.Label lblD50;
        private GTS2D_adp.UnitLable untD50;
        private GTS2D_adp.UnitText edtD50;

        private System.ComponentModel.IContainer components;

        public StrainCompEqASUDAPage()
        {
            this.InitializeComponent();
            ApplyLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpStrata = new System.Windows.Forms.GroupBox();
			this.lblD50Desc = new System.Windows.Forms.Label();
			this.lblD50 = new System.Windows.Forms.Label();
			this.untD50 = new GTS2D_adp.UnitLable(this.components);
			this.edtD50 = new GTS2D_adp.UnitText(this.components);
			this.lblMeanDesc = new System.Windows.Forms.Label();
			this.untMeanEffStress = new GTS2D_adp.UnitLable(this.components);
			this.edtMeanEffStress = new GTS2D_adp.UnitText(this.components);
			this.lblMeanEffStress = new System.Windows.Forms.Label();
			this.grpStrata.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpStrata
			// 
			this.grpStrata.Controls.Add(this.lblD50Desc);
			this.grpStrata.Controls.Add(this.lblD50);
			this.grpStrata.Controls.Add(this.untD50);
			this.grpStrata.Controls.Add(this.edtD50);
			this.grpStrata.Controls.Add(this.lblMeanDesc);
			this.grpStrata.Controls.Add(this.untMeanEffStress);
			this.grpStrata.Controls.Add(this.edtMeanEffStress);
			this.grpStrata.Controls.Add(this.lblMeanEffStress);
			this.grpStrata.Location = new System.Drawing.Point(3, 0);
			this.grpStrata.Name = "grpStrata";
			this.grpStrata.Size = new System.Drawing.Size(336, 113);
			this.grpStrata.TabIndex = 0;
			this.grpStrata.TabStop = false;
			// 
			// lblD50Desc
			// 
			this.lblD50Desc.AutoSize = true;
			this.lblD50Desc.Location = new System.Drawing.Point(176, 90);
			this.lblD50Desc.Name = "lblD50Desc";
			this.lblD50Desc.Size = new System.Drawing.Size(135, 12);
			this.lblD50Desc.TabIndex = 7;
			this.lblD50Desc.Text = "(0.02 ≤ D50 ≤ 1.0 mm)";
			// 
			// lblD50
			// 
			this.lblD50.AutoSize = true;
			this.lblD50.Location = new System.Drawing.Point(6, 71);
			this.lblD50.Name = "lblD50";
			this.lblD50.Size = new System.Drawing.Size(63, 12);
			this.lblD50.TabIndex = 4;
			this.lblD50.Text = "입경 (D50)";
			// 
			// untD50
			// 
			this.untD50.AutoSize = true;
			this.untD50.Location = new System.Drawing.Point(267, 71);
			this.untD50.Name = "untD50";
			this.untD50.Size = new System.Drawing.Size(27, 12);
			this.untD50.TabIndex = 6;
			this.untD50.Text = "mm";
			this.untD50.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// edtD50
			// 
			this.edtD50.Location = new System.Drawing.Point(178, 66);
			this.edtD50.Name = "edtD50";
			this.edtD50.Size = new System.Drawing.Size(87, 21);
			this.edtD50.TabIndex = 5;
			this.edtD50.Text = "0";
			this.edtD50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtD50.TransValue = false;
			this.edtD50.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtD50.UnitValue = 0;
			this.edtD50.valueTypeDouble = true;
			// 
			// lblMeanDesc
			// 
			this.lblMeanDesc.AutoSize = true;
			this.lblMeanDesc.Location = new System.Drawing.Point(176, 44);
			this.lblMeanDesc.Name = "lblMeanDesc";
			this.lblMeanDesc.Size = new System.Drawing.Size(154, 12);
			this.lblMeanDesc.TabIndex = 3;
			this.lblMeanDesc.Text = "(0.2 ≤ σ'm ≤ 3.0 kgf/cm²)";
			// 
			// untMeanEffStress
			// 
			this.untMeanEffStress.AutoSize = true;
			this.untMeanEffStress.Location = new System.Drawing.Point(267, 25);
			this.untMeanEffStress.Name = "untMeanEffStress";
			this.untMeanEffStress.Size = new System.Drawing.Size(65, 12);
			this.untMeanEffStress.TabIndex = 2;
			this.untMeanEffStress.Text = "kgf/cm^2";
			this.untMeanEffStress.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// edtMeanEffStress
			// 
			this.edtMeanEffStress.Location = new System.Drawing.Point(178, 20);
			this.edtMeanEffStress.Name = "edtMeanEffStress";
			this.edtMeanEffStress.Size = new System.Drawing.Size(87, 21);
			this.edtMeanEffStress.TabIndex = 1;
			this.edtMeanEffStress.Text = "0";
			this.edtMeanEffStress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMeanEffStress.TransValue = false;
			this.edtMeanEffStress.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtMeanEffStress.UnitValue = 0;
			this.edtMeanEffStress.valueTypeDouble = true;
			// 
			// lblMeanEffStress
			// 
			this.lblMeanEffStress.AutoSize = true;
			this.lblMeanEffStress.Location = new System.Drawing.Point(6, 24);
			this.lblMeanEffStress.Name = "lblMeanEffStress";
			this.lblMeanEffStress.Size = new System.Drawing.Size(130, 12);
			this.lblMeanEffStress.TabIndex = 0;
			this.lblMeanEffStress.Text = "평균 유효주응력 (σ'm)";
			// 
			// StrainCompEqASUDAPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpStrata);
			this.Name = "StrainCompEqASUDAPage";
			this.Size = new System.Drawing.Size(342, 172);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpStrata.ResumeLayout(false);
			this.grpStrata.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Language
		/// <summary>
		/// Only lblD50 and lblMeanEffStress are localized. The range hints and unit labels keep
		/// their designer text.
		/// </summary>
		protected void ApplyLanguage()
		{
			lblD50.Text = TM._LS("IDS_CMD_STRNCOMPEQ_D50");
			lblMeanEffStress.Text = TM._LS("IDS_CMD_STRNCOMPEQ_MEAN_EFF_STRESS");
		}
		#endregion

		/// <summary>
		/// Clears all four lists first, so when input is rejected the caller gets false and empty
		/// lists. On success, shear1 and stiff hold six paired entries, and shear2 and damp hold
		/// three. The range checks also keep D50 positive for Log10 and σ'm positive for Pow.
		/// </summary>
		public bool Dlg2Data(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();
            
			double MeanEffStress = this.edtMeanEffStress.GetValue();
			double D50 = this.edtD50.GetValue();

            // Both bounds are inclusive and match the ranges printed in lblMeanDesc and
            // lblD50Desc. The first check that fails shows its message and ends the call.
            if (MeanEffStress < 0.2 || MeanEffStress > 3.0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_MEAN_EFF_STRS"), DBAdapter.GetProductName());
                return false;
            }
            if (D50 < 0.02 || D50 > 1.0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_D50"), DBAdapter.GetProductName());
                return false;
            }

            // shear strain <-> shear modulus
            double[] vGamma1 = { 1.0E-4, 3.0E-4, 1.0E-3, 3.0E-3, 1.0E-2, 3.0E-2 };
            double[] A1 = { 0.827, 0.670, 0.387, 0.189, 0.061, 0.041 };
            double[] B1 = { -0.044, -0.068, -0.099, -0.089, -0.054, -0.019 };
            double[] C1 = { 0.056, 0.184, 0.277, 0.315, 0.365, 0.403 };
            double[] D1 = { 0.026, 0.086, 0.130, 0.147, 0.167, 0.183 };
            for (int i = 0; i < vGamma1.Length; i++)
            {
                // Example: with D50 = 0.1 (log10 = -1) and σ'm = 1.0, the first point is (0.827 +
                // 0.044)·1 = 0.871. With D50 = 1.0 and σ'm = 2, it is 0.827·2^0.056 ≈ 0.860.
                double G = (A1[i] + B1[i] * Math.Log10(D50)) * Math.Pow(MeanEffStress, C1[i] + D1[i] * Math.Log10(D50));        // kgf/cm²

                shear1.Add(vGamma1[i]);
                stiff.Add(G);
            }

            // shear strain <-> Hysterisys Damping
            double[] vGamma = { 1.0E-4, 1.0E-3, 1.0E-2 };
            double[] A = { 0.035, 0.136, 0.234 };
            double[] B = { 0.005, 0.036, 0.037 };
            // The last damping row has C and D set to zero, so at strain 1.0E-2 the damping is
            // just A + B·log10 D50 and does not depend on σ'm.
            double[] C = { -0.559, -0.375, 0 };
            double[] D = { -0.258, -0.173, 0 };
            for (int i = 0; i < vGamma.Length; i++)
            {
                // Example: D50 = 0.1 and σ'm = 1.0 at strain 1.0E-4 give (0.035 − 0.005)·1 =
                // 0.030.
                double damping = (A[i] + B[i] * Math.Log10(D50)) * Math.Pow(MeanEffStress, C[i] + D[i] * Math.Log10(D50));

                shear2.Add(vGamma[i]);
                damp.Add(damping);
            }

            return true;
        }

		/// <summary>
		/// Sets the _NONE unit type again on both edit boxes at load, the same value the designer
		/// set.
		/// </summary>
		private void OnLoadForm(object sender, EventArgs e)
		{
			this.edtMeanEffStress.SetUnitType(D_UNITSYS._NONE);
			this.edtD50.SetUnitType(D_UNITSYS._NONE);
		}

        #region Using Language 변경 할때
        #region ObserverLanguage 멤버
        protected override void OnHandleCreated(EventArgs e)
		{
			// 윈도우가 생성되면 Observer로 등록합니다.
			TM.INSTANCE.LangAttach(this);

			base.OnHandleCreated(e);
		}

		/// <summary>
		/// Pairs with the attach in OnHandleCreated, so the control is registered only while its
		/// window handle exists.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// 윈도우가 사라지면 Observer에서 제거 합니다.
			TM.INSTANCE.LangDetach(this);

			base.OnHandleDestroyed(e);
		}
		
		/// <summary>
		/// Reached through the observer registration made in OnHandleCreated. It reapplies the two
		/// localized captions.
		/// </summary>
		public void LangUpdate()
		{
			ApplyLanguage();
		}
		#endregion
        #endregion
    }
}
