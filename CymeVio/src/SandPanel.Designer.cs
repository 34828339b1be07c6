namespace CymeVio
{
    partial class SandPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SandPanel));
            this.rdoRightB = new System.Windows.Forms.RadioButton();
            this.rdoLeftB = new System.Windows.Forms.RadioButton();
            this.laBUE = new System.Windows.Forms.Label();
            this.grbPrevData = new System.Windows.Forms.GroupBox();
            this.unitB = new GTS2D_adp.UnitLable(this.components);
            this.unitBUE = new GTS2D_adp.UnitLable(this.components);
            this.unitD = new GTS2D_adp.UnitLable(this.components);
            this.unitDw1 = new GTS2D_adp.UnitLable(this.components);
            this.rdoLeftBue = new System.Windows.Forms.RadioButton();
            this.rdoRightBue = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtB = new GTS2D_adp.UnitText(this.components);
            this.txtBUE = new GTS2D_adp.UnitText(this.components);
            this.laB = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grbProp = new System.Windows.Forms.GroupBox();
            this.txtProp = new GTS2D_adp.UnitText(this.components);
            this.unitProp = new GTS2D_adp.UnitLable(this.components);
            this.laProp = new System.Windows.Forms.Label();
            this.txtD = new GTS2D_adp.UnitText(this.components);
            this.txtDw1 = new GTS2D_adp.UnitText(this.components);
            this.laD = new System.Windows.Forms.Label();
            this.laDw1 = new System.Windows.Forms.Label();
            this.grbPrevData.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grbProp.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoRightB
            // 
            this.rdoRightB.AutoSize = true;
            this.rdoRightB.Location = new System.Drawing.Point(50, 2);
            this.rdoRightB.Margin = new System.Windows.Forms.Padding(0);
            this.rdoRightB.Name = "rdoRightB";
            this.rdoRightB.Size = new System.Drawing.Size(35, 16);
            this.rdoRightB.TabIndex = 1;
            this.rdoRightB.Text = "우";
            this.rdoRightB.UseVisualStyleBackColor = true;
            this.rdoRightB.CheckedChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // rdoLeftB
            // 
            this.rdoLeftB.AutoSize = true;
            this.rdoLeftB.Checked = true;
            this.rdoLeftB.Location = new System.Drawing.Point(9, 2);
            this.rdoLeftB.Margin = new System.Windows.Forms.Padding(0);
            this.rdoLeftB.Name = "rdoLeftB";
            this.rdoLeftB.Size = new System.Drawing.Size(35, 16);
            this.rdoLeftB.TabIndex = 0;
            this.rdoLeftB.TabStop = true;
            this.rdoLeftB.Text = "좌";
            this.rdoLeftB.UseVisualStyleBackColor = true;
            this.rdoLeftB.CheckedChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // laBUE
            // 
            this.laBUE.AutoSize = true;
            this.laBUE.Location = new System.Drawing.Point(12, 69);
            this.laBUE.Name = "laBUE";
            this.laBUE.Size = new System.Drawing.Size(121, 12);
            this.laBUE.TabIndex = 4;
            this.laBUE.Text = "제방하부 개량폭 BUE";
            // 
            // grbPrevData
            // 
            this.grbPrevData.Controls.Add(this.unitB);
            this.grbPrevData.Controls.Add(this.unitBUE);
            this.grbPrevData.Controls.Add(this.unitD);
            this.grbPrevData.Controls.Add(this.unitDw1);
            this.grbPrevData.Controls.Add(this.rdoLeftBue);
            this.grbPrevData.Controls.Add(this.rdoRightBue);
            this.grbPrevData.Controls.Add(this.panel1);
            this.grbPrevData.Controls.Add(this.txtB);
            this.grbPrevData.Controls.Add(this.txtBUE);
            this.grbPrevData.Controls.Add(this.laB);
            this.grbPrevData.Controls.Add(this.laBUE);
            this.grbPrevData.Controls.Add(this.pictureBox1);
            this.grbPrevData.Controls.Add(this.grbProp);
            this.grbPrevData.Controls.Add(this.txtD);
            this.grbPrevData.Controls.Add(this.txtDw1);
            this.grbPrevData.Controls.Add(this.laD);
            this.grbPrevData.Controls.Add(this.laDw1);
            this.grbPrevData.Location = new System.Drawing.Point(0, 0);
            this.grbPrevData.Name = "grbPrevData";
            this.grbPrevData.Size = new System.Drawing.Size(358, 379);
            this.grbPrevData.TabIndex = 0;
            this.grbPrevData.TabStop = false;
            this.grbPrevData.Text = "대책공 제원";
            // 
            // unitB
            // 
            this.unitB.AutoSize = true;
            this.unitB.Location = new System.Drawing.Point(321, 94);
            this.unitB.Name = "unitB";
            this.unitB.Size = new System.Drawing.Size(27, 12);
            this.unitB.TabIndex = 26;
            this.unitB.Text = "mm";
            this.unitB.UnitType = 0;
            // 
            // unitBUE
            // 
            this.unitBUE.AutoSize = true;
            this.unitBUE.Location = new System.Drawing.Point(321, 69);
            this.unitBUE.Name = "unitBUE";
            this.unitBUE.Size = new System.Drawing.Size(27, 12);
            this.unitBUE.TabIndex = 25;
            this.unitBUE.Text = "mm";
            this.unitBUE.UnitType = 0;
            // 
            // unitD
            // 
            this.unitD.AutoSize = true;
            this.unitD.Location = new System.Drawing.Point(321, 45);
            this.unitD.Name = "unitD";
            this.unitD.Size = new System.Drawing.Size(27, 12);
            this.unitD.TabIndex = 24;
            this.unitD.Text = "mm";
            this.unitD.UnitType = 0;
            // 
            // unitDw1
            // 
            this.unitDw1.AutoSize = true;
            this.unitDw1.Location = new System.Drawing.Point(321, 20);
            this.unitDw1.Name = "unitDw1";
            this.unitDw1.Size = new System.Drawing.Size(27, 12);
            this.unitDw1.TabIndex = 23;
            this.unitDw1.Text = "mm";
            this.unitDw1.UnitType = 0;
            // 
            // rdoLeftBue
            // 
            this.rdoLeftBue.AutoSize = true;
            this.rdoLeftBue.Checked = true;
            this.rdoLeftBue.Location = new System.Drawing.Point(156, 64);
            this.rdoLeftBue.Name = "rdoLeftBue";
            this.rdoLeftBue.Size = new System.Drawing.Size(35, 16);
            this.rdoLeftBue.TabIndex = 5;
            this.rdoLeftBue.TabStop = true;
            this.rdoLeftBue.Text = "좌";
            this.rdoLeftBue.UseVisualStyleBackColor = true;
            this.rdoLeftBue.CheckedChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // rdoRightBue
            // 
            this.rdoRightBue.AutoSize = true;
            this.rdoRightBue.Location = new System.Drawing.Point(197, 64);
            this.rdoRightBue.Name = "rdoRightBue";
            this.rdoRightBue.Size = new System.Drawing.Size(35, 16);
            this.rdoRightBue.TabIndex = 6;
            this.rdoRightBue.Text = "우";
            this.rdoRightBue.UseVisualStyleBackColor = true;
            this.rdoRightBue.CheckedChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLeftB);
            this.panel1.Controls.Add(this.rdoRightB);
            this.panel1.Location = new System.Drawing.Point(147, 86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 21);
            this.panel1.TabIndex = 20;
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(236, 88);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(83, 21);
            this.txtB.TabIndex = 9;
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.TransValue = true;
            this.txtB.UnitType = 0;
            this.txtB.UnitValue = 0D;
            this.txtB.valueTypeDouble = true;
            this.txtB.TextChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // txtBUE
            // 
            this.txtBUE.Location = new System.Drawing.Point(236, 63);
            this.txtBUE.Name = "txtBUE";
            this.txtBUE.Size = new System.Drawing.Size(83, 21);
            this.txtBUE.TabIndex = 7;
            this.txtBUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBUE.TransValue = true;
            this.txtBUE.UnitType = 0;
            this.txtBUE.UnitValue = 0D;
            this.txtBUE.valueTypeDouble = true;
            this.txtBUE.TextChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // laB
            // 
            this.laB.AutoSize = true;
            this.laB.Location = new System.Drawing.Point(12, 94);
            this.laB.Name = "laB";
            this.laB.Size = new System.Drawing.Size(53, 12);
            this.laB.TabIndex = 8;
            this.laB.Text = "개량폭 B";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 164);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(345, 206);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // grbProp
            // 
            this.grbProp.Controls.Add(this.txtProp);
            this.grbProp.Controls.Add(this.unitProp);
            this.grbProp.Controls.Add(this.laProp);
            this.grbProp.Location = new System.Drawing.Point(7, 116);
            this.grbProp.Name = "grbProp";
            this.grbProp.Size = new System.Drawing.Size(345, 43);
            this.grbProp.TabIndex = 10;
            this.grbProp.TabStop = false;
            this.grbProp.Text = "물성";
            // 
            // txtProp
            // 
            this.txtProp.Location = new System.Drawing.Point(190, 15);
            this.txtProp.Name = "txtProp";
            this.txtProp.Size = new System.Drawing.Size(79, 21);
            this.txtProp.TabIndex = 1;
            this.txtProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProp.TransValue = true;
            this.txtProp.UnitType = 0;
            this.txtProp.UnitValue = 0D;
            this.txtProp.valueTypeDouble = true;
            // 
            // unitProp
            // 
            this.unitProp.AutoSize = true;
            this.unitProp.Location = new System.Drawing.Point(272, 19);
            this.unitProp.Name = "unitProp";
            this.unitProp.Size = new System.Drawing.Size(65, 12);
            this.unitProp.TabIndex = 2;
            this.unitProp.Text = "tonf/mm^3";
            this.unitProp.UnitType = 0;
            // 
            // laProp
            // 
            this.laProp.AutoSize = true;
            this.laProp.Location = new System.Drawing.Point(10, 19);
            this.laProp.Name = "laProp";
            this.laProp.Size = new System.Drawing.Size(85, 12);
            this.laProp.TabIndex = 0;
            this.laProp.Text = "모래 잔류 강도";
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(236, 39);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(83, 21);
            this.txtD.TabIndex = 3;
            this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtD.TransValue = true;
            this.txtD.UnitType = 0;
            this.txtD.UnitValue = 0D;
            this.txtD.valueTypeDouble = true;
            this.txtD.TextChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // txtDw1
            // 
            this.txtDw1.Location = new System.Drawing.Point(236, 14);
            this.txtDw1.Name = "txtDw1";
            this.txtDw1.Size = new System.Drawing.Size(83, 21);
            this.txtDw1.TabIndex = 1;
            this.txtDw1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDw1.TransValue = true;
            this.txtDw1.UnitType = 0;
            this.txtDw1.UnitValue = 0D;
            this.txtDw1.valueTypeDouble = true;
            this.txtDw1.TextChanged += new System.EventHandler(this.UpdatePreivew);
            // 
            // laD
            // 
            this.laD.AutoSize = true;
            this.laD.Location = new System.Drawing.Point(12, 45);
            this.laD.Name = "laD";
            this.laD.Size = new System.Drawing.Size(65, 12);
            this.laD.TabIndex = 2;
            this.laD.Text = "개량깊이 D";
            // 
            // laDw1
            // 
            this.laDw1.AutoSize = true;
            this.laDw1.Location = new System.Drawing.Point(12, 20);
            this.laDw1.Name = "laDw1";
            this.laDw1.Size = new System.Drawing.Size(97, 12);
            this.laDw1.TabIndex = 0;
            this.laDw1.Text = "개량 상부단 Dw1";
            // 
            // SandPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbPrevData);
            this.Name = "SandPanel";
            this.Size = new System.Drawing.Size(361, 379);
            this.grbPrevData.ResumeLayout(false);
            this.grbPrevData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grbProp.ResumeLayout(false);
            this.grbProp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoRightB;
        private System.Windows.Forms.RadioButton rdoLeftB;
        private GTS2D_adp.UnitText txtB;
        private GTS2D_adp.UnitText txtBUE;
        private System.Windows.Forms.Label laBUE;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grbPrevData;
        private System.Windows.Forms.Label laB;
        private System.Windows.Forms.GroupBox grbProp;
        private System.Windows.Forms.Label laProp;
        private GTS2D_adp.UnitText txtD;
        private GTS2D_adp.UnitText txtDw1;
        private System.Windows.Forms.Label laD;
        private System.Windows.Forms.Label laDw1;
        private System.Windows.Forms.RadioButton rdoLeftBue;
        private System.Windows.Forms.RadioButton rdoRightBue;
        private System.Windows.Forms.Panel panel1;
        private GTS2D_adp.UnitLable unitB;
        private GTS2D_adp.UnitLable unitBUE;
        private GTS2D_adp.UnitLable unitD;
        private GTS2D_adp.UnitLable unitDw1;
        private GTS2D_adp.UnitLable unitProp;
        private GTS2D_adp.UnitText txtProp;
    }
}
