/*
 * Edits twelve non-negative double parameters of a gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS record in
 * a dialog with two groups of six label and text-box pairs. The record lives in _data: a caller
 * may replace it through SetData before the form loads, and the Load handler copies it into the
 * boxes through Data2Dlg. OK runs Dlg2Data, which checks all boxes through CheckData before
 * writing any value back. OK then sets DialogResult to OK and closes, and the caller reads the
 * result through GetData. Cancel closes without touching _data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    /// <summary>
    /// Uses the SFormBase overrides ApplyLanguage, Data2Dlg and Dlg2Data to move text and data
    /// between the form and the record.
    /// </summary>
    public class GroundMaterialLIQCAOptForm : GTS2D_adp.SFormBase
    {
        // 필수 디자이너 변수입니다.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// groupBox1 holds the first six pairs (MbfPerMbi, MbiToMbf, N2, A2, B2, B3) and groupBox2
        /// the last six (GammaE2, AlphaE, GammaE1, Init, Acm, Cns), each listed top to bottom.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblB3;
        private System.Windows.Forms.Label lblB2;
        private System.Windows.Forms.Label lblA2;
        private System.Windows.Forms.Label lblMbiToMbf;
        private System.Windows.Forms.Label lblMbfPerMbi;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAcm;
        private System.Windows.Forms.Label lblInit;
        private System.Windows.Forms.Label lblGammaE1;
        private System.Windows.Forms.Label lblAlphaE;
        private System.Windows.Forms.Label lblGammaE2;
        private System.Windows.Forms.TextBox txtB3;
        private System.Windows.Forms.TextBox txtB2;
        private System.Windows.Forms.TextBox txtA2;
        private System.Windows.Forms.TextBox txtMbiToMbf;
        private System.Windows.Forms.TextBox txtMbfPerMbi;
        private System.Windows.Forms.TextBox txtAcm;
        private System.Windows.Forms.TextBox txtInit;
        private System.Windows.Forms.TextBox txtGammaE1;
        private System.Windows.Forms.TextBox txtAlphaE;
        private System.Windows.Forms.TextBox txtGammaE2;
        private System.Windows.Forms.TextBox txtN2;
        private System.Windows.Forms.Label lblN2;
        private System.Windows.Forms.TextBox txtCns;
        private System.Windows.Forms.Label lblCns;

        /// <summary>
        /// This is the only data the form reads and writes. It starts as a fresh initialized record
        /// and is replaced only when SetData gets a non-null argument.
        /// </summary>
        private gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS _data = new gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS();

        //////////////////////////////////////////////////////////////
        public GroundMaterialLIQCAOptForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to labels and buttons that only
            // exist once the designer code has created them. The texts it sets replace the
            // designer's Korean defaults.
            ApplyLanguage();

            // The boxes are not filled here; Data2Dlg runs on Load, so SetData must be called
            // before the form is shown for the caller's record to appear.
            _data.Initialize();
        }

        //////////////////////////////////////////////////////////////
        protected override void ApplyLanguage()
        {
            this.Text = GTS2D_adp.TM._LS("확장반복탄소성모델용 추가 파라미터", "IDS_SWX_LIQCA_REP_OPT");
            lblMbfPerMbi.Text = GTS2D_adp.TM._LS("σ' mbf/σ' mbi", "IDS_SWX_LIQCA_REP_MBF_PER_MBI");
            lblMbiToMbf.Text = GTS2D_adp.TM._LS("σ' mbi의 σ' mbf로 수렴속도를 결정하는 파라미터", "IDS_SWX_LIQCA_REP_MBI_TO_MBF");
            lblN2.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_REP_N2");
            lblA2.Text = GTS2D_adp.TM._LS("평균유효응력에 관한 이동경화 파라미터(A*2)", "IDS_SWX_LIQCA_REP_A2");
            lblB2.Text = GTS2D_adp.TM._LS("평균유효응력에 관한 이동경화 파라미터(B*2)", "IDS_SWX_LIQCA_REP_B2");
            lblB3.Text = GTS2D_adp.TM._LS("평균유효응력에 관한 이동경화 파라미터(B*3)", "IDS_SWX_LIQCA_REP_B3");

            lblGammaE2.Text = GTS2D_adp.TM._LS("전단탄성계수의 구속압의존을 나타내는 파라미터(γe2)", "IDS_SWX_LIQCA_REP_GAMMA_E2");
            lblAlphaE.Text = GTS2D_adp.TM._LS("전단탄성계수의 구속압의존을 나타내는 파라미터(αe)", "IDS_SWX_LIQCA_REP_ALPHA_E");
            lblGammaE1.Text = GTS2D_adp.TM._LS("전단탄성계수의 구속압의존을 나타내는 파라미터(γe1)", "IDS_SWX_LIQCA_REP_GAMMA_E1");

            lblInit.Text = GTS2D_adp.TM._LS("전단탄성계수 저감 하한치의 초기치에 대한 비율", "IDS_SWX_LIQCA_REP_INIT");
            lblAcm.Text = GTS2D_adp.TM._LS("Acm=M*mp/M*m", "IDS_SWX_LIQCA_REP_ACM");
            lblCns.Text = GTS2D_adp.TM._LS("비관련 흐름측에 관한 파라미터(Cns)", "IDS_LIQCA_GMAT_PARAM_CNS");

            btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
        }

        //////////////////////////////////////////////////////////////
        public override void Data2Dlg()
        {
            // Box-to-field pairs are not all named alike: txtMbfPerMbi shows dOcr, txtMbiToMbf
            // shows dBeta, and txtInit shows dEm. Dlg2Data uses the same pairs, so a change to one
            // method must be matched in the other.
            txtMbfPerMbi.Text = String.Format("{0}", _data.dOcr);
            txtMbiToMbf.Text = String.Format("{0}", _data.dBeta);
            txtN2.Text = String.Format("{0}", _data.dN2);
            txtA2.Text = String.Format("{0}", _data.dA2);
            txtB2.Text = String.Format("{0}", _data.dB2);
            txtB3.Text = String.Format("{0}", _data.dB3);

            txtGammaE2.Text = String.Format("{0}", _data.dGamma2);
            txtAlphaE.Text = String.Format("{0}", _data.dAlphaE);
            txtGammaE1.Text = String.Format("{0}", _data.dGamma1);
            txtInit.Text = String.Format("{0}", _data.dEm);
            txtAcm.Text = String.Format("{0}", _data.dAcm);
            txtCns.Text = String.Format("{0}", _data.dCns);
        }

        //////////////////////////////////////////////////////////////
        public override bool Dlg2Data()
        {
            // Validation runs before any assignment, so a rejected entry leaves all twelve fields
            // of _data as they were rather than half updated.
            if (!CheckData())
            {
                return false;
            }

            // The TryParse results are ignored because CheckData has just confirmed each box
            // parses. Both formatting in Data2Dlg and parsing here use the current culture, so
            // shown values read back the same way.
            Double.TryParse(txtMbfPerMbi.Text, out _data.dOcr);
            Double.TryParse(txtMbiToMbf.Text, out _data.dBeta);
            Double.TryParse(txtN2.Text, out _data.dN2);
            Double.TryParse(txtA2.Text, out _data.dA2);
            Double.TryParse(txtB2.Text, out _data.dB2);
            Double.TryParse(txtB3.Text, out _data.dB3);

            Double.TryParse(txtGammaE2.Text, out _data.dGamma2);
            Double.TryParse(txtAlphaE.Text, out _data.dAlphaE);
            Double.TryParse(txtGammaE1.Text, out _data.dGamma1);
            Double.TryParse(txtInit.Text, out _data.dEm);
            Double.TryParse(txtAcm.Text, out _data.dAcm);
            Double.TryParse(txtCns.Text, out _data.dCns);
            return true;
        }

        //////////////////////////////////////////////////////////////
        public void SetData(ref gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS rData)
        {
            // A null argument is ignored, and the form keeps editing whatever record it already
            // held.
            if (rData != null)
            {
                _data = rData;
            }
        }

        //////////////////////////////////////////////////////////////
        public gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS GetData()
        {
            return _data;
        }

        //////////////////////////////////////////////////////////////
        private bool CheckData()
        {
            // Checks the boxes in on-screen order, first group then second, and stops at the first
            // that fails to parse as a double or is below zero. Zero is accepted. For example,
            // with "-1" in txtN2 and the two boxes above it valid, it shows one message, puts
            // focus in txtN2 and returns false without checking A2 or later boxes. An empty box
            // fails the parse the same way.
            double dVal = 0.0;
            if (!Double.TryParse(txtMbfPerMbi.Text, out dVal) || dVal < 0.0)
            {
                // The message box uses the product name as its caption. Select puts the cursor in
                // the offending box so the user can correct it at once.
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtMbfPerMbi.Select();
                return false;
            }

            if (!Double.TryParse(txtMbiToMbf.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtMbiToMbf.Select();
                return false;
            }

            if (!Double.TryParse(txtN2.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtN2.Select();
                return false;
            }

            if (!Double.TryParse(txtA2.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtA2.Select();
                return false;
            }

            if (!Double.TryParse(txtB2.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtB2.Select();
                return false;
            }
            if (!Double.TryParse(txtB3.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtB3.Select();
                return false;
            }


            if (!Double.TryParse(txtGammaE2.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtGammaE2.Select();
                return false;
            }

            if (!Double.TryParse(txtAlphaE.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtAlphaE.Select();
                return false;
            }

            if (!Double.TryParse(txtGammaE1.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtGammaE1.Select();
                return false;
            }

            if (!Double.TryParse(txtInit.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtInit.Select();
                return false;
            }

            if (!Double.TryParse(txtAcm.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtAcm.Select();
                return false;
            }

            if (!Double.TryParse(txtCns.Text, out dVal) || dVal < 0.0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_INVALID_DATA"), GTS2D_adp.DBAdapter.GetProductName());
                txtCns.Select();
                return false;
            }
            return true;
        }

        //////////////////////////////////////////////////////////////
        private void GroundMaterialLIQCAOptForm_Load(object sender, EventArgs e)
        {
            // Filling on Load, rather than in the constructor, lets SetData run between
            // construction and display.
            Data2Dlg();
        }

        //////////////////////////////////////////////////////////////
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a validation failure the dialog stays open and DialogResult is not set, so the
            // user can correct the value and press OK again.
            if (!Dlg2Data())
            {
                return;
            }

            // DialogResult is set before Close so a caller using ShowDialog sees OK and knows
            // _data holds the edited values.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        //////////////////////////////////////////////////////////////
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without calling Dlg2Data, so typed values are discarded and _data keeps what
            // it held when the dialog opened.
            this.Close();
        }

        //////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here. The controls added to the form are disposed by the
            // base Dispose that follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtB3 = new System.Windows.Forms.TextBox();
            this.txtB2 = new System.Windows.Forms.TextBox();
            this.txtN2 = new System.Windows.Forms.TextBox();
            this.txtA2 = new System.Windows.Forms.TextBox();
            this.txtMbiToMbf = new System.Windows.Forms.TextBox();
            this.txtMbfPerMbi = new System.Windows.Forms.TextBox();
            this.lblB3 = new System.Windows.Forms.Label();
            this.lblN2 = new System.Windows.Forms.Label();
            this.lblB2 = new System.Windows.Forms.Label();
            this.lblA2 = new System.Windows.Forms.Label();
            this.lblMbiToMbf = new System.Windows.Forms.Label();
            this.lblMbfPerMbi = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAcm = new System.Windows.Forms.TextBox();
            this.lblAcm = new System.Windows.Forms.Label();
            this.txtInit = new System.Windows.Forms.TextBox();
            this.lblGammaE2 = new System.Windows.Forms.Label();
            this.txtGammaE1 = new System.Windows.Forms.TextBox();
            this.lblInit = new System.Windows.Forms.Label();
            this.txtAlphaE = new System.Windows.Forms.TextBox();
            this.lblAlphaE = new System.Windows.Forms.Label();
            this.txtGammaE2 = new System.Windows.Forms.TextBox();
            this.lblGammaE1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCns = new System.Windows.Forms.Label();
            this.txtCns = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtB3);
            this.groupBox1.Controls.Add(this.txtB2);
            this.groupBox1.Controls.Add(this.txtN2);
            this.groupBox1.Controls.Add(this.txtA2);
            this.groupBox1.Controls.Add(this.txtMbiToMbf);
            this.groupBox1.Controls.Add(this.txtMbfPerMbi);
            this.groupBox1.Controls.Add(this.lblB3);
            this.groupBox1.Controls.Add(this.lblN2);
            this.groupBox1.Controls.Add(this.lblB2);
            this.groupBox1.Controls.Add(this.lblA2);
            this.groupBox1.Controls.Add(this.lblMbiToMbf);
            this.groupBox1.Controls.Add(this.lblMbfPerMbi);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(417, 167);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtB3
            // 
            this.txtB3.Location = new System.Drawing.Point(328, 138);
            this.txtB3.Name = "txtB3";
            this.txtB3.Size = new System.Drawing.Size(81, 21);
            this.txtB3.TabIndex = 11;
            this.txtB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtB2
            // 
            this.txtB2.Location = new System.Drawing.Point(328, 113);
            this.txtB2.Name = "txtB2";
            this.txtB2.Size = new System.Drawing.Size(81, 21);
            this.txtB2.TabIndex = 9;
            this.txtB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtN2
            // 
            this.txtN2.Location = new System.Drawing.Point(328, 63);
            this.txtN2.Name = "txtN2";
            this.txtN2.Size = new System.Drawing.Size(81, 21);
            this.txtN2.TabIndex = 5;
            this.txtN2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtA2
            // 
            this.txtA2.Location = new System.Drawing.Point(328, 88);
            this.txtA2.Name = "txtA2";
            this.txtA2.Size = new System.Drawing.Size(81, 21);
            this.txtA2.TabIndex = 7;
            this.txtA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMbiToMbf
            // 
            this.txtMbiToMbf.Location = new System.Drawing.Point(328, 38);
            this.txtMbiToMbf.Name = "txtMbiToMbf";
            this.txtMbiToMbf.Size = new System.Drawing.Size(81, 21);
            this.txtMbiToMbf.TabIndex = 3;
            this.txtMbiToMbf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMbfPerMbi
            // 
            this.txtMbfPerMbi.Location = new System.Drawing.Point(328, 13);
            this.txtMbfPerMbi.Name = "txtMbfPerMbi";
            this.txtMbfPerMbi.Size = new System.Drawing.Size(81, 21);
            this.txtMbfPerMbi.TabIndex = 1;
            this.txtMbfPerMbi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblB3
            // 
            this.lblB3.AutoSize = true;
            this.lblB3.Location = new System.Drawing.Point(6, 142);
            this.lblB3.Name = "lblB3";
            this.lblB3.Size = new System.Drawing.Size(251, 12);
            this.lblB3.TabIndex = 10;
            this.lblB3.Text = "평균유효응력에 관한 이동경화 파라미터(B*3)";
            // 
            // lblN2
            // 
            this.lblN2.AutoSize = true;
            this.lblN2.Location = new System.Drawing.Point(6, 67);
            this.lblN2.Name = "lblN2";
            this.lblN2.Size = new System.Drawing.Size(155, 12);
            this.lblN2.TabIndex = 4;
            this.lblN2.Text = "M을 제어하는 파라미터(n2)";
            // 
            // lblB2
            // 
            this.lblB2.AutoSize = true;
            this.lblB2.Location = new System.Drawing.Point(6, 117);
            this.lblB2.Name = "lblB2";
            this.lblB2.Size = new System.Drawing.Size(251, 12);
            this.lblB2.TabIndex = 8;
            this.lblB2.Text = "평균유효응력에 관한 이동경화 파라미터(B*2)";
            // 
            // lblA2
            // 
            this.lblA2.AutoSize = true;
            this.lblA2.Location = new System.Drawing.Point(6, 92);
            this.lblA2.Name = "lblA2";
            this.lblA2.Size = new System.Drawing.Size(251, 12);
            this.lblA2.TabIndex = 6;
            this.lblA2.Text = "평균유효응력에 관한 이동경화 파라미터(A*2)";
            // 
            // lblMbiToMbf
            // 
            this.lblMbiToMbf.AutoSize = true;
            this.lblMbiToMbf.Location = new System.Drawing.Point(6, 42);
            this.lblMbiToMbf.Name = "lblMbiToMbf";
            this.lblMbiToMbf.Size = new System.Drawing.Size(275, 12);
            this.lblMbiToMbf.TabIndex = 2;
            this.lblMbiToMbf.Text = "σ' mbi의 σ' mbf로 수렴속도를 결정하는 파라미터";
            // 
            // lblMbfPerMbi
            // 
            this.lblMbfPerMbi.AutoSize = true;
            this.lblMbfPerMbi.Location = new System.Drawing.Point(6, 17);
            this.lblMbfPerMbi.Name = "lblMbfPerMbi";
            this.lblMbfPerMbi.Size = new System.Drawing.Size(85, 12);
            this.lblMbfPerMbi.TabIndex = 0;
            this.lblMbfPerMbi.Text = "σ' mbf/σ' mbi";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCns);
            this.groupBox2.Controls.Add(this.lblCns);
            this.groupBox2.Controls.Add(this.txtAcm);
            this.groupBox2.Controls.Add(this.lblAcm);
            this.groupBox2.Controls.Add(this.txtInit);
            this.groupBox2.Controls.Add(this.lblGammaE2);
            this.groupBox2.Controls.Add(this.txtGammaE1);
            this.groupBox2.Controls.Add(this.lblInit);
            this.groupBox2.Controls.Add(this.txtAlphaE);
            this.groupBox2.Controls.Add(this.lblAlphaE);
            this.groupBox2.Controls.Add(this.txtGammaE2);
            this.groupBox2.Controls.Add(this.lblGammaE1);
            this.groupBox2.Location = new System.Drawing.Point(12, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(417, 162);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // txtAcm
            // 
            this.txtAcm.Location = new System.Drawing.Point(328, 109);
            this.txtAcm.Name = "txtAcm";
            this.txtAcm.Size = new System.Drawing.Size(81, 21);
            this.txtAcm.TabIndex = 9;
            this.txtAcm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAcm
            // 
            this.lblAcm.AutoSize = true;
            this.lblAcm.Location = new System.Drawing.Point(6, 113);
            this.lblAcm.Name = "lblAcm";
            this.lblAcm.Size = new System.Drawing.Size(106, 12);
            this.lblAcm.TabIndex = 8;
            this.lblAcm.Text = "Acm=M*mp/M*m";
            // 
            // txtInit
            // 
            this.txtInit.Location = new System.Drawing.Point(328, 85);
            this.txtInit.Name = "txtInit";
            this.txtInit.Size = new System.Drawing.Size(81, 21);
            this.txtInit.TabIndex = 7;
            this.txtInit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGammaE2
            // 
            this.lblGammaE2.AutoSize = true;
            this.lblGammaE2.Location = new System.Drawing.Point(6, 17);
            this.lblGammaE2.Name = "lblGammaE2";
            this.lblGammaE2.Size = new System.Drawing.Size(299, 12);
            this.lblGammaE2.TabIndex = 0;
            this.lblGammaE2.Text = "전단탄성계수의 구속압의존을 나타내는 파라미터(γe2)";
            // 
            // txtGammaE1
            // 
            this.txtGammaE1.Location = new System.Drawing.Point(328, 61);
            this.txtGammaE1.Name = "txtGammaE1";
            this.txtGammaE1.Size = new System.Drawing.Size(81, 21);
            this.txtGammaE1.TabIndex = 5;
            this.txtGammaE1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInit
            // 
            this.lblInit.AutoSize = true;
            this.lblInit.Location = new System.Drawing.Point(6, 89);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(265, 12);
            this.lblInit.TabIndex = 6;
            this.lblInit.Text = "전단탄성계수 저감 하한치의 초기치에 대한 비율";
            // 
            // txtAlphaE
            // 
            this.txtAlphaE.Location = new System.Drawing.Point(328, 37);
            this.txtAlphaE.Name = "txtAlphaE";
            this.txtAlphaE.Size = new System.Drawing.Size(81, 21);
            this.txtAlphaE.TabIndex = 3;
            this.txtAlphaE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlphaE
            // 
            this.lblAlphaE.AutoSize = true;
            this.lblAlphaE.Location = new System.Drawing.Point(6, 41);
            this.lblAlphaE.Name = "lblAlphaE";
            this.lblAlphaE.Size = new System.Drawing.Size(294, 12);
            this.lblAlphaE.TabIndex = 2;
            this.lblAlphaE.Text = "전단탄성계수의 구속압의존을 나타내는 파라미터(αe)";
            // 
            // txtGammaE2
            // 
            this.txtGammaE2.Location = new System.Drawing.Point(328, 13);
            this.txtGammaE2.Name = "txtGammaE2";
            this.txtGammaE2.Size = new System.Drawing.Size(81, 21);
            this.txtGammaE2.TabIndex = 1;
            this.txtGammaE2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGammaE1
            // 
            this.lblGammaE1.AutoSize = true;
            this.lblGammaE1.Location = new System.Drawing.Point(6, 65);
            this.lblGammaE1.Name = "lblGammaE1";
            this.lblGammaE1.Size = new System.Drawing.Size(299, 12);
            this.lblGammaE1.TabIndex = 4;
            this.lblGammaE1.Text = "전단탄성계수의 구속압의존을 나타내는 파라미터(γe1)";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(249, 347);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(342, 347);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCns
            // 
            this.lblCns.AutoSize = true;
            this.lblCns.Location = new System.Drawing.Point(6, 139);
            this.lblCns.Name = "lblCns";
            this.lblCns.Size = new System.Drawing.Size(206, 12);
            this.lblCns.TabIndex = 10;
            this.lblCns.Text = "비관련 흐름측에 관한 파라미터(Cns)";
            // 
            // txtCns
            // 
            this.txtCns.Location = new System.Drawing.Point(328, 135);
            this.txtCns.Name = "txtCns";
            this.txtCns.Size = new System.Drawing.Size(81, 21);
            this.txtCns.TabIndex = 11;
            this.txtCns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GroundMaterialLIQCAOptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 385);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "GroundMaterialLIQCAOptForm";
            this.Text = "확장반복탄소성모델용 추가 파라미터";
            this.Load += new System.EventHandler(this.GroundMaterialLIQCAOptForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
