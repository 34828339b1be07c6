using GTS2D_adp;
namespace CymeVio
{
    partial class LEMPreloading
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEMPreloading));
            this.cmbAnalCase = new GTS2D_adp.AcasComboBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.heightGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.grpHeight = new System.Windows.Forms.GroupBox();
            this.btnGenHeight = new System.Windows.Forms.Button();
            this.updownHeight = new System.Windows.Forms.NumericUpDown();
            this.txtIncreHeight = new GTS2D_adp.UnitText(this.components);
            this.untIncreHeight = new GTS2D_adp.UnitLable(this.components);
            this.lblNumIncrement = new GTS2D_adp.UnitLable(this.components);
            this.lblIncreHeight = new GTS2D_adp.UnitLable(this.components);
            this.lstPreLoading = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.grpSelectSurf = new System.Windows.Forms.GroupBox();
            this.btnSelectSurface = new GTS2D_adp.SelectButton();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpAnalysisCase = new System.Windows.Forms.GroupBox();
            this.btnAnalCase = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.chkUpToTop = new System.Windows.Forms.CheckBox();
            this.lblStartH = new GTS2D_adp.UnitLable(this.components);
            this.untStartH = new GTS2D_adp.UnitLable(this.components);
            this.txtStartH = new GTS2D_adp.UnitText(this.components);
            this.grpTop = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.grpHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownHeight)).BeginInit();
            this.grpSelectSurf.SuspendLayout();
            this.grpAnalysisCase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.heightGrid);
            this.panel1.Location = new System.Drawing.Point(15, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 119);
            this.panel1.TabIndex = 0;
            // 
            // heightGrid
            // 
            this.heightGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "NORBEVIA Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.heightGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.heightGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.heightGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.heightGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.heightGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightGrid.HScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)((Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared)));
            this.heightGrid.Location = new System.Drawing.Point(0, 0);
            this.heightGrid.Name = "heightGrid";
            this.heightGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.heightGrid.Size = new System.Drawing.Size(229, 119);
            this.heightGrid.TabIndex = 11;
            this.heightGrid.VScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)((Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared)));
            // 
            // grpHeight
            // 
            this.grpHeight.Controls.Add(this.chkUpToTop);
            this.grpHeight.Controls.Add(this.panel1);
            this.grpHeight.Controls.Add(this.btnGenHeight);
            this.grpHeight.Controls.Add(this.updownHeight);
            this.grpHeight.Controls.Add(this.txtStartH);
            this.grpHeight.Controls.Add(this.untStartH);
            this.grpHeight.Controls.Add(this.txtIncreHeight);
            this.grpHeight.Controls.Add(this.untIncreHeight);
            this.grpHeight.Controls.Add(this.lblStartH);
            this.grpHeight.Controls.Add(this.lblNumIncrement);
            this.grpHeight.Controls.Add(this.lblIncreHeight);
            this.grpHeight.Controls.Add(this.grpTop);
            this.grpHeight.Location = new System.Drawing.Point(255, 156);
            this.grpHeight.Name = "grpHeight";
            this.grpHeight.Size = new System.Drawing.Size(255, 281);
            this.grpHeight.TabIndex = 54;
            this.grpHeight.TabStop = false;
            this.grpHeight.Text = "성토 분할 높이";
            // 
            // btnGenHeight
            // 
            this.btnGenHeight.Location = new System.Drawing.Point(13, 125);
            this.btnGenHeight.Name = "btnGenHeight";
            this.btnGenHeight.Size = new System.Drawing.Size(231, 21);
            this.btnGenHeight.TabIndex = 10;
            this.btnGenHeight.Text = "높이계산";
            this.btnGenHeight.UseVisualStyleBackColor = true;
            this.btnGenHeight.Click += new System.EventHandler(this.btnGenHeight_Click);
            // 
            // updownHeight
            // 
            this.updownHeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.updownHeight.Location = new System.Drawing.Point(122, 97);
            this.updownHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.updownHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updownHeight.Name = "updownHeight";
            this.updownHeight.Size = new System.Drawing.Size(91, 21);
            this.updownHeight.TabIndex = 9;
            this.updownHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updownHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtIncreHeight
            // 
            this.txtIncreHeight.Location = new System.Drawing.Point(122, 46);
            this.txtIncreHeight.Name = "txtIncreHeight";
            this.txtIncreHeight.Size = new System.Drawing.Size(91, 21);
            this.txtIncreHeight.TabIndex = 8;
            this.txtIncreHeight.Text = "0";
            this.txtIncreHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncreHeight.TransValue = false;
            this.txtIncreHeight.UnitType = 0;
            this.txtIncreHeight.UnitValue = 0D;
            this.txtIncreHeight.valueTypeDouble = true;
            // 
            // untIncreHeight
            // 
            this.untIncreHeight.AutoSize = true;
            this.untIncreHeight.Location = new System.Drawing.Point(213, 52);
            this.untIncreHeight.Name = "untIncreHeight";
            this.untIncreHeight.Size = new System.Drawing.Size(16, 12);
            this.untIncreHeight.TabIndex = 0;
            this.untIncreHeight.Text = "m";
            this.untIncreHeight.UnitType = 0;
            // 
            // lblNumIncrement
            // 
            this.lblNumIncrement.AutoSize = true;
            this.lblNumIncrement.Location = new System.Drawing.Point(12, 102);
            this.lblNumIncrement.Name = "lblNumIncrement";
            this.lblNumIncrement.Size = new System.Drawing.Size(53, 12);
            this.lblNumIncrement.TabIndex = 0;
            this.lblNumIncrement.Text = "증가개수";
            this.lblNumIncrement.UnitType = 0;
            // 
            // lblIncreHeight
            // 
            this.lblIncreHeight.AutoSize = true;
            this.lblIncreHeight.Location = new System.Drawing.Point(13, 52);
            this.lblIncreHeight.Name = "lblIncreHeight";
            this.lblIncreHeight.Size = new System.Drawing.Size(53, 12);
            this.lblIncreHeight.TabIndex = 0;
            this.lblIncreHeight.Text = "증가높이";
            this.lblIncreHeight.UnitType = 0;
            // 
            // lstPreLoading
            // 
            this.lstPreLoading.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstPreLoading.FullRowSelect = true;
            this.lstPreLoading.GridLines = true;
            this.lstPreLoading.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstPreLoading.HideSelection = false;
            this.lstPreLoading.Location = new System.Drawing.Point(11, 13);
            this.lstPreLoading.Name = "lstPreLoading";
            this.lstPreLoading.ShowItemToolTips = true;
            this.lstPreLoading.Size = new System.Drawing.Size(228, 198);
            this.lstPreLoading.TabIndex = 47;
            this.lstPreLoading.UseCompatibleStateImageBehavior = false;
            this.lstPreLoading.View = System.Windows.Forms.View.Details;
            this.lstPreLoading.SelectedIndexChanged += new System.EventHandler(this.lstPreLoading_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 166;
            // 
            // grpSelectSurf
            // 
            this.grpSelectSurf.Controls.Add(this.btnSelectSurface);
            this.grpSelectSurf.Location = new System.Drawing.Point(255, 99);
            this.grpSelectSurf.Name = "grpSelectSurf";
            this.grpSelectSurf.Size = new System.Drawing.Size(255, 51);
            this.grpSelectSurf.TabIndex = 45;
            this.grpSelectSurf.TabStop = false;
            this.grpSelectSurf.Text = "대상 성토면 선택";
            // 
            // btnSelectSurface
            // 
            this.btnSelectSurface.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectSurface.Checked = true;
            this.btnSelectSurface.GroupControl = null;
            this.btnSelectSurface.GroupMode = true;
            this.btnSelectSurface.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectSurface.Image")));
            this.btnSelectSurface.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectSurface.InActiveForm = true;
            this.btnSelectSurface.Location = new System.Drawing.Point(13, 19);
            this.btnSelectSurface.MultiSelectionMode = true;
            this.btnSelectSurface.Name = "btnSelectSurface";
            this.btnSelectSurface.OrgText = "";
            this.btnSelectSurface.SelectMode = true;
            this.btnSelectSurface.SelectType = GTS2D_adp.SelectType.ST_SURFACE;
            this.btnSelectSurface.Size = new System.Drawing.Size(231, 23);
            this.btnSelectSurface.TabIndex = 5;
            this.btnSelectSurface.TabStop = true;
            this.btnSelectSurface.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectSurface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectSurface.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(284, 443);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(72, 24);
            this.btnModify.TabIndex = 50;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(440, 443);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 24);
            this.btnClose.TabIndex = 52;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(362, 443);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 24);
            this.btnDelete.TabIndex = 51;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpAnalysisCase
            // 
            this.grpAnalysisCase.Controls.Add(this.btnAnalCase);
            this.grpAnalysisCase.Controls.Add(this.cmbAnalCase);
            this.grpAnalysisCase.Location = new System.Drawing.Point(255, 46);
            this.grpAnalysisCase.Name = "grpAnalysisCase";
            this.grpAnalysisCase.Size = new System.Drawing.Size(255, 47);
            this.grpAnalysisCase.TabIndex = 44;
            this.grpAnalysisCase.TabStop = false;
            this.grpAnalysisCase.Text = "참조할 해석케이스";
            // 
            // cmbAnalCase
            // 
            this.cmbAnalCase.DisplayMember = "strValue";
            this.cmbAnalCase.DropDownHeight = 200;
            this.cmbAnalCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalCase.FormattingEnabled = true;
            this.cmbAnalCase.IntegralHeight = false;
            this.cmbAnalCase.Location = new System.Drawing.Point(8, 17);
            this.cmbAnalCase.Name = "cmbAnalCase";
            this.cmbAnalCase.Size = new System.Drawing.Size(208, 20);
            this.cmbAnalCase.TabIndex = 3;
            this.cmbAnalCase.ValueMember = "Key";
            // 
            // btnAnalCase
            // 
            this.btnAnalCase.Image = global::CymeVio.Properties.Resources.Analysis_16;
            this.btnAnalCase.Location = new System.Drawing.Point(220, 16);
            this.btnAnalCase.Name = "btnAnalCase";
            this.btnAnalCase.Size = new System.Drawing.Size(26, 23);
            this.btnAnalCase.TabIndex = 4;
            this.btnAnalCase.UseVisualStyleBackColor = true;
            this.btnAnalCase.Click += new System.EventHandler(this.btnAnalCase_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(319, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(191, 21);
            this.txtName.TabIndex = 48;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(253, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 46;
            this.lblName.Text = "이름";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(206, 443);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 24);
            this.btnAdd.TabIndex = 49;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Image = global::CymeVio.Properties.Resources.PreLoading;
            this.picBox.Location = new System.Drawing.Point(10, 217);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(228, 220);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 53;
            this.picBox.TabStop = false;
            // 
            // chkUpToTop
            // 
            this.chkUpToTop.AutoSize = true;
            this.chkUpToTop.Location = new System.Drawing.Point(15, 75);
            this.chkUpToTop.Name = "chkUpToTop";
            this.chkUpToTop.Size = new System.Drawing.Size(180, 16);
            this.chkUpToTop.TabIndex = 11;
            this.chkUpToTop.Text = "대상 성토면 최상단까지 분할";
            this.chkUpToTop.UseVisualStyleBackColor = true;
            this.chkUpToTop.CheckedChanged += new System.EventHandler(this.OnUpToTopChecked);
            // 
            // lblStartH
            // 
            this.lblStartH.AutoSize = true;
            this.lblStartH.Location = new System.Drawing.Point(13, 25);
            this.lblStartH.Name = "lblStartH";
            this.lblStartH.Size = new System.Drawing.Size(85, 12);
            this.lblStartH.TabIndex = 0;
            this.lblStartH.Text = "분할 기준 높이";
            this.lblStartH.UnitType = 0;
            // 
            // untStartH
            // 
            this.untStartH.AutoSize = true;
            this.untStartH.Location = new System.Drawing.Point(213, 25);
            this.untStartH.Name = "untStartH";
            this.untStartH.Size = new System.Drawing.Size(16, 12);
            this.untStartH.TabIndex = 0;
            this.untStartH.Text = "m";
            this.untStartH.UnitType = 0;
            // 
            // txtStartH
            // 
            this.txtStartH.Location = new System.Drawing.Point(122, 19);
            this.txtStartH.Name = "txtStartH";
            this.txtStartH.Size = new System.Drawing.Size(91, 21);
            this.txtStartH.TabIndex = 8;
            this.txtStartH.Text = "0";
            this.txtStartH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartH.TransValue = false;
            this.txtStartH.UnitType = 0;
            this.txtStartH.UnitValue = 0D;
            this.txtStartH.valueTypeDouble = true;
            // 
            // grpTop
            // 
            this.grpTop.Location = new System.Drawing.Point(8, 87);
            this.grpTop.Name = "grpTop";
            this.grpTop.Size = new System.Drawing.Size(247, 188);
            this.grpTop.TabIndex = 12;
            this.grpTop.TabStop = false;
            this.grpTop.Visible = false;
            // 
            // LEMPreloading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 474);
            this.Controls.Add(this.grpHeight);
            this.Controls.Add(this.lstPreLoading);
            this.Controls.Add(this.grpSelectSurf);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.grpAnalysisCase);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.picBox);
            this.Name = "LEMPreloading";
            this.Text = "한계성토고 매개변수 해석";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpHeight.ResumeLayout(false);
            this.grpHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownHeight)).EndInit();
            this.grpSelectSurf.ResumeLayout(false);
            this.grpAnalysisCase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private AcasComboBox cmbAnalCase;
        private System.Windows.Forms.Panel panel1;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent heightGrid;
        private System.Windows.Forms.GroupBox grpHeight;
        private System.Windows.Forms.Button btnGenHeight;
        private System.Windows.Forms.NumericUpDown updownHeight;
        private UnitText txtIncreHeight;
        private UnitLable untIncreHeight;
        private UnitLable lblNumIncrement;
        private UnitLable lblIncreHeight;
        private SelectButton btnSelectSurface;
        private System.Windows.Forms.ListView lstPreLoading;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.GroupBox grpSelectSurf;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAnalCase;
        private System.Windows.Forms.GroupBox grpAnalysisCase;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.CheckBox chkUpToTop;
        private UnitText txtStartH;
        private UnitLable untStartH;
        private UnitLable lblStartH;
        private System.Windows.Forms.GroupBox grpTop;
    }
}
