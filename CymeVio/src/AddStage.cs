/*
 * Dialog that asks for an analysis type and a count, then hands both to the stage adapter so it
 * can create that many stages in one batch call. On load, InitCtrls fills the type list from the
 * stage types of the current module, and Data2Dlg resets the count to 1. Pressing OK runs
 * Dlg2Data, which needs the database connection check to pass before it calls BatchNewStag.
 * Captions come from the localization table, not from the designer text.
 */
using System;
using System.Windows.Forms;

namespace CymeVio
{
    public class AddStage : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStageNumber;
        /// <summary>
        /// Bounded to 1..10000 and starting at 1, so Dlg2Data always gets a positive count that
        /// fits in an int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtStageNumber;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Each item pairs the numeric stage type, as the Key, with its display string; Dlg2Data
        /// reads the selected key back.
        /// </summary>
        private MLib.MComboBoxStrNData cmbType;
        private System.Windows.Forms.Label lblType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStageNumber = new System.Windows.Forms.Label();
            this.txtStageNumber = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtStageNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStageNumber
            // 
            this.lblStageNumber.AutoSize = true;
            this.lblStageNumber.Location = new System.Drawing.Point(14, 43);
            this.lblStageNumber.Name = "lblStageNumber";
            this.lblStageNumber.Size = new System.Drawing.Size(29, 12);
            this.lblStageNumber.TabIndex = 0;
            this.lblStageNumber.Text = "개수";
            this.lblStageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStageNumber
            // 
            this.txtStageNumber.Location = new System.Drawing.Point(102, 38);
            this.txtStageNumber.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtStageNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtStageNumber.Name = "txtStageNumber";
            this.txtStageNumber.Size = new System.Drawing.Size(171, 21);
            this.txtStageNumber.TabIndex = 1;
            this.txtStageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStageNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(117, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(198, 68);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(102, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(171, 20);
            this.cmbType.TabIndex = 5;
            this.cmbType.ValueMember = "Key";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(14, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "해석타입";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AddStage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(282, 102);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtStageNumber);
            this.Controls.Add(this.lblStageNumber);
            this.Name = "AddStage";
            this.Text = "시공단계 추가";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.txtStageNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		/// <summary/>
		public AddStage()
		{		
			InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the designer's
            // fixed text.
            ApplyLanguage();
		}

        protected override void ApplyLanguage()
        {
            lblStageNumber.Text = GTS2D_adp.TM._LS("IDS_COUNT");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            lblType.Text = GTS2D_adp.TM._LS("IDS_CMD_ANAL_TYPE");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_ADDSTAG");
        }

		/// <summary/>
		public override void InitCtrls()
		{
            GTS2D_adp.DBAdapter DBC = GTS2D_adp.DBAdapter.GetDocPoint();

            DBC.isConnectDB();

            cmbType.ResetItem();
            uint[] stagTypeArray;
            DBC.stagAdapter.GetStagTypeListByModule(out stagTypeArray);

            string strStagType = string.Empty;
            foreach (uint nStagType in stagTypeArray)
            {
                // The type number becomes the item key and its text the visible label.
                strStagType = gdbAdapter.CStagAdapter.GetStagType((int)nStagType);
                cmbType.AddItem(nStagType, strStagType);
            }

            // The first type returned by the adapter becomes the default selection.
            cmbType.SetCurrentSelByKey(stagTypeArray[0]);
		}

		/// <summary/>
		public override void Data2Dlg()
		{
            // The count goes back to 1 on every load; nothing from an earlier use of the dialog is
            // kept.
            txtStageNumber.Value = 1;

			base.Data2Dlg();
		}

		/// <summary/>
		public override bool Dlg2Data()
		{
            GTS2D_adp.DBAdapter DBC = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!DBC.isConnectDB()) return false;

            int nNumStag = (int)txtStageNumber.Value;
            DBC.stagAdapter.BatchNewStag(nNumStag, cmbType.GetCurSelKey());

			return base.Dlg2Data();
		}

		/// <summary/>
		private void OnLoadForm(object sender, System.EventArgs e)
		{
			// InitCtrls fills the type list before Data2Dlg sets the count.
			this.InitCtrls();
			this.Data2Dlg();
		}

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data())
            {
                // When Dlg2Data fails, the dialog ends as cancelled; for a dialog shown with
                // ShowDialog, setting DialogResult also closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
			GTS2D_adp.DBAdapter DBC = GTS2D_adp.DBAdapter.GetDocPoint();
            // Help is forwarded to the main form only when the connection check passes and a main
            // form exists.
            if (DBC.isConnectDB())
            {
				if (DBC.CtrlManager.FormMain != null)
				{
						DBC.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
				}
            }
  		}
	}
}
