#pragma warning disable 109
namespace CymeVio
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    partial class CombinedLoadSetDesignCode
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
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle10 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle11 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle12 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle13 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle14 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle15 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle16 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle17 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle18 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle19 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle20 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinedLoadSetDesignCode));
            this.label2 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.tabCMBL = new System.Windows.Forms.TabControl();
            this.tabPageFCLM = new System.Windows.Forms.TabPage();
            this.panelFCLM = new BCGSoft.Controls.Shared.PanelEx();
            this.gridFCLM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.tabPageUFLM = new System.Windows.Forms.TabPage();
            this.panelUFLM = new BCGSoft.Controls.Shared.PanelEx();
            this.gridUFLM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.panelEx3 = new BCGSoft.Controls.Shared.PanelEx();
            this.midasGridPreComponent1 = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelEx4 = new BCGSoft.Controls.Shared.PanelEx();
            this.midasGridPreComponent2 = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbDesignCode = new MLib.MComboBoxStrNData(this.components);
            this.tabCMBL.SuspendLayout();
            this.tabPageFCLM.SuspendLayout();
            this.panelFCLM.SuspendLayout();
            this.tabPageUFLM.SuspendLayout();
            this.panelUFLM.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "설계코드";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(332, 7);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(126, 23);
            this.btnGenerate.TabIndex = 4;
            this.btnGenerate.Text = "하중계수 생성";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.OnClickedBtnGenerateCMBL);
            // 
            // tabCMBL
            // 
            this.tabCMBL.Controls.Add(this.tabPageFCLM);
            this.tabCMBL.Controls.Add(this.tabPageUFLM);
            this.tabCMBL.Location = new System.Drawing.Point(15, 38);
            this.tabCMBL.Margin = new System.Windows.Forms.Padding(0);
            this.tabCMBL.Name = "tabCMBL";
            this.tabCMBL.SelectedIndex = 0;
            this.tabCMBL.Size = new System.Drawing.Size(665, 338);
            this.tabCMBL.TabIndex = 5;
            this.tabCMBL.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedTab);
            // 
            // tabPageFCLM
            // 
            this.tabPageFCLM.Controls.Add(this.panelFCLM);
            this.tabPageFCLM.Location = new System.Drawing.Point(4, 21);
            this.tabPageFCLM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageFCLM.Name = "tabPageFCLM";
            this.tabPageFCLM.Size = new System.Drawing.Size(657, 313);
            this.tabPageFCLM.TabIndex = 0;
            this.tabPageFCLM.Text = "계수하중조합의 하중계수";
            this.tabPageFCLM.UseVisualStyleBackColor = true;
            // 
            // panelFCLM
            // 
            this.panelFCLM.BackColor = System.Drawing.Color.White;
            this.panelFCLM.Controls.Add(this.gridFCLM);
            this.panelFCLM.Location = new System.Drawing.Point(0, -2);
            this.panelFCLM.Name = "panelFCLM";
            this.panelFCLM.Size = new System.Drawing.Size(657, 316);
            this.panelFCLM.TabIndex = 0;
            // 
            // gridFCLM
            // 
            this.gridFCLM.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle1.StyleInfo.ReadOnly = true;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.ReadOnly = true;
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.StyleInfo.ReadOnly = true;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.ReadOnly = true;
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.gridFCLM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.gridFCLM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridFCLM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gridFCLM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.gridFCLM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridFCLM.Location = new System.Drawing.Point(4, 6);
            this.gridFCLM.Name = "gridFCLM";
            this.gridFCLM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridFCLM.Size = new System.Drawing.Size(650, 306);
            this.gridFCLM.TabIndex = 0;
            this.gridFCLM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            // 
            // tabPageUFLM
            // 
            this.tabPageUFLM.Controls.Add(this.panelUFLM);
            this.tabPageUFLM.Location = new System.Drawing.Point(4, 21);
            this.tabPageUFLM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageUFLM.Name = "tabPageUFLM";
            this.tabPageUFLM.Size = new System.Drawing.Size(657, 313);
            this.tabPageUFLM.TabIndex = 1;
            this.tabPageUFLM.Text = "사용하중조합의 하중계수";
            this.tabPageUFLM.UseVisualStyleBackColor = true;
            // 
            // panelUFLM
            // 
            this.panelUFLM.BackColor = System.Drawing.Color.White;
            this.panelUFLM.Controls.Add(this.gridUFLM);
            this.panelUFLM.Location = new System.Drawing.Point(0, 0);
            this.panelUFLM.Name = "panelUFLM";
            this.panelUFLM.Size = new System.Drawing.Size(657, 316);
            this.panelUFLM.TabIndex = 0;
            // 
            // gridUFLM
            // 
            this.gridUFLM.AutoSize = true;
            gridBaseStyle6.Name = "Row Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle6.StyleInfo.Enabled = true;
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle6.StyleInfo.ReadOnly = true;
            gridBaseStyle7.Name = "MIDAS Header";
            gridBaseStyle7.StyleInfo.AutoSize = true;
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle7.StyleInfo.ReadOnly = true;
            gridBaseStyle8.Name = "Column Header";
            gridBaseStyle8.StyleInfo.BaseStyle = "Header";
            gridBaseStyle8.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle8.StyleInfo.Enabled = false;
            gridBaseStyle8.StyleInfo.Font.Bold = false;
            gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle8.StyleInfo.ReadOnly = true;
            gridBaseStyle9.Name = "Standard";
            gridBaseStyle9.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle9.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle10.Name = "Header";
            gridBaseStyle10.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle10.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle10.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle10.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle10.StyleInfo.CellType = "Header";
            gridBaseStyle10.StyleInfo.Font.Bold = true;
            gridBaseStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle10.StyleInfo.ReadOnly = true;
            gridBaseStyle10.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.gridUFLM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9,
            gridBaseStyle10});
            this.gridUFLM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridUFLM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gridUFLM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.gridUFLM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridUFLM.Location = new System.Drawing.Point(4, 4);
            this.gridUFLM.Name = "gridUFLM";
            this.gridUFLM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridUFLM.Size = new System.Drawing.Size(650, 306);
            this.gridUFLM.TabIndex = 0;
            this.gridUFLM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.midasGridPreComponent1);
            this.panelEx3.Location = new System.Drawing.Point(7, 21);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(617, 273);
            this.panelEx3.TabIndex = 0;
            // 
            // midasGridPreComponent1
            // 
            this.midasGridPreComponent1.AutoSize = true;
            gridBaseStyle11.Name = "Row Header";
            gridBaseStyle11.StyleInfo.BaseStyle = "Header";
            gridBaseStyle11.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle11.StyleInfo.Enabled = true;
            gridBaseStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle11.StyleInfo.ReadOnly = true;
            gridBaseStyle12.Name = "MIDAS Header";
            gridBaseStyle12.StyleInfo.AutoSize = true;
            gridBaseStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle12.StyleInfo.ReadOnly = true;
            gridBaseStyle13.Name = "Column Header";
            gridBaseStyle13.StyleInfo.BaseStyle = "Header";
            gridBaseStyle13.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle13.StyleInfo.Enabled = false;
            gridBaseStyle13.StyleInfo.Font.Bold = false;
            gridBaseStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle13.StyleInfo.ReadOnly = true;
            gridBaseStyle14.Name = "Standard";
            gridBaseStyle14.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle14.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle15.Name = "Header";
            gridBaseStyle15.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.CellType = "Header";
            gridBaseStyle15.StyleInfo.Font.Bold = true;
            gridBaseStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle15.StyleInfo.ReadOnly = true;
            gridBaseStyle15.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.midasGridPreComponent1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle11,
            gridBaseStyle12,
            gridBaseStyle13,
            gridBaseStyle14,
            gridBaseStyle15});
            this.midasGridPreComponent1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.midasGridPreComponent1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.midasGridPreComponent1.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.midasGridPreComponent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midasGridPreComponent1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.midasGridPreComponent1.Location = new System.Drawing.Point(0, 0);
            this.midasGridPreComponent1.Name = "midasGridPreComponent1";
            this.midasGridPreComponent1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.midasGridPreComponent1.Size = new System.Drawing.Size(617, 273);
            this.midasGridPreComponent1.TabIndex = 2;
            this.midasGridPreComponent1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.panelEx4);
            this.groupBox1.Location = new System.Drawing.Point(-4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 313);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "조합하중";
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.midasGridPreComponent2);
            this.panelEx4.Location = new System.Drawing.Point(7, 21);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(617, 273);
            this.panelEx4.TabIndex = 0;
            // 
            // midasGridPreComponent2
            // 
            this.midasGridPreComponent2.AutoSize = true;
            gridBaseStyle16.Name = "Row Header";
            gridBaseStyle16.StyleInfo.BaseStyle = "Header";
            gridBaseStyle16.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle16.StyleInfo.Enabled = true;
            gridBaseStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle16.StyleInfo.ReadOnly = true;
            gridBaseStyle17.Name = "MIDAS Header";
            gridBaseStyle17.StyleInfo.AutoSize = true;
            gridBaseStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle17.StyleInfo.ReadOnly = true;
            gridBaseStyle18.Name = "Column Header";
            gridBaseStyle18.StyleInfo.BaseStyle = "Header";
            gridBaseStyle18.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle18.StyleInfo.Enabled = false;
            gridBaseStyle18.StyleInfo.Font.Bold = false;
            gridBaseStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle18.StyleInfo.ReadOnly = true;
            gridBaseStyle19.Name = "Standard";
            gridBaseStyle19.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle19.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle20.Name = "Header";
            gridBaseStyle20.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle20.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle20.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle20.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle20.StyleInfo.CellType = "Header";
            gridBaseStyle20.StyleInfo.Font.Bold = true;
            gridBaseStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle20.StyleInfo.ReadOnly = true;
            gridBaseStyle20.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.midasGridPreComponent2.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle16,
            gridBaseStyle17,
            gridBaseStyle18,
            gridBaseStyle19,
            gridBaseStyle20});
            this.midasGridPreComponent2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.midasGridPreComponent2.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.midasGridPreComponent2.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.midasGridPreComponent2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midasGridPreComponent2.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.midasGridPreComponent2.Location = new System.Drawing.Point(0, 0);
            this.midasGridPreComponent2.Name = "midasGridPreComponent2";
            this.midasGridPreComponent2.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.midasGridPreComponent2.Size = new System.Drawing.Size(617, 273);
            this.midasGridPreComponent2.TabIndex = 2;
            this.midasGridPreComponent2.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(441, 379);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(523, 379);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(75, 23);
            this.btnReplace.TabIndex = 7;
            this.btnReplace.Text = "대체";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.OnClickedBtnReplace);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(605, 379);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // cmbDesignCode
            // 
            this.cmbDesignCode.DisplayMember = "strValue";
            this.cmbDesignCode.DropDownHeight = 200;
            this.cmbDesignCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignCode.FormattingEnabled = true;
            this.cmbDesignCode.IntegralHeight = false;
            this.cmbDesignCode.IsMeasuring = true;
            this.cmbDesignCode.Location = new System.Drawing.Point(109, 8);
            this.cmbDesignCode.Name = "cmbDesignCode";
            this.cmbDesignCode.Size = new System.Drawing.Size(217, 20);
            this.cmbDesignCode.TabIndex = 3;
            this.cmbDesignCode.ValueMember = "Key";
            // 
            // CombinedLoadSetDesignCode
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(692, 414);
            this.Controls.Add(this.cmbDesignCode);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tabCMBL);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.label2);
            this.Name = "CombinedLoadSetDesignCode";
            this.Text = "설계코드에 의한 조합하중 자동생성";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tabCMBL.ResumeLayout(false);
            this.tabPageFCLM.ResumeLayout(false);
            this.panelFCLM.ResumeLayout(false);
            this.panelFCLM.PerformLayout();
            this.tabPageUFLM.ResumeLayout(false);
            this.panelUFLM.ResumeLayout(false);
            this.panelUFLM.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TabControl tabCMBL;
        private System.Windows.Forms.TabPage tabPageFCLM;
        private System.Windows.Forms.TabPage tabPageUFLM;
        private BCGSoft.Controls.Shared.PanelEx panelUFLM;
        private BCGSoft.Controls.Shared.PanelEx panelEx3;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent midasGridPreComponent1;
        private System.Windows.Forms.GroupBox groupBox1;
        private BCGSoft.Controls.Shared.PanelEx panelEx4;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent midasGridPreComponent2;
        private BCGSoft.Controls.Shared.PanelEx panelFCLM;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnClose;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent gridFCLM;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent gridUFLM;
        private MLib.MComboBoxStrNData cmbDesignCode;
    }
}
