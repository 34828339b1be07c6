/*
 * Turns the user's seismic design choices (soil class, ductility, regularity, qo, Kw, alpha and
 * maximum period) into a design acceleration spectrum, returned as matching period and
 * acceleration lists. On load the qo list is filled and its first entry selected. Each
 * MakeSpectrumData call first runs SetValue, which copies the radio-button choices into the
 * private fields. It then validates the text inputs and samples a piecewise curve built from those
 * fields, adding exact corner points along the way. The fields are filled only by SetValue, so
 * they are current only while a MakeSpectrumData call is running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTS2D_dyna
{
    public class EC8_1996D : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpSoil;
        private RadioButton rdoB;
        private RadioButton rdoA;
        private RadioButton rdoC;
        private GroupBox grpKd;
        private RadioButton rdoLow;
        private RadioButton rdoMedium;
        private RadioButton rdoHigh;
        private GroupBox grpKr;
        private RadioButton rdoIrregular;
        private RadioButton rdoRegular;
        private ComboBox cmbQ0;
        private GTS2D_adp.UnitText edtKw;
        private GTS2D_adp.UnitText edtAlpha;
        private Label lblQ0;
        private Label lblKw;
        private Label lblAlpha;
        private Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;

        /// <summary>
        /// Soil letter written into funcDesc. It stays empty until the first MakeSpectrumData call.
        /// </summary>
        string _soil = string.Empty;
        double _beta;
        /// <summary>
        /// _kd is the ductility factor applied to qo. _kd1 and _kd2 are the exponents of the two
        /// descending branches, before and after td.
        /// </summary>
        double _kd, _kd1, _kd2;
        /// <summary>
        /// Corner periods in seconds. The curve ramps up to tb, stays flat to tc, then decays in
        /// one way to td and in another way after it.
        /// </summary>
        double _tb, _tc, _td;
        double _kr;
        public EC8_1996D()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The initial choices are soil A, High ductility and Regular, and the three text boxes
        /// start at "0". The Load handler is also hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSoil = new GroupBox();
            this.rdoC = new RadioButton();
            this.rdoB = new RadioButton();
            this.rdoA = new RadioButton();
            this.grpKd = new GroupBox();
            this.rdoLow = new RadioButton();
            this.rdoMedium = new RadioButton();
            this.rdoHigh = new RadioButton();
            this.grpKr = new GroupBox();
            this.rdoIrregular = new RadioButton();
            this.rdoRegular = new RadioButton();
            this.cmbQ0 = new ComboBox();
            this.edtKw = new GTS2D_adp.UnitText(this.components);
            this.edtAlpha = new GTS2D_adp.UnitText(this.components);
            this.lblQ0 = new Label();
            this.lblKw = new Label();
            this.lblAlpha = new Label();
            this.lblMaxPeriod = new Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.grpSoil.SuspendLayout();
            this.grpKd.SuspendLayout();
            this.grpKr.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSoil
            // 
            this.grpSoil.Controls.Add(this.rdoC);
            this.grpSoil.Controls.Add(this.rdoB);
            this.grpSoil.Controls.Add(this.rdoA);
            this.grpSoil.Location = new System.Drawing.Point(5, 3);
            this.grpSoil.Name = "grpSoil";
            this.grpSoil.Size = new System.Drawing.Size(279, 45);
            this.grpSoil.TabIndex = 0;
            this.grpSoil.TabStop = false;
            this.grpSoil.Text = "Soil Class (S)";
            // 
            // rdoC
            // 
            this.rdoC.AutoSize = true;
            this.rdoC.Location = new System.Drawing.Point(200, 21);
            this.rdoC.Name = "rdoC";
            this.rdoC.Size = new System.Drawing.Size(62, 16);
            this.rdoC.TabIndex = 2;
            this.rdoC.Text = "C (0.9)";
            this.rdoC.UseVisualStyleBackColor = true;
            // 
            // rdoB
            // 
            this.rdoB.AutoSize = true;
            this.rdoB.Location = new System.Drawing.Point(106, 21);
            this.rdoB.Name = "rdoB";
            this.rdoB.Size = new System.Drawing.Size(61, 16);
            this.rdoB.TabIndex = 1;
            this.rdoB.Text = "B (1.0)";
            this.rdoB.UseVisualStyleBackColor = true;
            // 
            // rdoA
            // 
            this.rdoA.AutoSize = true;
            this.rdoA.Checked = true;
            this.rdoA.Location = new System.Drawing.Point(7, 21);
            this.rdoA.Name = "rdoA";
            this.rdoA.Size = new System.Drawing.Size(61, 16);
            this.rdoA.TabIndex = 0;
            this.rdoA.TabStop = true;
            this.rdoA.Text = "A (1.0)";
            this.rdoA.UseVisualStyleBackColor = true;
            // 
            // grpKd
            // 
            this.grpKd.Controls.Add(this.rdoLow);
            this.grpKd.Controls.Add(this.rdoMedium);
            this.grpKd.Controls.Add(this.rdoHigh);
            this.grpKd.Location = new System.Drawing.Point(5, 55);
            this.grpKd.Name = "grpKd";
            this.grpKd.Size = new System.Drawing.Size(279, 45);
            this.grpKd.TabIndex = 1;
            this.grpKd.TabStop = false;
            this.grpKd.Text = "Ductility Class (Kd)";
            // 
            // rdoLow
            // 
            this.rdoLow.AutoSize = true;
            this.rdoLow.Location = new System.Drawing.Point(200, 21);
            this.rdoLow.Name = "rdoLow";
            this.rdoLow.Size = new System.Drawing.Size(77, 16);
            this.rdoLow.TabIndex = 2;
            this.rdoLow.Text = "Low (0.5)";
            this.rdoLow.UseVisualStyleBackColor = true;
            // 
            // rdoMedium
            // 
            this.rdoMedium.AutoSize = true;
            this.rdoMedium.Location = new System.Drawing.Point(89, 21);
            this.rdoMedium.Name = "rdoMedium";
            this.rdoMedium.Size = new System.Drawing.Size(105, 16);
            this.rdoMedium.TabIndex = 1;
            this.rdoMedium.Text = "Medium (0.75)";
            this.rdoMedium.UseVisualStyleBackColor = true;
            // 
            // rdoHigh
            // 
            this.rdoHigh.AutoSize = true;
            this.rdoHigh.Checked = true;
            this.rdoHigh.Location = new System.Drawing.Point(7, 21);
            this.rdoHigh.Name = "rdoHigh";
            this.rdoHigh.Size = new System.Drawing.Size(78, 16);
            this.rdoHigh.TabIndex = 0;
            this.rdoHigh.TabStop = true;
            this.rdoHigh.Text = "High (1.0)";
            this.rdoHigh.UseVisualStyleBackColor = true;
            // 
            // grpKr
            // 
            this.grpKr.Controls.Add(this.rdoIrregular);
            this.grpKr.Controls.Add(this.rdoRegular);
            this.grpKr.Location = new System.Drawing.Point(5, 107);
            this.grpKr.Name = "grpKr";
            this.grpKr.Size = new System.Drawing.Size(279, 45);
            this.grpKr.TabIndex = 2;
            this.grpKr.TabStop = false;
            this.grpKr.Text = "Structural Regularity in Elevation (Kr)";
            // 
            // rdoIrregular
            // 
            this.rdoIrregular.AutoSize = true;
            this.rdoIrregular.Location = new System.Drawing.Point(158, 20);
            this.rdoIrregular.Name = "rdoIrregular";
            this.rdoIrregular.Size = new System.Drawing.Size(99, 16);
            this.rdoIrregular.TabIndex = 1;
            this.rdoIrregular.Text = "Irregular (0.8)";
            this.rdoIrregular.UseVisualStyleBackColor = true;
            // 
            // rdoRegular
            // 
            this.rdoRegular.AutoSize = true;
            this.rdoRegular.Checked = true;
            this.rdoRegular.Location = new System.Drawing.Point(26, 21);
            this.rdoRegular.Name = "rdoRegular";
            this.rdoRegular.Size = new System.Drawing.Size(96, 16);
            this.rdoRegular.TabIndex = 0;
            this.rdoRegular.TabStop = true;
            this.rdoRegular.Text = "Regular (1.0)";
            this.rdoRegular.UseVisualStyleBackColor = true;
            // 
            // cmbQ0
            // 
            this.cmbQ0.DropDownHeight = 200;
            this.cmbQ0.FormattingEnabled = true;
            this.cmbQ0.IntegralHeight = false;
            this.cmbQ0.Location = new System.Drawing.Point(205, 159);
            this.cmbQ0.Name = "cmbQ0";
            this.cmbQ0.Size = new System.Drawing.Size(79, 20);
            this.cmbQ0.TabIndex = 4;
            // 
            // edtKw
            // 
            this.edtKw.Location = new System.Drawing.Point(205, 186);
            this.edtKw.Name = "edtKw";
            this.edtKw.Size = new System.Drawing.Size(79, 21);
            this.edtKw.TabIndex = 6;
            this.edtKw.Text = "0";
            this.edtKw.TextAlign = HorizontalAlignment.Right;
            this.edtKw.TransValue = false;
            this.edtKw.UnitType = 0;
            this.edtKw.UnitValue = 0D;
            this.edtKw.valueTypeDouble = true;
            // 
            // edtAlpha
            // 
            this.edtAlpha.Location = new System.Drawing.Point(205, 220);
            this.edtAlpha.Name = "edtAlpha";
            this.edtAlpha.Size = new System.Drawing.Size(79, 21);
            this.edtAlpha.TabIndex = 8;
            this.edtAlpha.Text = "0";
            this.edtAlpha.TextAlign = HorizontalAlignment.Right;
            this.edtAlpha.TransValue = false;
            this.edtAlpha.UnitType = 0;
            this.edtAlpha.UnitValue = 0D;
            this.edtAlpha.valueTypeDouble = true;
            // 
            // lblQ0
            // 
            this.lblQ0.AutoSize = true;
            this.lblQ0.Location = new System.Drawing.Point(10, 162);
            this.lblQ0.Name = "lblQ0";
            this.lblQ0.Size = new System.Drawing.Size(157, 12);
            this.lblQ0.TabIndex = 3;
            this.lblQ0.Text = "Basic Behavior Factor (qo)";
            // 
            // lblKw
            // 
            this.lblKw.AutoSize = true;
            this.lblKw.Location = new System.Drawing.Point(10, 189);
            this.lblKw.Name = "lblKw";
            this.lblKw.Size = new System.Drawing.Size(150, 12);
            this.lblKw.TabIndex = 5;
            this.lblKw.Text = "Failure Mode Factor (Kw)";
            // 
            // lblAlpha
            // 
            this.lblAlpha.Location = new System.Drawing.Point(10, 211);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(191, 39);
            this.lblAlpha.TabIndex = 7;
            this.lblAlpha.Text = "Ratio of Design Ground Acceleration to Gravity Acceleration (alpha)";
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(10, 259);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 9;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(205, 253);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(79, 21);
            this.edtMaxPeriod.TabIndex = 10;
            this.edtMaxPeriod.Text = "0";
            this.edtMaxPeriod.TextAlign = HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 0D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // EC8_1996D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblAlpha);
            this.Controls.Add(this.lblKw);
            this.Controls.Add(this.lblQ0);
            this.Controls.Add(this.edtAlpha);
            this.Controls.Add(this.edtKw);
            this.Controls.Add(this.cmbQ0);
            this.Controls.Add(this.grpKr);
            this.Controls.Add(this.grpKd);
            this.Controls.Add(this.grpSoil);
            this.Name = "EC8_1996D";
            this.Size = new System.Drawing.Size(290, 283);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpSoil.ResumeLayout(false);
            this.grpSoil.PerformLayout();
            this.grpKd.ResumeLayout(false);
            this.grpKd.PerformLayout();
            this.grpKr.ResumeLayout(false);
            this.grpKr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clearing the items first means a repeated Load event does not list the qo values twice.
        /// </summary>
        private void InitCtrls()
        {
            this.edtKw.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtAlpha.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            this.cmbQ0.Items.Clear();
            this.cmbQ0.Items.AddRange(new object[] {
                "5.0", 
                "4.5", 
                "4.0", 
                "3.5", 
                "2.0"});
        }
        /// <summary>
        /// Soil C is the fallback when neither A nor B is checked. Its S of 0.9 is applied in
        /// MakeSpectrumData, not here. Always returns true.
        /// </summary>
        private bool SetValue()
        {
            if(this.rdoA.Checked)
            {
                this._beta = 2.5;
                this._kd1 = 2.0/3.0;
                this._kd2 = 5.0/3.0;
                this._tb = 0.1;                
                this._tc = 0.4;
                this._td = 3;
                this._soil = "A";
            }                
            else if(this.rdoB.Checked)
            {
                this._beta = 2.5;
                this._kd1 = 2.0 / 3.0;
                this._kd2 = 5.0 / 3.0;
                this._tb = 0.15;
                this._tc = 0.6;
                this._td = 3;
                this._soil = "B";
            }
            else
            {
                this._beta = 2.5;
                this._kd1 = 2.0 / 3.0;
                this._kd2 = 5.0 / 3.0;
                this._tb = 0.2;
                this._tc = 0.8;
                this._td = 3;
                this._soil = "C";
            }            
            // Low (0.5) is the fallback when neither High nor Medium is checked.
            if(this.rdoHigh.Checked)
                this._kd = 1.0;
            else if(this.rdoMedium.Checked)
                this._kd = 0.75;
            else
                this._kd = 0.5;

            this._kr = this.rdoRegular.Checked ? 1.0 : 0.8;

            return true;
        }
        public bool MakeSpectrumData(
            ref string funcName, ref string funcDesc, 
            ref List<double> period, ref List<double> accel)
        {
            funcName = "EURO1996 DESIGN";
            this.SetValue();

            // The lists are cleared before validation, so a rejected period leaves the caller with
            // empty lists while funcName is already set.
            period.Clear();
            accel.Clear();

            // The start period is fixed at 0, so the first sample always lies on the rising ramp.
            double start = 0, end = this.edtMaxPeriod.GetValue();
            if (end <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            int pn = 100;
            double interval = (end - start) / pn;
            double interval2 = interval / pn;
            double Q0;
            // The invariant culture is tried first, so the listed entries such as "4.5" parse
            // anywhere. A typed value in local format, such as "4,5", falls through to the current
            // culture.
            if (!double.TryParse(this.cmbQ0.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out Q0) &&
                !double.TryParse(this.cmbQ0.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.CurrentCulture, out Q0))
            {
                MessageBox.Show(this.lblQ0.Text, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            double Kw = this.edtKw.GetValue();
            double Q = Q0 * this._kd * this._kr * Kw;
            // Q is floored at 1.5, so a Kw of 0 (the initial text) still gives a finite plateau.
            // Example: qo 5.0, Kd 1.0, Kr 1.0 and Kw 1.0 give Q 5.0 and a plateau of Alpha * S *
            // 0.5.
            if (Q < 1.5) Q = 1.5;
            // Alpha is not range-checked. A value of 0 makes every acceleration 0, floor included.
            double Alpha = this.edtAlpha.GetValue();
            double S = this.rdoC.Checked ? 0.9 : 1.0;
            double Sa = 0;

            // n runs to pn inclusive, giving 101 samples from 0 to end before any corner points
            // are added.
            for (int n = 0; n <= pn; n++)
            {
                double time = start + interval * n;
                if (time >= 0 && time < this._tb)
                {
                    // A straight line from Alpha * S at period 0 to the plateau at tb. With Q 5,
                    // beta / Q is 0.5, so halfway to tb the factor is 1 + (-0.5)(0.5) = 0.75.
                    Sa = Alpha * S * (1.0 + (this._beta / Q - 1.0) * (time / this._tb));
                }
                else if (time >= this._tb && time < this._tc)
                {
                    Sa = Alpha * S * (this._beta / Q);
                }
                else if (time >= this._tc && time < this._td)
                {
                    // Example for soil A (tc 0.4) at period 0.8 with Alpha 0.3, S 1.0 and Q 5.
                    // Here 0.3 * 0.5 * 0.5^(2/3) ≈ 0.0945, which is above the 0.06 floor, so it is
                    // kept.
                    Sa = Alpha * S * (this._beta / Q) * Math.Pow(this._tc / time, this._kd1);
                    // The 0.2 * Alpha floor applies only from tc onward and is not scaled by S.
                    Sa = Math.Max(Sa, 0.2 * Alpha);
                }
                else
                {
                    // Past td the value at td decays with the steeper exponent _kd2. The 0.2 *
                    // Alpha floor still bounds it from below.
                    Sa = Alpha * S * (this._beta / Q) * Math.Pow(this._tc / this._td, this._kd1) *
                        Math.Pow(this._td / time, this._kd2);
                    Sa = Math.Max(Sa, 0.2 * Alpha);
                }

                // A corner period is inserted just before the first sample lying more than
                // interval2 past it, so the list stays ascending and the corner is exact. Example:
                // soil B with a maximum period of 2.0 gives interval 0.02 and interval2 0.0002, so
                // tb 0.15 is added just before the sample at 0.16. A sample within interval2 of a
                // corner inserts nothing.
                if (time > this._tb + interval2 && time < this._tb + interval - interval2)
                {
                    period.Add(this._tb);
                    accel.Add(Alpha * S * (this._beta / Q));
                }
                if (time > this._tc + interval2 && time < this._tc + interval - interval2)
                {
                    period.Add(this._tc);
                    accel.Add(Alpha * S * (this._beta / Q));
                }
                if (time > this._td + interval2 && time < this._td + interval - interval2)
                {
                    period.Add(this._td);
                    // This is the descending branch evaluated at td, floor included, so the
                    // inserted point matches the curve on both sides of the corner.
                    accel.Add(Math.Max(Alpha * S * (this._beta / Q) * Math.Pow(this._tc / this._td, this._kd1), 0.2 * Alpha));
                }

                // The sample is added after any corner inserted on this pass, which keeps periods
                // ascending.
                period.Add(time);
                accel.Add(Sa);
            }
            // funcDesc is written only on success. A rejected input returns false and leaves the
            // caller's funcDesc as it was.
            funcDesc = string.Format
                ("Soil={0}  qo={1:0.0}, Kd={2:0.00}, Kr={3:0.00}, Kw={4:0.00}, Alpha={5:0.00}",
                this._soil, Q0, this._kd, this._kr, Kw, Alpha);
            return true;
        }

        /// <summary>
        /// Runs once, when the control first loads.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            // Items must be filled before index 0 is selected, which makes 5.0 the default qo.
            this.cmbQ0.SelectedIndex = 0;
        }
    }
}
