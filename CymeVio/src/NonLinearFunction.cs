/*
 * Implements a dialog for defining named functions of shear stress τ against normal stress σ. Each
 * function is a list of (σ, τ) points edited in a grid, drawn as a line chart, and stored through
 * DBAdapter's attribute adapter. The list on the left holds only function names, and a name is
 * looked up again to get the database key whenever a function is selected or deleted. The Add,
 * Modify and Delete buttons only write to the database; the list itself changes afterwards, when
 * the database change notification arrives through notifyUpdate and UpdateBuffer. Grid callbacks
 * redraw the chart after every insert, edit, delete or paste, so the chart always follows the
 * grid's DataTable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using BCGSoft.Controls.Shared;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Modal editor for nonlinear σ–τ functions; it also implements DBUpdateConnector so it can
    /// receive database change notifications while its window handle exists.
    /// </summary>
    public class NonLinearFunction : SFormBase, DBUpdateConnector
    {
        #region Designer Variable...

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Panel panelGird;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer-created component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the name list at the left, the σ/τ grid in the middle, the chart at the
        /// right, and the action buttons along the bottom; the Korean texts set here are replaced
        /// by ApplyLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelGird = new System.Windows.Forms.Panel();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panelList.SuspendLayout();
            this.panelGird.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.lstFunction);
            this.panelList.Location = new System.Drawing.Point(15, 41);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(120, 300);
            this.panelList.TabIndex = 0;
            // 
            // panelGird
            // 
            this.panelGird.Controls.Add(this.edgFuncGrid);
            this.panelGird.Location = new System.Drawing.Point(140, 41);
            this.panelGird.Name = "panelGird";
            this.panelGird.Size = new System.Drawing.Size(200, 300);
            this.panelGird.TabIndex = 1;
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
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(120, 300);
            this.lstFunction.TabIndex = 13;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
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
            this.edgFuncGrid.Size = new System.Drawing.Size(200, 300);
            this.edgFuncGrid.TabIndex = 2;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(612, 348);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(695, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(528, 348);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 22;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(437, 348);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(342, 40);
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
            this.chtFunc.TabIndex = 21;
            ((Syncfusion.Windows.Forms.Chart.ChartDockControl)(this.chtFunc.Title)).Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(62, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.txtName.TabIndex = 20;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 19;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NonLinearFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(781, 382);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panelGird);
            this.Controls.Add(this.panelList);
            this.Name = "NonLinearFunction";
            this.Text = "비선형함수 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelList.ResumeLayout(false);
            this.panelGird.ResumeLayout(false);
            this.panelGird.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor & Destructor...

        /// <summary>
        /// Order matters here: GManager must be taken from the grid before InitializeTable uses it.
        /// _chtManager is set last, so InitCtrls can only run later, and it does, from OnLoadForm.
        /// </summary>
        public NonLinearFunction()
        {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();

            GManager = edgFuncGrid.GridManager;

            string[] titles = ColumnTitles();
            sbXColumnTitle = titles[0];
            sbValueTitle = titles[1];
            InitializeTable();

            _chtManager = chtFunc.GetManager();
        }

        /// <summary>
        /// Unsubscribes the same handlers that InitHandler attached.
        /// </summary>
        ~NonLinearFunction()
        {
            this.FreeHandler();
        }

        #endregion

        #region Member Variable...

        /// <summary>
        /// Database key of the function last selected in the list; ModifyNlfc writes to this key,
        /// and a nonzero value set before loading selects that function on open.
        /// </summary>
        private uint _curKey;
        private GridPreManager _gridManager;
        private ChartManager _chtManager;

        /// <summary>
        /// Buffer that Dlg2Data fills from the dialog and that AddNlfc and ModifyNlfc send to the
        /// database.
        /// </summary>
        T_NLFC_CS _nlfcData = new T_NLFC_CS();
        string[] orgGridTitle = new string[] { "σ", "τ" };

        /// <summary>
        /// Both titles serve three purposes at once: DataTable column name, lookup key for
        /// GetDataValue, and chart axis title. The "\n" puts the stress unit on a second header
        /// line. They are built once when the form is created.
        /// </summary>
        string sbXColumnTitle = string.Format("σ\n({0})", gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
        string sbValueTitle = string.Format("τ\n({0})", gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._STRESS));

        /// <summary>
        /// Axis ranges reused by every ChartRedraw call; only their fields are overwritten.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);

        /// <summary>
        /// The function table the dialog edits, and the grid's two column titles (also the chart's
        /// axis titles). The anisotropy function dialog derives from this one and names its own
        /// table and titles here; FuntD then holds its points as (σ, τ) = (x, y).
        /// </summary>
        protected virtual string[] ColumnTitles() { return new[] { sbXColumnTitle, sbValueTitle }; }
        protected virtual int GetKeyList(DBAdapter da, out uint[] keys) { return da.attrAdapter.GetNlfcKeyList(out keys); }
        protected virtual bool GetRecord(DBAdapter da, uint key, T_NLFC_CS d) { return da.attrAdapter.GetNlfc(key, d); }
        protected virtual uint GetRecordKey(DBAdapter da, string name) { return da.attrAdapter.GetNlfcKey(name); }
        protected virtual bool AddRecord(DBAdapter da, T_NLFC_CS d) { return da.attrAdapter.AddNlfc(d); }
        protected virtual bool ModifyRecord(DBAdapter da, uint key, T_NLFC_CS d) { return da.attrAdapter.ModifyNlfc(key, d); }
        protected virtual bool DelRecords(DBAdapter da, uint[] keys) { return da.attrAdapter.DelNlfc(keys); }
        /// <summary>The table's add, delete and modify commands.</summary>
        protected virtual int[] Commands { get { return new[] { D_CMD.NLFC_ADD, D_CMD.NLFC_DEL, D_CMD.NLFC_MFS }; } }

        #endregion

        #region Protected Member Functions...

        /// <summary>
        /// Overwrites the designer texts with localized strings from TM._LS; it runs right after
        /// InitializeComponent in the constructor.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.lblName.Text = TM._LS("IDS_NAME");

            this.Text = TM._LS("IDS_CMD_NONLNFUNC");
        }
        
        #endregion

        #region Public Member Functions...

        //Auto configure default chart property
        public override void InitCtrls()
        {
            // Turns off the chart extras (title, symbols, toolbar, legend, tooltip, context menu,
            // highlight) but keeps zoom, then gives both axes the shared chart font and black
            // lines.
            this._chtManager.SetChartTitleName("");
            this._chtManager.EnableAutoPlotPoint(false);
            this._chtManager.SetShowSymbol(false);
            this._chtManager.SetEnableToolbar(false);      
            this._chtManager.ShowLegend(false);      
            this._chtManager.EnableTooltip(false);
            this._chtManager.EnableContextMenu(false);           
            this._chtManager.EnableZoom(true);
            this._chtManager.EnableEffectAutoHighlight(false);

            ChartAxis axis = this._chtManager.GetPrimaryXAxis();
            Font ctrlFont = CommonParam.chartFont;
            axis.Font = ctrlFont;

            axis = this._chtManager.GetPrimaryYAxis();
            ctrlFont = CommonParam.chartFont;
            axis.Font = ctrlFont;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            this.chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;

            this.chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Validates the dialog and copies it into FuntD. It returns false on an empty name, on a
        /// grid edit that cannot be committed, or on the first data cell that is empty or not a
        /// number. No message is shown for bad cells, and FuntD may then hold only the points read
        /// so far.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();

            // The name is checked first, so nothing in FuntD changes when it is empty.
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // Commits a cell that is still being edited, so the value being typed is included in
            // the data read below.
            if (GManager.IsEditing() && GManager.SaveCurrentEditing() == false)
            {
                return false;
            }

            // Clears the previous point list; without this, points would accumulate across calls.
            FuntD.Initialize();

            // Grid row 0 is the header, so data rows start at 1; OnPasteClipboard shows the same
            // offset, where grid row r is DataTable row r − 1.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                T_NLFC_BASE_CS nlfcBaseData = new T_NLFC_BASE_CS();

                Object value = GManager.GetDataValue(i, sbXColumnTitle);

                // Both columns are required; a DBNull σ or τ aborts the whole save.
                if (System.DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out nlfcBaseData.dSigma))
                {
                    return false;
                }

                value = GManager.GetDataValue(i, sbValueTitle);

                if (System.DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out nlfcBaseData.dTau))
                {
                    return false;
                }

                FuntD.aData.Add(nlfcBaseData);
            }

            // The name is stored only after every row has parsed.
            FuntD.strName = txtName.Text;


            return true;
        }

        #endregion

        #region Member Variable...

        /// <summary>
        /// Set by the caller before the form loads to preselect a function, and updated on each
        /// list selection.
        /// </summary>
        public uint CurKey
        {
            get
            {
                return _curKey;
            }

            set
            {
                _curKey = value;
            }
        }


        public T_NLFC_CS FuntD
        {
            get
            {
                return _nlfcData;
            }

            set
            {
                _nlfcData = value;
            }
        }

        /// <summary>
        /// Grid manager of edgFuncGrid; everything that touches the grid goes through it.
        /// </summary>
        public GridPreManager GManager
        {
            get
            {
                return _gridManager;
            }

            set
            {
                _gridManager = value;
            }
        }



        #endregion

        #region Private Member Function...
        /// <summary>
        /// Wires the grid callbacks, then builds the two-column table. Styles, widths and formats
        /// refer to grid columns 1 and 2, so SetTableData has to come before them.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            // Creates the σ and τ columns that the styles and formats below apply to.
            SetTableData();

            GManager.AllowDragSelectedCols(false);              // 사용자가 드레그로 컬럼 순서를 변경하는 것을 허락하지 않는다.
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // 스타일 설정                
            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();

            GridRangeStyle rangeStyle;
            // Columns 1–2 become right-aligned text boxes typed as double.
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            rangeStyles.Add(rangeStyle);

            GManager.SetGridRangeStyles(rangeStyles);

            // 컬럼 폭 설정
            List<GridColWidth> gridColWidths = new List<GridColWidth>();

            // Column 0 is the row header; σ and τ get 72 pixels each.
            gridColWidths.Add(new GridColWidth(0, 30));
            gridColWidths.Add(new GridColWidth(1, 72));
            gridColWidths.Add(new GridColWidth(2, 72));

            GManager.SetColWidthInfo(gridColWidths);

            List<GridRowHeight> gridRowHeights = new List<GridRowHeight>();

            // The header row is 50 pixels high so the two-line titles with units fit.
            gridRowHeights.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(gridRowHeights);

            // Shows up to four decimals and drops trailing zeros, for example 1.50000 shows as
            // 1.5.
            GManager.SetColumnCellFormat(1, "0.####");
            GManager.SetColumnCellFormat(2, "0.####");

            GManager.SetPreOrderList(1, 0);

            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Fills the list with the name of every stored function, in the order returned by
        /// GetNlfcKeyList. Only names are kept, so later lookups go by name.
        /// </summary>
        private void InitList()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();

            uint[] nlfcKeys = null;

            GetKeyList(dBAdapter, out nlfcKeys);

            // One data object is reused for every key and reset before each read.
            T_NLFC_CS nlfcData = new T_NLFC_CS();

            ListViewItem item = new ListViewItem();

            foreach (uint key in nlfcKeys)
            {
                nlfcData.Initialize();

                GetRecord(dBAdapter, key, nlfcData);

                item = new ListViewItem();
                item.Text = nlfcData.strName;
                lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the points of functionData. Column 0 of the DataTable is
        /// σ and column 1 is τ, matching SetTableData.
        /// </summary>
        private void InitGrid(T_NLFC_CS functionData)
        {
            DataTable dtFuction = this._gridManager.GetDataTable();

            GManager.BeginUpdate();
            // Clearing inside BeginUpdate/EndUpdate refreshes the grid once instead of once per
            // row.
            dtFuction.Clear();

            int nRowCount = functionData.aData.Count;

            for (int row = 0; row < nRowCount; row++)
            {
                DataRow drFunction = dtFuction.NewRow();

                drFunction[0] = functionData.aData[row].dSigma;
                drFunction[1] = functionData.aData[row].dTau;

                dtFuction.Rows.Add(drFunction);
            }

            GManager.EndUpdate();

            GManager.Refresh();

            // Puts the cursor on the first data cell, below the header and right of the row
            // header.
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Attaches the form and button handlers; FreeHandler removes the same set.
        /// </summary>
        private void InitHandler()
        {
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        private void FreeHandler()
        {
            this.Load -= new System.EventHandler(this.OnLoadForm);
            this.btnAdd.Click -= new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click -= new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click -= new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click -= new System.EventHandler(this.btnClose_Click);
            this.lstFunction.SelectedIndexChanged -= new System.EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        /// <summary>
        /// Builds the grid's backing table. σ is unique and non-null, so two points can never share
        /// a σ. τ is non-null with a default of 0.0, so a new row gets τ = 0 until it is edited.
        /// </summary>
        private void SetTableData()
        {
            // 사용자 정의 데이터 셋에 2개의 열을 넣는다.
            DataTable dtFunction = new DataTable("Function");

            DataColumn dcDataTable = dtFunction.Columns.Add(sbXColumnTitle);
            dcDataTable.DataType = typeof(double);
            dcDataTable.AllowDBNull = false;
            dcDataTable.Unique = true;         

            dcDataTable = dtFunction.Columns.Add(sbValueTitle);
            dcDataTable.DataType = typeof(double);
            dcDataTable.DefaultValue = 0.0;
            dcDataTable.AllowDBNull = false;

            GManager.SetDataTable(dtFunction);
       }

        /// <summary>
        /// Rebuilds the chart from the grid as a single line series and sets axis ranges from the
        /// data. Every early return leaves the chart as it was, because the old series is only
        /// cleared after all rows have parsed.
        /// </summary>
        bool ChartRedraw()
        {
            // With a row count below 2 the chart is left untouched and false is returned.
            if (GManager.GetRowCount() < 2)
            {
                return false;
            }

            List<ChartSeries> series = new List<ChartSeries>();

            series.Clear(); // 기존의 data정보는 삭제.
            
            ChartSeries mainSeries = new ChartSeries();
            mainSeries.Type = ChartSeriesType.Line;
            mainSeries.Style.Border.Width = 2;
            mainSeries.Style.Interior = CommonParam.syncBrushChartLine;


            double dX = 0.0;
            double dY = 0.0;

            // The extremes start inverted, so the first point sets both the minimum and the
            // maximum.
            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;

            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;


            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                Object value = GManager.GetDataValue(i, sbXColumnTitle);

                if (System.DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dX))
                {
                    return false;
                }

                value = GManager.GetDataValue(i, sbValueTitle);

                if (System.DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dY))
                {
                    return false;
                }

                dMaxX = Math.Max(dMaxX, dX);
                dMinX = Math.Min(dMinX, dX);

                dMaxY = Math.Max(dMaxY, dY);
                dMinY = Math.Min(dMinY, dY);

                // Points are added in grid row order, so the line follows the row order shown in
                // the grid.
                mainSeries.Points.Add(dX, dY);
            }

            series.Add(mainSeries);
            

            // The old series is cleared only after every row has parsed, so a bad cell keeps the
            // previous curve on screen.
            _chtManager.ChartSeriesClear();
            _chtManager.SetChartAxisTitleName(sbXColumnTitle, sbValueTitle);

            if (!_chtManager.SetSeriesData(series))
            {
                return false;
            }

            _chtMinMaxInfoX.Min = dMinX;
            _chtMinMaxInfoX.Max = dMaxX;

            _chtMinMaxInfoY.Min = dMinY;
            _chtMinMaxInfoY.Max = dMaxY;

            // Tick interval is a tenth of the larger of the biggest absolute value and the span.
            // For σ in 0..200, both are 200, so the interval is 20. For σ in −100..50, the maximum
            // absolute value is 100 and the span is 150, so the interval is 15.
            double dInterval = Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX));

            dInterval = Math.Max(dInterval, dMaxX-dMinX);
            _chtMinMaxInfoX.Interval = dInterval/10.0;

            dInterval = Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY));
            dInterval = Math.Max(dInterval, dMaxY - dMinY);
            _chtMinMaxInfoY.Interval = dInterval/10.0;


            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Stores the dialog contents as a new function. The list entry is not added here but by
        /// InsertItem, when the NLFC_ADD notification arrives.
        /// </summary>
        bool AddNlfc()
        {
            if (!Dlg2Data())
            {
                return false;
            }

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();

            return AddRecord(dBAdapter, FuntD);
        }

        /// <summary>
        /// Overwrites the function at _curKey with the dialog contents, including a renamed name.
        /// The list text is updated later by ModifyItem through the NLFC_MFS notification.
        /// </summary>
        bool ModifyNlfc()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            if (!Dlg2Data())
            {
                return false;
            }

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            if (!dBAdapter.isConnectDB())
            {
                return false;
            }

            return ModifyRecord(dBAdapter, this._curKey, FuntD);
        }

        /// <summary>
        /// Deletes every selected function in a single DelNlfc call, with keys looked up by list
        /// text. The list entries are removed later by DeleteItem through the NLFC_DEL
        /// notification.
        /// </summary>
        bool DeleteNlfc()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            dBAdapter.isConnectDB();

            List<uint> keyList = new List<uint>();

            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                uint key = GetRecordKey(dBAdapter, item.Text);

                // Names that resolve to a key below 1 are skipped instead of passed to DelNlfc.
                if (key < 1)
                { 
                    continue; 
                }

                    keyList.Add(key);
            }

            return DelRecords(dBAdapter, keyList.ToArray());
        }

        #endregion

        #region Definition of DBUpdateConnector 인터페이스 함수 ...
        /// <summary>
        /// Reacts only to the after-buffer hint, when the update buffer holds the commands just
        /// applied; all other hints are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            this.UpdateBuffer();

            return;
        }
        #endregion

        #region Notify Message Handling...
        /// <summary>
        /// Walks the pending update buffer and applies each NLFC command to the list.
        /// UpdateCommand[i] and UpdateKey[i] are read as pairs for the same entry; other commands
        /// are ignored.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            if (dBAdapter == null)
            {
                return;
            }

            if (dBAdapter.NCurrentBufferSize < 1)
            {
                return;
            }

            uint key = 0;
            int[] cmds = Commands;

            for (int i = 0; i < dBAdapter.NCurrentBufferSize; i++)
            {
                int command = dBAdapter.UpdateCommand[i];
                key = (uint)dBAdapter.UpdateKey[i];

                if (command == cmds[0])
                {
                    InsertItem(key);
                }
                else if (command == cmds[1])
                {
                    DeleteItem();
                }
                else if (command == cmds[2])
                {
                    ModifyItem();
                }

            }
        }

        /// <summary>
        /// Reads the new function by key and appends its name at the end of the list. It then makes
        /// that entry the only selected one and scrolls it into view.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            if (!dBAdapter.isConnectDB())
            {
                return;
            }

            T_NLFC_CS nlfcData = new T_NLFC_CS();

            if (!GetRecord(dBAdapter, key, nlfcData))
            {
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Text = nlfcData.strName;
            lstFunction.Items.Add(item);

            // Clears every existing selection so the new item ends up the only one selected.
            foreach (ListViewItem lvi in lstFunction.Items)
            {
                lvi.Selected = false;
            }

            int iIndex = lstFunction.Items.Count - 1;
            _curKey = key;
            // Raising the flag makes the next SelectedIndexChanged return at once, so the grid
            // keeps what the user just added instead of reloading it from the database.
            bFunctionChanging = true;
            lstFunction.Items[iIndex].Selected = true;
            lstFunction.EnsureVisible(iIndex);
        }

        /// <summary>
        /// Removes the first selected entry. If entries remain and none is still selected, it
        /// selects the first one, which loads that function through SelectedIndexChanged;
        /// otherwise it empties the grid.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);

            if (lstFunction.Items.Count > 0)
            {
                if (lstFunction.SelectedItems.Count == 0)
                {
                    lstFunction.Items[0].Selected = true;
                }
                lstFunction.EnsureVisible(0);
            }
            else
            {
                // With no function left there is nothing to select, so the grid rows are cleared
                // directly.
                DataTable dt = _gridManager.GetDataTable();
                dt.Clear();
            }
        }

        /// <summary>
        /// Renames the selected entry to the name currently in the text box, which is the name
        /// ModifyNlfc just stored.
        /// </summary>
        private void ModifyItem()
        {
            ListViewItem item = lstFunction.SelectedItems[0];
            item.Text = txtName.Text;
            item.Selected = true;
        }
        #endregion

        #region Window Notify Message Hanlding...
        /// <summary>
        /// Registers with NotifyCtrl only once a window handle exists, and OnHandleDestroyed
        /// unregisters, so notifyUpdate is only called while the window is alive.
        /// </summary>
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
        #endregion


        #region Event handlers
        /// <summary>
        /// Sets up the chart and grid and fills the list. If a key was set beforehand, it selects
        /// that function by name, and the selection event then loads its grid and chart.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();

            this.InitializeTable();

            this.InitList();

            if (_curKey > 0)
            {
                DBAdapter dbAdapter = DBAdapter.GetDocPoint();
                dbAdapter.isConnectDB();

                T_NLFC_CS nlfcData = new T_NLFC_CS();

                GetRecord(dbAdapter, _curKey, nlfcData);

                // The list stores names only, so the preset key is turned into a name and the item
                // is found by its text.
                ListViewRows.SelectByText(lstFunction, nlfcData.strName);
            }
        }

        /// <summary>
        /// The result is ignored; feedback comes from the message boxes in Dlg2Data and from the
        /// list update sent by notification.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddNlfc();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null)
            {
                return;
            }

            ModifyNlfc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null)
            {
                return;
            }

            DeleteNlfc();
        }

        /// <summary>
        /// Closes with Cancel, the same result the designer gives this button.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// One-shot flag: set by InsertItem, consumed and reset by the next SelectedIndexChanged.
        /// </summary>
        bool bFunctionChanging = false;
        /// <summary>
        /// Loads the selected function into the name box, the grid and the chart. Events with
        /// nothing selected, which happen during deselection, are ignored.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFunctionChanging)
            {
                bFunctionChanging = false;
                return;
            } 

            if (lstFunction.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            dBAdapter.isConnectDB();

            ListViewItem item = lstFunction.SelectedItems[0];

            // The key is found again from the displayed name, and stored so a later Modify writes
            // to this function.
            _curKey = GetRecordKey(dBAdapter, item.Text);

            T_NLFC_CS data = new T_NLFC_CS();

            GetRecord(dBAdapter, _curKey, data);

            txtName.Text = data.strName;

            // The grid must be filled before the redraw, because ChartRedraw reads its points from
            // the grid.
            InitGrid(data);
            ChartRedraw();
        }

        #endregion

        #region Grid Event handlers



        private void OnCellValidating(GridCurrentCell cc)
        {
            if (cc.Renderer.ControlValue == System.DBNull.Value)
            {
                return;
            }

            if (cc.ColIndex == 2)
            {
                Object objCurruntCellValue = GManager.GetDataValue(cc.RowIndex, cc.ColIndex);

                
                if (System.DBNull.Value.Equals(objCurruntCellValue))
                {
                    return;
                };

                double dValue = 0.0;

                if (!double.TryParse(objCurruntCellValue.ToString(), out dValue))
                {
                    return;
                }

                if (dValue < 0)
                {
                    MessageBox.Show((String.Format("{0} ≥ 0", this.orgGridTitle[1])), DBAdapter.GetProductName());
                }
            }
        }

        /// <summary>
        /// Shows the grid manager's validation error message for the failing cell.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// Validates the new row and then redraws the chart. The result of the redraw is returned,
        /// so a chart that cannot be drawn is reported to the grid as a failed insert.
        /// </summary>
        private Boolean OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);

            // An error code of −1 means the row passed validation; any other code shows its
            // message and rejects the row.
            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }


            return ChartRedraw();
        }

        private Boolean OnModifyRecord(int rowIndex, Object DBKeyPrevious)
        {
            GridValidateErrorInfo errorValidate = GManager.ValidateRowValues(rowIndex);

            if ((int)errorValidate.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorValidate, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Redraws after a deletion; the result is ignored.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Validates pasted clipboard data, then writes it into the grid in one batch and redraws.
        /// If any pasted value fails its numeric check, nothing is written and false is returned.
        /// </summary>
        private Boolean OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            Object objValue;
            double dValue;
            int nRows = dt.Rows.Count;
            int nCols = dt.Columns.Count;

            // On the new-row line, the paste becomes new records, appended one per pasted row.
            if (GManager.IsAddNew())
            {
                if (colIndex != 1) // 맨 마지막 Row만 데이터 체크하자.
                    return false;

                for (int i = 0; i < nRows; i++)
                {
                    objValue = dt.Rows[i][0];

                    if (System.DBNull.Value.Equals(objValue))
                        return false;

                    if (!double.TryParse(objValue.ToString(), out dValue))
                        return false;

                    // A second pasted column is τ and only needs to parse; a DBNull there becomes
                    // an empty string, which does not parse, so it is rejected too.
                    if (nCols == 2)
                    {
                        objValue = dt.Rows[i][1];
                        if (!double.TryParse(objValue.ToString(), out dValue))
                            return false;
                    }
                }

                DataRow drNew = null;
                GManager.BeginUpdate();
                {
                    // Each new row's values are copied by position: pasted column 0 goes to σ and
                    // column 1 to τ.
                    GManager.LockUniqueContraints();

                    for (int i = 0; i < nRows; i++)
                    {
                        drNew = GManager.GetNewRow();
                        for (int j = 0; j < nCols && j < drNew.Table.Columns.Count; j++)
                        {
                            drNew[j] = dt.Rows[i][j];
                        }

                        if (!GManager.InsertRecord(drNew))
                        {
                            GManager.UnLockUniqueContraints();
                            GManager.EndUpdate();
                            return false;
                        }
                    }

                    GManager.UnLockUniqueContraints();
                }
                GManager.EndUpdate();
            }
            else
            {
                int i = 0;
                for (i = 0; i < nRows; i++)
                {
                    for (int j = 0; j < nCols; j++)
                    {
                        objValue = dt.Rows[i][j];

                        // Pasted column j lands in grid column colIndex + j. For example, a
                        // one-column paste starting at column 2 is checked only as τ.
                        if ((colIndex + j) == 1)
                        {
                            if (System.DBNull.Value.Equals(objValue))
                                return false;

                            if (!double.TryParse(objValue.ToString(), out dValue))
                                return false;
                        }
                        else if ((colIndex + j) == 2)
                        {
                            if (!double.TryParse(objValue.ToString(), out dValue))
                                return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                DataTable dtSource = GManager.GetDataTable();

                for (i = 0; i < nRows && rowIndex - 1 + i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < nCols && colIndex - 1 + j < dtSource.Columns.Count; j++)
                    {
                        // Grid row and column indexes are one higher than DataTable indexes: grid
                        // row 3, column 2 is table row 2, column 1.
                        dtSource.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            // Refreshes the grid, ends editing and redraws, so the chart matches the pasted
            // values.
            GManager.Refresh();
            GManager.EndEdit();

            return ChartRedraw() ;
        }
        #endregion

        /// <summary>
        /// Passes F1 help to the main form's online help, only when a database connection is
        /// available.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();

            if (!dBAdapter.isConnectDB())
            {
                return;
            }

            FormMainBase formMain = dBAdapter.CtrlManager.FormMain;
            
            if (formMain != null)
            {
                formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

    }
}
