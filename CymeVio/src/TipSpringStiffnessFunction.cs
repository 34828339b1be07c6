/*
 * Drives a dialog for editing tip spring stiffness functions: a grid of displacement and force
 * rows, a line chart of those rows, and a list of the functions stored in the document database.
 * Picking a list entry loads that function into the grid and the chart. Grid inserts, edits,
 * deletes and pastes redraw the chart. Add and Modify read the grid into FuntD through Dlg2Data
 * and pass it to the database adapter. The list changes only when the database reports the change
 * back through notifyUpdate, which reaches the form while its window handle exists, and _curKey
 * links the selected entry to the record that Modify writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public class TipSpringStiffnessFunction : SFormBase, DBUpdateConnector
    {
        #region Designer Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModify;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private BCGSoft.Controls.Shared.PanelEx panelGrid;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private BCGSoft.Controls.Shared.PanelEx panelListView;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls. The button, label, column and caption texts set here
        /// are replaced by ApplyLanguage, which the constructor runs right after this.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panelGrid = new BCGSoft.Controls.Shared.PanelEx();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.panelListView = new BCGSoft.Controls.Shared.PanelEx();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.panelGrid.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(649, 352);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(481, 352);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(730, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(565, 352);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            // 
            // 
            // 
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            // 
            // 
            // 
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(386, 46);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chtFunc.Size = new System.Drawing.Size(419, 300);
            this.chtFunc.TabIndex = 14;
            // 
            // 
            // 
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(57, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.txtName.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.edgFuncGrid);
            this.panelGrid.Location = new System.Drawing.Point(149, 46);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(231, 300);
            this.panelGrid.TabIndex = 19;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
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
            this.edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.edgFuncGrid.Size = new System.Drawing.Size(231, 300);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // panelListView
            // 
            this.panelListView.Controls.Add(this.lstFunction);
            this.panelListView.Location = new System.Drawing.Point(12, 46);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new System.Drawing.Size(132, 300);
            this.panelListView.TabIndex = 20;
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(132, 300);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // TipSpringStiffnessFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(817, 382);
            this.Controls.Add(this.panelListView);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "TipSpringStiffnessFunction";
            this.Text = "선단스프링강성 함수 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.panelListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Field
        /// <summary>
        /// Receives the function that Dlg2Data assembles from the name box and the grid;
        /// AddFunction and ModifyFunction hand this object to the database adapter.
        /// </summary>
        private gdbAdapter.T_FDFC_CS _funtD = new T_FDFC_CS();

        private string[] orgGridTitle = { TM._LS("IDS_CMD_SHEARSTFNFUNC_DISPL"), TM._LS("IDS_CMD_SPRO_TIP_BEARING") };

        /// <summary>
        /// Database key of the function whose data was last loaded. A caller may set it through
        /// CurKey before the form loads so that OnLoadForm preselects that function; list selection
        /// overwrites it, and ModifyFunction writes to this key.
        /// </summary>
        private uint _curKey;
        public uint CurKey
        {
            get { return _curKey; }
            set
            {
                _curKey = value;
            }
        }
        public gdbAdapter.T_FDFC_CS FuntD
        {
            get { return _funtD; }
            set
            {
                _funtD = value;
            }
        }
        /// <summary>
        /// Header text of the displacement column, with the current length unit on a second line.
        /// The same string is the DataTable column name, so Dlg2Data and ChartRedraw look cells up
        /// by this exact text.
        /// </summary>
        private string sbXColumnTitle = String.Format(TM._LS("IDS_CMD_SHEARSTFNFUNC_DISPL") + "\n({0})", cAdapter.GetCurLengthString());
        /// <summary>
        /// Header and DataTable column name of the force column, with the current force unit on a
        /// second line; it is also used as the chart's Y axis title.
        /// </summary>
        private string sbValueTitle = String.Format(TM._LS("IDS_CMD_SHEARSTFNFUNC_FRICTION") + "\n({0})", cAdapter.GetCurForceString());
        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        private MAF.UI.Forms.Chart.ChartManager _chtManager;
        /// <summary>
        /// Axis ranges reused on every redraw; ChartRedraw overwrites Min, Max and Interval each
        /// time before passing both to the chart manager.
        /// </summary>
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoX = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoY = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
        /// <summary>
        /// Holds the single line series handed to the chart manager; it is cleared and refilled on
        /// every redraw.
        /// </summary>
        private List<Syncfusion.Windows.Forms.Chart.ChartSeries> _series = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
        /// <summary>
        /// Set by InsertItem just before it selects a new list entry, so that the next
        /// SelectedIndexChanged skips reloading the grid and chart; the handler clears it again.
        /// </summary>
        private bool bFunctionChanging;
        #endregion

        /// <summary>
        /// The order matters: handlers are attached before the table is built, GManager must be set
        /// before InitializeTable uses it, and _chtManager must exist before InitCtrls runs on
        /// Load.
        /// </summary>
        public TipSpringStiffnessFunction()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
            GManager = edgFuncGrid.GridManager;
            InitializeTable();

            _chtManager = chtFunc.GetManager();
        }

        ~TipSpringStiffnessFunction()
        {
        }

        /// <summary>
        /// Replaces the designer texts with localized strings looked up by resource ID.
        /// </summary>
        protected override void ApplyLanguage()
        {
            // Control String Resource
            btnDelete.Text = TM._LS("IDS_DEL");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnModify.Text = TM._LS("IDS_MODIFY");
            lblName.Text = TM._LS("IDS_NAME");

            columnHeader.Text = TM._LS("IDS_NAME");

            this.Text = TM._LS("IDS_CMD_TIPSPRINGFUNC");
        }

        /// <summary>
        /// Runs from OnLoadForm. It switches off chart features such as the toolbar, legend,
        /// tooltips and context menu, leaves zoom on, and applies the shared chart font, background
        /// brush and black axes.
        /// </summary>
        public override void InitCtrls()
        {
            _chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);

            Syncfusion.Windows.Forms.Chart.ChartAxis axis = _chtManager.GetPrimaryXAxis();
            axis.Font = CommonParam.chartFont;
            axis = _chtManager.GetPrimaryYAxis();
            axis.Font = CommonParam.chartFont;

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Returns false without touching the database when the name is blank, when the pending
        /// grid edit cannot be saved, or when any row holds a null or unparsable value; in that
        /// last case FuntD is left holding only the rows read before the bad one.
        /// </summary>
        public override bool Dlg2Data()
        {
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // A cell still being edited has not reached the DataTable yet, so it is saved first or
            // the last typed value would be lost.
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing())
                    return false;
            }

            // FuntD is reset before filling, so its points are exactly the grid's rows in grid
            // order.
            FuntD.Initialize();

            // Grid row 0 is the header row, so data rows start at index 1.
            for (int i = 1; i < GManager.GetRowCount(); ++i)
            {
                gdbAdapter.T_FDFC_BASE_CS funcUnit = new T_FDFC_BASE_CS();
                object value = GManager.GetDataValue(i, sbXColumnTitle);
                if (DBNull.Value.Equals(value))
                    return false;
                if (!Double.TryParse(value.ToString(), out funcUnit.dDisplacement))
                    return false;
                value = GManager.GetDataValue(i, sbValueTitle);
                if (DBNull.Value.Equals(value))
                    return false;
                if (!Double.TryParse(value.ToString(), out funcUnit.dForce))
                    return false;

                FuntD.aData.Add(funcUnit);
            }

            // The name is set only after every row has been read, so a failed read leaves the old
            // name in FuntD.
            FuntD.strName = txtName.Text;

            return true;
        }

        #region Method
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);

            lstFunction.SelectedIndexChanged += new EventHandler(lstFunction_SelectedIndexChanged);
            btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            btnModify.Click += new System.EventHandler(this.btnModify_Click);
            btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
        }

        /// <summary>
        /// Hooks the grid manager's insert, modify, delete, paste and validation callbacks, creates
        /// the two-column table, makes columns 1 and 2 right-aligned double text boxes, and sets
        /// widths of 30, 100 and 80 for the header column and the two data columns, with a 50-pixel
        /// header row that fits the two-line titles.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new MAF.UI.Forms.Grid.GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnPasteClipboard);

            // Set DataTable
            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> rangeStyles = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 2), typeof(double));
            rangeStyles.Add(rangeStyle);
            GManager.SetGridRangeStyles(rangeStyles);

            List<Syncfusion.Windows.Forms.Grid.GridColWidth> colWidths = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
            colWidths.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));    // Header 
            colWidths.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 100));
            colWidths.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 80));
            GManager.SetColWidthInfo(colWidths);

            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> rowHeights = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
            rowHeights.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(rowHeights);

            GManager.SetPreOrderList(1, 0);    // No Sorting
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Fills the list with one entry per function key reported by the database. Entries carry
        /// only the name, so later code finds a function's key by looking up that name.
        /// </summary>
        private void InitList()
        {
            DBAdapter dp = DBAdapter.GetDocPoint();
            dp.isConnectDB();
            uint[] keyList;
            dp.attrAdapter.GetFdfcKeyList(out keyList);
            gdbAdapter.T_FDFC_CS funcD = new T_FDFC_CS();
            ListViewItem item = new ListViewItem();
            foreach (uint key in keyList)
            {
                // The same funcD object is reused for every key, so it is reset before each read.
                funcD.Initialize();
                dp.attrAdapter.GetFdfc(key, funcD);

                item = new ListViewItem();
                item.Text = funcD.strName;
                lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the points of the given function. The updates are
        /// batched between BeginUpdate and EndUpdate, and the cursor is then put on the first data
        /// cell, row 1 column 1.
        /// </summary>
        private void InitGrid(gdbAdapter.T_FDFC_CS functionData)
        {
            DataTable dt = _gridManager.GetDataTable();
            GManager.BeginUpdate();
            dt.Clear();
            for (int i = 0; i < functionData.aData.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = functionData.aData[i].dDisplacement;
                dr[1] = functionData.aData[i].dForce;
                dt.Rows.Add(dr);
            }
            GManager.EndUpdate();
            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Defines the table behind the grid. Both columns are non-null doubles defaulting to 0.0,
        /// and displacement is Unique, so a second row with the same displacement is rejected.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("Function");

            DataColumn dcol = dt.Columns.Add(sbXColumnTitle);
            dcol.DataType = typeof(double);
            dcol.DefaultValue = 0.0;
            dcol.AllowDBNull = false;
            dcol.Unique = true;

            dcol = dt.Columns.Add(sbValueTitle);
            dcol.DataType = typeof(double);
            dcol.DefaultValue = 0.0;
            dcol.AllowDBNull = false;

            GManager.SetDataTable(dt);
        }

        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        /// <summary>
        /// Rebuilds the chart from the grid rows and returns false when there is no row at index 1
        /// to plot or when the chart manager rejects the series. Grid and paste callbacks return
        /// this result, so it decides whether their change is accepted.
        /// </summary>
        private bool ChartRedraw()
        {
            if (GManager.GetRowCount() < 2) return false;

            Syncfusion.Windows.Forms.Chart.ChartSeries series = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            series.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            series.Style.Border.Width = 2;
            series.Style.Interior = CommonParam.syncBrushChartLine;

            _series.Clear();

            double x = 0;
            double y = 0;
            double maxX = Double.MinValue;
            double minX = Double.MaxValue;
            double maxY = Double.MinValue;
            double minY = Double.MaxValue;
            for (int i = 1; i < GManager.GetRowCount(); ++i)
            {

                // The casts rely on the double column types set in SetTableData.
                x = (double)GManager.GetDataValue(i, sbXColumnTitle);
                y = (double)GManager.GetDataValue(i, sbValueTitle);

                maxX = Math.Max(maxX, x);
                minX = Math.Min(minX, x);
                maxY = Math.Max(maxY, y);
                minY = Math.Min(minY, y);

                series.Points.Add(x, y);
            }

            _series.Add(series);
            _chtManager.ChartSeriesClear();

            _chtManager.SetXAxisPlotPoint(2);
            _chtManager.SetYAxisPlotPoint(2);

            _chtManager.SetChartAxisTitleName(sbXColumnTitle, sbValueTitle);

            if (!_chtManager.SetSeriesData(_series))
                return false;

            _chtMinMaxInfoX.Min = minX;
            _chtMinMaxInfoX.Max = maxX;
            _chtMinMaxInfoY.Min = minY;
            _chtMinMaxInfoY.Max = maxY;

            // The tick interval is a tenth of the larger of the widest absolute value and the
            // span. For X values -0.02 and 0.05, the widest absolute value is 0.05 and the span
            // 0.07, so the interval is 0.007. If every value is zero, the interval is zero.
            double interval = Math.Max(Math.Abs(maxX), Math.Abs(minX));
            interval = Math.Max(interval, maxX - minX);
            _chtMinMaxInfoX.Interval = interval / 10;

            interval = Math.Max(Math.Abs(maxY), Math.Abs(minY));
            interval = Math.Max(interval, maxY - minY);
            _chtMinMaxInfoY.Interval = interval / 10;
            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Writes the grid and name to the database as a new function. The list is not touched
        /// here; it gains the entry when the database later reports an FDFC_ADD update.
        /// </summary>
        private bool AddFunction()
        {
            if (!Dlg2Data()) return false;

            DBAdapter dp = DBAdapter.GetDocPoint();
            dp.isConnectDB();

            if (!dp.attrAdapter.AddFdfc(FuntD)) return false;

            return true;
        }

        /// <summary>
        /// Requires a selected list entry and valid grid data. The record written is the one under
        /// _curKey, which was set when the selection last loaded a function, when InsertItem
        /// selected an added one, or when a caller set CurKey.
        /// </summary>
        private bool ModifyFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            if (!Dlg2Data()) return false;

            DBAdapter dp = DBAdapter.GetDocPoint();
            if (!dp.isConnectDB()) return false;
            ListViewItem item = lstFunction.SelectedItems[0];

            dp.attrAdapter.GetFdfcKey(item.Text);
            if (!dp.attrAdapter.ModifyFdfc(_curKey, FuntD)) return false;

            return true;
        }

        /// <summary>
        /// Deletes every selected entry in one call, finding each key by the entry's name; keys
        /// below 1 are left out. The list is updated afterwards through the FDFC_DEL update.
        /// </summary>
        private bool DeleteFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            DBAdapter dp = DBAdapter.GetDocPoint();
            dp.isConnectDB();

            List<uint> delKeyList = new List<uint>();
            uint key;
            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                key = dp.attrAdapter.GetFdfcKey(item.Text);
                if (key >= 1)
                    delKeyList.Add(key);

            }
            if (!dp.attrAdapter.DelFdfc(delKeyList.ToArray())) return false;

            return true;
        }


        // DBUpdateConnector을 재정의합니다.
        // 부모 폼에서 데이터베이스의 변경 메시지가 발생하면 이 멤버 함수를 호출합니다.
        // gdbAdapter.D_UPDATE.cs 파일에 Event 코드가 정의되어 있습니다.
        // 버퍼에서 이벤트를 발생시킨 해당 데이터불러 처리 합니다.
        // ( UI 데이터의 조작 )

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the buffer-after hint is handled; every other hint is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            UpdateBuffer();
        }

        /// <summary>
        /// Walks the update buffer, in which UpdateCommand and UpdateKey are parallel arrays, and
        /// applies each add, delete or modify command for functions to the list. Only the add
        /// command uses the key; delete and modify act on the current selection.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter dp = DBAdapter.GetDocPoint();
            if (dp == null) return;

            if (dp.NCurrentBufferSize < 1)  // 버퍼사이즈가 적은 경우 처리
                return;

            uint key = 0;
            for (int i = 0; i < dp.NCurrentBufferSize; i++)
            {
                int cmd = dp.UpdateCommand[i];
                key = (uint)dp.UpdateKey[i];

                if (cmd == D_CMD.FDFC_ADD)
                    InsertItem(key);
                else if (cmd == D_CMD.FDFC_DEL)
                    DeleteItem();
                else if (cmd == D_CMD.FDFC_MFS)
                    ModifyItem();
            }
        }

        /// <summary>
        /// Reads the new function by key and appends its name to the list. It then clears every
        /// selection and selects the new last entry, setting bFunctionChanging first so the grid
        /// that already holds the added data is not reloaded.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dp = DBAdapter.GetDocPoint();
            if (!dp.isConnectDB()) return;

            gdbAdapter.T_FDFC_CS funcD = new T_FDFC_CS();
            if (!dp.attrAdapter.GetFdfc(key, funcD)) return;

            ListViewItem item = new ListViewItem();
            item.Text = funcD.strName;
            lstFunction.Items.Add(item);

            foreach (ListViewItem lv in lstFunction.Items)
            {
                lv.Selected = false;
            }
            int idx = lstFunction.Items.Count - 1;
            _curKey = key;
            bFunctionChanging = true;
            lstFunction.Items[idx].Selected = true;
            lstFunction.EnsureVisible(idx);
        }

        /// <summary>
        /// Removes the first selected entry, so it depends on the deleted function still being
        /// selected. When entries remain and none is still selected, the first one is selected,
        /// which loads it into the grid; when none remain, the grid table is emptied.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
            if (lstFunction.SelectedItems.Count > 0) return;
            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
                lstFunction.EnsureVisible(0);
            }
            else
            {
                DataTable dataTable = _gridManager.GetDataTable();
                dataTable.Clear();
            }
        }

        /// <summary>
        /// Renames the selected entry to the text now in the name box, which is the name that was
        /// just written by Modify.
        /// </summary>
        private void ModifyItem()
        {
            ListViewItem item = lstFunction.SelectedItems[0];
            item.Text = txtName.Text;
            item.Selected = true;
        }
        #endregion

        /// <summary>
        /// Registering here, and leaving in OnHandleDestroyed, limits notifyUpdate calls to the
        /// time the window exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            //관리자 클래스에서 해제
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Configures the chart, fills the list, and when a key was given through CurKey, selects
        /// that function by name; the selection change then loads its grid and chart.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();
            if (_curKey > 0)
            {
                DBAdapter dp = DBAdapter.GetDocPoint();
                dp.isConnectDB();
                gdbAdapter.T_FDFC_CS funcD = new gdbAdapter.T_FDFC_CS();
                dp.attrAdapter.GetFdfc(_curKey, funcD);
                ListViewRows.SelectByText(lstFunction, funcD.strName);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null)
                return;

            ModifyFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null)
                return;

            DeleteFunction();
        }

        /// <summary>
        /// Loads the selected function: finds its key by name, stores it in _curKey, and fills the
        /// name box, grid and chart. A change with nothing selected, such as the deselection in
        /// InsertItem, does nothing.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFunctionChanging)
            {
                bFunctionChanging = false;
                return;
            }
            if (lstFunction.SelectedItems.Count == 0)
                return;
            DBAdapter dp = DBAdapter.GetDocPoint();
            dp.isConnectDB();
            ListViewItem item = lstFunction.SelectedItems[0];
            _curKey = dp.attrAdapter.GetFdfcKey(item.Text);
            T_FDFC_CS funcD = new T_FDFC_CS();
            dp.attrAdapter.GetFdfc(_curKey, funcD);
            txtName.Text = funcD.strName;
            InitGrid(funcD);
            ChartRedraw();
        }

        #region Grid Method
        /// <summary>
        /// Shows the message for a validation error that the grid manager reports.
        /// </summary>
        private void OnValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// A new grid row is rejected by returning false when its values fail validation; otherwise
        /// the chart is redrawn and its result decides acceptance.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo validateErrorInfo = GManager.ValidateRowValues(rowIndex);
            if (validateErrorInfo.ErrorCode != MAF.UI.Forms.Grid.GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(validateErrorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Same check as OnInsertRecord, for an edited row.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo validateErrorInfo = GManager.ValidateRowValues(rowIndex);
            if (validateErrorInfo.ErrorCode != MAF.UI.Forms.Grid.GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(validateErrorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Checks pasted values before writing any of them. When the new-record row is the target,
        /// the paste must start in the displacement column: each pasted row's first cell must be a
        /// number and, with two columns, the second as well, and each row is then inserted as a new
        /// record. Otherwise the pasted block overwrites existing cells starting at the target, and
        /// only cells that land in column 1 or 2 are checked.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, System.Data.DataTable dt)
        {
            int insertCount = dt.Rows.Count;
            int insertColCount = dt.Columns.Count;

            object dataObj;
            double val;
            if (GManager.IsAddNew())
            {
                if (colIndex != 1)
                    return false;
                for (int i = 0; i < insertCount; ++i)
                {
                    dataObj = dt.Rows[i][0];
                    if (DBNull.Value.Equals(dataObj))
                        return false;
                    if (!double.TryParse(dataObj.ToString(), out val))
                        return false;

                    if (insertColCount == 2)
                    {
                        dataObj = dt.Rows[i][1];
                        if (!double.TryParse(dataObj.ToString(), out val))
                            return false;
                    }
                }

                DataRow drNewRow = null;
                GManager.BeginUpdate();
                // Unique constraints are locked while rows are written, so the displacement
                // column's uniqueness does not reject a row midway through the batch.
                GManager.LockUniqueContraints();
                for (int i = 0; i < insertCount; ++i)
                {
                    drNewRow = GManager.GetNewRow();
                    for (int j = 0; j < insertColCount && j < drNewRow.Table.Columns.Count; ++j)
                    {
                        drNewRow[j] = dt.Rows[i][j];
                    }
                    if (!GManager.InsertRecord(drNewRow))
                    {
                        GManager.UnLockUniqueContraints();
                        GManager.EndUpdate();
                        return false;
                    }
                }
                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }
            else
            {
                for (int i = 0; i < insertCount; ++i)
                {
                    for (int j = 0; j < insertColCount; ++j)
                    {
                        dataObj = dt.Rows[i][j];

                        if (colIndex + j == 1) // 변위
                        {
                            if (DBNull.Value.Equals(dataObj))
                                return false;
                            if (!double.TryParse(dataObj.ToString(), out val))
                                return false;

                        }
                        else if (colIndex + j == 2) // 하중
                        {
                            if (!double.TryParse(dataObj.ToString(), out val))
                                return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();
                DataTable dtGridTable = GManager.GetDataTable();
                for (int i = 0; i < insertCount && rowIndex - 1 + i < dtGridTable.Rows.Count; ++i)
                {
                    for (int j = 0; j < insertColCount && colIndex - 1 + j < dtGridTable.Columns.Count; ++j)
                    {
                        // Grid rows and columns are one ahead of the DataTable because of the
                        // headers. A 2-by-2 block pasted at grid row 3, column 1 fills table rows
                        // 2 and 3 in columns 0 and 1.
                        dtGridTable.Rows[(rowIndex - 1 + i)][(colIndex - 1 + j)] = dt.Rows[i][j];
                    }
                }
                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }
            GManager.Refresh();
            GManager.EndEdit();

            return ChartRedraw();
        }
        #endregion

        /// <summary>
        /// Passes F1 help to the main form's online help, but only while the database connection is
        /// reported as open and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dp = DBAdapter.GetDocPoint();

            if (!dp.isConnectDB())
                return;

            FormMainBase mainForm = dp.CtrlManager.FormMain;

            if (mainForm != null)
                mainForm.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
