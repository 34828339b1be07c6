namespace CymeVio
{
    partial class ConsolidationPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdoRightB = new System.Windows.Forms.RadioButton();
            this.rdoLeftB = new System.Windows.Forms.RadioButton();
            this.laBUE = new System.Windows.Forms.Label();
            this.grbPrevData = new System.Windows.Forms.GroupBox();
            this.grbPrev = new System.Windows.Forms.GroupBox();
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnSpro = new System.Windows.Forms.Button();
            this.unitB = new GTS2D_adp.UnitLable( this.components );
            this.unitBUE = new GTS2D_adp.UnitLable( this.components );
            this.unitD = new GTS2D_adp.UnitLable( this.components );
            this.unitDw1 = new GTS2D_adp.UnitLable( this.components );
            this.rdoLeftBue = new System.Windows.Forms.RadioButton();
            this.rdoRightBue = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtB = new GTS2D_adp.UnitText( this.components );
            this.txtBUE = new GTS2D_adp.UnitText( this.components );
            this.laB = new System.Windows.Forms.Label();
            this.txtD = new GTS2D_adp.UnitText( this.components );
            this.txtDw1 = new GTS2D_adp.UnitText( this.components );
            this.laD = new System.Windows.Forms.Label();
            this.laDw1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr( this.components );
            this.grbPrevData.SuspendLayout();
            this.grbPrev.SuspendLayout();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // rdoRightB
            // 
            this.rdoRightB.AutoSize = true;
            this.rdoRightB.Location = new System.Drawing.Point( 43, 2 );
            this.rdoRightB.Margin = new System.Windows.Forms.Padding( 0 );
            this.rdoRightB.Name = "rdoRightB";
            this.rdoRightB.Size = new System.Drawing.Size( 35, 16 );
            this.rdoRightB.TabIndex = 1;
            this.rdoRightB.Text = "우";
            this.rdoRightB.UseVisualStyleBackColor = true;
            this.rdoRightB.CheckedChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // rdoLeftB
            // 
            this.rdoLeftB.AutoSize = true;
            this.rdoLeftB.Checked = true;
            this.rdoLeftB.Location = new System.Drawing.Point( 2, 2 );
            this.rdoLeftB.Margin = new System.Windows.Forms.Padding( 0 );
            this.rdoLeftB.Name = "rdoLeftB";
            this.rdoLeftB.Size = new System.Drawing.Size( 35, 16 );
            this.rdoLeftB.TabIndex = 0;
            this.rdoLeftB.TabStop = true;
            this.rdoLeftB.Text = "좌";
            this.rdoLeftB.UseVisualStyleBackColor = true;
            this.rdoLeftB.CheckedChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // laBUE
            // 
            this.laBUE.AutoSize = true;
            this.laBUE.Location = new System.Drawing.Point( 11, 63 );
            this.laBUE.Name = "laBUE";
            this.laBUE.Size = new System.Drawing.Size( 121, 12 );
            this.laBUE.TabIndex = 4;
            this.laBUE.Text = "제방하부 개량폭 BUE";
            // 
            // grbPrevData
            // 
            this.grbPrevData.Controls.Add( this.grbPrev );
            this.grbPrevData.Controls.Add( this.unitB );
            this.grbPrevData.Controls.Add( this.unitBUE );
            this.grbPrevData.Controls.Add( this.unitD );
            this.grbPrevData.Controls.Add( this.unitDw1 );
            this.grbPrevData.Controls.Add( this.rdoLeftBue );
            this.grbPrevData.Controls.Add( this.rdoRightBue );
            this.grbPrevData.Controls.Add( this.panel1 );
            this.grbPrevData.Controls.Add( this.txtB );
            this.grbPrevData.Controls.Add( this.txtBUE );
            this.grbPrevData.Controls.Add( this.laB );
            this.grbPrevData.Controls.Add( this.laBUE );
            this.grbPrevData.Controls.Add( this.txtD );
            this.grbPrevData.Controls.Add( this.txtDw1 );
            this.grbPrevData.Controls.Add( this.laD );
            this.grbPrevData.Controls.Add( this.laDw1 );
            this.grbPrevData.Location = new System.Drawing.Point( 0, 0 );
            this.grbPrevData.Name = "grbPrevData";
            this.grbPrevData.Size = new System.Drawing.Size( 358, 155 );
            this.grbPrevData.TabIndex = 0;
            this.grbPrevData.TabStop = false;
            this.grbPrevData.Text = "대책공 제원";
            // 
            // grbPrev
            // 
            this.grbPrev.Controls.Add( this.cmbAttr );
            this.grbPrev.Controls.Add( this.edtAttr );
            this.grbPrev.Controls.Add( this.btnSpro );
            this.grbPrev.Location = new System.Drawing.Point( 13, 106 );
            this.grbPrev.Name = "grbPrev";
            this.grbPrev.Size = new System.Drawing.Size( 329, 43 );
            this.grbPrev.TabIndex = 27;
            this.grbPrev.TabStop = false;
            this.grbPrev.Text = "물성";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point( 10, 17 );
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size( 40, 20 );
            this.edtAttr.TabIndex = 14;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSpro
            // 
            this.btnSpro.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnSpro.Location = new System.Drawing.Point( 297, 17 );
            this.btnSpro.Name = "btnSpro";
            this.btnSpro.Size = new System.Drawing.Size( 26, 23 );
            this.btnSpro.TabIndex = 13;
            this.btnSpro.UseVisualStyleBackColor = true;
            this.btnSpro.Click += new System.EventHandler( this.btnSpro_Click );
            // 
            // unitB
            // 
            this.unitB.AutoSize = true;
            this.unitB.Location = new System.Drawing.Point( 315, 90 );
            this.unitB.Name = "unitB";
            this.unitB.Size = new System.Drawing.Size( 27, 12 );
            this.unitB.TabIndex = 26;
            this.unitB.Text = "mm";
            this.unitB.UnitType = 0;
            // 
            // unitBUE
            // 
            this.unitBUE.AutoSize = true;
            this.unitBUE.Location = new System.Drawing.Point( 315, 67 );
            this.unitBUE.Name = "unitBUE";
            this.unitBUE.Size = new System.Drawing.Size( 27, 12 );
            this.unitBUE.TabIndex = 25;
            this.unitBUE.Text = "mm";
            this.unitBUE.UnitType = 0;
            // 
            // unitD
            // 
            this.unitD.AutoSize = true;
            this.unitD.Location = new System.Drawing.Point( 315, 44 );
            this.unitD.Name = "unitD";
            this.unitD.Size = new System.Drawing.Size( 27, 12 );
            this.unitD.TabIndex = 24;
            this.unitD.Text = "mm";
            this.unitD.UnitType = 0;
            // 
            // unitDw1
            // 
            this.unitDw1.AutoSize = true;
            this.unitDw1.Location = new System.Drawing.Point( 315, 21 );
            this.unitDw1.Name = "unitDw1";
            this.unitDw1.Size = new System.Drawing.Size( 27, 12 );
            this.unitDw1.TabIndex = 23;
            this.unitDw1.Text = "mm";
            this.unitDw1.UnitType = 0;
            // 
            // rdoLeftBue
            // 
            this.rdoLeftBue.AutoSize = true;
            this.rdoLeftBue.Checked = true;
            this.rdoLeftBue.Location = new System.Drawing.Point( 149, 62 );
            this.rdoLeftBue.Name = "rdoLeftBue";
            this.rdoLeftBue.Size = new System.Drawing.Size( 35, 16 );
            this.rdoLeftBue.TabIndex = 5;
            this.rdoLeftBue.TabStop = true;
            this.rdoLeftBue.Text = "좌";
            this.rdoLeftBue.UseVisualStyleBackColor = true;
            this.rdoLeftBue.CheckedChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // rdoRightBue
            // 
            this.rdoRightBue.AutoSize = true;
            this.rdoRightBue.Location = new System.Drawing.Point( 190, 62 );
            this.rdoRightBue.Name = "rdoRightBue";
            this.rdoRightBue.Size = new System.Drawing.Size( 35, 16 );
            this.rdoRightBue.TabIndex = 6;
            this.rdoRightBue.Text = "우";
            this.rdoRightBue.UseVisualStyleBackColor = true;
            this.rdoRightBue.CheckedChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.rdoLeftB );
            this.panel1.Controls.Add( this.rdoRightB );
            this.panel1.Location = new System.Drawing.Point( 147, 82 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 79, 21 );
            this.panel1.TabIndex = 20;
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point( 231, 83 );
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size( 83, 21 );
            this.txtB.TabIndex = 9;
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.TransValue = true;
            this.txtB.UnitType = 0;
            this.txtB.UnitValue = 0D;
            this.txtB.valueTypeDouble = true;
            this.txtB.TextChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // txtBUE
            // 
            this.txtBUE.Location = new System.Drawing.Point( 231, 60 );
            this.txtBUE.Name = "txtBUE";
            this.txtBUE.Size = new System.Drawing.Size( 83, 21 );
            this.txtBUE.TabIndex = 7;
            this.txtBUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBUE.TransValue = true;
            this.txtBUE.UnitType = 0;
            this.txtBUE.UnitValue = 0D;
            this.txtBUE.valueTypeDouble = true;
            this.txtBUE.TextChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // laB
            // 
            this.laB.AutoSize = true;
            this.laB.Location = new System.Drawing.Point( 11, 86 );
            this.laB.Name = "laB";
            this.laB.Size = new System.Drawing.Size( 53, 12 );
            this.laB.TabIndex = 8;
            this.laB.Text = "개량폭 B";
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point( 231, 37 );
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size( 83, 21 );
            this.txtD.TabIndex = 3;
            this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtD.TransValue = true;
            this.txtD.UnitType = 0;
            this.txtD.UnitValue = 0D;
            this.txtD.valueTypeDouble = true;
            this.txtD.TextChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // txtDw1
            // 
            this.txtDw1.Location = new System.Drawing.Point( 231, 14 );
            this.txtDw1.Name = "txtDw1";
            this.txtDw1.Size = new System.Drawing.Size( 83, 21 );
            this.txtDw1.TabIndex = 1;
            this.txtDw1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDw1.TransValue = true;
            this.txtDw1.UnitType = 0;
            this.txtDw1.UnitValue = 0D;
            this.txtDw1.valueTypeDouble = true;
            this.txtDw1.TextChanged += new System.EventHandler( this.OnControlsChanged );
            // 
            // laD
            // 
            this.laD.AutoSize = true;
            this.laD.Location = new System.Drawing.Point( 11, 40 );
            this.laD.Name = "laD";
            this.laD.Size = new System.Drawing.Size( 65, 12 );
            this.laD.TabIndex = 2;
            this.laD.Text = "개량깊이 D";
            // 
            // laDw1
            // 
            this.laDw1.AutoSize = true;
            this.laDw1.Location = new System.Drawing.Point( 11, 17 );
            this.laDw1.Name = "laDw1";
            this.laDw1.Size = new System.Drawing.Size( 97, 12 );
            this.laDw1.TabIndex = 0;
            this.laDw1.Text = "개량 상부단 Dw1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CymeVio.Properties.Resources.soli_prev1;
            this.pictureBox1.InitialImage = global::CymeVio.Properties.Resources.sand_panel_guide;
            this.pictureBox1.Location = new System.Drawing.Point( 7, 159 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size( 345, 206 );
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.TabIndex = 15;
            this.cmbAttr.ValueMember = "Key";
            this.cmbAttr.Location = new System.Drawing.Point( 65, 17 );
            this.cmbAttr.Size = new System.Drawing.Size( 220, 20 );
            this.cmbAttr.TabIndex = 15;
            // 
            // ConsolidationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.pictureBox1 );
            this.Controls.Add( this.grbPrevData );
            this.Name = "ConsolidationPanel";
            this.Size = new System.Drawing.Size( 358, 374 );
            this.Load += new System.EventHandler( this.ConsolidationPanel_Load );
            this.grbPrevData.ResumeLayout( false );
            this.grbPrevData.PerformLayout();
            this.grbPrev.ResumeLayout( false );
            this.grbPrev.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion

        private System.Windows.Forms.RadioButton rdoRightB;
        private System.Windows.Forms.RadioButton rdoLeftB;
        private GTS2D_adp.UnitText txtB;
        private GTS2D_adp.UnitText txtBUE;
        private System.Windows.Forms.Label laBUE;
        private System.Windows.Forms.GroupBox grbPrevData;
        private System.Windows.Forms.Label laB;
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
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grbPrev;
        private GTS2D_adp.EditAttr edtAttr;
        private System.Windows.Forms.Button btnSpro;
        private GTS2D_adp.ComboAttr cmbAttr;
    }
}
