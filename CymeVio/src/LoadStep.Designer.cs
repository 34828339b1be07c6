namespace CymeVio
{
    partial class LoadStep
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle14 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle15 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle16 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle17 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle18 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth25 = new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35);
            Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight17 = new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21);
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.prgStepGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.prgStepGrid);
            this.panelEx1.Location = new System.Drawing.Point(13, 13);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 250);
            this.panelEx1.TabIndex = 0;
            // 
            // prgStepGrid
            // 
            this.prgStepGrid.AutoSize = true;
            gridBaseStyle14.Name = "Row Header";
            gridBaseStyle14.StyleInfo.BaseStyle = "Header";
            gridBaseStyle14.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle14.StyleInfo.Enabled = true;
            gridBaseStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle15.Name = "MIDAS Header";
            gridBaseStyle15.StyleInfo.AutoSize = true;
            gridBaseStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle16.Name = "Column Header";
            gridBaseStyle16.StyleInfo.BaseStyle = "Header";
            gridBaseStyle16.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle16.StyleInfo.Enabled = false;
            gridBaseStyle16.StyleInfo.Font.Bold = false;
            gridBaseStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle17.Name = "Standard";
            gridBaseStyle17.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle17.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle18.Name = "Header";
            gridBaseStyle18.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle18.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle18.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle18.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle18.StyleInfo.CellType = "Header";
            gridBaseStyle18.StyleInfo.Font.Bold = true;
            gridBaseStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle18.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.prgStepGrid.BaseStylesMap.Add(gridBaseStyle14);
            this.prgStepGrid.BaseStylesMap.Add(gridBaseStyle15);
            this.prgStepGrid.BaseStylesMap.Add(gridBaseStyle16);
            this.prgStepGrid.BaseStylesMap.Add(gridBaseStyle17);
            this.prgStepGrid.BaseStylesMap.Add(gridBaseStyle18);
            this.prgStepGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.prgStepGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            gridColWidth25});
            this.prgStepGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgStepGrid.Location = new System.Drawing.Point(0, 0);
            this.prgStepGrid.Name = "prgStepGrid";
            this.prgStepGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight17});
            this.prgStepGrid.Size = new System.Drawing.Size(300, 250);
            this.prgStepGrid.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(157, 269);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(238, 269);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LoadStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(325, 304);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelEx1);
            this.Name = "LoadStep";
            this.Text = "하중스텝 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent prgStepGrid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
    }
}
