/*
 * Runs a dialog for editing a beam's moment-curvature (M-φ) skeleton curve, held in _mpData, and
 * plots it in a GraphBox. _curType combines three choices: bi- or tri-linear, symmetric or
 * asymmetric, and computed or user-entered. Each radio handler moves _curType to a new state, then
 * Data2DlgByType sets which fields are enabled and editable and ChartReDraw recomputes and
 * replots. In computed modes CalcStiff sends the section properties and _mpData to the document's
 * CalcFBeamStiff and writes the results back to the text boxes. _isLoading is raised while code
 * fills controls, so their change handlers do not feed values back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class MPCurve : SFormBase
    {
        /// <summary>
        /// Each member combines curve shape (BI/TRI), symmetry (SYM/AYM) and value source
        /// (AUTO/USER). There is no tri-linear asymmetric member, so every tri-linear state is
        /// symmetric.
        /// </summary>
        public enum MPTYPE { BI_SYM_AUTO, BI_SYM_USER, BI_AYM_AUTO, BI_AYM_USER, TRI_SYM_AUTO, TRI_SYM_USER }
        /// <summary>
        /// Current dialog state. Only the radio handlers and Data2Dlg change it, and isBiLinear,
        /// isAuto, layout selection, chart choice and GetMPData all read it.
        /// </summary>
        private MPTYPE          _curType                = MPTYPE.BI_AYM_AUTO;

        /// <summary>
        /// Curve values being edited. Handlers write into it directly, and GetMPData stamps
        /// nMPCurve on it before returning it.
        /// </summary>
        public T_SPRO_FLIP_BEAM_CS _mpData              = new T_SPRO_FLIP_BEAM_CS();
        private T_SPRO_SECT_CS  _sectData               = new T_SPRO_SECT_CS();
        /// <summary>
        /// Point list handed to _graphBox. ChartReDraw clears it before every rebuild so points
        /// from earlier draws do not pile up.
        /// </summary>
        private GRAPH _graph = new GRAPH();
        private List<Point> _graphPoints = new List<Point>();

        /// <summary>
        /// True while code assigns radio states or text values. Every change handler returns at
        /// once while it is set, which stops recursion and keeps loaded values from being
        /// overwritten.
        /// </summary>
        private bool            _isLoading              = false;

        /// <summary>
        /// Created in InitControls when the form loads. The chart methods write its axis limits, so
        /// they need the form to have loaded first.
        /// </summary>
        private GraphBox        _graphBox;

        private Color[]         stripLineColor          = new Color[] { Color.FromArgb(229, 150, 32), Color.FromArgb(252, 247, 235), Color.FromArgb(229, 150, 32) };

        /// <summary>
        /// Supplies the id key that CalcStiff passes to CalcFBeamStiff, so InitParent must be
        /// called before any computed mode is recalculated.
        /// </summary>
        private FStructuralPropertyGrid _parentForm;

        public MPCurve()
        {
            // Handlers are attached only after InitializeComponent, because the controls they hook
            // must already exist.
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }

        protected override void ApplyLanguage()
        {
            // Replaces the designer's fixed captions with localized strings. Where two arguments
            // are given, the first is the same text the designer uses.
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");

            grpStress.Text = TM._LS("IDS_FLIP_SPRO_STRESS");
            label7.Text = TM._LS("σy");
            grpMoment.Text = TM._LS("곡률모멘트", "IDS_FLIP_SPRO_RMOMENT");
            grpBendingStiff.Text = TM._LS("곡률강성", "IDS_FLIP_SPRO_RSTIFF");
            rdoEI.Text = TM._LS("곡률강성(EI)사용", "IDS_FLIP_SPRO_RSTIFF_EI");
            rdoE.Text = TM._LS("탄성계수(E)사용", "IDS_FLIP_SPRO_RSTIFF_E");

            grpInfo.Text = TM._LS("M-φ 이력곡선정보", "IDS_FLIP_SPRO_MPCURVE_INFO");
            rdoSymmetry.Text = TM._LS("IDS_FLIP_SPRO_MPCURVE_SYM");
            rdoAsymmetric.Text = TM._LS("IDS_FLIP_SPRO_MPCURVE_AYM");
            label2.Text = TM._LS("IDS_KIND");
            rdoUser.Text = TM._LS("IDS_SWX_COMM_USER");
            rdoAuto.Text = TM._LS("IDS_CMD_ANALCTRL_LATERAL_AUTO");
            label1.Text = TM._LS("IDS_METHOD");
            Text = TM._LS("IDS_FLIP_SPRO_BEAM_MPCURVE");

            rdoBiLinear.Text = TM._LS("IDS_SWX_FLIP_BILINEAR");
            rdoTriLinear.Text = TM._LS("IDS_SWX_FLIP_TRILINEAR");

            lblStressP.Text = TM._LS("(+)", "IDS_SWX_FLIP_MPCURVE_P");
            lblStressM.Text = TM._LS("(-)", "IDS_SWX_FLIP_MPCURVE_M");
            label3.Text = TM._LS("(+)", "IDS_SWX_FLIP_MPCURVE_P");
            label4.Text = TM._LS("(-)", "IDS_SWX_FLIP_MPCURVE_M");
            lblAutoErrMsg.Text = TM._LS("IDS_SWX_FLIP_SPRO_MPCURVE_ERRAUTO");
        }

        public void InitParent(FStructuralPropertyGrid parentForm)
        {
            // Stored only for CalcStiff's GetIDKey call.
            _parentForm = parentForm;
        }

        private void InitControls()
        {
            // The error label starts hidden; CalcStiff shows it when a section property needed for
            // the automatic calculation is zero.
            lblAutoErrMsg.Hide();
            untStress.SetUnitType(D_UNITSYS._STRESS);
            untMy.SetUnitType(D_UNITSYS._MOMENT);
            untMp.SetUnitType(D_UNITSYS._MOMENT);
            untE0I.SetUnitType(D_UNITSYS._ROWEIGHT);
            untE1I.SetUnitType(D_UNITSYS._ROWEIGHT);
            untE2I.SetUnitType(D_UNITSYS._ROWEIGHT);

            // The graph box is sized to the panel and added on top of it, so it shares the panel
            // with lblAutoErrMsg.
            _graphBox = new GraphBox(panelChart.Width, panelChart.Height);
            panelChart.Controls.Add(_graphBox);

            _graphBox.SetAxisCategory("φ", "M");
        }

        private void InitHandler()
        {
            // Each radio button raises CheckedChanged both when it is checked and when it is
            // unchecked, so every radio handler tests its own Checked state.
            rdoBiLinear.CheckedChanged += new EventHandler(rdoBiLinear_CheckedChanged);
            rdoTriLinear.CheckedChanged += new EventHandler(rdoTriLinear_CheckedChanged);
            rdoSymmetry.CheckedChanged += new EventHandler(rdoSymmetry_CheckedChanged);
            rdoAsymmetric.CheckedChanged += new EventHandler(rdoAsymmetric_CheckedChanged);
            rdoAuto.CheckedChanged += new EventHandler(rdoAuto_CheckedChanged);
            rdoUser.CheckedChanged += new EventHandler(rdoUser_CheckedChanged);
            rdoEI.CheckedChanged += new EventHandler(rdoEI_CheckedChanged);
            rdoE.CheckedChanged += new EventHandler(rdoE_CheckedChanged);

            txtStressP.TextChanged += new EventHandler(txtStressP_TextChanged);
            txtStressM.TextChanged += new EventHandler(txtStressM_TextChanged);
            txtMyP.TextChanged += new EventHandler(txtMyP_TextChanged);
            txtMpP.TextChanged += new EventHandler(txtMpP_TextChanged);
            txtMpM.TextChanged += new EventHandler(txtMpM_TextChanged);
            txtE0I.TextChanged += new EventHandler(txtE0I_TextChanged);
            txtE1I.TextChanged += new EventHandler(txtE1I_TextChanged);
            txtE2I.TextChanged += new EventHandler(txtE2I_TextChanged);
        }

        private void FreeHandler()
        {
            // Detaches each handler attached by InitHandler. Removal works with a new delegate
            // because delegates compare equal by target and method.
            rdoBiLinear.CheckedChanged -= new EventHandler(rdoBiLinear_CheckedChanged);
            rdoTriLinear.CheckedChanged -= new EventHandler(rdoTriLinear_CheckedChanged);
            rdoSymmetry.CheckedChanged -= new EventHandler(rdoSymmetry_CheckedChanged);
            rdoAsymmetric.CheckedChanged -= new EventHandler(rdoAsymmetric_CheckedChanged);
            rdoAuto.CheckedChanged -= new EventHandler(rdoAuto_CheckedChanged);
            rdoUser.CheckedChanged -= new EventHandler(rdoUser_CheckedChanged);
            rdoEI.CheckedChanged -= new EventHandler(rdoEI_CheckedChanged);
            rdoE.CheckedChanged -= new EventHandler(rdoE_CheckedChanged);

            txtStressP.TextChanged -= new EventHandler(txtStressP_TextChanged);
            txtStressM.TextChanged -= new EventHandler(txtStressM_TextChanged);
            txtMyP.TextChanged -= new EventHandler(txtMyP_TextChanged);
            txtMpP.TextChanged -= new EventHandler(txtMpP_TextChanged);
            txtMpM.TextChanged -= new EventHandler(txtMpM_TextChanged);
            txtE0I.TextChanged -= new EventHandler(txtE0I_TextChanged);
            txtE1I.TextChanged -= new EventHandler(txtE1I_TextChanged);
            txtE2I.TextChanged -= new EventHandler(txtE2I_TextChanged);
        }

        private bool isBiLinear()
        {
            // Any state other than the two TRI members counts as bi-linear.
            if (_curType == MPTYPE.TRI_SYM_AUTO || _curType == MPTYPE.TRI_SYM_USER)
                return false;
            return true;
        }

        private bool isAuto()
        {
            if (_curType == MPTYPE.BI_AYM_AUTO || _curType == MPTYPE.BI_SYM_AUTO || _curType == MPTYPE.TRI_SYM_AUTO)
                return true;
            return false;
        }

        private void Data2Dlg_BI_SYM_AUTO()
        {
            // Bi-linear symmetric computed: only the plus-side yield stress is typed. The minus
            // side mirrors it, and Mp and both stiffnesses are read-only results. My and E1I
            // belong only to the tri-linear curve and are disabled.
            rdoAsymmetric.Enabled = true;

            grpStress.Enabled = true;
            txtStressM.Enabled = true;
            txtStressP.Enabled = true;
            untStress.Enabled = true;

            lblMy.Enabled = false;
            txtMyP.Enabled = false;
            txtMyM.Enabled = false;
            untMy.Enabled = false;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = false;
            txtE1I.Enabled = false;
            untE1I.Enabled = false;

            txtStressP.ReadOnly = false;
            txtStressM.ReadOnly = true;
            txtMpP.ReadOnly = true;
            txtMpM.ReadOnly = true;
            txtE0I.ReadOnly = true;
            txtE2I.ReadOnly = true;
        }

        private void Data2Dlg_BI_SYM_USER()
        {
            // Bi-linear symmetric user: the stress group is disabled because nothing is computed.
            // The user types plus-side Mp, E0I and E2I, and minus-side Mp follows the plus side.
            rdoAsymmetric.Enabled = true;

            grpStress.Enabled = false;

            lblMy.Enabled = false;
            txtMyP.Enabled = false;
            txtMyM.Enabled = false;
            untMy.Enabled = false;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = false;
            txtE1I.Enabled = false;
            untE1I.Enabled = false;

            txtMpP.ReadOnly = false;
            txtMpM.ReadOnly = true;      
            txtE0I.ReadOnly = false;
            txtE2I.ReadOnly = false;
        }

        private void Data2Dlg_BI_AYM_AUTO()
        {
            // Same as the symmetric computed layout, except that the minus-side stress becomes
            // editable.
            rdoAsymmetric.Enabled = true;

            grpStress.Enabled = true;
            txtStressM.Enabled = true;
            txtStressP.Enabled = true;
            untStress.Enabled = true;

            lblMy.Enabled = false;
            txtMyP.Enabled = false;
            txtMyM.Enabled = false;
            untMy.Enabled = false;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = false;
            txtE1I.Enabled = false;
            untE1I.Enabled = false;

            txtStressP.ReadOnly = false;
            txtStressM.ReadOnly = false;
            txtMpP.ReadOnly = true;
            txtMpM.ReadOnly = true;
            txtE0I.ReadOnly = true;
            txtE2I.ReadOnly = true;
        }

        private void Data2Dlg_BI_AYM_USER()
        {
            // Same as the symmetric user layout, except that both Mp sides are editable.
            rdoAsymmetric.Enabled = true;

            grpStress.Enabled = false;

            lblMy.Enabled = false;
            txtMyP.Enabled = false;
            txtMyM.Enabled = false;
            untMy.Enabled = false;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = false;
            txtE1I.Enabled = false;
            untE1I.Enabled = false;

            txtMpP.ReadOnly = false;
            txtMpM.ReadOnly = false;
            txtE0I.ReadOnly = false;
            txtE2I.ReadOnly = false;
        }

        private void Data2Dlg_TRI_SYM_AUTO()
        {
            // Tri-linear forces symmetry, so the asymmetric option is disabled. My and E1I are
            // shown, and every value except the plus-side stress is a read-only computed result.
            rdoAsymmetric.Enabled = false;

            grpStress.Enabled = true;
            txtStressM.Enabled = true;
            txtStressP.Enabled = true;
            untStress.Enabled = true;

            lblMy.Enabled = true;
            txtMyP.Enabled = true;
            txtMyM.Enabled = true;
            untMy.Enabled = true;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = true;
            txtE1I.Enabled = true;
            untE1I.Enabled = true;

            txtStressP.ReadOnly = false;
            txtStressM.ReadOnly = true;
            txtMyP.ReadOnly = true;
            txtMyM.ReadOnly = true;
            txtMpP.ReadOnly = true;
            txtMpM.ReadOnly = true;
            txtE0I.ReadOnly = true;
            txtE1I.ReadOnly = true;
            txtE2I.ReadOnly = true;
        }

        private void Data2Dlg_TRI_SYM_USER()
        {
            // Tri-linear user: plus-side My and Mp and all three stiffnesses are typed. The
            // minus-side fields mirror the plus side and stay read-only.
            rdoAsymmetric.Enabled = false;

            grpStress.Enabled = false;

            lblMy.Enabled = true;
            txtMyP.Enabled = true;
            txtMyM.Enabled = true;
            untMy.Enabled = true;

            lblMp.Enabled = true;
            txtMpP.Enabled = true;
            txtMpM.Enabled = true;
            untMp.Enabled = true;

            lblE1I.Enabled = true;
            txtE1I.Enabled = true;
            untE1I.Enabled = true;

            txtMyP.ReadOnly = false;
            txtMyM.ReadOnly = true;
            txtMpP.ReadOnly = false;
            txtMpM.ReadOnly = true;
            txtE0I.ReadOnly = false;
            txtE1I.ReadOnly = false;
            txtE2I.ReadOnly = false;
        }
        private void Data2DlgByType()
        {
            // Applies the layout for the state a handler has just set. The picture is refreshed
            // afterwards because the bi/tri radio may have changed.
            switch (_curType)
            {
                case MPTYPE.BI_SYM_AUTO: Data2Dlg_BI_SYM_AUTO(); break;
                case MPTYPE.BI_SYM_USER: Data2Dlg_BI_SYM_USER(); break;
                case MPTYPE.BI_AYM_AUTO: Data2Dlg_BI_AYM_AUTO(); break;
                case MPTYPE.BI_AYM_USER: Data2Dlg_BI_AYM_USER(); break;
                case MPTYPE.TRI_SYM_AUTO: Data2Dlg_TRI_SYM_AUTO(); break;
                case MPTYPE.TRI_SYM_USER: Data2Dlg_TRI_SYM_USER(); break;
            }
            SetPicture();
        }

        public void Data2Dlg(T_SPRO_SECT_CS sectD, T_SPRO_FLIP_BEAM_CS beamD)
        {
            // The layout is chosen from the stored nMPCurve code: 0 is bi-linear computed, 1 is
            // bi-linear user, 2 is tri-linear computed and 3 is tri-linear user. Symmetry is read
            // only for codes 0 and 1. Any other code keeps the current _curType and applies no
            // layout.
            _sectData = sectD;
            _mpData = beamD;

            switch (beamD.nMPCurve)
            {
                case 0:
                    if (_mpData.bSymmetry)
                    {
                        Data2Dlg_BI_SYM_AUTO();
                        _curType = MPTYPE.BI_SYM_AUTO;
                    }
                    else
                    {
                        Data2Dlg_BI_AYM_AUTO();
                        _curType = MPTYPE.BI_AYM_AUTO;
                    }
                    break;
                case 1:
                    if (_mpData.bSymmetry)
                    {
                        Data2Dlg_BI_SYM_USER();
                        _curType = MPTYPE.BI_SYM_USER;
                    }
                    else
                    {
                        Data2Dlg_BI_AYM_USER();
                        _curType = MPTYPE.BI_AYM_USER;
                    }
                    break;
                case 2:
                    _curType = MPTYPE.TRI_SYM_AUTO;
                    Data2Dlg_TRI_SYM_AUTO();
                    break;
                case 3:
                    _curType = MPTYPE.TRI_SYM_USER;
                    Data2Dlg_TRI_SYM_USER();
                    break;
            }

            // Everything from here assigns control values, so the guard stops the handlers from
            // recomputing or redrawing mid-load.
            _isLoading = true;

            rdoBiLinear.Checked = isBiLinear();
            rdoTriLinear.Checked = !isBiLinear();
            rdoSymmetry.Checked = _mpData.bSymmetry;
            rdoAsymmetric.Checked = !_mpData.bSymmetry;
            rdoAuto.Checked = isAuto();
            rdoUser.Checked = !isAuto();

            txtStressP.SetValue(_mpData.dMPStressP);
            // Minus-side values are displayed as magnitudes whatever sign they were stored with.
            txtStressM.SetValue(Math.Abs(_mpData.dMPStressM));
            txtMyP.SetValue(_mpData.dMyP);
            txtMyM.SetValue(Math.Abs(_mpData.dMyM));
            txtMpP.SetValue(_mpData.dMpP);
            txtMpM.SetValue(Math.Abs(_mpData.dMpM));

            rdoEI.Checked = _mpData.bUseEI;
            rdoE.Checked = !_mpData.bUseEI;
            txtE0I.SetValue(_mpData.dE0I);
            txtE1I.SetValue(_mpData.dE1I);
            txtE2I.SetValue(_mpData.dE2I);

            SetPicture();

            _isLoading = false;
        }

        public T_SPRO_FLIP_BEAM_CS GetMPData()
        {
            // Turns the state back into the stored code, the inverse of the switch in Data2Dlg;
            // symmetry itself is already held in bSymmetry.
            switch (_curType)
            {
                case MPTYPE.BI_SYM_AUTO:
                case MPTYPE.BI_AYM_AUTO: _mpData.nMPCurve = 0; break;

                case MPTYPE.BI_SYM_USER:
                case MPTYPE.BI_AYM_USER: _mpData.nMPCurve = 1; break;

                case MPTYPE.TRI_SYM_AUTO: _mpData.nMPCurve = 2; break;

                case MPTYPE.TRI_SYM_USER: _mpData.nMPCurve = 3; break;
            }
            return _mpData;
        }

        private void MakeChartData()
        {
            // Tri-linear states use the three-segment builder and all others use the bi-linear
            // one.
            if (_curType == MPTYPE.TRI_SYM_AUTO || _curType == MPTYPE.TRI_SYM_USER)
            {
                MakeChartData_TRI();
            }
            else
            {
                MakeChartData_BI();
            }
        }

        private void MakeChartData_TRI()
        {
            // A zero initial stiffness would divide by zero, so the graph is left empty and the
            // axis limits keep their previous values.
            if (_mpData.dE0I == 0.0)
                return;

            // Curvature positions are derived from stiffness ratios. Example: E0I=100, E1I=50,
            // E2I=10 gives r1=0.5, r2=0.1 and cy=0.05.
            double r1 = _mpData.dE1I / _mpData.dE0I;
            double r2 = _mpData.dE2I / _mpData.dE0I;

            double cy = r1 * r2;
            if (_mpData.dMyP == 0.0 || r1 == 0.0)
                return;
            // Continuing the example with MyP=10 and MpP=15: mu = 0.05 + 0.1×(1.5−1) = 0.1, xMax =
            // 0.2 and yMax = 0.1×10/0.5 + 15 = 17.
            double mu = cy + r2 * ((_mpData.dMpP / _mpData.dMyP) - 1);

            double xMax = 2 * mu;
            double yMax = mu * _mpData.dMyP / r1 + (_mpData.dMpP);

            // Points run from the far positive end through (mu,Mp), (cy,My) and the origin to
            // their mirror images. The curve is always drawn point-symmetric about the origin.
            _graph.Add(xMax, yMax);
            _graph.Add(mu, _mpData.dMpP);
            _graph.Add(cy, _mpData.dMyP);
            _graph.Add(0.0, 0.0);
            _graph.Add(-cy, -_mpData.dMyP);
            _graph.Add(-mu, -_mpData.dMpP);
            _graph.Add(-xMax, -yMax);

            // Axis limits are set symmetric to the outermost points.
            _graphBox.XMAX = xMax;
            _graphBox.XMIN = -xMax;
            _graphBox.YMAX = yMax;
            _graphBox.YMIN = -yMax;
        }

        private void MakeChartData_BI()
        {
            if (_mpData.dE0I == 0.0)
                return;

            // Only the ratio of final to initial stiffness is used. Example: E0I=100 and E2I=10
            // give rel_u=0.1, pre_xMax=0.2 and, with MpP=15, pre_yMax = 1.1×15 = 16.5.
            double r2 = _mpData.dE2I / _mpData.dE0I;

            double rel_u = r2;

            double pre_xMax = 2 * rel_u;
            double pre_yMax = (rel_u + 1) * _mpData.dMpP;

            double xMin = 0.0;
            double yMin = 0.0;

            double xMax_chart;
            double yMax_chart;

            // The positive branch and origin are added first. The negative branch is either a
            // mirror image or is scaled by the minus-to-plus Mp ratio.
            _graph.Add(pre_xMax, pre_yMax);
            _graph.Add(rel_u, _mpData.dMpP);
            _graph.Add(0.0, 0.0);

            if (_mpData.bSymmetry)
            {
                _graph.Add(-rel_u, -_mpData.dMpP);
                _graph.Add(-pre_xMax, -pre_yMax);

                xMin = -pre_xMax;
                yMin = -pre_yMax;
            }
            else
            {
                // This division guard returns after the positive branch is already in _graph but
                // before the axis limits are updated.
                if (_mpData.dMpP == 0.0)
                    return;

                // Example: MpM=30 with MpP=15 gives a ratio of 2, so the minus yield point sits at
                // (−0.2, −30) and the far point at (−0.4, −(0.2+1)×30 = −36).
                double rel_mn_p = _mpData.dMpM / _mpData.dMpP;
                double x_minus_u = -rel_mn_p * r2;
                double y_minus_u = -_mpData.dMpM;
                double x_minus_w = -2 * rel_mn_p * r2;
                double y_minus_w = -(rel_mn_p * r2 + 1) * _mpData.dMpM;

                _graph.Add(x_minus_u, y_minus_u);
                _graph.Add(x_minus_w, y_minus_w);

                xMin = x_minus_w;
                yMin = y_minus_w;
            }

            xMax_chart = pre_xMax;
            yMax_chart = pre_yMax;

            _graphBox.XMAX = xMax_chart;
            _graphBox.XMIN = xMin;
            _graphBox.YMAX = yMax_chart;
            _graphBox.YMIN = yMin;
        }

        private void ChartReDraw()
        {
            // Computed values must be refreshed before the curve is rebuilt from _mpData. The
            // order CalcStiff, Clear, MakeChartData, draw matters.
            CalcStiff();

            _graph.Clear();

            MakeChartData();

            // The center trace follows the asymmetric radio button.
            _graphBox.CENTERTRACE = rdoAsymmetric.Checked;

            _graphBox.DrawGraphAll(_graph);
        }

        private void CalcStiff()
        {
            // Bi-linear user modes draw directly from the typed values; tri-linear user only
            // echoes its My and Mp back into their boxes.
            if (_curType == MPTYPE.BI_SYM_USER || _curType == MPTYPE.BI_AYM_USER)
            {
                return;
            }
            else if (_curType == MPTYPE.TRI_SYM_USER)
            {
                txtMyP.SetValue(_mpData.dMyP);
                txtMpP.SetValue(_mpData.dMpP);
                return;
            }

            // Called only to stamp nMPCurve from the current state before the data goes to
            // CalcFBeamStiff.
            GetMPData();

            DBAdapter currentTab = DBAdapter.GetDocPoint();
            if (currentTab == null)
                return;
            _isLoading = true;

            // If any of Iy, Zp or Zy is zero the product is zero. The error label is shown and
            // _mpData is re-initialized, yet the calculation below still runs on the reset data.
            if ((_sectData.Prop1.dIy * _sectData.Prop1.dZp * _sectData.Prop1.dZy) == 0)
            {
                lblAutoErrMsg.Show();
                _mpData.Initialize();
            }
            else
                lblAutoErrMsg.Hide();

            // The dialog keeps minus-side values as positive magnitudes, as the symmetric copies
            // in the text handlers show. They are negated for the calculation and restored right
            // after it, so the stored signs stay unchanged.
            _mpData.dMPStressM *= -1;
            _mpData.dMpM *= -1;
            _mpData.dMyM *= -1;
            currentTab.attrAdapter.CalcFBeamStiff(_parentForm.GetIDKey(), _sectData.Prop1, _mpData);
            
            _mpData.dMPStressM *= -1;
            _mpData.dMpM *= -1;
            _mpData.dMyM *= -1;
            // These writes happen under _isLoading, so filling the result boxes does not
            // re-trigger recalculation.
            txtMyP.SetValue(_mpData.dMyP);
            txtMyM.SetValue(Math.Abs(_mpData.dMyP));
            txtMpP.SetValue(_mpData.dMpP);
            if (_mpData.bSymmetry)
                txtMpM.SetValue(Math.Abs(_mpData.dMpP));
            else
                txtMpM.SetValue(Math.Abs(_mpData.dMpM));

            rdoEI.Checked = _mpData.bUseEI;
            rdoE.Checked = !_mpData.bUseEI;
            txtE0I.SetValue(_mpData.dE0I);
            txtE1I.SetValue(_mpData.dE1I);
            txtE2I.SetValue(_mpData.dE2I);
            _isLoading = false;
        }

        private void SetPicture()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            // The image follows the radio button rather than _curType, so callers check the shape
            // radio before calling this.
            if (rdoBiLinear.Checked)
                pictureBox1.Image = global::CymeVio.Properties.Resources.mphi_bilenear;
            else
                pictureBox1.Image = global::CymeVio.Properties.Resources.mphi_trilenear;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        }

        #region EventHandler - form
        private void OnLoadForm(object sender,EventArgs e)
        {
            // Controls and the graph box are built before data is loaded, because loading can draw
            // the chart.
            InitControls();
            Data2Dlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
        #region EventHandler - radio Button
        private void rdoBiLinear_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            // Ignores the unchecking of this button; only the newly checked one acts.
            if (!rdoBiLinear.Checked)
                return;

            rdoAsymmetric.Enabled = true;

            // Leaving tri-linear always lands on a symmetric bi-linear state and keeps auto or
            // user. If the state is already bi-linear, nothing is redrawn.
            if (_curType == MPTYPE.TRI_SYM_AUTO)
                _curType = MPTYPE.BI_SYM_AUTO;
            else if (_curType == MPTYPE.TRI_SYM_USER)
                _curType = MPTYPE.BI_SYM_USER;
            else
                return;

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoTriLinear_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!rdoTriLinear.Checked)
                return;

            rdoAsymmetric.Enabled = false;
            // When the symmetry radio was unchecked, checking it here first runs
            // rdoSymmetry_CheckedChanged. For an asymmetric bi-linear state that handler has
            // already moved to the symmetric state and redrawn before the mapping below.
            _mpData.bSymmetry = true;
            rdoSymmetry.Checked = true;

            // Every bi-linear state maps to the tri-linear state with the same auto/user choice.
            if (_curType == MPTYPE.BI_SYM_AUTO)
                _curType = MPTYPE.TRI_SYM_AUTO;
            else if (_curType == MPTYPE.BI_SYM_USER)
                _curType = MPTYPE.TRI_SYM_USER;
            else if (_curType == MPTYPE.BI_AYM_AUTO)
                _curType = MPTYPE.TRI_SYM_AUTO;
            else if (_curType == MPTYPE.BI_AYM_USER)
                _curType = MPTYPE.TRI_SYM_USER;
            else
                return;

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoSymmetry_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!rdoSymmetry.Checked)
                return;

            _mpData.bSymmetry = true;

            // Only asymmetric bi-linear states change; tri-linear is already symmetric.
            if (_curType == MPTYPE.BI_AYM_AUTO)
                _curType = MPTYPE.BI_SYM_AUTO;
            else if (_curType == MPTYPE.BI_AYM_USER)
                _curType = MPTYPE.BI_SYM_USER;
            else
                return;

            // In user mode the minus-side Mp box takes the plus-side value. Setting it raises
            // txtMpM_TextChanged, which stores that value in dMpM and redraws.
            if (_curType == MPTYPE.BI_SYM_USER)
                txtMpM.SetValue(_mpData.dMpP);

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoAsymmetric_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!rdoAsymmetric.Checked)
                return;

            // Only symmetric bi-linear states can become asymmetric, since the control is disabled
            // in tri-linear layouts.
            _mpData.bSymmetry = false;

            if (_curType == MPTYPE.BI_SYM_AUTO)
                _curType = MPTYPE.BI_AYM_AUTO;
            else if (_curType == MPTYPE.BI_SYM_USER)
                _curType = MPTYPE.BI_AYM_USER;
            else
                return;

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!rdoAuto.Checked)
                return;

            // Each user state maps to its computed counterpart with the same shape and symmetry.
            if (_curType == MPTYPE.BI_SYM_USER)
                _curType = MPTYPE.BI_SYM_AUTO;
            else if (_curType == MPTYPE.BI_AYM_USER)
                _curType = MPTYPE.BI_AYM_AUTO;
            else if (_curType == MPTYPE.TRI_SYM_USER)
                _curType = MPTYPE.TRI_SYM_AUTO;
            else
                return;

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoUser_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!rdoUser.Checked)
                return;

            // Each computed state maps to its user counterpart with the same shape and symmetry.
            if (_curType == MPTYPE.BI_SYM_AUTO)
                _curType = MPTYPE.BI_SYM_USER;
            else if (_curType == MPTYPE.BI_AYM_AUTO)
                _curType = MPTYPE.BI_AYM_USER;
            else if (_curType == MPTYPE.TRI_SYM_AUTO)
                _curType = MPTYPE.TRI_SYM_USER;
            else
                return;

            Data2DlgByType();
            ChartReDraw();
        }

        private void rdoEI_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            // This handler runs on both checking and unchecking, as does rdoE's. Each derives
            // bUseEI from its own button, so either order gives the same flag, and a toggle
            // redraws twice.
            _mpData.bUseEI = rdoEI.Checked;

            // The labels name stiffness products (E·I) when EI is used and plain moduli otherwise.
            lblE0I.Text = "E0I";
            lblE1I.Text = "E1I";
            lblE2I.Text = "E2I";
            ChartReDraw();
        }

        private void rdoE_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            _mpData.bUseEI = !rdoE.Checked;

            lblE0I.Text = "E0";
            lblE1I.Text = "E1";
            lblE2I.Text = "E2";
            ChartReDraw();
        }
        #endregion
        #region EventHandler - Text

        private void txtStressP_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            // Stress is an input only to the automatic calculation, so typing it in user modes is
            // not stored.
            if (!isAuto())
                return;

            _mpData.dMPStressP = txtStressP.GetValue();

            if (_mpData.bSymmetry)
            {
                // For symmetric curves the minus side copies the plus side. Setting
                // txtStressM.Text raises its handler, which returns because the curve is
                // symmetric.
                _mpData.dMPStressM = _mpData.dMPStressP;
                txtStressM.Text = _mpData.dMPStressP.ToString();
            }
            ChartReDraw();
        }

        private void txtStressM_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            if (!isAuto())
                return;
            // For symmetric curves the minus-side stress is driven by the plus side and is not
            // read back from its box.
            if (_mpData.bSymmetry)
                return;

            _mpData.dMPStressM = txtStressM.GetValue();
            ChartReDraw();
        }

        private void txtMyP_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            // My exists only on the tri-linear curve, whose minus side always mirrors the plus
            // side.
            if (isBiLinear())
                return;

            _mpData.dMyP = txtMyP.GetValue();
            txtMyM.SetValue(_mpData.dMyP);
            ChartReDraw();
        }

        private void txtMpP_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            _mpData.dMpP = txtMpP.GetValue();

            // Setting txtMpM.Text raises txtMpM_TextChanged, which reads the same value into dMpM
            // and redraws once more.
            if (_mpData.bSymmetry)
            {
                _mpData.dMpM = _mpData.dMpP;
                txtMpM.Text = _mpData.dMpP.ToString();
            }

            ChartReDraw();
        }

        private void txtMpM_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            // No mode check is made; in read-only layouts only code changes this box.
            _mpData.dMpM = txtMpM.GetValue();
            ChartReDraw();
        }

        private void txtE0I_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            // A zero here makes both chart builders return early, so the chart shows no curve
            // until a non-zero value is entered.
            _mpData.dE0I = txtE0I.GetValue();
            ChartReDraw();
        }

        private void txtE1I_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            _mpData.dE1I = txtE1I.GetValue();
            ChartReDraw();
        }

        private void txtE2I_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            _mpData.dE2I = txtE2I.GetValue();
            ChartReDraw();
        }
        #endregion
    }
}
