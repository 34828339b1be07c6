/*
 * Windows form for importing result files: the user picks a folder, chooses one of two result
 * types with radio buttons, and the form hands both to the document's database adapter. The path
 * box can be typed into or filled from a folder browser. Import calls the adapter only when a
 * database is connected, and on success lists the paths the adapter returned.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CymeVio
{
    public class ExtResultImportForm : MLib.MFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton rdoFlip;
        private RadioButton rdoLiqca;
        private GroupBox groupBox1;
        private Button btnImport;
        private Button btnClose;
        private TextBox txtFilePath;
        private Button btnPath;
        private ListBox lstResultFileName;

        public ExtResultImportForm()
        {
            InitializeComponent();
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog o_dlg = new FolderBrowserDialog();

            if (o_dlg.ShowDialog() == DialogResult.OK)
            {
                if (o_dlg.SelectedPath != string.Empty)
                    txtFilePath.Text = o_dlg.SelectedPath;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Type code 1 when Flip is checked and 2 otherwise. The two radio buttons share a
            // group box and Flip starts checked, so 2 means LIQCA.
            int nType = rdoFlip.Checked ? 1 : 2;
            string sFilePath = txtFilePath.Text;

            List<string> aPath = new List<string>();

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // With no connected database the click does nothing and leaves the list unchanged.
            if (dbAdapter.isConnectDB() == false) return;

            bool readResultData = dbAdapter.mainAdapter.ImportExtResultFile(nType, sFilePath, aPath);

            // On failure the previous list stays. On success it is replaced by whatever aPath
            // holds after the call.
            if (readResultData == true)
            {
                lstResultFileName.Items.Clear();
                foreach (string sPath in aPath)
                {
                    lstResultFileName.Items.Add(sPath);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoFlip = new System.Windows.Forms.RadioButton();
            this.rdoLiqca = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.lstResultFileName = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoFlip
            // 
            this.rdoFlip.AutoSize = true;
            this.rdoFlip.Checked = true;
            this.rdoFlip.Location = new System.Drawing.Point(22, 20);
            this.rdoFlip.Name = "rdoFlip";
            this.rdoFlip.Size = new System.Drawing.Size(43, 16);
            this.rdoFlip.TabIndex = 0;
            this.rdoFlip.TabStop = true;
            this.rdoFlip.Text = "Flip";
            this.rdoFlip.UseVisualStyleBackColor = true;
            // 
            // rdoLiqca
            // 
            this.rdoLiqca.AutoSize = true;
            this.rdoLiqca.Location = new System.Drawing.Point(93, 20);
            this.rdoLiqca.Name = "rdoLiqca";
            this.rdoLiqca.Size = new System.Drawing.Size(59, 16);
            this.rdoLiqca.TabIndex = 1;
            this.rdoLiqca.Text = "LIQCA";
            this.rdoLiqca.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoFlip);
            this.groupBox1.Controls.Add(this.rdoLiqca);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 46);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type";
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(791, 290);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(872, 290);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.Location = new System.Drawing.Point(12, 64);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(897, 21);
            this.txtFilePath.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.Location = new System.Drawing.Point(915, 64);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(32, 21);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // lstResultFileName
            // 
            this.lstResultFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResultFileName.FormattingEnabled = true;
            this.lstResultFileName.ItemHeight = 12;
            this.lstResultFileName.Location = new System.Drawing.Point(12, 91);
            this.lstResultFileName.Name = "lstResultFileName";
            this.lstResultFileName.Size = new System.Drawing.Size(935, 184);
            this.lstResultFileName.TabIndex = 6;
            // 
            // ExtResultImportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(959, 325);
            this.Controls.Add(this.lstResultFileName);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "ExtResultImportForm";
            this.Text = "ExtResultImportForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
