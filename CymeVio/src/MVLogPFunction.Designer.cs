using System;
using GTS2D_adp;
using MAF.UI.Forms.Chart;

namespace CymeVio
{
    partial class MVLogPFunction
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
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this._grpMvLogPDataCurve = new System.Windows.Forms.GroupBox();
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
            this.lblName = new System.Windows.Forms.Label();
            this._grpName = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this._grpData = new System.Windows.Forms.GroupBox();
            this._grpUseType = new System.Windows.Forms.GroupBox();
            this.untConstant = new GTS2D_adp.UnitLable(this.components);
            this.edtConstant = new GTS2D_adp.UnitText(this.components);
            this.rdoVariable = new System.Windows.Forms.RadioButton();
            this.rdoConstant = new System.Windows.Forms.RadioButton();
            this._grpMvLogPDataCurve.SuspendLayout();
            this._panelChart.SuspendLayout();
            this._panelGrid.SuspendLayout();
            this._grpName.SuspendLayout();
            this._grpData.SuspendLayout();
            this._grpUseType.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpMvLogPDataCurve
            // 
            this._grpMvLogPDataCurve.Controls.Add(this.btnExport);
            this._grpMvLogPDataCurve.Controls.Add(this._panelChart);
            this._grpMvLogPDataCurve.Controls.Add(this.btnImport);
            this._grpMvLogPDataCurve.Controls.Add(this._panelGrid);
            this._grpMvLogPDataCurve.Location = new System.Drawing.Point(149, 75);
            this._grpMvLogPDataCurve.Name = "_grpMvLogPDataCurve";
            this._grpMvLogPDataCurve.Size = new System.Drawing.Size(641, 357);
            this._grpMvLogPDataCurve.TabIndex = 4;
            this._grpMvLogPDataCurve.TabStop = false;
            this._grpMvLogPDataCurve.Text = "log Mv - log P 데이터";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(106, 326);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "내보내기 ...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // _panelChart
            // 
            this._panelChart.Controls.Add(this._chtFunc);
            this._panelChart.Location = new System.Drawing.Point(212, 20);
            this._panelChart.Name = "_panelChart";
            this._panelChart.Size = new System.Drawing.Size(423, 329);
            this._panelChart.TabIndex = 1;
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
            // 
            // 
            // 
            this._chtFunc.Legend.Location = new System.Drawing.Point(360, 54);
            this._chtFunc.Legends.Add(this._chtFunc.Legend);
            this._chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this._chtFunc.Location = new System.Drawing.Point(3, 3);
            this._chtFunc.Name = "_chtFunc";
            this._chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this._chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this._chtFunc.Size = new System.Drawing.Size(417, 323);
            this._chtFunc.TabIndex = 0;
            // 
            // 
            // 
            this._chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this._chtFunc.Titles.Add(this._chtFunc.Title);
            this._chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(6, 326);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 23);
            this.btnImport.TabIndex = 0;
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
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(632, 443);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(715, 443);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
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
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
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
            this._grpName.Location = new System.Drawing.Point(12, 17);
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
            this.txtName.Size = new System.Drawing.Size(251, 21);
            this.txtName.TabIndex = 1;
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
            // _grpUseType
            // 
            this._grpUseType.Controls.Add(this.untConstant);
            this._grpUseType.Controls.Add(this.edtConstant);
            this._grpUseType.Controls.Add(this.rdoVariable);
            this._grpUseType.Controls.Add(this.rdoConstant);
            this._grpUseType.Location = new System.Drawing.Point(345, 17);
            this._grpUseType.Name = "_grpUseType";
            this._grpUseType.Size = new System.Drawing.Size(445, 46);
            this._grpUseType.TabIndex = 1;
            this._grpUseType.TabStop = false;
            this._grpUseType.Text = "Mv 값";
            // 
            // untConstant
            // 
            this.untConstant.AutoSize = true;
            this.untConstant.Location = new System.Drawing.Point(366, 21);
            this.untConstant.Name = "untConstant";
            this.untConstant.Size = new System.Drawing.Size(65, 12);
            this.untConstant.TabIndex = 3;
            this.untConstant.Text = "mm^2/tonf";
            this.untConstant.UnitType = gdbAdapter.D_UNITSYS._PRESSURE;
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
            this.edtConstant.UnitType = gdbAdapter.D_UNITSYS._PRESSURE;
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
            // MVLogPFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(802, 478);
            this.Controls.Add(this._grpUseType);
            this.Controls.Add(this._grpMvLogPDataCurve);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this._grpName);
            this.Controls.Add(this._grpData);
            this.Name = "MVLogPFunction";
            this.Text = "log Mv - log P 곡선 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this._grpMvLogPDataCurve.ResumeLayout(false);
            this._panelChart.ResumeLayout(false);
            this._panelGrid.ResumeLayout(false);
            this._panelGrid.PerformLayout();
            this._grpName.ResumeLayout(false);
            this._grpName.PerformLayout();
            this._grpData.ResumeLayout(false);
            this._grpUseType.ResumeLayout(false);
            this._grpUseType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _grpMvLogPDataCurve;
        private System.Windows.Forms.Panel _panelChart;
        private MIDASChartComponent _chtFunc;
        private System.Windows.Forms.Panel _panelGrid;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent _edgFuncGrid;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox _grpName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox _grpData;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox _grpUseType;
        private System.Windows.Forms.RadioButton rdoVariable;
        private System.Windows.Forms.RadioButton rdoConstant;
        private GTS2D_adp.UnitLable untConstant;
        private GTS2D_adp.UnitText edtConstant;
    }
}
