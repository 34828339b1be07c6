/*
 * Edits named Hoek-Brown depth/value tables stored through DBAdapter's attrAdapter. The list shows
 * every stored name, and selecting one loads its rows into a two-column grid and plots value
 * against depth. Add, Modify and Delete first build _hbfcData from the grid in Dlg2Data, then call
 * the database. The list itself changes only when NotifyCtrl delivers a buffer-after update, which
 * UpdateBuffer dispatches to InsertItem, DeleteItem or ModifyItem. _curKey and the
 * bFunctionChanging flag are shared between those update paths and the selection handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using Syncfusion.Drawing;

namespace CymeVio
{
	/// <summary>
	/// HoekBrownFunction에 대한 요약 설명입니다.
	/// </summary>
	public class HoekBrownFunction : SFormBase, DBUpdateConnector
	{
		/// <summary>
		/// Designer container; Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.Button btnAdd;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel panelList;

        /// <summary>
        /// Record filled by Dlg2Data and handed to AddHbfc and ModifyHbfc through FuntD; it is
        /// cleared at the start of every Dlg2Data call.
        /// </summary>
        private T_HBFC_CS _hbfcData = new T_HBFC_CS();
        private System.Windows.Forms.Panel panelGrid;
        private MIDASGridPreComponent edgFuncGrid;

        /// <summary>
        /// Serves three roles: the DataTable column name, the key GetDataValue reads by, and the
        /// chart's Y axis title.
        /// </summary>
        private string sbValueTitle = "Value";
        /// <summary>
        /// Built in the constructor. The same string names the depth column, is the lookup key for
        /// GetDataValue, and becomes the X axis title, so it must be set before InitializeTable
        /// creates the table.
        /// </summary>
        private string sbXColumnTitle;

		// public properties
        public uint _curKey;

		// private fields
        private GridPreManager _gridManager;
        private ChartManager _chtManager;
        /// <summary>
        /// Both axis ranges are rewritten on every successful ChartRedraw.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
		/// <summary>
		/// Set by InsertItem just before it selects the new item, so the selection handler's next
		/// call clears it and returns without reloading the grid.
		/// </summary>
		private bool bFunctionChanging;
 
		//public accessors

        public uint CurKey
        {
            // Key of the function being shown; when nonzero at load time, OnLoadForm selects that
            // function's name.
            get { return _curKey; }
            set { _curKey = value; }
        }

        public T_HBFC_CS FuntD
        {
            // Returns the same object that Dlg2Data fills.
            get { return _hbfcData; }
            set { _hbfcData = value; }
        }

        public GridPreManager	GManager
        {
            // Set in the constructor from edgFuncGrid before InitializeTable, which uses it
            // throughout.
            get { return _gridManager; }
            set { _gridManager = value; }
        }

		//public methodes
        public HoekBrownFunction()
		{
            // The title is the localized depth label, a newline, then the length unit in brackets;
            // the newline is why header row 0 is made 50 tall.
            sbXColumnTitle = string.Format(TM._LS("IDS_SWX_COMM_DEPTH") + "\n[{0}]", cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
            // Controls must exist before they can be captioned and have handlers attached, so
            // InitializeComponent comes first.
            ApplyLanguage();
            InitHandler();
            // GManager has to be assigned before InitializeTable, which wires callbacks and the
            // table through it.
            GManager = edgFuncGrid.GridManager;
            InitializeTable();
            _chtManager = chtFunc.GetManager();
        }

        /// <summary>
        /// Finalizer that detaches the handlers InitHandler attached.
        /// </summary>
        ~HoekBrownFunction()
        {
            FreeHandler();
        }

		// 사용중인 모든 리소스를 정리합니다.
		protected override void Dispose( bool disposing )
		{
			// Standard designer pattern: managed components are released only on an explicit
			// Dispose, not from the finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용은 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.panelList.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(615, 349);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(698, 349);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(531, 349);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Size = new System.Drawing.Size(120, 300);
            this.lstFunction.TabIndex = 12;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(440, 349);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            // 
            // chtFunc.ChartArea
            // 
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            // 
            // chtFunc.Legend
            // 
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(345, 41);
            this.chtFunc.Name = "chtFunc";
            // 
            // 
            // 
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Hide;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            // 
            // 
            // 
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Hide;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.Size = new System.Drawing.Size(419, 300);
            this.chtFunc.TabIndex = 14;
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(65, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.txtName.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(13, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.lstFunction);
            this.panelList.Location = new System.Drawing.Point(15, 41);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(120, 300);
            this.panelList.TabIndex = 19;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.edgFuncGrid);
            this.panelGrid.Location = new System.Drawing.Point(140, 41);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(200, 300);
            this.panelGrid.TabIndex = 20;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            // 
            // 
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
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
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.Size = new System.Drawing.Size(200, 300);
            this.edgFuncGrid.TabIndex = 1;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // HoekBrownFunction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(781, 382);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "HoekBrownFunction";
            this.Text = "Hoek-Brown 파라미터 테이블";
            this.panelList.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Replaces the designer's Korean captions with strings looked up through TM._LS.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnModify.Text = TM._LS("IDS_MODIFY");
            columnHeader.Text = TM._LS("IDS_NAME");
            btnAdd.Text = TM._LS("IDS_ADD");
            lblName.Text = TM._LS("IDS_NAME");
            this.Text = TM._LS("IDS_SWX_COMM_FUNCTION_HB");
        }

        /// <summary>
        /// Adds one list item per stored key, showing that record's name. If the key list comes
        /// back null, the list is left unchanged.
        /// </summary>
        private void InitList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            uint[] iaKey = null;
            pDBAdapter.attrAdapter.GetHbfcKeyList(ref iaKey);

            if (iaKey == null)
                return;

            T_HBFC_CS hbfcData = new T_HBFC_CS();
            foreach (uint key in iaKey)
            {
                // One record object is reused for every key, so it is reset first and fields from
                // the previous key do not carry over.
                hbfcData.Initialize();
                pDBAdapter.attrAdapter.GetHbfc(key, hbfcData);

                ListViewItem item = new ListViewItem();
                item.Text = hbfcData.strName;
                lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Turns off chart decorations and interaction except zoom, then sets the axis fonts and
        /// black axis colors.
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

            ChartAxis axis = _chtManager.GetPrimaryXAxis();
            FontFamily fam = axis.Font.FontFamily;
            // The X axis keeps its font family but drops to size 5; the Y axis takes the shared
            // CommonParam.chartFont instead.
            Font fnt = new Font(fam, 5);
            axis.Font = fnt;
            axis = _chtManager.GetPrimaryYAxis();
            fam = axis.Font.FontFamily;
            fnt = CommonParam.chartFont;
            axis.Font = fnt;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            this.chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Checks that a name is entered, commits any open cell edit, then copies every grid data
        /// row into _hbfcData. It returns false at the first empty or non-numeric cell, without a
        /// message, leaving only the rows read so far.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();
            
            if(txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // A value still being typed is not yet in the table, so it is saved before reading; if
            // saving fails, nothing is read.
            if (this.GManager.IsEditing())
                if (!this.GManager.SaveCurrentEditing())
                    return false;

            // Clears earlier rows so aData holds only what the grid shows now.
            _hbfcData.Initialize();
            // Row 0 is the header, so for a GetRowCount of 4 this reads rows 1, 2 and 3.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                T_HBFC_BASE_CS hbfcBase = new T_HBFC_BASE_CS();

                object obj = GManager.GetDataValue(i, sbXColumnTitle);
                if (DBNull.Value.Equals(obj))
                    return false;
                double val;
                if (!double.TryParse(obj.ToString(), out val))
                    return false;
                hbfcBase.dDepth = val;

                obj = GManager.GetDataValue(i, sbValueTitle);
                if (DBNull.Value.Equals(obj))
                    return false;
                if (!double.TryParse(obj.ToString(), out val))
                    return false;
                hbfcBase.dValue = val;

                _hbfcData.aData.Add(hbfcBase);
            }
            _hbfcData.strName = txtName.Text;

            return true;
        }

        /// <summary>
        /// Runs from the constructor and again from OnLoadForm. Each run reassigns the grid
        /// callbacks, builds a new empty table through SetTableData, and reapplies styles and
        /// sizes.
        /// </summary>
        private void InitializeTable()
        {
            // event association
            GManager.ValidateError = new GridPreManager._DValidateError(this.OnValidateError);
            // These callbacks redraw the chart whenever grid rows are inserted, modified, deleted
            // or pasted.
            GManager.INSRecord = new GridPreManager._DInsertRecord(this.OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(this.OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(this.OnRowDeleted);
            GManager.PASTERecord = new GridPreManager._DPasteRecord(this.OnPasteRecord);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(this.OnPasteClipboard);

            SetTableData();

            //each column can't be selectable
            GManager.AllowDragSelectedCols(false);

            //resizable col
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            //styles
            //..textbox
            List<GridRangeStyle>	styles = new List<GridRangeStyle>();
            GridRangeStyle style;

            // Columns 1 and 2 hold depth and value as right-aligned double text boxes; column 0 is
            // the 30-wide row header.
            GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 2), typeof(double));
            styles.Add(style);

            GManager.SetGridRangeStyles(styles);

            //col widths
            List<GridColWidth> colWidths = new List<GridColWidth>();
            colWidths.Add(new GridColWidth(0, 30));
            colWidths.Add(new GridColWidth(1, 80));
            colWidths.Add(new GridColWidth(2, 72));

            GManager.SetColWidthInfo(colWidths);

            //row heights
            List<GridRowHeight> rowHeights = new List<GridRowHeight>();
            // Tall enough for the two-line depth title.
            rowHeights.Add(new GridRowHeight(0, 50));

            GManager.SetRowHeightInfo(rowHeights);

            // Shows up to four decimals with no trailing zeros, so 1.23456 displays as 1.2346 and
            // 2.5 as 2.5.
            GManager.SetColumnCellFormat(1, "0.####");
            GManager.SetColumnCellFormat(2, "0.####");

            GManager.SetPreOrderList(1, 0);
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Replaces the table's rows with the function's depth/value pairs between BeginUpdate and
        /// EndUpdate, then puts the current cell on the first data row's depth cell.
        /// </summary>
        private void InitGrid(T_HBFC_CS functionData)
        {
            DataTable dt = _gridManager.GetDataTable();
            GManager.BeginUpdate();
            // Removes the previously shown function's rows.
            dt.Clear();

            DataRow row;
            for (int i = 0; i < functionData.aData.Count; i++)
            {
                row = dt.NewRow();
                row[0] = functionData.aData[i].dDepth;
                row[1] = functionData.aData[i].dValue;

                dt.Rows.Add(row);
            }
            GManager.EndUpdate();
            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Every handler attached here is detached again in FreeHandler.
        /// </summary>
        private void InitHandler()
        {
            this.Load += new EventHandler(this.OnLoadForm);

            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lstFunction.SelectedIndexChanged += new EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(this.OnLoadForm);

            this.btnAdd.Click -= new EventHandler(this.btnAdd_Click);
            this.btnModify.Click -= new EventHandler(this.btnModify_Click);
            this.btnDelete.Click -= new EventHandler(this.btnDelete_Click);
            this.btnClose.Click -= new EventHandler(this.btnClose_Click);
            this.lstFunction.SelectedIndexChanged -= new EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        /// <summary>
        /// Creates the grid's two-column backing table: depth first, then value.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("HBFunction");

            DataColumn column = dt.Columns.Add(sbXColumnTitle);
            column.DataType = typeof(double);
            column.AllowDBNull = false;
            // Two rows with the same depth are rejected by the DataTable itself.
            column.Unique = true;
            column = dt.Columns.Add(sbValueTitle);
            column.DataType = typeof(double);
            // A new row's value starts at 0 until the user enters one.
            column.DefaultValue = 0d;
            column.AllowDBNull = false;

            GManager.SetDataTable(dt);
        }

        /// <summary>
        /// Builds one line series from all data rows and sets axis ranges from their extremes. If
        /// any cell is empty or non-numeric it returns false before clearing, so the previous plot
        /// stays.
        /// </summary>
        private bool ChartRedraw()
        {
            // A count below 2 means only the header row exists, so there is nothing to plot and
            // the chart is cleared.
            if (GManager.GetRowCount() < 2)
            {
                _chtManager.ChartSeriesClear();
                return false;
            }

            List<ChartSeries> toSeries = new List<ChartSeries>();
            ChartSeries chartSeriesX = new ChartSeries();
            chartSeriesX.Type = ChartSeriesType.Line;
            chartSeriesX.Style.Border.Width = 2f;
            chartSeriesX.Style.Interior = CommonParam.syncBrushChartLine;

            double dbData = 0.0;
            double dbDepth = 0.0;

            // Seeded with opposite extremes so the first row sets both bounds; with one data row,
            // min equals max.
            double dbMaxDepth = double.MinValue;
            double dbMinDepth = double.MaxValue;
            double dbMaxVal = double.MinValue;
            double dbMinVal = double.MaxValue;

            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                object obj = GManager.GetDataValue(i, sbXColumnTitle);
                // An empty cell, for example in a row still being added, stops the redraw.
                if (obj.ToString() == "")
                    return false;
                if (!double.TryParse(obj.ToString(), out dbDepth))
                    return false;

                obj = GManager.GetDataValue(i, sbValueTitle);
                if (obj.ToString() == "")
                    return false;
                if (!double.TryParse(obj.ToString(), out dbData))
                    return false;

                dbMaxDepth = Math.Max(dbMaxDepth, dbDepth);
                dbMinDepth = Math.Min(dbMinDepth, dbDepth);
                dbMaxVal = Math.Max(dbMaxVal, dbData);
                dbMinVal = Math.Min(dbMinVal, dbData);
                chartSeriesX.Points.Add(dbDepth, dbData);
            }

            toSeries.Add(chartSeriesX);
            // Old series are cleared only once every row has been read.
            _chtManager.ChartSeriesClear();

            _chtManager.SetChartAxisTitleName(sbXColumnTitle, sbValueTitle);
            if (!_chtManager.SetSeriesData(toSeries))
                return false;

            _chtMinMaxInfoX.Min = dbMinDepth;
            _chtMinMaxInfoX.Max = dbMaxDepth;
            _chtMinMaxInfoY.Min = dbMinVal;
            _chtMinMaxInfoY.Max = dbMaxVal;

            // The tick interval is one tenth of the larger of the absolute extremes and the span.
            // Depths 2..12 give max(12, 10) = 12, so 1.2; values -5..3 give max(5, 8) = 8, so 0.8.
            double dbMax = Math.Max(Math.Abs(dbMaxDepth), Math.Abs(dbMinDepth));
            dbMax = Math.Max(dbMax, dbMaxDepth - dbMinDepth);
            _chtMinMaxInfoX.Interval = dbMax / 10;

            dbMax = Math.Max(Math.Abs(dbMaxVal), Math.Abs(dbMinVal));
            dbMax = Math.Max(dbMax, dbMaxVal - dbMinVal);
            _chtMinMaxInfoY.Interval = dbMax / 10;
            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

		/// <summary>
		/// Returns the database result. The list gains the new name later, through UpdateBuffer's
		/// HBFC_ADD case, not here.
		/// </summary>
		private bool AddHbfc()
		{
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            if (!Dlg2Data())
                return false;

            return pDBAdapter.attrAdapter.AddHbfc(this.FuntD);
		}

        /// <summary>
        /// Needs a selected item but writes under _curKey, which the selection handler or
        /// InsertItem set, not under a key read from the selected item.
        /// </summary>
        private bool ModifyHbfc()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"),
                    DBAdapter.GetProductName());
                return false;
            }

            if (!Dlg2Data())
                return false;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            // Unlike the other paths, this one stops if the connection check fails.
            if (!pDBAdapter.isConnectDB())
                return false;

            return pDBAdapter.attrAdapter.ModifyHbfc(_curKey, FuntD);
        }

		/// <summary>
		/// Looks up each selected name's key and deletes all of them in one call.
		/// </summary>
		private bool DeleteHbfc()
		{
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"),
                    DBAdapter.GetProductName());
                return false;
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();
            List<uint> lst = new List<uint>();
            foreach(ListViewItem item in lstFunction.SelectedItems)
            {
                uint key = pDBAdapter.attrAdapter.GetHbfcKey(item.Text);
                // A returned key of 0 is left out of the delete list.
                if(key >= 1)
                    lst.Add(key);
            }

            return pDBAdapter.attrAdapter.DelHbfc(lst.ToArray());
        }

        /// <summary>
        /// Only D_UPDATE._BUFFER_AFTER hints are handled; all others return at once.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Walks the adapter's parallel UpdateCommand and UpdateKey arrays for NCurrentBufferSize
        /// entries. The key is used only for additions; delete and modify act on the list's current
        /// selection, and any other command is ignored.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter == null)
                return;

            if (pDBAdapter.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            for (int x = 0; x < pDBAdapter.NCurrentBufferSize; x++)
            {
                int nCMD = pDBAdapter.UpdateCommand[x];
                key = (uint)pDBAdapter.UpdateKey[x];

                if (nCMD == D_CMD.HBFC_ADD)
                {
                    InsertItem(key);
                }
                else if (nCMD == D_CMD.HBFC_DEL)
                {
                    DeleteItem();
                }
                else if (nCMD == D_CMD.HBFC_MFS)
                {
                    ModifyItem();
                }
            }
        }

		/// <summary>
		/// Reads the added record by key and appends its name. All items are deselected, then the
		/// new one is selected with bFunctionChanging set, so the grid keeps what was entered
		/// instead of reloading. _curKey becomes the new key, so a following Modify targets it.
		/// </summary>
		private void InsertItem(uint key)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            T_HBFC_CS data = new T_HBFC_CS();
            if (!pDBAdapter.attrAdapter.GetHbfc(key, data))
                return;

            ListViewItem item = new ListViewItem();
            item.Text = data.strName;
            lstFunction.Items.Add(item);

            foreach (ListViewItem item2 in lstFunction.Items)
                item2.Selected = false;

            int index = lstFunction.Items.Count - 1;
            _curKey = key;
            bFunctionChanging = true;
            lstFunction.Items[index].Selected = true;
			lstFunction.EnsureVisible(index);
		}

		private void DeleteItem()
		{
            // The first selected item is removed. Once no selected item remains, the first remaining
            // item is selected, which reloads the grid. With an empty list, the grid's rows are
            // cleared directly.
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
            // Each call removes one item, so while other items remain selected nothing is
            // reselected.
            if (lstFunction.SelectedItems.Count > 0)
                return;
            
            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
				lstFunction.EnsureVisible(0);
                return;
            }

            DataTable dt = _gridManager.GetDataTable();
            dt.Clear();
		}

        /// <summary>
        /// Renames the first selected item to the text box name, which is the name Dlg2Data just
        /// stored.
        /// </summary>
        private void ModifyItem()
        {
	        ListViewItem item = lstFunction.SelectedItems[0];
            item.Text = txtName.Text;
			item.Selected = true;
		}

        /// <summary>
        /// notifyUpdate receives database updates only while the window handle exists; the
        /// connection is dropped when the handle is destroyed.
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

        /// <summary>
        /// Sets up the chart, then the grid, then fills the list. If a key was given, its stored
        /// name is passed to ListViewRows.SelectByText; a resulting selection change is what loads
        /// the grid and chart.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitializeTable();
            InitList();
            if (_curKey > 0)
            {
                DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
                pDBAdapter.isConnectDB();

                T_HBFC_CS data = new T_HBFC_CS();
                pDBAdapter.attrAdapter.GetHbfc(_curKey, data);

                ListViewRows.SelectByText(lstFunction, data.strName);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddHbfc();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyHbfc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteHbfc();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing always reports Cancel; changes reach the database only through Add, Modify
            // and Delete.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Loads the first selected function into the name box, grid and chart. The key is found
        /// from the item's text, so names act as the identity.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFunctionChanging)
            {
                bFunctionChanging = false;
                return;
            }
            // Deselecting everything, as InsertItem does first, arrives here with nothing selected
            // and is ignored.
            if (lstFunction.SelectedItems.Count == 0)
                return;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            ListViewItem pItem = lstFunction.SelectedItems[0];
            _curKey = pDBAdapter.attrAdapter.GetHbfcKey(pItem.Text);

            T_HBFC_CS pFuncD = new T_HBFC_CS();
            pDBAdapter.attrAdapter.GetHbfc(_curKey, pFuncD);

            txtName.Text = pFuncD.strName;
            InitGrid(pFuncD);
            ChartRedraw();
        }

        #region Table event handling

        /// <summary>
        /// Shows the grid's validation error through the shared message helper.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
	        PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// After a valid row is inserted, the result is ChartRedraw's, which is false when any row
        /// cannot be read as numbers.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
	        GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
	        if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
	        {
		        PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
		        return false;
	        }

            return this.ChartRedraw();
        }

        /// <summary>
        /// Same check and redraw as an insert, for an edited row.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
	        GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
	        if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
	        {
		        PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
		        return false;
	        }

            return this.ChartRedraw();
        }

        /// <summary>
        /// Redraws from the remaining rows; with only the header left, the chart is cleared.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
	        ChartRedraw();
        }

        private void OnPasteRecord(int rowIndex, int numRows)
        {
	        ChartRedraw();
        }

        /// <summary>
        /// Accepts a paste only into the add-new row, starting at the depth column. Every clipboard
        /// row is validated before any row is inserted.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
	        //validate
            int rowCount = dt.Rows.Count;
            // Clipboard columns beyond the table's two are never copied; with 3 clipboard columns,
            // only 2 are used.
            int colCount = dt.Columns.Count;

            if (GManager.IsAddNew())
            {
                // Every depth must be a number, and so must the value column when the clipboard
                // carries it; columns past the table's two are left out.
                if (colIndex != 1)
                    return false;

                object obj;
                double dbVal;
                for(int i = 0; i < rowCount; i++) {
                    obj = dt.Rows[i][0];
                    // The value cell has no separate null check because DBNull's text is empty,
                    // which fails TryParse and rejects the paste.
                    if (DBNull.Value.Equals(obj))
                        return false;
                    if(!double.TryParse(obj.ToString(), out dbVal))
                        return false;
                    if(colCount >= 2) {
                        obj = dt.Rows[i][1];
                        if(!double.TryParse(obj.ToString(), out dbVal))
                            return false;
                    }
                }

                DataRow insertDataRow = null;
                this.GManager.BeginUpdate();
		        // Uniqueness on depth is held off while the batch is inserted and restored on both
		        // exit paths.
		        GManager.LockUniqueContraints();
                for (int i = 0; i < rowCount; i++)
                {
                    insertDataRow = this.GManager.GetNewRow();
                    // Copies only as many columns as both the clipboard and the table have.
                    for (int j = 0; j < colCount && j < insertDataRow.Table.Columns.Count; j++)
                    {
                        insertDataRow[j] = dt.Rows[i][j];
                    }
                    if(!this.GManager.InsertRecord(insertDataRow))
                    {
                        this.GManager.EndUpdate();
                        this.GManager.UnLockUniqueContraints();
                        return false;
                    }
                }
                this.GManager.EndUpdate();
                this.GManager.UnLockUniqueContraints();
                ChartRedraw();
                return true;
            }
            // A paste anywhere other than the add-new row is refused.
            return false;
        }

        #endregion
    }
}
