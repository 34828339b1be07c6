/*
 * Lets the user pick a stiffness reduction curve and a damping curve from fixed tables, and turns
 * each choice into a pair of parallel strain/value lists. OnLoadForm fills both combo boxes
 * through InitCtrls and then calls Data2Dlg, which selects the first entry in each box and
 * disables the input fields. The selection handlers enable the plasticity-index field or the
 * damping-ratio field only for the entries whose builders read them. On OK, Dlg2Data dispatches on
 * each combo key to a MakeReductionType or MakeDampingType method, and each of these clears its
 * two lists and refills them with scaled table points. The dialog closes with OK only when both
 * builders succeed, and the caller reads the lists through the four properties or, with the second
 * constructor, finds them filled in its own lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GTS2D_adp;

namespace CymeVio
{
    public partial class StrainCompFuncDBForm : SFormBase
    {
        // Others ***
        bool    _isInit;
        /// <summary>
        /// Strain and stiffness-ratio lists for the reduction curve, kept index-aligned: every
        /// reduction builder clears both and then adds exactly one entry to each per table point.
        /// </summary>
        List<double> _shear1, _stiff;
        /// <summary>
        /// Strain and damping lists for the damping curve, index-aligned in the same way. They are
        /// written only by the MakeDampingType methods.
        /// </summary>
        List<double> _shear2, _damp;
        /// <summary>
        /// Each property returns the field's list object itself, not a copy. A caller holding it
        /// sees later rebuilds, and after the second constructor it is the very list the caller
        /// passed in.
        /// </summary>
        public List<double> Shear1List { get { return this._shear1; } }
        public List<double> StiffList { get { return this._stiff; } }
        public List<double> Shear2List { get { return this._shear2; } }
        public List<double> DampList { get { return this._damp; } }

        /// <summary>
        /// Repopulates both combo boxes with fixed integer keys. These keys must match the case
        /// labels in Dlg2Data and the key checks in the two selection handlers: 14 for reduction,
        /// and 12 and 5 for damping.
        /// </summary>
        public override void InitCtrls()
        {
            // Set while the items are rebuilt, so OnSelchangedCmbReduction and
            // OnSelchangedCmbDamping return at once instead of acting on a half-filled combo.
            _isInit = true;

            // Reduction keys run from 0 to 14. Key 14 is the only reduction entry whose builder,
            // MakeReductionType14, reads edtReductionPI.
            cmbReduction.ResetItem();
            cmbReduction.AddItem(0, TM._LS("IDS_CMD_STRNCOMPFUNCDB_10_20"));
            cmbReduction.AddItem(1, TM._LS("IDS_CMD_STRNCOMPFUNCDB_20_40"));
            cmbReduction.AddItem(2, TM._LS("IDS_CMD_STRNCOMPFUNCDB_40_80"));
            cmbReduction.AddItem(3, TM._LS("IDS_CMD_STRNCOMPFUNCDB_5_10"));
            cmbReduction.AddItem(4, TM._LS("IDS_CMD_STRNCOMPFUNCDB_80"));
            cmbReduction.AddItem(5, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SEED_AND_SUN"));
            cmbReduction.AddItem(6, TM._LS("IDS_CMD_STRNCOMPFUNCDB_GRAVEL"));
            cmbReduction.AddItem(7, TM._LS("IDS_CMD_STRNCOMPFUNCDB_LINEAR"));
            cmbReduction.AddItem(8, TM._LS("IDS_CMD_STRNCOMPFUNCDB_ROCK"));
            cmbReduction.AddItem(9, TM._LS("IDS_CMD_STRNCOMPFUNCDB_ROCK_IDRISS"));
            cmbReduction.AddItem(10, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_LOW"));
            cmbReduction.AddItem(11, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_AVG"));
            cmbReduction.AddItem(12, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_UP"));
            cmbReduction.AddItem(13, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_1970"));
            cmbReduction.AddItem(14, TM._LS("IDS_CMD_STRNCOMPFUNCDB_VD"));

            // Damping keys run from 0 to 12: key 5 reads edtDampingDR and key 12 reads
            // edtDampingPI. The numbering differs from the reduction box, so the same label can
            // carry different keys in the two boxes; for example, the GRAVEL entry is key 6 above
            // and key 4 here.
            cmbDamping.ResetItem();
            cmbDamping.AddItem(0, TM._LS("IDS_CMD_STRNCOMPFUNCDB_CLAY_LOW"));
            cmbDamping.AddItem(1, TM._LS("IDS_CMD_STRNCOMPFUNCDB_CLAY_AVG"));
            cmbDamping.AddItem(2, TM._LS("IDS_CMD_STRNCOMPFUNCDB_CLAY_UP"));
            cmbDamping.AddItem(3, TM._LS("IDS_CMD_STRNCOMPFUNCDB_CLAY_1990"));
            cmbDamping.AddItem(4, TM._LS("IDS_CMD_STRNCOMPFUNCDB_GRAVEL"));
            cmbDamping.AddItem(5, TM._LS("IDS_CMD_STRNCOMPFUNCDB_LINEAR"));
            cmbDamping.AddItem(6, TM._LS("IDS_CMD_STRNCOMPFUNCDB_ROCK"));
            cmbDamping.AddItem(7, TM._LS("IDS_CMD_STRNCOMPFUNCDB_ROCK_IDRISS"));
            cmbDamping.AddItem(8, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_1990"));
            cmbDamping.AddItem(9, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_LOW"));
            cmbDamping.AddItem(10, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_AVG"));
            cmbDamping.AddItem(11, TM._LS("IDS_CMD_STRNCOMPFUNCDB_SNI_UP"));
            cmbDamping.AddItem(12, TM._LS("IDS_CMD_STRNCOMPFUNCDB_VD"));

            // All three fields get the _NONE unit system. The later range checks (0 to 200 for PI,
            // 0.01 to 1.0 for the ratio) are applied to the value exactly as GetValue returns it.
            edtReductionPI.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtDampingPI.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtDampingDR.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // Cleared only after every item exists, so later selection changes, including the one
            // made in Data2Dlg, reach the handlers.
            _isInit = false;
        }

        public override void Data2Dlg()
        {
            // Combo Box ***
            cmbReduction.SelectedIndex = 0;
            // Key 0 in both boxes is a plain table curve that reads no input field, which is why
            // the fields below start disabled to match.
            cmbDamping.SelectedIndex = 0;

            // TextBox ***
            lblReductionPI.Enabled = edtReductionPI.Enabled = lblReductionPIDesc.Enabled = false;
            // These are disabled directly as well as through the handlers. The state is then right
            // even when setting SelectedIndex to 0 raises no change event because index 0 was
            // already selected.
            lblDampingPI.Enabled = edtDampingPI.Enabled = lblDampingPIDesc.Enabled = false;
            lblDampingDR.Enabled = edtDampingDR.Enabled = lblDampingDRDesc.Enabled = false;

        }

        /// <summary>
        /// Builds both curves from the current selections and returns true only if both builders
        /// return true.
        /// </summary>
        public override bool Dlg2Data()
        {
            bool isReductionType = false;
            // A key with no matching case leaves the flag false, and that alone makes Dlg2Data
            // return false.
            uint reductionType = cmbReduction.GetCurSelKey();
            switch (reductionType)
            {
                case 0: isReductionType = MakeReductionType0(); break;
                case 1: isReductionType = MakeReductionType1(); break;
                case 2: isReductionType = MakeReductionType2(); break;
                case 3: isReductionType = MakeReductionType3(); break;
                case 4: isReductionType = MakeReductionType4(); break;
                case 5: isReductionType = MakeReductionType5(); break;
                case 6: isReductionType = MakeReductionType6(); break;
                case 7: isReductionType = MakeReductionType7(); break;
                case 8: isReductionType = MakeReductionType8(); break;
                case 9: isReductionType = MakeReductionType9(); break;
                case 10: isReductionType = MakeReductionType10(); break;
                case 11: isReductionType = MakeReductionType11(); break;
                case 12: isReductionType = MakeReductionType12(); break;
                case 13: isReductionType = MakeReductionType13(); break;
                case 14: isReductionType = MakeReductionType14(); break;
            }

            // The damping curve is built even when the reduction builder has already failed. An
            // out-of-range PI for reduction key 14 and a bad damping input can therefore each show
            // its own message box from one OK click.
            bool isDampingType = false;
            uint dampingType = cmbDamping.GetCurSelKey();
            switch (dampingType)
            {
                case 0: isDampingType = MakeDampingType0(); break;
                case 1: isDampingType = MakeDampingType1(); break;
                case 2: isDampingType = MakeDampingType2(); break;
                case 3: isDampingType = MakeDampingType3(); break;
                case 4: isDampingType = MakeDampingType4(); break;
                case 5: isDampingType = MakeDampingType5(); break;
                case 6: isDampingType = MakeDampingType6(); break;
                case 7: isDampingType = MakeDampingType7(); break;
                case 8: isDampingType = MakeDampingType8(); break;
                case 9: isDampingType = MakeDampingType9(); break;
                case 10: isDampingType = MakeDampingType10(); break;
                case 11: isDampingType = MakeDampingType11(); break;
                case 12: isDampingType = MakeDampingType12(); break;
            }

            // Checked only after both switches have run. By then a failed MakeReductionType14 may
            // already have cleared the reduction lists and left them empty.
            if (isReductionType == false) return false;
            return isDampingType;
        }

        /// <summary>
        /// Fifteen table points at strains from 0.0001 to 5.0. The strains are scaled by 0.01, so
        /// the first becomes 0.000001 and the last 0.05, while the stiffness ratios are stored
        /// unscaled.
        /// </summary>
        private bool MakeReductionType0()
        {
            // Both lists are cleared together so they stay the same length, and the loop below
            // adds to each exactly once per index.
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 1.000, 0.978, 0.924, 0.871, 0.775, 0.585, 0.406, 0.266, 0.165, 0.076, 0.045, 0.020 };
            for (int i = 0; i < xval.Length; ++i)
            {
                // Only the strain is scaled: for example, strain 0.02 is stored as 0.0002 next to
                // its ratio of 0.775.
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Same fifteen strains as MakeReductionType0 with a different stiffness column. It cannot
        /// fail and always returns true.
        /// </summary>
        private bool MakeReductionType1()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 1.000, 0.984, 0.942, 0.900, 0.830, 0.674, 0.520, 0.375, 0.228, 0.143, 0.089, 0.045 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Same layout again. Its ratios stay at or above 0.999 up to strain 0.002 and end at
        /// 0.067.
        /// </summary>
        private bool MakeReductionType2()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 1.000, 0.999, 0.962, 0.917, 0.862, 0.741, 0.616, 0.487, 0.317, 0.205, 0.132, 0.067 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Same fifteen strains. Among MakeReductionType0 to 4, this column is the first to drop
        /// below 1.0, reaching 0.999 already at strain 0.0005.
        /// </summary>
        private bool MakeReductionType3()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 0.999, 0.973, 0.942, 0.862, 0.777, 0.652, 0.451, 0.304, 0.192, 0.089, 0.040, 0.013, 0.004 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Same fifteen strains. The ratio holds at 1.0 through strain 0.002 and falls to 0.125 at
        /// 5.0.
        /// </summary>
        private bool MakeReductionType4()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 1.000, 1.000, 0.973, 0.938, 0.893, 0.804, 0.710, 0.600, 0.444, 0.333, 0.225, 0.125 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Eleven points on a half-decade grid from 0.0001 to 10.0. After scaling, the last strain
        /// is 0.1, and the stiffness list likewise has eleven entries.
        /// </summary>
        private bool MakeReductionType5()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0003, 0.001, 0.003, 0.01, 0.03, 0.1, 0.3, 1.0, 3.0, 10.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 0.981, 0.941, 0.847, 0.656, 0.438, 0.238, 0.144, 0.110 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains. The ratio already falls to 0.987 at the second point, strain
        /// 0.0002, which is stored as 0.000002.
        /// </summary>
        private bool MakeReductionType6()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 0.987, 0.937, 0.872, 0.783, 0.653, 0.550, 0.434, 0.293, 0.200, 0.132, 0.072, 0.049, 0.036, 0.027 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Two points with ratio 1.0 at both ends give a flat curve. The strains 0.00001 and 100.0
        /// are stored as 0.0000001 and 1.0.
        /// </summary>
        private bool MakeReductionType7()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.00001, 100.0 };
            double[] yval = new double[] { 1.0, 1.0 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains. This column ends at 0.447 for strain 5.0, the highest final
        /// ratio of any fifteen-point reduction table here.
        /// </summary>
        private bool MakeReductionType8()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 1.000, 0.986, 0.966, 0.931, 0.900, 0.850, 0.779, 0.720, 0.671, 0.600, 0.550, 0.500, 0.447 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Eight points with a jump from strain 0.1 straight to 1.0. The last stored pair is strain
        /// 0.01 with ratio 0.55.
        /// </summary>
        private bool MakeReductionType9()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0003, 0.001, 0.003, 0.01, 0.03, 0.1, 1.0 };
            double[] yval = new double[] { 1.000, 1.000, 0.9875, 0.9525, 0.900, 0.810, 0.725, 0.550 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains paired with this key's column. The ratio at strain 0.02 is
        /// exactly 0.500.
        /// </summary>
        private bool MakeReductionType10()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 0.994, 0.966, 0.926, 0.872, 0.756, 0.631, 0.500, 0.333, 0.224, 0.148, 0.072, 0.040, 0.018, 0.009 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains. The ratio at strain 0.02 is 0.600, and the column ends at
        /// 0.016.
        /// </summary>
        private bool MakeReductionType11()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 0.998, 0.980, 0.949, 0.917, 0.832, 0.729, 0.600, 0.421, 0.291, 0.188, 0.098, 0.060, 0.036, 0.016 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains. The ratio at strain 0.02 is 0.734, and the column ends at
        /// 0.027.
        /// </summary>
        private bool MakeReductionType12()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.000, 1.000, 0.996, 0.984, 0.975, 0.922, 0.850, 0.734, 0.532, 0.367, 0.224, 0.139, 0.085, 0.051, 0.027 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Eleven points on the same half-decade grid as MakeReductionType5, ending at strain 10.0
        /// (stored as 0.1) with ratio 0.035.
        /// </summary>
        private bool MakeReductionType13()
        {
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0003, 0.001, 0.003, 0.01, 0.03, 0.1, 0.3, 1.0, 3.0, 10.0 };
            double[] yval = new double[] { 1.000, 1.000, 0.990, 0.960, 0.850, 0.640, 0.370, 0.180, 0.080, 0.050, 0.035 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yval[i]);
            }
            return true;
        }

        /// <summary>
        /// Interpolates linearly in plasticity index between six tabulated columns, for PI 0, 15,
        /// 30, 50, 100 and 200, each holding sixteen values that match the sixteen strains. A PI
        /// equal to a column value copies that column, and a PI between two columns is interpolated
        /// separately at each strain point. A PI outside 0 to 200 shows a message and returns
        /// false.
        /// </summary>
        private bool MakeReductionType14()
        {
            // The lists are cleared before PI is validated, so a rejected PI leaves both reduction
            // lists empty.
            _shear1.Clear(); _stiff.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10.0 };
            double[] y0 = new double[] { 1.000, 1.000, 0.990, 0.984, 0.916, 0.818, 0.711, 0.578, 0.381, 0.256, 0.160, 0.067, 0.027, 0.008, 0.004, 0.002 };
            double[] y15 = new double[] { 1.000, 1.000, 1.000, 0.992, 0.965, 0.898, 0.818, 0.719, 0.549, 0.408, 0.287, 0.158, 0.096, 0.055, 0.028, 0.014 };
            double[] y30 = new double[] { 1.000, 1.000, 1.000, 1.000, 0.992, 0.953, 0.898, 0.816, 0.664, 0.537, 0.416, 0.266, 0.162, 0.090, 0.045, 0.023 };
            double[] y50 = new double[] { 1.000, 1.000, 1.000, 1.000, 1.000, 0.982, 0.953, 0.898, 0.781, 0.676, 0.535, 0.377, 0.246, 0.135, 0.068, 0.034 };
            double[] y100 = new double[] { 1.000, 1.000, 1.000, 1.000, 1.000, 0.999, 0.982, 0.951, 0.893, 0.818, 0.713, 0.527, 0.365, 0.217, 0.109, 0.054 };
            double[] y200 = new double[] { 1.000, 1.000, 1.000, 1.000, 1.000, 1.000, 0.992, 0.984, 0.945, 0.898, 0.818, 0.648, 0.461, 0.285, 0.142, 0.071 };

            // Collects one ratio per strain, in strain order, before anything is added to the
            // shared lists.
            List<double> yValues = new List<double>();
            double cur_x; double rate;

            // The handler enables this field only while key 14 is selected, but its value is read
            // here whenever this builder runs.
            double pi = edtReductionPI.GetValue();
            // The comparisons with 0.0f and 200 are done in double. Exactly 0 and exactly 200
            // therefore pass this check and take the equality branches below.
            if (pi < 0.0f || pi > 200)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNCDB_ERR_REDUCTION"), DBAdapter.GetProductName());
                return false;
            }
            else if (pi == 0.0f)    // 소성지수에 따른 값 ( 0)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y0[i];
                    yValues.Add(cur_x);// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 15)   // 소성지수에 따른 값 ( 0이상 ~ 15미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    // Where both columns hold the same value, the result is that value at any PI
                    // in the band, so no rate is needed; at index 0 both columns are 1.000.
                    if (Math.Abs(y15[i] - y0[i]) < 1.0e-15)
                    {
                        cur_x = y15[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y15[i] > y0[i])
                    {
                        // The increasing and decreasing branches give the same result as lower +
                        // (upper - lower) / 15 × (pi - 0). They differ only in the sign carried in
                        // rate. Worked example at index 4 with PI 8: (0.965 - 0.916) / 15 =
                        // 0.0032667, × 8 = 0.0261333, giving 0.9421.
                        rate = (y15[i] - y0[i]) / 15;
                        cur_x = y0[i] + rate * (pi - 0);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        // Mirror of the increasing branch: the rate is kept positive and
                        // subtracted, giving the same straight line from y0 at PI 0 to y15 at PI
                        // 15. In this table every column is at least as large as the one for the
                        // lower PI, so decreasing branches are not reached.
                        rate = (y0[i] - y15[i]) / 15;
                        cur_x = y0[i] - rate * (pi - 0);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 15)		// 소성지수에 따른 값 ( 15)
            {
                // At exactly 15 the column is copied directly, which matches what either
                // neighbouring band's formula gives at that point.
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y15[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 30)	// 소성지수에 따른 값 ( 15이상 ~ 30미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y30[i] - y15[i]) < 1.0e-15)
                    {
                        cur_x = y30[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y30[i] > y15[i])
                    {
                        // The divisor is 15 for the 15 to 30 band, 20 for 30 to 50, 50 for 50 to
                        // 100 and 100 for 100 to 200, while the offset is pi minus the band's
                        // lower row. Changing one band's divisor changes only that band.
                        rate = (y30[i] - y15[i]) / 15;
                        cur_x = y15[i] + rate * (pi - 15);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        rate = (y15[i] - y30[i]) / 15;
                        cur_x = y15[i] - rate * (pi - 15);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 30)		// 소성지수에 따른 값 ( 30 )
            {
                // At exactly 30 the y30 column is copied unchanged.
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y30[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 50)	// 소성지수에 따른 값 ( 30이상 ~ 50미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y50[i] - y30[i]) < 1.0e-15)
                    {
                        cur_x = y50[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y50[i] > y30[i])
                    {
                        // Worked example at index 8 with PI 40: (0.781 - 0.664) / 20 = 0.00585, ×
                        // 10 = 0.0585, giving 0.7225.
                        rate = (y50[i] - y30[i]) / 20;
                        cur_x = y30[i] + rate * (pi - 30);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        rate = (y30[i] - y50[i]) / 20;
                        cur_x = y30[i] - rate * (pi - 30);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 50)		// 소성지수에 따른 값 ( 50 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y50[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 100)	// 소성지수에 따른 값 ( 50이상~100미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y100[i] - y50[i]) < 1.0e-15)
                    {
                        cur_x = y100[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y100[i] > y50[i])
                    {
                        // Worked example at index 9 with PI 75: (0.818 - 0.676) / 50 = 0.00284, ×
                        // 25 = 0.071, giving 0.747.
                        rate = (y100[i] - y50[i]) / 50;
                        cur_x = y50[i] + rate * (pi - 50);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        rate = (y50[i] - y100[i]) / 50;
                        cur_x = y50[i] - rate * (pi - 50);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 100)		// 소성지수에 따른 값 ( 100 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y100[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 200)	// 소성지수에 따른 값 ( 100 이상 ~ 200 미만 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y200[i] - y100[i]) < 1.0e-15)
                    {
                        cur_x = y200[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y200[i] > y100[i])
                    {
                        // Worked example at index 12 with PI 150: (0.461 - 0.365) / 100 = 0.00096,
                        // × 50 = 0.048, giving 0.413.
                        rate = (y200[i] - y100[i]) / 100;
                        cur_x = y100[i] + rate * (pi - 100);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        rate = (y100[i] - y200[i]) / 100;
                        cur_x = y100[i] - rate * (pi - 100);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 200)		// 소성지수에 따른 값 ( 200 )
            {
                // At exactly 200 the last column is used. Values above 200 were rejected at the
                // top, so every value below 200 has already matched an earlier branch.
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y200[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }

            // Each branch above adds one value per strain, so yValues lines up with xval. Here the
            // strains are scaled by 0.01 while the interpolated ratios stay unscaled.
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear1.Add(xval[i] * 0.01); _stiff.Add(yValues[i]);
            }
            return true;
        }

        /// <summary>
        /// Unlike the reduction builders, both columns are multiplied by 0.01 here: strain 0.0001
        /// becomes 0.000001, and damping 1.300 becomes 0.013.
        /// </summary>
        private bool MakeDampingType0()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 1.300, 1.300, 1.300, 1.300, 1.300, 1.400, 1.700, 2.100, 3.000, 4.000, 5.300, 8.300, 12.300, 16.100, 19.800 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains. Damping 2.500 at the smallest strain is stored as 0.025, and
        /// 27.100 at the largest as 0.271.
        /// </summary>
        private bool MakeDampingType1()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 2.500, 2.500, 2.500, 2.500, 2.900, 3.600, 4.500, 5.700, 7.400, 9.000, 11.500, 16.100, 20.300, 24.000, 27.100 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Same layout. The column runs from 4.000 (stored as 0.04) to 31.200 (stored as 0.312).
        /// </summary>
        private bool MakeDampingType2()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 4.000, 4.000, 4.000, 4.000, 4.500, 5.900, 7.500, 9.500, 12.900, 16.000, 19.500, 24.000, 26.800, 29.000, 31.200 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Eleven points on a half-decade grid with 3.16 in place of 3.0, so that strain is stored
        /// as 0.0316. The damping column equals MakeDampingType8's column.
        /// </summary>
        private bool MakeDampingType3()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0003, 0.001, 0.003, 0.01, 0.03, 0.1, 0.3, 1.0, 3.16, 10 };
            double[] yval = new double[] { 0.240, 0.420, 0.800, 1.400, 2.800, 5.100, 9.800, 15.500, 21.000, 25.000, 28.000 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Builds exactly the same pairs as MakeDampingType10, because both strain and damping
        /// columns are identical.
        /// </summary>
        private bool MakeDampingType4()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 0.5, 0.8, 1.3, 1.9, 2.5, 3.7, 5.3, 7.7, 12.0, 15.3, 18.7, 22.6, 24.4, 25.9, 27.3 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Builds a flat curve from the user's damping ratio. Two strains, 0.00001 and 100, are
        /// stored as 0.0000001 and 1.0, and both are paired with the same ratio.
        /// </summary>
        private bool MakeDampingType5()
        {
            // Cleared before the range check, so a rejected ratio leaves both damping lists empty.
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.00001, 100 };

            double value = edtDampingDR.GetValue();
            // The bounds are inclusive: 0.01 and 1.0 themselves are accepted, while 0.009 or 1.5
            // shows the message and returns false.
            if (value < 0.01 || value > 1.0)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNCDB_ERR_DAMPING"), DBAdapter.GetProductName());
                return false;
            }
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                // Unlike the table curves, this value is already a ratio and is stored unscaled. An
                // entry of 0.05 is stored as 0.05.
                _damp.Add(value);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains with damping from 0.4 to 5.7, stored as 0.004 to 0.057.
        /// </summary>
        private bool MakeDampingType6()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 0.4, 0.5, 0.7, 0.8, 0.9, 1.2, 1.5, 1.9, 2.4, 3.0, 3.5, 4.0, 4.6, 5.1, 5.7 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Five points, one per decade from 0.0001 to 1. The damping values equal
        /// MakeDampingType6's at the same strains: 0.4, 0.8, 1.5, 3.0 and 4.6.
        /// </summary>
        private bool MakeDampingType7()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.001, 0.01, 0.1, 1 };
            double[] yval = new double[] { 0.4, 0.8, 1.5, 3.0, 4.6 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Same damping column as MakeDampingType3. The two differ only in the tenth strain, 3 here
        /// against 3.16 there, stored as 0.03 and 0.0316.
        /// </summary>
        private bool MakeDampingType8()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0003, 0.001, 0.003, 0.01, 0.03, 0.1, 0.3, 1.0, 3, 10 };
            double[] yval = new double[] { 0.24, 0.42, 0.8, 1.400, 2.800, 5.1, 9.8, 15.5, 21.0, 25.0, 28 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains with damping from 0.3 (stored as 0.003) to 24.8 (stored as
        /// 0.248).
        /// </summary>
        private bool MakeDampingType9()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 0.3, 0.4, 0.6, 0.8, 1.1, 1.8, 2.7, 4.0, 6.8, 9.8, 12.7, 17.3, 20.4, 22.6, 24.8 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Same pairs as MakeDampingType4: strains from 0.0001 to 5.0 and damping from 0.5 to 27.3,
        /// stored as 0.005 to 0.273.
        /// </summary>
        private bool MakeDampingType10()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 0.5, 0.8, 1.3, 1.9, 2.5, 3.7, 5.3, 7.7, 12.0, 15.3, 18.7, 22.6, 24.4, 25.9, 27.3 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Fifteen standard strains with damping from 0.7 to 29.9, stored as 0.007 to 0.299.
        /// </summary>
        private bool MakeDampingType11()
        {
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0 };
            double[] yval = new double[] { 0.7, 0.9, 1.7, 2.7, 4.2, 7.2, 9.8, 12.7, 17.3, 20.7, 23.5, 26.3, 27.9, 28.9, 29.9 };
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yval[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Uses the same PI interpolation scheme as MakeReductionType14, with the same six PI
        /// columns and sixteen strains, but reads edtDampingPI and scales the result by 0.01 at the
        /// end. Every column here is smaller than the one for the lower PI at every index, so
        /// damping falls as PI rises.
        /// </summary>
        private bool MakeDampingType12()
        {
            // Cleared before PI is checked, so a rejected PI leaves both damping lists empty.
            _shear2.Clear(); _damp.Clear();
            double[] xval = new double[] { 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10 };
            double[] y0 = new double[] { 1.163, 1.246, 1.47, 1.827, 2.45, 3.821, 5.399, 7.849, 12.0, 15.2, 18.36, 21.84, 23.88, 25.42, 26.74, 27.74 };
            double[] y15 = new double[] { 1.097, 1.163, 1.287, 1.578, 2.076, 3.239, 4.568, 6.312, 9.136, 11.55, 14.2, 17.69, 19.98, 22.14, 24.34, 25.66 };
            double[] y30 = new double[] { 1.03, 1.08, 1.194, 1.412, 1.744, 2.658, 3.738, 4.983, 6.894, 8.64, 10.76, 14.12, 16.86, 19.85, 22.59, 24.25 };
            double[] y50 = new double[] { 0.964, 0.997, 1.1, 1.274, 1.62, 2.326, 2.949, 3.654, 4.9, 6.146, 7.807, 10.88, 13.41, 16.28, 19.19, 21.35 };
            double[] y100 = new double[] { 0.897, 0.914, 1.007, 1.135, 1.412, 1.744, 2.076, 2.492, 3.239, 4.028, 5.066, 7.35, 9.676, 12.21, 15.03, 16.86 };
            double[] y200 = new double[] { 0.831, 0.831, 0.914, 0.997, 1.163, 1.329, 1.62, 1.869, 2.492, 3.032, 3.904, 5.855, 8.015, 10.51, 13.21, 15.12 };

            List<double> yValues = new List<double>();
            double cur_x; double rate;

            double pi = edtDampingPI.GetValue();
            // Exactly 0 and exactly 200 are accepted and take the branches that copy the end
            // columns.
            if (pi < 0.0f || pi > 200)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNCDB_ERR_DAMP_REDUC"), DBAdapter.GetProductName());
                return false;
            }
            else if (pi == 0.0f)    // 소성지수에 따른 값 ( 0)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y0[i];
                    yValues.Add(cur_x);// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 15)   // 소성지수에 따른 값 ( 0이상 ~ 15미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y15[i] - y0[i]) < 1.0e-15)
                    {
                        cur_x = y15[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y15[i] > y0[i])
                    {
                        // Worked example at index 0 with PI 8: (1.163 - 1.097) / 15 = 0.0044, ×
                        // 8 = 0.0352, giving 1.1278 %. This is stored as 0.011278.
                        rate = (y15[i] - y0[i]) / 15;
                        cur_x = y0[i] + rate * (pi - 0);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        // With y15 below y0 at every index, this branch runs rather than the
                        // increasing one, and the result falls from y0 at PI 0 to y15 at PI 15.
                        rate = (y0[i] - y15[i]) / 15;
                        cur_x = y0[i] - rate * (pi - 0);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 15)		// 소성지수에 따른 값 ( 15)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y15[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 30)	// 소성지수에 따른 값 ( 15이상 ~ 30미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y30[i] - y15[i]) < 1.0e-15)
                    {
                        cur_x = y30[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y30[i] > y15[i])
                    {
                        rate = (y30[i] - y15[i]) / 15;
                        cur_x = y15[i] + rate * (pi - 15);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        rate = (y15[i] - y30[i]) / 15;
                        cur_x = y15[i] - rate * (pi - 15);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 30)		// 소성지수에 따른 값 ( 30 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y30[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 50)	// 소성지수에 따른 값 ( 30이상 ~ 50미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y50[i] - y30[i]) < 1.0e-15)
                    {
                        cur_x = y50[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y50[i] > y30[i])
                    {
                        rate = (y50[i] - y30[i]) / 20;
                        cur_x = y30[i] + rate * (pi - 30);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        // Worked example at index 6 with PI 40: (3.738 - 2.949) / 20 = 0.03945, ×
                        // 10 = 0.3945, giving 3.3435, stored as 0.033435.
                        rate = (y30[i] - y50[i]) / 20;
                        cur_x = y30[i] - rate * (pi - 30);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 50)		// 소성지수에 따른 값 ( 50 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y50[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 100)	// 소성지수에 따른 값 ( 50이상~100미만)
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y100[i] - y50[i]) < 1.0e-15)
                    {
                        cur_x = y100[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y100[i] > y50[i])
                    {
                        rate = (y100[i] - y50[i]) / 50;
                        cur_x = y50[i] + rate * (pi - 50);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        // Worked example at index 12 with PI 60: (13.41 - 9.676) / 50 = 0.07468, ×
                        // 10 = 0.7468, giving 12.6632, stored as 0.126632.
                        rate = (y50[i] - y100[i]) / 50;
                        cur_x = y50[i] - rate * (pi - 50);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 100)		// 소성지수에 따른 값 ( 100 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y100[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }
            else if (pi < 200)	// 소성지수에 따른 값 ( 100 이상 ~ 200 미만 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    if (Math.Abs(y200[i] - y100[i]) < 1.0e-15)
                    {
                        cur_x = y200[i];
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else if (y200[i] > y100[i])
                    {
                        rate = (y200[i] - y100[i]) / 100;
                        cur_x = y100[i] + rate * (pi - 100);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                    else
                    {
                        // Worked example at index 0 with PI 150: (0.897 - 0.831) / 100 = 0.00066,
                        // × 50 = 0.033, giving 0.864, stored as 0.00864.
                        rate = (y100[i] - y200[i]) / 100;
                        cur_x = y100[i] - rate * (pi - 100);
                        yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장.
                    }
                }
            }
            else if (pi == 200)		// 소성지수에 따른 값 ( 200 )
            {
                for (int i = 0; i < xval.Length; i++)
                {
                    cur_x = y200[i];
                    yValues.Add(cur_x);	// 현재의 지반의 소성지수의 값 저장
                }
            }

            // Unlike MakeReductionType14, the interpolated values are scaled by 0.01 here along
            // with the strains.
            for (int i = 0; i < xval.Length; ++i)
            {
                _shear2.Add(xval[i] * 0.01);
                _damp.Add(yValues[i] * 0.01);
            }
            return true;
        }

        /// <summary>
        /// Used when no lists are supplied. Fresh empty lists are created, and the caller reads the
        /// results through the list properties after the dialog closes.
        /// </summary>
        public StrainCompFuncDBForm()
        {
            InitializeComponent();
            ApplyLanguage();

            if (_shear1 == null) _shear1 = new List<double>();
            if (_stiff == null) _stiff = new List<double>();
            if (_shear2 == null) _shear2 = new List<double>();
            if (_damp == null) _damp = new List<double>();
        }

        /// <summary>
        /// Stores the caller's list objects rather than copies, so building a curve clears and
        /// refills the caller's lists directly. Null arguments are kept as given, and a builder for
        /// that pair would then throw NullReferenceException on its first Clear.
        /// </summary>
        public StrainCompFuncDBForm(List<double> shear1, List<double> stiff, List<double> shear2, List<double> damp)
        {
            InitializeComponent();
            ApplyLanguage();

            _shear1 = shear1;
            _stiff = stiff;
            _shear2 = shear2;
            _damp = damp;
        }

        /// <summary>
        /// Replaces the design-time texts with strings looked up through TM._LS. Both constructors
        /// call it after InitializeComponent, so the controls already exist; the three range labels
        /// are not touched and keep their design-time text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpReduction.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB_REDUCTION");
            this.lblReductionPI.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB_REDUCTION_PI");
            this.grpDamping.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB_DAMPING");
            this.lblDampingDR.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB_DAMPING_DR");
            // The damping PI label reuses the reduction PI string key, so both PI labels show the
            // same text.
            this.lblDampingPI.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB_REDUCTION_PI");

            this.btnCancel.Text = TM._LS("IDS_CANCEL");
            this.btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("IDS_CMD_STRNCOMPFUNCDB");
        }

        #region Event Functions

        /// <summary>
        /// InitCtrls must run before Data2Dlg, because Data2Dlg selects index 0 and that needs the
        /// items to exist.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // loads the event for pre-setting ***
            InitCtrls();
            Data2Dlg();
        }

        private void OnSelchangedCmbReduction(object sender, EventArgs e)
        {
            // Ignores change events raised while InitCtrls rebuilds the items.
            if (_isInit) return;

            // Only key 14, the PI-interpolated curve, uses the PI field. Any other key disables
            // the field and its two labels.
            bool isEnable = (cmbReduction.GetCurSelKey() == 14) ? true : false;
            lblReductionPI.Enabled = edtReductionPI.Enabled = lblReductionPIDesc.Enabled = isEnable;
        }

        private void OnSelchangedCmbDamping(object sender, EventArgs e)
        {
            if (_isInit) return;

            // Key 12 enables the PI group and key 5 the damping-ratio group. Every other key
            // disables both, and the two groups are never enabled together.
            bool isEnable1 = (cmbDamping.GetCurSelKey() == 12) ? true : false;
            lblDampingPI.Enabled = edtDampingPI.Enabled = lblDampingPIDesc.Enabled = isEnable1;

            bool isEnable2 = (cmbDamping.GetCurSelKey() == 5) ? true : false;
            lblDampingDR.Enabled = edtDampingDR.Enabled = lblDampingDRDesc.Enabled = isEnable2;
        }

        private void OnClickedBtnOK(object sender, EventArgs e)
        {
            // When Dlg2Data fails, the dialog stays open with whatever the failing builder left in
            // the lists, so the user can correct the input and press OK again.
            if (Dlg2Data() == false) return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnClickedBtnCancel(object sender, EventArgs e)
        {
            // Sets the result explicitly before closing. The lists keep whatever an earlier failed
            // OK attempt left in them.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion Event Functions

        /// <summary>
        /// Forwards F1 help to the main form's online help. It does nothing when DBAdapter reports
        /// no database connection or the main form is null.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return;

            FormMainBase pMainFrm = db.CtrlManager.FormMain;
            if (pMainFrm != null)
                pMainFrm.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
