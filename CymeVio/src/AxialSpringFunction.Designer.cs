namespace CymeVio
{
    partial class AxialSpringFunction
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle11 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle12 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle13 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle14 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle15 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lstSpring = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.panelEx2 = new BCGSoft.Controls.Shared.PanelEx();
            this.SpringGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelChart = new System.Windows.Forms.Panel();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.grpPre = new System.Windows.Forms.GroupBox();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.EditGrid = new MAF.UI.Forms.Grid.MIDASGridEditComponent();
            this.grpPile = new System.Windows.Forms.GroupBox();
            this.untAxialDisp = new GTS2D_adp.UnitLable(this.components);
            this.untDe = new GTS2D_adp.UnitLable(this.components);
            this.txtAxialDisp = new GTS2D_adp.UnitText(this.components);
            this.lblAxialDisp2 = new System.Windows.Forms.Label();
            this.lblDe = new System.Windows.Forms.Label();
            this.lblDeDisp2 = new System.Windows.Forms.Label();
            this.lblDeAxial2 = new System.Windows.Forms.Label();
            this.txtDe = new GTS2D_adp.UnitText(this.components);
            this.txtDeDisp = new GTS2D_adp.UnitText(this.components);
            this.txtDeAxial = new GTS2D_adp.UnitText(this.components);
            this.lblAxialDisp = new System.Windows.Forms.Label();
            this.lblDeDisp = new System.Windows.Forms.Label();
            this.lblDeAxial = new System.Windows.Forms.Label();
            this.panelEx2.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpPre.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.grpPile.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(247, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(233, 21);
            this.txtName.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(193, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(48, 21);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstSpring
            // 
            this.lstSpring.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeader1});
            this.lstSpring.FullRowSelect = true;
            this.lstSpring.GridLines = true;
            this.lstSpring.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstSpring.HideSelection = false;
            this.lstSpring.Location = new System.Drawing.Point(15, 12);
            this.lstSpring.Name = "lstSpring";
            this.lstSpring.ShowItemToolTips = true;
            this.lstSpring.Size = new System.Drawing.Size(168, 362);
            this.lstSpring.TabIndex = 0;
            this.lstSpring.UseCompatibleStateImageBehavior = false;
            this.lstSpring.View = System.Windows.Forms.View.Details;
            this.lstSpring.SelectedIndexChanged += new System.EventHandler(this.lstSpring_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "종류";
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.SpringGrid);
            this.panelEx2.Location = new System.Drawing.Point(6, 20);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(278, 280);
            this.panelEx2.TabIndex = 6;
            // 
            // SpringGrid
            // 
            this.SpringGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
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
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.SpringGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.SpringGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SpringGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.SpringGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.SpringGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpringGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.SpringGrid.Location = new System.Drawing.Point(0, 0);
            this.SpringGrid.Name = "SpringGrid";
            this.SpringGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.SpringGrid.Size = new System.Drawing.Size(278, 280);
            this.SpringGrid.TabIndex = 2;
            this.SpringGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(567, 380);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(405, 380);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(648, 380);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(486, 380);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 11;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // panelImage
            // 
            this.panelImage.Controls.Add(this.pictureBox1);
            this.panelImage.Location = new System.Drawing.Point(485, 12);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(238, 152);
            this.panelImage.TabIndex = 33;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(18, 1, 10, 10);
            this.pictureBox1.Size = new System.Drawing.Size(238, 152);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelChart
            // 
            this.panelChart.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelChart.Location = new System.Drawing.Point(485, 166);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(238, 208);
            this.panelChart.TabIndex = 32;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(193, 41);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(48, 21);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "종류";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Bi-Linear",
            "Tri-Linear",
            "사용자정의"});
            this.cmbType.Location = new System.Drawing.Point(247, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(232, 20);
            this.cmbType.TabIndex = 34;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // grpPre
            // 
            this.grpPre.Controls.Add(this.panelEx2);
            this.grpPre.Location = new System.Drawing.Point(189, 68);
            this.grpPre.Name = "grpPre";
            this.grpPre.Size = new System.Drawing.Size(290, 306);
            this.grpPre.TabIndex = 35;
            this.grpPre.TabStop = false;
            this.grpPre.Text = "이력데이터";
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.panelEx1);
            this.grpEdit.Location = new System.Drawing.Point(15, 389);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(290, 306);
            this.grpEdit.TabIndex = 36;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "이력데이터";
            this.grpEdit.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.EditGrid);
            this.panelEx1.Location = new System.Drawing.Point(6, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(278, 280);
            this.panelEx1.TabIndex = 6;
            // 
            // EditGrid
            // 
            this.EditGrid.AutoScroll = true;
            this.EditGrid.AutoSize = true;
            gridBaseStyle11.Name = "Row Header";
            gridBaseStyle11.StyleInfo.BaseStyle = "Header";
            gridBaseStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle12.Name = "MIDAS Header";
            gridBaseStyle12.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.SolidUnflagged, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin); 
            gridBaseStyle12.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.SolidUnflagged, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin); 
            gridBaseStyle12.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.SolidUnflagged, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin); 
            gridBaseStyle12.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.SolidUnflagged, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin); 
            gridBaseStyle12.StyleInfo.CellType = "Static";
            gridBaseStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle12.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle13.Name = "Column Header";
            gridBaseStyle13.StyleInfo.BaseStyle = "Header";
            gridBaseStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle14.Name = "Standard";
            gridBaseStyle14.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle15.Name = "Header";
            gridBaseStyle15.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle15.StyleInfo.CellType = "Header";
            gridBaseStyle15.StyleInfo.Font.Bold = false;
            gridBaseStyle15.StyleInfo.Font.Size = 8F;
            gridBaseStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle15.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.EditGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle11,
            gridBaseStyle12,
            gridBaseStyle13,
            gridBaseStyle14,
            gridBaseStyle15});
            this.EditGrid.ColCount = 0;
            this.EditGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.EditGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.EditGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditGrid.Location = new System.Drawing.Point(0, 0);
            this.EditGrid.Name = "EditGrid";
            this.EditGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.EditGrid.RowCount = 0;
            this.EditGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.EditGrid.Size = new System.Drawing.Size(278, 280);
            this.EditGrid.TabIndex = 26;
            // 
            // grpPile
            // 
            this.grpPile.Controls.Add(this.untAxialDisp);
            this.grpPile.Controls.Add(this.untDe);
            this.grpPile.Controls.Add(this.txtAxialDisp);
            this.grpPile.Controls.Add(this.lblAxialDisp2);
            this.grpPile.Controls.Add(this.lblDe);
            this.grpPile.Controls.Add(this.lblDeDisp2);
            this.grpPile.Controls.Add(this.lblDeAxial2);
            this.grpPile.Controls.Add(this.txtDe);
            this.grpPile.Controls.Add(this.txtDeDisp);
            this.grpPile.Controls.Add(this.txtDeAxial);
            this.grpPile.Controls.Add(this.lblAxialDisp);
            this.grpPile.Controls.Add(this.lblDeDisp);
            this.grpPile.Controls.Add(this.lblDeAxial);
            this.grpPile.Location = new System.Drawing.Point(320, 389);
            this.grpPile.Name = "grpPile";
            this.grpPile.Size = new System.Drawing.Size(290, 306);
            this.grpPile.TabIndex = 37;
            this.grpPile.TabStop = false;
            this.grpPile.Text = "이력데이터";
            this.grpPile.Visible = false;
            // 
            // untAxialDisp
            // 
            this.untAxialDisp.Location = new System.Drawing.Point(245, 142);
            this.untAxialDisp.Name = "untAxialDisp";
            this.untAxialDisp.Size = new System.Drawing.Size(25, 12);
            this.untAxialDisp.TabIndex = 5;
            this.untAxialDisp.Text = "tonf";
            this.untAxialDisp.UnitType = 0;
            // 
            // untDe
            // 
            this.untDe.Location = new System.Drawing.Point(245, 106);
            this.untDe.Name = "untDe";
            this.untDe.Size = new System.Drawing.Size(27, 12);
            this.untDe.TabIndex = 5;
            this.untDe.Text = "mm";
            this.untDe.UnitType = 0;
            // 
            // txtAxialDisp
            // 
            this.txtAxialDisp.Location = new System.Drawing.Point(175, 137);
            this.txtAxialDisp.Name = "txtAxialDisp";
            this.txtAxialDisp.Size = new System.Drawing.Size(66, 21);
            this.txtAxialDisp.TabIndex = 4;
            this.txtAxialDisp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAxialDisp.TransValue = true;
            this.txtAxialDisp.UnitType = 0;
            this.txtAxialDisp.UnitValue = 0D;
            this.txtAxialDisp.valueTypeDouble = true;
            // 
            // lblAxialDisp2
            // 
            this.lblAxialDisp2.AutoSize = true;
            this.lblAxialDisp2.Location = new System.Drawing.Point(10, 148);
            this.lblAxialDisp2.Name = "lblAxialDisp2";
            this.lblAxialDisp2.Size = new System.Drawing.Size(99, 12);
            this.lblAxialDisp2.TabIndex = 3;
            this.lblAxialDisp2.Text = "축방향력(음수값)";
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Location = new System.Drawing.Point(10, 103);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(72, 12);
            this.lblDe.TabIndex = 2;
            this.lblDe.Text = "말뚝직경 De";
            // 
            // lblDeDisp2
            // 
            this.lblDeDisp2.AutoSize = true;
            this.lblDeDisp2.Location = new System.Drawing.Point(10, 79);
            this.lblDeDisp2.Name = "lblDeDisp2";
            this.lblDeDisp2.Size = new System.Drawing.Size(60, 12);
            this.lblDeDisp2.TabIndex = 2;
            this.lblDeDisp2.Text = "De의 계수";
            // 
            // lblDeAxial2
            // 
            this.lblDeAxial2.AutoSize = true;
            this.lblDeAxial2.Location = new System.Drawing.Point(10, 39);
            this.lblDeAxial2.Name = "lblDeAxial2";
            this.lblDeAxial2.Size = new System.Drawing.Size(60, 12);
            this.lblDeAxial2.TabIndex = 2;
            this.lblDeAxial2.Text = "De의 계수";
            // 
            // txtDe
            // 
            this.txtDe.Location = new System.Drawing.Point(175, 100);
            this.txtDe.Name = "txtDe";
            this.txtDe.Size = new System.Drawing.Size(66, 21);
            this.txtDe.TabIndex = 1;
            this.txtDe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDe.TransValue = true;
            this.txtDe.UnitType = 0;
            this.txtDe.UnitValue = 0D;
            this.txtDe.valueTypeDouble = true;
            // 
            // txtDeDisp
            // 
            this.txtDeDisp.Location = new System.Drawing.Point(175, 68);
            this.txtDeDisp.Name = "txtDeDisp";
            this.txtDeDisp.Size = new System.Drawing.Size(66, 21);
            this.txtDeDisp.TabIndex = 1;
            this.txtDeDisp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeDisp.TransValue = true;
            this.txtDeDisp.UnitType = 0;
            this.txtDeDisp.UnitValue = 0D;
            this.txtDeDisp.valueTypeDouble = true;
            // 
            // txtDeAxial
            // 
            this.txtDeAxial.Location = new System.Drawing.Point(175, 28);
            this.txtDeAxial.Name = "txtDeAxial";
            this.txtDeAxial.Size = new System.Drawing.Size(66, 21);
            this.txtDeAxial.TabIndex = 1;
            this.txtDeAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeAxial.TransValue = true;
            this.txtDeAxial.UnitType = 0;
            this.txtDeAxial.UnitValue = 0D;
            this.txtDeAxial.valueTypeDouble = true;
            // 
            // lblAxialDisp
            // 
            this.lblAxialDisp.AutoSize = true;
            this.lblAxialDisp.Location = new System.Drawing.Point(10, 131);
            this.lblAxialDisp.Name = "lblAxialDisp";
            this.lblAxialDisp.Size = new System.Drawing.Size(129, 12);
            this.lblAxialDisp.TabIndex = 0;
            this.lblAxialDisp.Text = "축력지정변위차에서의 ";
            // 
            // lblDeDisp
            // 
            this.lblDeDisp.AutoSize = true;
            this.lblDeDisp.Location = new System.Drawing.Point(10, 62);
            this.lblDeDisp.Name = "lblDeDisp";
            this.lblDeDisp.Size = new System.Drawing.Size(121, 12);
            this.lblDeDisp.TabIndex = 0;
            this.lblDeDisp.Text = "기준변위(차)(음수값)";
            // 
            // lblDeAxial
            // 
            this.lblDeAxial.AutoSize = true;
            this.lblDeAxial.Location = new System.Drawing.Point(10, 22);
            this.lblDeAxial.Name = "lblDeAxial";
            this.lblDeAxial.Size = new System.Drawing.Size(135, 12);
            this.lblDeAxial.TabIndex = 0;
            this.lblDeAxial.Text = "축력지정변위차(음수값)";
            // 
            // AxialSpringFunction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(735, 415);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.grpPile);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.grpPre);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panelImage);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lstSpring);
            this.Controls.Add(this.txtName);
            this.Name = "AxialSpringFunction";
            this.Text = "축방향 스프링 이력곡선";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpPre.ResumeLayout(false);
            this.grpEdit.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grpPile.ResumeLayout(false);
            this.grpPile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ListView lstSpring;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private BCGSoft.Controls.Shared.PanelEx panelEx2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblType;
        protected System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.GroupBox grpPre;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent SpringGrid;
        private System.Windows.Forms.GroupBox grpEdit;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private MAF.UI.Forms.Grid.MIDASGridEditComponent EditGrid;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpPile;
        private System.Windows.Forms.Label lblAxialDisp;
        private System.Windows.Forms.Label lblDeDisp;
        private System.Windows.Forms.Label lblDeAxial;
        private System.Windows.Forms.Label lblDeDisp2;
        private System.Windows.Forms.Label lblDeAxial2;
        private GTS2D_adp.UnitText txtDeDisp;
        private GTS2D_adp.UnitText txtDeAxial;
        private GTS2D_adp.UnitLable untDe;
        private GTS2D_adp.UnitText txtAxialDisp;
        private System.Windows.Forms.Label lblAxialDisp2;
        private System.Windows.Forms.Label lblDe;
        private GTS2D_adp.UnitText txtDe;
        private GTS2D_adp.UnitLable untAxialDisp;
    }
}
