namespace CymeVio
{
    partial class PWPage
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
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
            this.grpPFuncData = new System.Windows.Forms.GroupBox();
            this.cmbPFuncType = new MLib.MComboBoxStrNData(this.components);
            this.panelP = new System.Windows.Forms.Panel();
            this.untPFuncHo = new GTS2D_adp.UnitLable(this.components);
            this.untPFuncA = new GTS2D_adp.UnitLable(this.components);
            this.lblPFuncM = new System.Windows.Forms.Label();
            this.txtPFuncM = new GTS2D_adp.UnitText(this.components);
            this.txtPFuncN = new GTS2D_adp.UnitText(this.components);
            this.txtPFuncA = new GTS2D_adp.UnitText(this.components);
            this.lblPFuncN = new System.Windows.Forms.Label();
            this.lblPFuncA = new System.Windows.Forms.Label();
            this.lblPFuncType = new System.Windows.Forms.Label();
            this.midasChartWFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.midasChartPFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.grpWFuncData = new System.Windows.Forms.GroupBox();
            this.unitLblMv = new GTS2D_adp.UnitLable(this.components);
            this.unitTxtMv = new GTS2D_adp.UnitText(this.components);
            this.chkMv = new System.Windows.Forms.CheckBox();
            this.cmbWFuncType = new MLib.MComboBoxStrNData(this.components);
            this.panelW = new System.Windows.Forms.Panel();
            this.untWFuncA = new GTS2D_adp.UnitLable(this.components);
            this.txtWFuncM = new GTS2D_adp.UnitText(this.components);
            this.txtWFuncN = new GTS2D_adp.UnitText(this.components);
            this.txtWFuncA = new GTS2D_adp.UnitText(this.components);
            this.txtWFuncTS = new GTS2D_adp.UnitText(this.components);
            this.txtWFuncTR = new GTS2D_adp.UnitText(this.components);
            this.lblWFuncM = new System.Windows.Forms.Label();
            this.lblWFuncN = new System.Windows.Forms.Label();
            this.lblWFuncA = new System.Windows.Forms.Label();
            this.lblWFuncTS = new System.Windows.Forms.Label();
            this.lblWFuncTR = new System.Windows.Forms.Label();
            this.lblWFuncType = new System.Windows.Forms.Label();
            this.panelWGrid = new System.Windows.Forms.Panel();
            this.preGridW = new CymeVio.UnsaturatedPropFuncGrid2();
            this.panelPGrid = new System.Windows.Forms.Panel();
            this.preGridP = new CymeVio.UnsaturatedPropFuncGrid();
            this.lblPFuncFrom = new System.Windows.Forms.Label();
            this.lblPFuncTo = new System.Windows.Forms.Label();
            this.lblWFuncFrom = new System.Windows.Forms.Label();
            this.lblWFuncTo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPRange2 = new GTS2D_adp.UnitText(this.components);
            this.txtPRange1 = new GTS2D_adp.UnitText(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtWRange2 = new GTS2D_adp.UnitText(this.components);
            this.txtWRange1 = new GTS2D_adp.UnitText(this.components);
            this.grpPFuncData.SuspendLayout();
            this.panelP.SuspendLayout();
            this.grpWFuncData.SuspendLayout();
            this.panelW.SuspendLayout();
            this.panelWGrid.SuspendLayout();
            this.panelPGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPFuncData
            // 
            this.grpPFuncData.Controls.Add(this.cmbPFuncType);
            this.grpPFuncData.Controls.Add(this.panelP);
            this.grpPFuncData.Controls.Add(this.lblPFuncType);
            this.grpPFuncData.Location = new System.Drawing.Point(1, 1);
            this.grpPFuncData.Name = "grpPFuncData";
            this.grpPFuncData.Size = new System.Drawing.Size(225, 250);
            this.grpPFuncData.TabIndex = 1;
            this.grpPFuncData.TabStop = false;
            this.grpPFuncData.Text = "투수함수 데이터";
            // 
            // cmbPFuncType
            // 
            this.cmbPFuncType.DisplayMember = "strValue";
            this.cmbPFuncType.DropDownHeight = 200;
            this.cmbPFuncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPFuncType.DropDownWidth = 130;
            this.cmbPFuncType.FormattingEnabled = true;
            this.cmbPFuncType.IntegralHeight = false;
            this.cmbPFuncType.IsMeasuring = true;
            this.cmbPFuncType.Location = new System.Drawing.Point(101, 18);
            this.cmbPFuncType.Name = "cmbPFuncType";
            this.cmbPFuncType.Size = new System.Drawing.Size(117, 20);
            this.cmbPFuncType.TabIndex = 0;
            this.cmbPFuncType.ValueMember = "Key";
            // 
            // panelP
            // 
            this.panelP.Controls.Add(this.untPFuncHo);
            this.panelP.Controls.Add(this.untPFuncA);
            this.panelP.Controls.Add(this.lblPFuncM);
            this.panelP.Controls.Add(this.txtPFuncM);
            this.panelP.Controls.Add(this.txtPFuncN);
            this.panelP.Controls.Add(this.txtPFuncA);
            this.panelP.Controls.Add(this.lblPFuncN);
            this.panelP.Controls.Add(this.lblPFuncA);
            this.panelP.Location = new System.Drawing.Point(6, 43);
            this.panelP.Name = "panelP";
            this.panelP.Size = new System.Drawing.Size(213, 182);
            this.panelP.TabIndex = 2;
            // 
            // untPFuncHo
            // 
            this.untPFuncHo.AutoSize = true;
            this.untPFuncHo.Location = new System.Drawing.Point(161, 37);
            this.untPFuncHo.Name = "untPFuncHo";
            this.untPFuncHo.Size = new System.Drawing.Size(16, 12);
            this.untPFuncHo.TabIndex = 13;
            this.untPFuncHo.Text = "m";
            this.untPFuncHo.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // untPFuncA
            // 
            this.untPFuncA.AutoSize = true;
            this.untPFuncA.Location = new System.Drawing.Point(161, 10);
            this.untPFuncA.Name = "untPFuncA";
            this.untPFuncA.Size = new System.Drawing.Size(39, 12);
            this.untPFuncA.TabIndex = 12;
            this.untPFuncA.Text = "1/mm";
            this.untPFuncA.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // lblPFuncM
            // 
            this.lblPFuncM.AutoSize = true;
            this.lblPFuncM.Location = new System.Drawing.Point(1, 63);
            this.lblPFuncM.Name = "lblPFuncM";
            this.lblPFuncM.Size = new System.Drawing.Size(71, 12);
            this.lblPFuncM.TabIndex = 11;
            this.lblPFuncM.Text = "m (= 1-1/n)";
            this.lblPFuncM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPFuncM
            // 
            this.txtPFuncM.Location = new System.Drawing.Point(82, 59);
            this.txtPFuncM.Name = "txtPFuncM";
            this.txtPFuncM.ReadOnly = true;
            this.txtPFuncM.Size = new System.Drawing.Size(76, 21);
            this.txtPFuncM.TabIndex = 2;
            this.txtPFuncM.Text = "0.5";
            this.txtPFuncM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPFuncM.TransValue = false;
            this.txtPFuncM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtPFuncM.UnitValue = 0.5D;
            this.txtPFuncM.valueTypeDouble = true;
            // 
            // txtPFuncN
            // 
            this.txtPFuncN.Location = new System.Drawing.Point(82, 32);
            this.txtPFuncN.Name = "txtPFuncN";
            this.txtPFuncN.Size = new System.Drawing.Size(77, 21);
            this.txtPFuncN.TabIndex = 1;
            this.txtPFuncN.Text = "2";
            this.txtPFuncN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPFuncN.TransValue = false;
            this.txtPFuncN.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtPFuncN.UnitValue = 2D;
            this.txtPFuncN.valueTypeDouble = true;
            // 
            // txtPFuncA
            // 
            this.txtPFuncA.Location = new System.Drawing.Point(82, 5);
            this.txtPFuncA.Name = "txtPFuncA";
            this.txtPFuncA.Size = new System.Drawing.Size(77, 21);
            this.txtPFuncA.TabIndex = 0;
            this.txtPFuncA.Text = "1";
            this.txtPFuncA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPFuncA.TransValue = false;
            this.txtPFuncA.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtPFuncA.UnitValue = 1D;
            this.txtPFuncA.valueTypeDouble = true;
            // 
            // lblPFuncN
            // 
            this.lblPFuncN.AutoSize = true;
            this.lblPFuncN.Location = new System.Drawing.Point(1, 37);
            this.lblPFuncN.Name = "lblPFuncN";
            this.lblPFuncN.Size = new System.Drawing.Size(12, 12);
            this.lblPFuncN.TabIndex = 2;
            this.lblPFuncN.Text = "n";
            this.lblPFuncN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPFuncA
            // 
            this.lblPFuncA.AutoSize = true;
            this.lblPFuncA.Location = new System.Drawing.Point(1, 8);
            this.lblPFuncA.Name = "lblPFuncA";
            this.lblPFuncA.Size = new System.Drawing.Size(12, 12);
            this.lblPFuncA.TabIndex = 0;
            this.lblPFuncA.Text = "a";
            this.lblPFuncA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPFuncType
            // 
            this.lblPFuncType.AutoSize = true;
            this.lblPFuncType.Location = new System.Drawing.Point(7, 21);
            this.lblPFuncType.Name = "lblPFuncType";
            this.lblPFuncType.Size = new System.Drawing.Size(53, 12);
            this.lblPFuncType.TabIndex = 0;
            this.lblPFuncType.Text = "함수종류";
            this.lblPFuncType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // midasChartWFunc
            // 
            this.midasChartWFunc.AutoHighlight = true;
            this.midasChartWFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(217))))));
            this.midasChartWFunc.ChartArea.AutoScale = true;
            this.midasChartWFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChartWFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.midasChartWFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChartWFunc.ChartTitleName = "chart title";
            this.midasChartWFunc.DisplaySeriesContextMenu = false;
            this.midasChartWFunc.EnableXZooming = true;
            this.midasChartWFunc.EnableYZooming = true;
            this.midasChartWFunc.Legend.Location = new System.Drawing.Point(645, 54);
            this.midasChartWFunc.Legends.Add(this.midasChartWFunc.Legend);
            this.midasChartWFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.midasChartWFunc.Location = new System.Drawing.Point(6, 37);
            this.midasChartWFunc.Name = "midasChartWFunc";
            this.midasChartWFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChartWFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChartWFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.midasChartWFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryXAxis.Range = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 1, 0.2);
            this.midasChartWFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.midasChartWFunc.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
            this.midasChartWFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChartWFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.midasChartWFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChartWFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChartWFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.midasChartWFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartWFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChartWFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.midasChartWFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.midasChartWFunc.Size = new System.Drawing.Size(702, 207);
            this.midasChartWFunc.TabIndex = 13;
            this.midasChartWFunc.Title.Name = "IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT";
            this.midasChartWFunc.Title.Text = "chart title";
            this.midasChartWFunc.Titles.Add(this.midasChartWFunc.Title);
            this.midasChartWFunc.ZoomOutIncrement = 1.5D;
            // 
            // midasChartPFunc
            // 
            this.midasChartPFunc.AutoHighlight = true;
            this.midasChartPFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(217))))));
            this.midasChartPFunc.ChartArea.AutoScale = true;
            this.midasChartPFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChartPFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.midasChartPFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChartPFunc.ChartTitleName = "chart title";
            this.midasChartPFunc.DisplaySeriesContextMenu = false;
            this.midasChartPFunc.EnableXZooming = true;
            this.midasChartPFunc.EnableYZooming = true;
            this.midasChartPFunc.Legend.Location = new System.Drawing.Point(645, 54);
            this.midasChartPFunc.Legends.Add(this.midasChartPFunc.Legend);
            this.midasChartPFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.midasChartPFunc.Location = new System.Drawing.Point(6, 37);
            this.midasChartPFunc.Name = "midasChartPFunc";
            this.midasChartPFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChartPFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChartPFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.midasChartPFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryXAxis.Range = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 1, 0.2);
            this.midasChartPFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.midasChartPFunc.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
            this.midasChartPFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChartPFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.midasChartPFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChartPFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChartPFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.midasChartPFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChartPFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChartPFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.midasChartPFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.midasChartPFunc.Size = new System.Drawing.Size(702, 207);
            this.midasChartPFunc.TabIndex = 12;
            this.midasChartPFunc.Title.Name = "IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT";
            this.midasChartPFunc.Title.Text = "chart title";
            this.midasChartPFunc.Titles.Add(this.midasChartPFunc.Title);
            this.midasChartPFunc.ZoomOutIncrement = 1.5D;
            // 
            // grpWFuncData
            // 
            this.grpWFuncData.Controls.Add(this.unitLblMv);
            this.grpWFuncData.Controls.Add(this.unitTxtMv);
            this.grpWFuncData.Controls.Add(this.chkMv);
            this.grpWFuncData.Controls.Add(this.cmbWFuncType);
            this.grpWFuncData.Controls.Add(this.panelW);
            this.grpWFuncData.Controls.Add(this.lblWFuncType);
            this.grpWFuncData.Location = new System.Drawing.Point(1, 257);
            this.grpWFuncData.Name = "grpWFuncData";
            this.grpWFuncData.Size = new System.Drawing.Size(225, 250);
            this.grpWFuncData.TabIndex = 14;
            this.grpWFuncData.TabStop = false;
            this.grpWFuncData.Text = "함수비함수 데이터";
            // 
            // unitLblMv
            // 
            this.unitLblMv.AutoSize = true;
            this.unitLblMv.Location = new System.Drawing.Point(169, 47);
            this.unitLblMv.Name = "unitLblMv";
            this.unitLblMv.Size = new System.Drawing.Size(49, 12);
            this.unitLblMv.TabIndex = 10;
            this.unitLblMv.Text = "m^2/kN";
            this.unitLblMv.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.unitLblMv.Visible = false;
            // 
            // unitTxtMv
            // 
            this.unitTxtMv.Enabled = false;
            this.unitTxtMv.Location = new System.Drawing.Point(88, 44);
            this.unitTxtMv.Name = "unitTxtMv";
            this.unitTxtMv.Size = new System.Drawing.Size(77, 21);
            this.unitTxtMv.TabIndex = 14;
            this.unitTxtMv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.unitTxtMv.TransValue = true;
            this.unitTxtMv.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.unitTxtMv.UnitValue = 0D;
            this.unitTxtMv.valueTypeDouble = true;
            this.unitTxtMv.Visible = false;
            // 
            // chkMv
            // 
            this.chkMv.AutoSize = true;
            this.chkMv.Location = new System.Drawing.Point(7, 46);
            this.chkMv.Name = "chkMv";
            this.chkMv.Size = new System.Drawing.Size(41, 16);
            this.chkMv.TabIndex = 13;
            this.chkMv.Text = "Mv";
            this.chkMv.UseVisualStyleBackColor = true;
            this.chkMv.Visible = false;
            // 
            // cmbWFuncType
            // 
            this.cmbWFuncType.DisplayMember = "strValue";
            this.cmbWFuncType.DropDownHeight = 200;
            this.cmbWFuncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWFuncType.DropDownWidth = 130;
            this.cmbWFuncType.FormattingEnabled = true;
            this.cmbWFuncType.IntegralHeight = false;
            this.cmbWFuncType.IsMeasuring = true;
            this.cmbWFuncType.Location = new System.Drawing.Point(101, 17);
            this.cmbWFuncType.Name = "cmbWFuncType";
            this.cmbWFuncType.Size = new System.Drawing.Size(118, 20);
            this.cmbWFuncType.TabIndex = 0;
            this.cmbWFuncType.ValueMember = "Key";
            // 
            // panelW
            // 
            this.panelW.Controls.Add(this.untWFuncA);
            this.panelW.Controls.Add(this.txtWFuncM);
            this.panelW.Controls.Add(this.txtWFuncN);
            this.panelW.Controls.Add(this.txtWFuncA);
            this.panelW.Controls.Add(this.txtWFuncTS);
            this.panelW.Controls.Add(this.txtWFuncTR);
            this.panelW.Controls.Add(this.lblWFuncM);
            this.panelW.Controls.Add(this.lblWFuncN);
            this.panelW.Controls.Add(this.lblWFuncA);
            this.panelW.Controls.Add(this.lblWFuncTS);
            this.panelW.Controls.Add(this.lblWFuncTR);
            this.panelW.Location = new System.Drawing.Point(6, 43);
            this.panelW.Name = "panelW";
            this.panelW.Size = new System.Drawing.Size(213, 182);
            this.panelW.TabIndex = 1;
            // 
            // untWFuncA
            // 
            this.untWFuncA.AutoSize = true;
            this.untWFuncA.Location = new System.Drawing.Point(160, 64);
            this.untWFuncA.Name = "untWFuncA";
            this.untWFuncA.Size = new System.Drawing.Size(39, 12);
            this.untWFuncA.TabIndex = 6;
            this.untWFuncA.Text = "1/mm";
            this.untWFuncA.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtWFuncM
            // 
            this.txtWFuncM.Location = new System.Drawing.Point(83, 115);
            this.txtWFuncM.Name = "txtWFuncM";
            this.txtWFuncM.ReadOnly = true;
            this.txtWFuncM.Size = new System.Drawing.Size(76, 21);
            this.txtWFuncM.TabIndex = 4;
            this.txtWFuncM.Text = "0.5";
            this.txtWFuncM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWFuncM.TransValue = false;
            this.txtWFuncM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWFuncM.UnitValue = 0.5D;
            this.txtWFuncM.valueTypeDouble = true;
            // 
            // txtWFuncN
            // 
            this.txtWFuncN.Location = new System.Drawing.Point(82, 87);
            this.txtWFuncN.Name = "txtWFuncN";
            this.txtWFuncN.Size = new System.Drawing.Size(77, 21);
            this.txtWFuncN.TabIndex = 3;
            this.txtWFuncN.Text = "2";
            this.txtWFuncN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWFuncN.TransValue = false;
            this.txtWFuncN.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWFuncN.UnitValue = 2D;
            this.txtWFuncN.valueTypeDouble = true;
            // 
            // txtWFuncA
            // 
            this.txtWFuncA.Location = new System.Drawing.Point(82, 59);
            this.txtWFuncA.Name = "txtWFuncA";
            this.txtWFuncA.Size = new System.Drawing.Size(77, 21);
            this.txtWFuncA.TabIndex = 2;
            this.txtWFuncA.Text = "0.1";
            this.txtWFuncA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWFuncA.TransValue = false;
            this.txtWFuncA.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWFuncA.UnitValue = 0.1D;
            this.txtWFuncA.valueTypeDouble = true;
            // 
            // txtWFuncTS
            // 
            this.txtWFuncTS.Location = new System.Drawing.Point(82, 31);
            this.txtWFuncTS.Name = "txtWFuncTS";
            this.txtWFuncTS.Size = new System.Drawing.Size(77, 21);
            this.txtWFuncTS.TabIndex = 1;
            this.txtWFuncTS.Text = "0.6";
            this.txtWFuncTS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWFuncTS.TransValue = false;
            this.txtWFuncTS.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWFuncTS.UnitValue = 0.6D;
            this.txtWFuncTS.valueTypeDouble = true;
            // 
            // txtWFuncTR
            // 
            this.txtWFuncTR.Location = new System.Drawing.Point(82, 3);
            this.txtWFuncTR.Name = "txtWFuncTR";
            this.txtWFuncTR.Size = new System.Drawing.Size(77, 21);
            this.txtWFuncTR.TabIndex = 0;
            this.txtWFuncTR.Text = "0.3";
            this.txtWFuncTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWFuncTR.TransValue = false;
            this.txtWFuncTR.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWFuncTR.UnitValue = 0.3D;
            this.txtWFuncTR.valueTypeDouble = true;
            // 
            // lblWFuncM
            // 
            this.lblWFuncM.AutoSize = true;
            this.lblWFuncM.Location = new System.Drawing.Point(1, 120);
            this.lblWFuncM.Name = "lblWFuncM";
            this.lblWFuncM.Size = new System.Drawing.Size(71, 12);
            this.lblWFuncM.TabIndex = 9;
            this.lblWFuncM.Text = "m (= 1-1/n)";
            this.lblWFuncM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncN
            // 
            this.lblWFuncN.AutoSize = true;
            this.lblWFuncN.Location = new System.Drawing.Point(1, 92);
            this.lblWFuncN.Name = "lblWFuncN";
            this.lblWFuncN.Size = new System.Drawing.Size(12, 12);
            this.lblWFuncN.TabIndex = 7;
            this.lblWFuncN.Text = "n";
            this.lblWFuncN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncA
            // 
            this.lblWFuncA.AutoSize = true;
            this.lblWFuncA.Location = new System.Drawing.Point(1, 65);
            this.lblWFuncA.Name = "lblWFuncA";
            this.lblWFuncA.Size = new System.Drawing.Size(12, 12);
            this.lblWFuncA.TabIndex = 4;
            this.lblWFuncA.Text = "a";
            this.lblWFuncA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncTS
            // 
            this.lblWFuncTS.AutoSize = true;
            this.lblWFuncTS.Location = new System.Drawing.Point(1, 35);
            this.lblWFuncTS.Name = "lblWFuncTS";
            this.lblWFuncTS.Size = new System.Drawing.Size(48, 12);
            this.lblWFuncTS.TabIndex = 2;
            this.lblWFuncTS.Text = "Theta s";
            this.lblWFuncTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncTR
            // 
            this.lblWFuncTR.AutoSize = true;
            this.lblWFuncTR.Location = new System.Drawing.Point(1, 7);
            this.lblWFuncTR.Name = "lblWFuncTR";
            this.lblWFuncTR.Size = new System.Drawing.Size(45, 12);
            this.lblWFuncTR.TabIndex = 0;
            this.lblWFuncTR.Text = "Theta r";
            this.lblWFuncTR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncType
            // 
            this.lblWFuncType.AutoSize = true;
            this.lblWFuncType.Location = new System.Drawing.Point(7, 20);
            this.lblWFuncType.Name = "lblWFuncType";
            this.lblWFuncType.Size = new System.Drawing.Size(53, 12);
            this.lblWFuncType.TabIndex = 0;
            this.lblWFuncType.Text = "함수종류";
            this.lblWFuncType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWGrid
            // 
            this.panelWGrid.Controls.Add(this.preGridW);
            this.panelWGrid.Location = new System.Drawing.Point(6, 71);
            this.panelWGrid.Name = "panelWGrid";
            this.panelWGrid.Size = new System.Drawing.Size(200, 154);
            this.panelWGrid.TabIndex = 12;
            // 
            // preGridW
            // 
            this.preGridW.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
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
            this.preGridW.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.preGridW.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            this.preGridW.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.preGridW.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
            this.preGridW.Location = new System.Drawing.Point(0, 0);
            this.preGridW.Name = "preGridW";
            this.preGridW.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.preGridW.Size = new System.Drawing.Size(222, 182);
            this.preGridW.TabIndex = 0;
            this.preGridW.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
            // 
            // panelPGrid
            // 
            this.panelPGrid.Controls.Add(this.preGridP);
            this.panelPGrid.Location = new System.Drawing.Point(6, 43);
            this.panelPGrid.Name = "panelPGrid";
            this.panelPGrid.Size = new System.Drawing.Size(200, 182);
            this.panelPGrid.TabIndex = 6;
            // 
            // preGridP
            // 
            this.preGridP.AutoSize = true;
            gridBaseStyle6.Name = "Row Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle6.StyleInfo.Enabled = true;
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle7.Name = "MIDAS Header";
            gridBaseStyle7.StyleInfo.AutoSize = true;
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle8.Name = "Column Header";
            gridBaseStyle8.StyleInfo.BaseStyle = "Header";
            gridBaseStyle8.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle8.StyleInfo.Enabled = false;
            gridBaseStyle8.StyleInfo.Font.Bold = false;
            gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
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
            gridBaseStyle10.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.preGridP.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9,
            gridBaseStyle10});
            this.preGridP.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            this.preGridP.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.preGridP.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
            this.preGridP.Location = new System.Drawing.Point(0, 0);
            this.preGridP.Name = "preGridP";
            this.preGridP.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.preGridP.Size = new System.Drawing.Size(222, 182);
            this.preGridP.TabIndex = 0;
            this.preGridP.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
            // 
            // lblPFuncFrom
            // 
            this.lblPFuncFrom.AutoSize = true;
            this.lblPFuncFrom.Location = new System.Drawing.Point(8, 17);
            this.lblPFuncFrom.Name = "lblPFuncFrom";
            this.lblPFuncFrom.Size = new System.Drawing.Size(82, 12);
            this.lblPFuncFrom.TabIndex = 3;
            this.lblPFuncFrom.Text = "X Axis Range";
            this.lblPFuncFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPFuncTo
            // 
            this.lblPFuncTo.AutoSize = true;
            this.lblPFuncTo.Location = new System.Drawing.Point(180, 17);
            this.lblPFuncTo.Name = "lblPFuncTo";
            this.lblPFuncTo.Size = new System.Drawing.Size(20, 12);
            this.lblPFuncTo.TabIndex = 3;
            this.lblPFuncTo.Text = "To";
            this.lblPFuncTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncFrom
            // 
            this.lblWFuncFrom.AutoSize = true;
            this.lblWFuncFrom.Location = new System.Drawing.Point(8, 17);
            this.lblWFuncFrom.Name = "lblWFuncFrom";
            this.lblWFuncFrom.Size = new System.Drawing.Size(82, 12);
            this.lblWFuncFrom.TabIndex = 3;
            this.lblWFuncFrom.Text = "X Axis Range";
            this.lblWFuncFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWFuncTo
            // 
            this.lblWFuncTo.AutoSize = true;
            this.lblWFuncTo.Location = new System.Drawing.Point(180, 17);
            this.lblWFuncTo.Name = "lblWFuncTo";
            this.lblWFuncTo.Size = new System.Drawing.Size(20, 12);
            this.lblWFuncTo.TabIndex = 3;
            this.lblWFuncTo.Text = "To";
            this.lblWFuncTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.midasChartPFunc);
            this.groupBox1.Controls.Add(this.txtPRange2);
            this.groupBox1.Controls.Add(this.lblPFuncFrom);
            this.groupBox1.Controls.Add(this.lblPFuncTo);
            this.groupBox1.Controls.Add(this.txtPRange1);
            this.groupBox1.Location = new System.Drawing.Point(232, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(714, 250);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // txtPRange2
            // 
            this.txtPRange2.Location = new System.Drawing.Point(203, 13);
            this.txtPRange2.Name = "txtPRange2";
            this.txtPRange2.Size = new System.Drawing.Size(77, 21);
            this.txtPRange2.TabIndex = 16;
            this.txtPRange2.Text = "100";
            this.txtPRange2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPRange2.TransValue = false;
            this.txtPRange2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtPRange2.UnitValue = 100D;
            this.txtPRange2.valueTypeDouble = true;
            // 
            // txtPRange1
            // 
            this.txtPRange1.Location = new System.Drawing.Point(97, 13);
            this.txtPRange1.Name = "txtPRange1";
            this.txtPRange1.Size = new System.Drawing.Size(77, 21);
            this.txtPRange1.TabIndex = 15;
            this.txtPRange1.Text = "0.01";
            this.txtPRange1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPRange1.TransValue = false;
            this.txtPRange1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtPRange1.UnitValue = 0.01D;
            this.txtPRange1.valueTypeDouble = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtWRange2);
            this.groupBox2.Controls.Add(this.lblWFuncFrom);
            this.groupBox2.Controls.Add(this.lblWFuncTo);
            this.groupBox2.Controls.Add(this.midasChartWFunc);
            this.groupBox2.Controls.Add(this.txtWRange1);
            this.groupBox2.Location = new System.Drawing.Point(232, 257);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(714, 250);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // txtWRange2
            // 
            this.txtWRange2.Location = new System.Drawing.Point(203, 13);
            this.txtWRange2.Name = "txtWRange2";
            this.txtWRange2.Size = new System.Drawing.Size(77, 21);
            this.txtWRange2.TabIndex = 16;
            this.txtWRange2.Text = "100";
            this.txtWRange2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWRange2.TransValue = false;
            this.txtWRange2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWRange2.UnitValue = 100D;
            this.txtWRange2.valueTypeDouble = true;
            // 
            // txtWRange1
            // 
            this.txtWRange1.Location = new System.Drawing.Point(97, 13);
            this.txtWRange1.Name = "txtWRange1";
            this.txtWRange1.Size = new System.Drawing.Size(77, 21);
            this.txtWRange1.TabIndex = 15;
            this.txtWRange1.Text = "0.01";
            this.txtWRange1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWRange1.TransValue = false;
            this.txtWRange1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWRange1.UnitValue = 0.01D;
            this.txtWRange1.valueTypeDouble = true;
            // 
            // PWPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpWFuncData);
            this.Controls.Add(this.grpPFuncData);
            this.Name = "PWPage";
            this.Size = new System.Drawing.Size(946, 510);
            this.grpPFuncData.ResumeLayout(false);
            this.grpPFuncData.PerformLayout();
            this.panelP.ResumeLayout(false);
            this.panelP.PerformLayout();
            this.grpWFuncData.ResumeLayout(false);
            this.grpWFuncData.PerformLayout();
            this.panelW.ResumeLayout(false);
            this.panelW.PerformLayout();
            this.panelWGrid.ResumeLayout(false);
            this.panelWGrid.PerformLayout();
            this.panelPGrid.ResumeLayout(false);
            this.panelPGrid.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPFuncData;
        private MLib.MComboBoxStrNData cmbPFuncType;
        private System.Windows.Forms.Panel panelP;
        private System.Windows.Forms.Label lblPFuncM;
        private GTS2D_adp.UnitText txtPFuncM;
        private GTS2D_adp.UnitText txtPFuncN;
        private GTS2D_adp.UnitText txtPFuncA;
        private System.Windows.Forms.Label lblPFuncN;
        private System.Windows.Forms.Label lblPFuncA;
        private System.Windows.Forms.Label lblPFuncType;
        private MAF.UI.Forms.Chart.MIDASChartComponent midasChartWFunc;
        private MAF.UI.Forms.Chart.MIDASChartComponent midasChartPFunc;
        private System.Windows.Forms.GroupBox grpWFuncData;
        private MLib.MComboBoxStrNData cmbWFuncType;
        private System.Windows.Forms.Panel panelW;
        private GTS2D_adp.UnitLable untWFuncA;
        private GTS2D_adp.UnitText txtWFuncM;
        private GTS2D_adp.UnitText txtWFuncN;
        private GTS2D_adp.UnitText txtWFuncA;
        private GTS2D_adp.UnitText txtWFuncTS;
        private GTS2D_adp.UnitText txtWFuncTR;
        private System.Windows.Forms.Panel panelPGrid;
        private System.Windows.Forms.Panel panelWGrid;
        private System.Windows.Forms.Label lblWFuncM;
        private System.Windows.Forms.Label lblWFuncN;
        private System.Windows.Forms.Label lblWFuncA;
        private System.Windows.Forms.Label lblWFuncTS;
        private System.Windows.Forms.Label lblWFuncTR;
        private System.Windows.Forms.Label lblWFuncType;
        private UnsaturatedPropFuncGrid preGridP;
        private UnsaturatedPropFuncGrid2 preGridW;
        private System.Windows.Forms.CheckBox chkMv;
        private GTS2D_adp.UnitText unitTxtMv;
        private GTS2D_adp.UnitLable unitLblMv;
        private GTS2D_adp.UnitLable untPFuncA;
        private System.Windows.Forms.Label lblPFuncFrom;
        private GTS2D_adp.UnitText txtPRange1;
        private System.Windows.Forms.Label lblPFuncTo;
        private GTS2D_adp.UnitText txtPRange2;
        private System.Windows.Forms.Label lblWFuncFrom;
        private System.Windows.Forms.Label lblWFuncTo;
        private GTS2D_adp.UnitText txtWRange1;
        private GTS2D_adp.UnitText txtWRange2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private GTS2D_adp.UnitLable untPFuncHo;
    }
}
