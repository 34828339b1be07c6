/*
 * A small dialog that edits the ID text size. On Load, Data2Dlg copies the stored size into a spin
 * box that allows 1 to 500 and defaults to 11. OK turns the spin value into a uint through
 * Dlg2Data and writes it back before closing, while Cancel closes without writing. The event
 * handlers are attached in InitHandler rather than in InitializeComponent, so the constructor must
 * call InitHandler after the controls exist.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class ViewPropertiesSettingDlg : SFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTextSize;
        private System.Windows.Forms.NumericUpDown nudIDtextSize;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// This holds the size between Dlg2Data and WritePropTextSize. Its starting value of 11
        /// matches the spin box default.
        /// </summary>
        private uint m_nTextSize = 11;

        public ViewPropertiesSettingDlg()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }

        protected override void ApplyLanguage()
        {
            // Suspending layout makes the caption changes lay out once, in the PerformLayout
            // below.
            this.SuspendLayout();
            this.lblTextSize.Text = TM._LS("IDS_CMD_ID_TEXT_SIZE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnCancel.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_CMD_VIEW_PROPERTIES_DISPLAYSETTING");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void InitCtrls()
        {
        }

        public override void Data2Dlg()
        {
            DBAdapter dbAdpt = DBAdapter.GetDocPoint();
            if (!dbAdpt.isConnectDB())
                return;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside Minimum
            // and Maximum, so a stored size must lie between 1 and 500.
            this.nudIDtextSize.Value = (decimal)dbAdpt.mainAdapter.ReadPropTextSize();
        }

        public override bool Dlg2Data()
        {
            // The spin box range is 1 to 500 and the value is rounded to the whole number shown,
            // so the parse fits a uint; a failed parse leaves the stored size unwritten.
            if (!UInt32.TryParse(Math.Round(this.nudIDtextSize.Value, MidpointRounding.AwayFromZero).ToString(), out m_nTextSize))
                return false;
            return true;
        }

        private void InitHandler()
        {
            // This is the only place Load is subscribed, so without InitHandler the stored size
            // would never be shown.
            this.Load += new System.EventHandler(OnLoadForm);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DBAdapter dbAdpt = DBAdapter.GetDocPoint();
            // Without a database connection the dialog stays open and nothing is written.
            if (!dbAdpt.isConnectDB())
                return;

            if (Dlg2Data())
            {
                dbAdpt.mainAdapter.WritePropTextSize(m_nTextSize);
            }

            // The dialog closes even when Dlg2Data fails, and in that case no size is written.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spin box range of 1 to 500 set here is the range Dlg2Data relies on. AutoScaleMode
        /// None means the layout is not rescaled for the font.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTextSize = new System.Windows.Forms.Label();
            this.nudIDtextSize = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudIDtextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTextSize
            // 
            this.lblTextSize.AutoSize = true;
            this.lblTextSize.Location = new System.Drawing.Point(14, 17);
            this.lblTextSize.Name = "lblTextSize";
            this.lblTextSize.Size = new System.Drawing.Size(68, 12);
            this.lblTextSize.TabIndex = 0;
            this.lblTextSize.Text = "ID text 크기";
            // 
            // nudIDtextSize
            // 
            this.nudIDtextSize.Location = new System.Drawing.Point(137, 13);
            this.nudIDtextSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudIDtextSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIDtextSize.Name = "nudIDtextSize";
            this.nudIDtextSize.Size = new System.Drawing.Size(75, 21);
            this.nudIDtextSize.TabIndex = 1;
            this.nudIDtextSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIDtextSize.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(56, 47);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(137, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ViewPropertiesSettingDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(223, 82);
            this.Controls.Add(this.nudIDtextSize);
            this.Controls.Add(this.lblTextSize);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "ViewPropertiesSettingDlg";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "특성보기 화면설정";
            ((System.ComponentModel.ISupportInitialize)(this.nudIDtextSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
