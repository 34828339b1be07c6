/*
 * Small OK/Cancel dialogs that edit a record the calling dialog owns: the LIQCA modified-sand
 * parameters, the beam's phi-p/phi-y curve points, and the parameters of an advanced probability
 * distribution (from which the mean and standard deviation follow).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    /// <summary>An OK/Cancel dialog around one control; OK closes only when Dlg2Data accepts.</summary>
    public class OkCancelForm : SFormBase
    {
        protected readonly Button btnOK = new Button(), btnCancel = new Button();
        readonly string _titleKey;

        protected OkCancelForm(string titleKey, Control body, Size bodySize)
        {
            _titleKey = titleKey;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            body.SetBounds(8, 8, bodySize.Width, bodySize.Height);
            ClientSize = new Size(bodySize.Width + 16, bodySize.Height + 48);
            btnOK.SetBounds(ClientSize.Width - 140, bodySize.Height + 16, 62, 24);
            btnCancel.SetBounds(ClientSize.Width - 70, bodySize.Height + 16, 62, 24);
            Controls.AddRange(new Control[] { body, btnOK, btnCancel });
            btnOK.Click += (s, e) => { if (Dlg2Data()) { DialogResult = DialogResult.OK; Close(); } };
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS(_titleKey);
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
        }
    }

    /// <summary>Modified-sand parameters of a LIQCA sand model (shown when its modified-soil flag is set).</summary>
    public class GroundMaterialLIQCAModSandForm : OkCancelForm
    {
        readonly RecordFieldGrid grid;
        T_GMAT_MODEL_LSDMDL_CS _data = new T_GMAT_MODEL_LSDMDL_CS();

        public GroundMaterialLIQCAModSandForm() : this(new RecordFieldGrid()) { }
        GroundMaterialLIQCAModSandForm(RecordFieldGrid g) : base("IDS_LIQCA_MOD_SAND", g, new Size(340, 300))
        {
            grid = g;
            // The base sand parameters stay in the main dialog's grids; only flags and the
            // modified-sand values are edited here.
            foreach (System.Reflection.FieldInfo f in typeof(T_GMAT_MODEL_LSDMDL_CS).GetFields())
                if (!IsModSandField(f.Name)) grid.Hidden.Add(f.Name);
        }

        // The modified-sand parameters (as on the dynamic replacement model's option dialog).
        static readonly HashSet<string> _modSand = new HashSet<string> { "bModiSoil", "dOcr", "dBeta", "dN2", "dA2", "dB2", "dB3", "dGamma1", "dGamma2", "dAlphaE", "dEm", "dAcm", "dCns" };
        static bool IsModSandField(string n) { return _modSand.Contains(n); }

        /// <summary>Takes a copy of the caller's record; the caller keeps its own until GetData after OK.</summary>
        public void SetData(ref T_GMAT_MODEL_LSDMDL_CS data)
        {
            _data = new T_GMAT_MODEL_LSDMDL_CS();
            foreach (System.Reflection.FieldInfo f in typeof(T_GMAT_MODEL_LSDMDL_CS).GetFields()) f.SetValue(_data, f.GetValue(data));
            grid.SetRecord(_data);
        }

        public T_GMAT_MODEL_LSDMDL_CS GetData() { return _data; }

        public override bool Dlg2Data() { return grid.SaveRecord(); }
    }

    /// <summary>
    /// The phi-p / phi-y relation of a non-linear FLIP beam: the (N, My, Ny) points kept in the
    /// record's parallel lists dN, dMy, dNy.
    /// </summary>
    public class PIPYCurve : OkCancelForm
    {
        readonly MIDASGridPreComponent grid;
        T_SPRO_FLIP_BEAM_CS _data = new T_SPRO_FLIP_BEAM_CS();
        static readonly string[] _cols = { "N", "My", "Ny" };

        public PIPYCurve() : this(new MIDASGridPreComponent()) { }
        PIPYCurve(MIDASGridPreComponent g) : base("IDS_FLIP_PIPY_CURVE", g, new Size(320, 260)) { grid = g; }

        public void Data2Dlg(T_SPRO_FLIP_BEAM_CS data)
        {
            _data = data;
            DataTable dt = new DataTable("PIPY");
            foreach (string c in _cols) dt.Columns.Add(c, typeof(double));
            // the first nMN points are in use; the lists are kept full length
            int n = data.dN == null ? 0 : Math.Min(data.nMN, data.dN.Count);
            for (int i = 0; i < n; i++)
                dt.Rows.Add(data.dN[i], At(data.dMy, i), At(data.dNy, i));
            grid.GridManager.SetDataTable(dt);
            grid.Refresh();
        }

        static double At(List<double> l, int i) { return l != null && i < l.Count ? l[i] : 0; }

        public T_SPRO_FLIP_BEAM_CS GetData() { return _data; }

        public override bool Dlg2Data()
        {
            if (!grid.GridManager.SaveCurrentEditing()) return false;
            List<double> n = new List<double>(), my = new List<double>(), ny = new List<double>();
            foreach (DataRow r in grid.GridManager.GetDataTable().Rows)
            {
                if (r.RowState == DataRowState.Deleted || r[0] == DBNull.Value) continue;
                n.Add((double)r[0]);
                my.Add(r[1] == DBNull.Value ? 0 : (double)r[1]);
                ny.Add(r[2] == DBNull.Value ? 0 : (double)r[2]);
            }
            _data.nMN = n.Count;
            _data.dN = Keep(_data.dN, n);
            _data.dMy = Keep(_data.dMy, my);
            _data.dNy = Keep(_data.dNy, ny);
            return true;
        }

        // the new points over the start of the old list, which keeps its length
        static List<double> Keep(List<double> old, List<double> points)
        {
            if (old != null) for (int i = points.Count; i < old.Count; i++) points.Add(old[i]);
            return points;
        }
    }

    /// <summary>
    /// Parameters of an advanced distribution of a statistical material parameter (2 exponential,
    /// 4 Rayleigh, 5 gamma, 6 beta, 7 triangular). OK writes them and the mean and standard
    /// deviation they give into the caller's record.
    /// </summary>
    public class GroundMaterialStatisticAdvancedParm_Exponential : OkCancelForm
    {
        readonly TableLayoutPanel panel;
        readonly int _dist;
        readonly T_GMAP_CS _gmap;
        readonly List<TextBox> _boxes = new List<TextBox>();

        public GroundMaterialStatisticAdvancedParm_Exponential(uint uKey, int nDistributionType, T_GMAP_CS gmap)
            : this(new TableLayoutPanel { ColumnCount = 2 }, nDistributionType, gmap) { }

        GroundMaterialStatisticAdvancedParm_Exponential(TableLayoutPanel p, int dist, T_GMAP_CS gmap)
            : base("IDS_GMAT_STAT_ADVANCED", p, new Size(260, 90))
        {
            panel = p;
            _dist = dist;
            _gmap = gmap;
            double[] v = Values();
            string[] names = Names();
            for (int i = 0; i < names.Length; i++)
            {
                TextBox t = new TextBox { Text = v[i].ToString(CultureInfo.CurrentCulture), TextAlign = HorizontalAlignment.Right, Width = 120 };
                panel.Controls.Add(new Label { Text = names[i], AutoSize = true, Anchor = AnchorStyles.Left });
                panel.Controls.Add(t);
                _boxes.Add(t);
            }
        }

        string[] Names()
        {
            switch (_dist)
            {
                case 2: return new[] { "g", "a" };
                case 4: return new[] { "alpha", "a" };
                case 5: return new[] { "alpha", "beta" };
                case 6: return new[] { "alpha", "beta" };
                case 7: return new[] { "mode" };
                default: return new string[0];
            }
        }

        double[] Values()
        {
            switch (_dist)
            {
                case 2: return new[] { _gmap.dgamma_Expo, _gmap.da_Expo };
                case 4: return new[] { _gmap.dalpha_Rayl, _gmap.da_Rayl };
                case 5: return new[] { _gmap.dalpha_Gamm, _gmap.dbeta_Gamm };
                case 6: return new[] { _gmap.dalpha_Beta, _gmap.dbeta_Beta };
                case 7: return new[] { _gmap.dmode_Tri };
                default: return new double[0];
            }
        }

        public override bool Dlg2Data()
        {
            double[] v = new double[_boxes.Count];
            for (int i = 0; i < v.Length; i++)
                if (!double.TryParse(_boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v[i]) || (i == 0 && v[0] <= 0 && _dist != 7))
                {
                    MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                    _boxes[i].Focus();
                    return false;
                }
            double lo = _gmap.dMin, hi = _gmap.dMax;
            switch (_dist)
            {
                case 2: _gmap.dgamma_Expo = v[0]; _gmap.da_Expo = v[1]; _gmap.dStdDev = 1 / v[0]; _gmap.dMean = v[1] + 1 / v[0]; break;
                case 4: _gmap.dalpha_Rayl = v[0]; _gmap.da_Rayl = v[1]; _gmap.dMean = v[1] + v[0] * Math.Sqrt(Math.PI / 2); _gmap.dStdDev = v[0] * Math.Sqrt(2 - Math.PI / 2); break;
                case 5: _gmap.dalpha_Gamm = v[0]; _gmap.dbeta_Gamm = v[1]; _gmap.dMean = v[0] * v[1]; _gmap.dStdDev = Math.Sqrt(v[0]) * v[1]; break;
                case 6:
                    {
                        double s = v[0] + v[1];
                        _gmap.dalpha_Beta = v[0]; _gmap.dbeta_Beta = v[1];
                        _gmap.dMean = lo + (hi - lo) * v[0] / s;
                        _gmap.dStdDev = (hi - lo) * Math.Sqrt(v[0] * v[1] / (s * s * (s + 1)));
                        break;
                    }
                case 7:
                    if (v[0] < lo || v[0] > hi) { MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName()); return false; }
                    _gmap.dmode_Tri = v[0];
                    _gmap.dMean = (lo + hi + v[0]) / 3;
                    _gmap.dStdDev = Math.Sqrt((lo * lo + hi * hi + v[0] * v[0] - lo * hi - lo * v[0] - hi * v[0]) / 18);
                    break;
            }
            return true;
        }
    }
}
