#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using gdbAdapter;
using GTS2D_adp;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;

#endregion

namespace CymeVio
{
    /// <summary>
    /// CVLogPFunction에 대한 요약 설명입니다.
    /// </summary>
    public class CVLogPFunction : SFormBase, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _grpCvLogPDataCurve;
        private System.Windows.Forms.Panel _panelChart;
        private MIDASChartComponent _chtFunc;
        private System.Windows.Forms.Panel _panelGrid;
        private MIDASGridPreComponent _edgFuncGrid;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnClose;
        private ListView lstFunction;
        private ColumnHeader columnHeader;
        private Button btnModify;
        private GroupBox _grpData;
        private Label lblName;
        private GroupBox _grpName;
        private TextBox txtName;
        private GroupBox _grpUseType;
        private RadioButton rdoVariable;
        private RadioButton rdoConstant;
        private Button btnExport;
        private Button btnImport;
        private UnitText edtConstant;
        private UnitLable untConstant;

        private T_CPFC_CS _cpfcData = new T_CPFC_CS();
        private uint _curKey;
        private GridPreManager _gridManager;
        private ChartManager _chtManager;
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);
        private List<ChartSeries> _series = new List<ChartSeries>();
        private bool _isListChanging;
        private bool _isStateChanging;

        string[] orgGridTitle = { "P", "Cv" };
        string _gridTitleP = string.Format("P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
        string _gridTitleCv = string.Format("Cv({0})", cAdapter.GetUnitSystem(D_UNITSYS._L2_TIME));
        string _chartTitleP = string.Format("log P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
        string _chartTitleCv = string.Format("log Cv({0})", cAdapter.GetUnitSystem(D_UNITSYS._L2_TIME));
        #region CVLogPFunction 속성

        public uint CurKey
        {
            get{ return _curKey; }
            set{ _curKey = value; }
        }

        public T_CPFC_CS FuntD
        {
            get { return _cpfcData; }
            set { _cpfcData = value; }
        }

        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        #endregion

        public CVLogPFunction(  )
		{
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            ApplyLanguage();

            // handlers
            InitHandler( );

            this._gridManager = _edgFuncGrid.GridManager;
            this.InitializeTable();
            this._chtManager = _chtFunc.GetManager(  );
        }

        ~CVLogPFunction(  )
		{
		}

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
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
            this._grpCvLogPDataCurve = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this._panelChart = new System.Windows.Forms.Panel();
            this._chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.btnImport = new System.Windows.Forms.Button();
            this._panelGrid = new System.Windows.Forms.Panel();
            this._edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.btnModify = new System.Windows.Forms.Button();
            this._grpData = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this._grpName = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this._grpUseType = new System.Windows.Forms.GroupBox();
            this.untConstant = new GTS2D_adp.UnitLable(this.components);
            this.edtConstant = new GTS2D_adp.UnitText(this.components);
            this.rdoVariable = new System.Windows.Forms.RadioButton();
            this.rdoConstant = new System.Windows.Forms.RadioButton();
            this._grpCvLogPDataCurve.SuspendLayout();
            this._panelChart.SuspendLayout();
            this._panelGrid.SuspendLayout();
            this._grpData.SuspendLayout();
            this._grpName.SuspendLayout();
            this._grpUseType.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpCvLogPDataCurve
            // 
            this._grpCvLogPDataCurve.Controls.Add(this.btnExport);
            this._grpCvLogPDataCurve.Controls.Add(this._panelChart);
            this._grpCvLogPDataCurve.Controls.Add(this.btnImport);
            this._grpCvLogPDataCurve.Controls.Add(this._panelGrid);
            this._grpCvLogPDataCurve.Location = new System.Drawing.Point(149, 75);
            this._grpCvLogPDataCurve.Name = "_grpCvLogPDataCurve";
            this._grpCvLogPDataCurve.Size = new System.Drawing.Size(641, 357);
            this._grpCvLogPDataCurve.TabIndex = 3;
            this._grpCvLogPDataCurve.TabStop = false;
            this._grpCvLogPDataCurve.Text = "log Cv - log P 데이터";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(106, 326);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "내보내기 ...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // _panelChart
            // 
            this._panelChart.Controls.Add(this._chtFunc);
            this._panelChart.Location = new System.Drawing.Point(212, 20);
            this._panelChart.Name = "_panelChart";
            this._panelChart.Size = new System.Drawing.Size(423, 329);
            this._panelChart.TabIndex = 0;
            // 
            // _chtFunc
            // 
            this._chtFunc.AutoHighlight = true;
            this._chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this._chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this._chtFunc.ChartArea.AutoScale = true;
            this._chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this._chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chtFunc.ChartTitleName = "chart title";
            this._chtFunc.DisplaySeriesContextMenu = false;
            this._chtFunc.EnableXZooming = true;
            this._chtFunc.EnableYZooming = true;
            this._chtFunc.Legend.Location = new System.Drawing.Point(360, 54);
            this._chtFunc.Legends.Add(this._chtFunc.Legend);
            this._chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this._chtFunc.Location = new System.Drawing.Point(3, 3);
            this._chtFunc.Name = "_chtFunc";
            this._chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this._chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this._chtFunc.Size = new System.Drawing.Size(417, 323);
            this._chtFunc.TabIndex = 0;
            this._chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this._chtFunc.Titles.Add(this._chtFunc.Title);
            this._chtFunc.ZoomOutIncrement = 1.5;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(6, 326);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "들여오기 ...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // _panelGrid
            // 
            this._panelGrid.Controls.Add(this._edgFuncGrid);
            this._panelGrid.Location = new System.Drawing.Point(6, 20);
            this._panelGrid.Name = "_panelGrid";
            this._panelGrid.Size = new System.Drawing.Size(200, 300);
            this._panelGrid.TabIndex = 0;
            // 
            // _edgFuncGrid
            // 
            this._edgFuncGrid.AutoSize = true;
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
            this._edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this._edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            this._edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this._edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this._edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this._edgFuncGrid.Name = "_edgFuncGrid";
            this._edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this._edgFuncGrid.Size = new System.Drawing.Size(200, 300);
            this._edgFuncGrid.TabIndex = 0;
            this._edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(464, 443);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(632, 443);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(715, 443);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(6, 20);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(120, 326);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(548, 443);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // _grpData
            // 
            this._grpData.Controls.Add(this.lstFunction);
            this._grpData.Location = new System.Drawing.Point(12, 75);
            this._grpData.Name = "_grpData";
            this._grpData.Size = new System.Drawing.Size(131, 357);
            this._grpData.TabIndex = 2;
            this._grpData.TabStop = false;
            this._grpData.Text = "데이터";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _grpName
            // 
            this._grpName.Controls.Add(this.lblName);
            this._grpName.Controls.Add(this.txtName);
            this._grpName.Location = new System.Drawing.Point(12, 12);
            this._grpName.Name = "_grpName";
            this._grpName.Size = new System.Drawing.Size(317, 46);
            this._grpName.TabIndex = 0;
            this._grpName.TabStop = false;
            this._grpName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(51, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(252, 21);
            this.txtName.TabIndex = 1;
            // 
            // _grpUseType
            // 
            this._grpUseType.Controls.Add(this.untConstant);
            this._grpUseType.Controls.Add(this.edtConstant);
            this._grpUseType.Controls.Add(this.rdoVariable);
            this._grpUseType.Controls.Add(this.rdoConstant);
            this._grpUseType.Location = new System.Drawing.Point(345, 12);
            this._grpUseType.Name = "_grpUseType";
            this._grpUseType.Size = new System.Drawing.Size(445, 46);
            this._grpUseType.TabIndex = 1;
            this._grpUseType.TabStop = false;
            this._grpUseType.Text = "Cv 값";
            // 
            // untConstant
            // 
            this.untConstant.AutoSize = true;
            this.untConstant.Location = new System.Drawing.Point(366, 21);
            this.untConstant.Name = "untConstant";
            this.untConstant.Size = new System.Drawing.Size(70, 12);
            this.untConstant.TabIndex = 3;
            this.untConstant.Text = "mm^2/hour";
            this.untConstant.UnitType = 0;
            // 
            // edtConstant
            // 
            this.edtConstant.Location = new System.Drawing.Point(262, 16);
            this.edtConstant.Name = "edtConstant";
            this.edtConstant.Size = new System.Drawing.Size(100, 21);
            this.edtConstant.TabIndex = 2;
            this.edtConstant.Text = "0";
            this.edtConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtConstant.TransValue = false;
            this.edtConstant.UnitType = 0;
            this.edtConstant.UnitValue = 0D;
            this.edtConstant.valueTypeDouble = true;
            // 
            // rdoVariable
            // 
            this.rdoVariable.AutoSize = true;
            this.rdoVariable.Checked = true;
            this.rdoVariable.Location = new System.Drawing.Point(16, 19);
            this.rdoVariable.Name = "rdoVariable";
            this.rdoVariable.Size = new System.Drawing.Size(59, 16);
            this.rdoVariable.TabIndex = 0;
            this.rdoVariable.TabStop = true;
            this.rdoVariable.Text = "변화값";
            this.rdoVariable.UseVisualStyleBackColor = true;
            this.rdoVariable.Click += new System.EventHandler(this.OnClickedRdoVariable);
            // 
            // rdoConstant
            // 
            this.rdoConstant.AutoSize = true;
            this.rdoConstant.Location = new System.Drawing.Point(167, 18);
            this.rdoConstant.Name = "rdoConstant";
            this.rdoConstant.Size = new System.Drawing.Size(75, 16);
            this.rdoConstant.TabIndex = 1;
            this.rdoConstant.TabStop = true;
            this.rdoConstant.Text = "일정한 값";
            this.rdoConstant.UseVisualStyleBackColor = true;
            this.rdoConstant.Click += new System.EventHandler(this.OnClickedRdoConstant);
            // 
            // CVLogPFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(802, 478);
            this.Controls.Add(this._grpUseType);
            this.Controls.Add(this._grpName);
            this.Controls.Add(this._grpCvLogPDataCurve);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this._grpData);
            this.Name = "CVLogPFunction";
            this.Text = "log Cv - log P 곡선 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this._grpCvLogPDataCurve.ResumeLayout(false);
            this._panelChart.ResumeLayout(false);
            this._panelGrid.ResumeLayout(false);
            this._panelGrid.PerformLayout();
            this._grpData.ResumeLayout(false);
            this._grpName.ResumeLayout(false);
            this._grpName.PerformLayout();
            this._grpUseType.ResumeLayout(false);
            this._grpUseType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected override void ApplyLanguage()
        {
            _grpCvLogPDataCurve.Text = TM._LS("IDS_CMD_CVLOGPFUNC_DATA");
            btnExport.Text = TM._LS("IDS_EXPORT")+" ...";
            btnImport.Text = TM._LS("IDS_IMPORT")+" ...";
            btnAdd.Text = TM._LS("IDS_ADD");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            columnHeader.Text = TM._LS("IDS_NAME");
            btnModify.Text = TM._LS("IDS_MODIFY");
            _grpData.Text = TM._LS("IDS_DATA");
            lblName.Text = TM._LS("IDS_NAME");
            _grpName.Text = TM._LS("IDS_NAME");
            _grpUseType.Text = TM._LS("IDS_CMD_CVLOGPFUNC_VALUE");
            rdoVariable.Text = TM._LS("IDS_CMD_VARIABLE");
            rdoConstant.Text = TM._LS("IDS_CMD_CONSTANT");
            this.Text = TM._LS("IDS_CMD_CVLOGPFUNC");
        }
        #region CVLogPFunction 컨트롤 조작

        public override void InitCtrls()
        {
            this._chtManager.SetChartTitleName("");
            this._chtManager.EnableAutoPlotPoint(false);
            this._chtManager.SetShowSymbol(false);
            this._chtManager.SetEnableToolbar(false);
            this._chtManager.ShowLegend(false);
            this._chtManager.EnableTooltip(false);
            this._chtManager.EnableContextMenu(false);
            this._chtManager.EnableZoom(true);
            this._chtManager.EnableEffectAutoHighlight(false);
            ChartAxis primaryAxis1 = this._chtManager.GetPrimaryXAxis();
            System.Drawing.FontFamily chartAxisFontFamily = primaryAxis1.Font.FontFamily;
            System.Drawing.Font chartAxisLableFont = CommonParam.chartFont;
            primaryAxis1.Font = chartAxisLableFont;
            ChartAxis primaryAxis2 = this._chtManager.GetPrimaryYAxis();
            chartAxisFontFamily = primaryAxis2.Font.FontFamily;
            chartAxisLableFont = CommonParam.chartFont;
            primaryAxis2.Font = chartAxisLableFont;

            this._chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this._chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this._chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            this._chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            this._chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            this._chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;

            edtConstant.SetUnitType(D_UNITSYS._L2_TIME);
            untConstant.SetUnitType(D_UNITSYS._L2_TIME);
        }

        public override void Data2Dlg()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            if (CurKey > 0)
            {
                if (!docPoint.attrAdapter.GetCpfc(CurKey, FuntD))
                    CurKey = 0;
            }
            if (this.CurKey < 1)
            {
                FuntD.Initialize();
            }
            txtName.Text = FuntD.strName;
            rdoConstant.Checked = (FuntD.nUseOpt == D_CPF_OPT._CONSTANT);
            rdoVariable.Checked = (FuntD.nUseOpt == D_CPF_OPT._VARIABLE);
            edtConstant.SetValue(FuntD.dXValueAll);
            CtrlManager();
            InitGrid();
            ChartRedraw();
        }

        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            if (_gridManager.IsEditing())
            {
                if (!_gridManager.SaveCurrentEditing())
                    return false;
            }
            FuntD.Initialize();
            FuntD.strName = txtName.Text;
            FuntD.nUseOpt = rdoVariable.Checked ? D_CPF_OPT._VARIABLE : D_CPF_OPT._CONSTANT;
            FuntD.dXValueAll = edtConstant.GetValue();
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                object data;
                T_CPFC_BASE_CS item = new T_CPFC_BASE_CS();
                data = _gridManager.GetDataValue(i, _gridTitleP);
                if (DBNull.Value.Equals(data) == true)
                {
                    return false;
                }
                if (double.TryParse(data.ToString(), out item.p) == false)
                {
                    return false;
                }
                data = _gridManager.GetDataValue(i, _gridTitleCv);
                if (DBNull.Value.Equals(data) == true)
                {
                    return false;
                }
                if (double.TryParse(data.ToString(), out item.x) == false)
                {
                    return false;
                }
                FuntD.aData.Add(item);
            }
            return true;
        }

        private void InitializeTable(  )
        {
            //set the record inserting event
            this._gridManager.ValidateError = new GridPreManager._DValidateError(this.OnValidateError);
            this._gridManager.INSRecord = new GridPreManager._DInsertRecord(this.OnInsertRecord);
            this._gridManager.MODRecord = new GridPreManager._DModifyRecord(this.OnModifyRecord);
            this._gridManager.RowDeleted = new GridPreManager._DRowDeleted(this.OnRowDeleted);
            this._gridManager.PasteClipboard = new GridPreManager._DPasteClipboard(this.OnPasteClipboard);

            //데이타 테이블을 설정합니다.
            SetTableData( );

            this._gridManager.AllowDragSelectedCols(false);
            this._gridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyleList = new List<GridRangeStyle>();
            //텍스트 박스 셀 스타일을 지정한다.(능동 리스트 부분)
            GridRangeStyle style1;
            GridStyleHelper.MakeTextBoxCellType_Right(out style1, GridRangeInfo.Cols(1, 2), typeof(double));
            rangeStyleList.Add(style1);
            this._gridManager.SetGridRangeStyles(rangeStyleList);

            //set ColWidthInfo
            List<GridColWidth> colWidthList = new List<GridColWidth>();
            colWidthList.Add(new GridColWidth(0, 30));
            colWidthList.Add(new GridColWidth(1, 72));
            colWidthList.Add(new GridColWidth(2, 72));
            this._gridManager.SetColWidthInfo(colWidthList);

            //set RowHeightInfo
            List<GridRowHeight> rowHeightList = new List<GridRowHeight>();
            rowHeightList.Add(new GridRowHeight(0, 50));
            this._gridManager.SetRowHeightInfo(rowHeightList);

            //set format
            this._gridManager.SetColumnCellFormat(1, "0.####");
            this._gridManager.SetColumnCellFormat(2, "0.####");
            // pre order list
            this._gridManager.SetPreOrderList(1, 0);
            // sorting
            this._gridManager.InitializeHeaderDataForSort();
            this._gridManager.SortAfterCellValueChanged(true);
        }

        private void InitList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            uint[] keys = null;
            docPoint.attrAdapter.GetCpfcKeyList(out keys);
            ListViewItem item = new ListViewItem();
            _isListChanging = true;
            foreach (uint k in keys)
            {
                if (docPoint.attrAdapter.GetCpfc(k, FuntD) == false)
                {
                    continue;
                }
                item = new ListViewItem();
                item.Text = FuntD.strName;
                item.SubItems.Add(k.ToString());
                lstFunction.Items.Add(item);
            }
            _isListChanging = false;
        }

        private void InitGrid()
        {
            DataTable aTable = _gridManager.GetDataTable();

            _gridManager.BeginUpdate();
            aTable.Clear();
            {
                DataRow row;
                for (int i = 0; i < FuntD.aData.Count; ++i)
                {
                    row = aTable.NewRow();
                    row[0] = FuntD.aData[i].p;
                    row[1] = FuntD.aData[i].x;
                    aTable.Rows.Add(row);
                }
            }
            _gridManager.EndUpdate();

            _gridManager.Refresh();
            _gridManager.CurrentCellMoveTo(1, 1);
        }

        private void InitHandler()
        {
            this.Load += new EventHandler(this.OnLoadForm);
            edtConstant.TextChanged += new EventHandler(this.txtCv_TextChanged);
            btnImport.Click += new System.EventHandler(this.btnImport_Click);
            btnExport.Click += new System.EventHandler(this.btnExport_Click);
            btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            btnModify.Click += new System.EventHandler(this.btnModify_Click);
            btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
            lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(this.OnLoadForm);
            edtConstant.TextChanged -= new EventHandler(this.txtCv_TextChanged);
            btnImport.Click -= new System.EventHandler(this.btnImport_Click);
            btnExport.Click -= new System.EventHandler(this.btnExport_Click);
            btnAdd.Click -= new System.EventHandler(this.btnAdd_Click);
            btnModify.Click -= new System.EventHandler(this.btnModify_Click);
            btnDelete.Click -= new System.EventHandler(this.btnDelete_Click);
            btnClose.Click -= new System.EventHandler(this.btnClose_Click);
            lstFunction.SelectedIndexChanged -= new System.EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        private void GetGridData(ref List<string> aValues)
        {
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                object data;
                double p, cv;
                data = _gridManager.GetDataValue(i, _gridTitleP);
                if (DBNull.Value.Equals(data) == true)
                {
                    return;
                }
                if (double.TryParse(data.ToString(), out p) == false)
                {
                    return;
                }
                data = _gridManager.GetDataValue(i, _gridTitleCv);
                if (DBNull.Value.Equals(data) == true)
                {
                    return;
                }
                if (double.TryParse(data.ToString(), out cv) == false)
                {
                    return;
                }
                aValues.Add(String.Format("{0}, {1}", p.ToString(), cv.ToString()));
            }
        }

        private void SetGirdData(List<string> aValues)
        {
            FuntD.Initialize();
            string[] eachValue;
            uint cnt = 1;
            T_CPFC_BASE_CS item;
            foreach (string values in aValues)
            {
                item = new T_CPFC_BASE_CS();
                eachValue = values.Split(',');
                if (double.TryParse(eachValue[0], out item.p) == false)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), cnt.ToString()), DBAdapter.GetProductName());
                    return;
                }
                if (eachValue.Length < 2 || double.TryParse(eachValue[1], out item.x) == false)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), cnt.ToString()), DBAdapter.GetProductName());
                    return;
                }
                FuntD.aData.Add(item);
                ++cnt;
            }
            InitGrid();
        }

        private void SetTableData( )
        {
            DataTable dt = new DataTable("Function");
            DataColumn col = dt.Columns.Add(this._gridTitleP);
            col.DataType = typeof(double);
            col.AllowDBNull = false;
            col.Unique = true;
            col = dt.Columns.Add(this._gridTitleCv);
            col.DataType = typeof(double);
            col.DefaultValue = 0.0;
            col.AllowDBNull = false;
            this._gridManager.SetDataTable(dt);
        }

        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        #endregion

        #region chart redraw

        private bool ChartRedraw( )
        {
            this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Auto, this._chtMinMaxInfoX);
            this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Auto, this._chtMinMaxInfoY);

            if (rdoVariable.Checked)
            {
                if (_gridManager.GetRowCount() < 2) { _chtManager.ChartSeriesClear(); return false; }
            }
            else
            {
                double value = edtConstant.GetValue();
                if (value == 0.0) { _chtManager.ChartSeriesClear(); return false; }
            }
            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2f;
            series.Style.Interior = CommonParam.syncBrushChartLine;
            _series.Clear();

            double p = 0.0;
            double cv = 0.0;
            double maxX = double.MinValue;
            double minX = double.MaxValue;
            double maxY = double.MinValue;
            double minY = double.MaxValue;
            if (rdoVariable.Checked)
            {
                for (int i = 1; i < _gridManager.GetRowCount(); ++i)
                {
                    object data;
                    data = _gridManager.GetDataValue(i, _gridTitleP);
                    if (DBNull.Value.Equals(data) == true)
                    {
                        return false;
                    }
                    if (double.TryParse(data.ToString(), out p) == false)
                    {
                        return false;
                    }
                    data = _gridManager.GetDataValue(i, _gridTitleCv);
                    if (DBNull.Value.Equals(data) == true)
                    {
                        return false;
                    }
                    if (double.TryParse(data.ToString(), out cv) == false)
                    {
                        return false;
                    }
                    maxX = Math.Max(maxX, p);
                    minX = Math.Min(minX, p);
                    maxY = Math.Max(maxY, cv);
                    minY = Math.Min(minY, cv);
                    series.Points.Add(p, cv);
                }
            }
            else
            {
                cv = edtConstant.GetValue();
                maxX = 10.0;
                minX = 1.0;
                maxY = cv;
                minY = cv;
                for (int i = 1; i <= 10; ++i)
                {
                    p = i;
                    series.Points.Add(p, cv);
                }
            }

            _series.Add(series);
            _chtManager.ChartSeriesClear();
            _chtManager.SetChartAxisTitleName(_chartTitleP, _chartTitleCv);
            if (_chtManager.SetSeriesData(_series) == false)
            {
                return false;
            }
            _chtManager.GetChartAxisMinMaxInfo(ref _chtMinMaxInfoX, ref _chtMinMaxInfoY);
            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.LOG10, this._chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.LOG10, this._chtMinMaxInfoY);

            return true;
        }
        #endregion

        #region Control Manager
        private void CtrlManager( )
        {
            this.btnImport.Enabled = this.btnExport.Enabled = rdoVariable.Checked;
            this.edtConstant.Enabled = rdoConstant.Checked;
            this._edgFuncGrid.Enabled = rdoVariable.Checked;

            GridStyleInfo tableStyleInfo = _gridManager.GetTableStyleInfo();
            GridStyleInfo baseStyleHeader = _gridManager.GetBaseStyleMapStyleInfo("Header");
            _gridManager.BeginUpdate();
            baseStyleHeader.TextColor = rdoVariable.Checked ? Color.Black : Color.WhiteSmoke;
            tableStyleInfo.BackColor = rdoVariable.Checked ? Color.White : SystemColors.Control;
            tableStyleInfo.TextColor = rdoVariable.Checked ? Color.Black : Color.WhiteSmoke;            
            _gridManager.EndUpdate();
            _gridManager.Refresh();
        }
        #endregion

        #region DBUpdateConnector 멤버

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }
            this.UpdateBuffer();
        }
        #endregion

        #region DB Updator
        private void UpdateBuffer()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint == null)
            {
                return;
            }
            if (docPoint.NCurrentBufferSize < 1)
            {
                return;
            }
            uint key = 0;
            uint oldKey = 0;
            for (int i = 0; i < docPoint.NCurrentBufferSize; ++i)
            {
                int command = docPoint.UpdateCommand[i];
                key = (uint)docPoint.UpdateKey[i];
                if (command == D_CMD.CPFC_ADD)
                {
                    this.InsertItem(key);
                }
                else if (command == D_CMD.CPFC_DEL)
                {
                    this.DeleteItem(key);
                }
                else if (command == D_CMD.CPFC_MFS)
                {
                    this.ModifyItem(key, oldKey);
                    oldKey = 0;
                }
                else if (command == D_CMD.CPFC_MFD)
                {
                    oldKey = key;
                    continue;
                }
            }
        }

        private void InsertItem(uint key)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
            {
                return;
            }
            if (docPoint.attrAdapter.GetCpfc(key, FuntD) == false)
            {
                return;
            }
            ListViewItem item = new ListViewItem();
            item.Text = FuntD.strName;
            item.SubItems.Add(key.ToString());
            this.lstFunction.Items.Add(item);
            this.lstFunction.EnsureVisible(this.lstFunction.Items[this.lstFunction.Items.Count - 1].Index);
        }

        private void DeleteItem(uint key)
        {
            int cnt = this.lstFunction.Items.Count;
            if (cnt < 1)
            {
                return;
            }
            List<int> indicies = new List<int>();
            uint compare = 0;
            for (int i = 0; i < this.lstFunction.Items.Count; ++i)
            {
                if (uint.TryParse(this.lstFunction.Items[i].SubItems[1].Text, out compare) == false)
                {
                    continue;
                }
                if (key != compare)
                {
                    continue;
                }
                indicies.Add(i);
            }
            indicies.Sort();
            for (int i = indicies.Count - 1; i >= 0; --i)
            {
                this.lstFunction.Items.RemoveAt(indicies[i]);
            }
            this.lstFunction.Update();

            _isListChanging = true;
            foreach (ListViewItem item in this.lstFunction.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;
            //하이라이트 할 리스트 뷰 아이템
            int findIndex = -1;
            if (indicies.Count > 0 && this.lstFunction.Items.Count > 0)
            {
                if (indicies[0] < this.lstFunction.Items.Count - 1)
                {
                    findIndex = indicies[0];
                }
                else
                {
                    findIndex = this.lstFunction.Items.Count - 1;
                }
            }
            if (findIndex >= 0)
            {
                this.lstFunction.Items[findIndex].Selected = true;
                this.lstFunction.EnsureVisible(findIndex);
            }        
        }

        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
            {
                return;
            }
            uint compare = 0;
            for (int i = 0; i < this.lstFunction.Items.Count; ++i)
            {
                if (uint.TryParse(this.lstFunction.Items[i].SubItems[1].Text, out compare) == false)
                {
                    continue;
                }
                if (oldKey != compare)
                {
                    continue;
                }
                if (docPoint.attrAdapter.GetCpfc(newKey, FuntD) == false)
                {
                    continue;
                }
                this.lstFunction.Items[i].Text = FuntD.strName;
                this.lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                this.lstFunction.EnsureVisible(i);
            }
            this.lstFunction.Update();
        }


        #endregion

        #region Event handler

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        private void OnLoadForm(object sender, System.EventArgs e)
        {
            _isStateChanging = true;
            this.InitCtrls();
            this.InitList();
            this.Data2Dlg();
            _isStateChanging = false;
        }

        private void OnClickedRdoVariable(object sender, System.EventArgs e)
        {
            if (_isStateChanging)
            {
                return;
            }
            CtrlManager( );
            ChartRedraw();
        }

        private void OnClickedRdoConstant(object sender, System.EventArgs e)
        {
            if (_isStateChanging)
            {
                return;
            }
            CtrlManager();
            ChartRedraw();
        }


        private void txtCv_TextChanged(object sender, System.EventArgs e)
        {
            if (_isStateChanging)
            {
                return;
            }
            ChartRedraw( );
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string file = "";
            OpenFileDialog fOpenDialog = new OpenFileDialog();
            fOpenDialog.Filter = TM._LS("IDS_CMD_CVLOGPFUNC_FILTER") + "(*.gcp)|*.gcp||";
            fOpenDialog.FileName = "";
            fOpenDialog.DefaultExt = "gcp";
            if (fOpenDialog.ShowDialog() == DialogResult.OK)
            {
                file = fOpenDialog.FileName;
            }
            else return;
            List<string> values = new List<string>();
            UtilFunction.Instance.ImportData(file, ref values);
            SetGirdData(values);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog fSaveDialog = new SaveFileDialog();
            fSaveDialog.ShowHelp = true;
            fSaveDialog.Filter = TM._LS("IDS_CMD_CVLOGPFUNC_FILTER") + "(*.gcp)|*.gcp||";
            fSaveDialog.DefaultExt = "gcp";

            if (fSaveDialog.ShowDialog() == DialogResult.OK)
            {
                string file = fSaveDialog.FileName;
                if (file != null && file != string.Empty)
                {
                    if (!file.Contains(".gcp"))
                    {
                        file += ".gcp";
                    }
                    List<string> values = new List<string>( );
                    this.GetGridData(ref values);
                    UtilFunction.Instance.ExportData(file, values);
                }
            }
        }

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            if (Dlg2Data() == false)
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            docPoint.attrAdapter.AddCpfc(FuntD);
		}

		private void btnModify_Click(object sender, System.EventArgs e)
		{
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            if (Dlg2Data() == false)
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();

            CurKey = docPoint.attrAdapter.GetCpfcKey(this.lstFunction.SelectedItems[0].Text);
            docPoint.attrAdapter.ModifyCpfc(CurKey, FuntD);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            List<uint> aKey = new List<uint>();
            uint key;
            foreach (ListViewItem item in this.lstFunction.SelectedItems)
            {
                key = docPoint.attrAdapter.GetCpfcKey(item.Text);
                if (key < 1)
                {
                    continue;
                }
                aKey.Add(key);
            }
            docPoint.attrAdapter.DelCpfc(aKey.ToArray());
		}


		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void lstFunction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (_isListChanging)
            {
                return;
            }
            if (this.lstFunction.SelectedItems.Count == 0)
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            this.CurKey = docPoint.attrAdapter.GetCpfcKey(this.lstFunction.SelectedItems[0].Text);
            this.Data2Dlg();
        }

        #endregion

        #region GridPreComponent callback function
        private void OnValidateError( GridValidateErrorInfo errorInfo )
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
        }

        private bool OnInsertRecord( int rowIndex )
        {
            GridValidateErrorInfo validReturn = this.GManager.ValidateRowValues(rowIndex);
            if (validReturn.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(validReturn, this.GManager);
                return false;
            }
            return ChartRedraw();
        }

        private bool OnModifyRecord( int rowIndex , object DBKeyPrevious )
        {
            GridValidateErrorInfo validReturn = this.GManager.ValidateRowValues(rowIndex);
            if (validReturn.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(validReturn, this.GManager);
                return false;
            }
            return ChartRedraw();
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            //************ data validation ****************
            object data;
            double val = 0.0;
            int rCnt = dt.Rows.Count;
            int cCnt = dt.Columns.Count;
            if (this.GManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }
                for (int row = 0; row < rCnt; ++row)
                {
                    for (int col = 0; col < cCnt; ++col)
                    {
                        data = dt.Rows[row][col];
                        if (colIndex + col == 1) // p
                        {
                            if (System.DBNull.Value.Equals(data) == true)
                            {
                                return false;
                            }
                            if (double.TryParse(data.ToString(), out val) == false)
                            {
                                return false;
                            }
                        }
                        else if (colIndex + col == 2) // Cv
                        {
                            if (double.TryParse(data.ToString(), out val) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                DataRow row1 = null;
                this.GManager.BeginUpdate();
                this.GManager.LockUniqueContraints();
                for (int i = 0; i < rCnt; ++i)
                {
                    row1 = this.GManager.GetNewRow();
                    for (int j = 0; j < cCnt && j < row1.Table.Columns.Count; ++j)
                    {
                        row1[j] = dt.Rows[i][j];
                    }
                    if (this.GManager.InsertRecord(row1) == false)
                    {
                        this.GManager.UnLockUniqueContraints();
                        this.GManager.EndUpdate();
                        return false;
                    }
                }
                this.GManager.UnLockUniqueContraints();
                this.GManager.EndUpdate();
            }
            else // modify
            {
                for (int row = 0; row < rCnt; ++row)
                {
                    for (int col = 0; col < cCnt; ++col)
                    {
                        data = dt.Rows[row][col];
                        if (colIndex + col == 1) // p
                        {
                            if (System.DBNull.Value.Equals(data) == true)
                            {
                                return false;
                            }
                            if (double.TryParse(data.ToString(), out val) == false)
                            {
                                return false;
                            }
                        }
                        else if (colIndex + col == 2) // Cv
                        {
                            if (double.TryParse(data.ToString(), out val) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                this.GManager.BeginUpdate();
                this.GManager.LockUniqueContraints();
                DataTable aTable = this.GManager.GetDataTable();
                for (int i = 0; i < rCnt && rowIndex - 1 + i < aTable.Rows.Count; ++i)
                {
                    for (int j = 0; j < cCnt && colIndex - 1 + j < aTable.Columns.Count; ++j)
                    {
                        aTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }
                this.GManager.UnLockUniqueContraints();
                this.GManager.EndUpdate();
            }
            //*********************************************
            this.GManager.Refresh();
            this.GManager.EndEdit();
            return ChartRedraw( );
        }
        #endregion

        #region Online Helper
        // Online Helper
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
            {
                return;
            }
            FormMainBase mainFrm = docPoint.CtrlManager.FormMain;
            if (mainFrm == null)
            {
                return;
            }
            mainFrm.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion
    }
}
