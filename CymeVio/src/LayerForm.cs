/*
 * Shows the layers of the connected geometry database in an editable grid and writes each grid
 * edit back to that database. The constructor builds the controls, applies localized text, takes
 * the grid's manager into GManager and calls InitializeTable, which registers the callbacks and,
 * when at least one layer exists, loads the rows through SetTableData and sets cell styles and
 * sizes. The insert, delete and modify callbacks read a row's cells through GManager and call
 * AddLayr, DelLayr or ModifyLayr on the adapter. Every database-touching method first gets the
 * adapter from DBAdapter.GetDocPoint and stops when isConnectDB is false.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using MAF.UI.Forms.Grid;
    using MLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog whose close button and Cancel result end the session; changes are already stored row
    /// by row through the grid callbacks, so nothing is saved on close.
    /// </summary>
    public class LayerForm : SFormBase
    {
        private IContainer components;
        private System.Windows.Forms.Button btnClose;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.edgLayerGrid = new MIDASGridPreComponent();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();


            this.edgLayerGrid.AutoSize = true;
            this.edgLayerGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { gridBaseStyle1, gridBaseStyle2, gridBaseStyle3, gridBaseStyle4, gridBaseStyle5 });
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgLayerGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgLayerGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgLayerGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgLayerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgLayerGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgLayerGrid.Location = new System.Drawing.Point(0, 0);
            this.edgLayerGrid.Name = "edgLayerGrid";
            this.edgLayerGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgLayerGrid.Size = new System.Drawing.Size(340, 312);
            this.edgLayerGrid.TabIndex = 0;
            this.edgLayerGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(264, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgLayerGrid);
            this.panelEx1.Location = new System.Drawing.Point(13, 13);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(340, 312);
            this.panelEx1.TabIndex = 3;
            // 
            // LayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(369, 359);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.btnClose);
            this.Name = "LayerForm";
            this.Text = "레이어세트 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private MIDASGridPreComponent edgLayerGrid;
        /// <summary>
        /// Manager of edgLayerGrid, taken in the constructor; every callback reads and writes cells
        /// through it, so it must be set before InitializeTable runs.
        /// </summary>
        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        private uint _selectedKey;

        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { this._selectedKey = value; }
        }

        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return this._gridManager; }
            set { this._gridManager = value; }
        }

        /// <summary>
        /// Order matters: InitializeComponent creates edgLayerGrid before its GridManager is read,
        /// ApplyLanguage replaces the designer's fixed Korean captions, and GManager must be
        /// assigned before InitializeTable uses it.
        /// </summary>
        public LayerForm()
        {
            this.InitializeComponent();
            ApplyLanguage();
            this.GManager = this.edgLayerGrid.GridManager;
            this.InitializeTable();
        }

        protected override void ApplyLanguage()
        {
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_LAYER");
        }

        private void InitializeTable()
        {
            // Callbacks are registered before any data is loaded, so they are in place even when
            // the method returns early below.
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
            GManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.StartEditingAppendRow = new GridPreManager._DStartEditingOnAppendRow(OnAppendRow);

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            // With no connection or no layers the method returns here, leaving the grid without a
            // data table, styles or the widths set below.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return;

            uint[] anKey;
            int nCount = adapter.geomAdapter.GetLayrKeyList(out anKey);
            if (nCount < 1)
                return;

            SetTableData();

            // Manage Styles
            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> StyleList = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();
            // Registers the color button cell type under its name so that the range style for
            // columns 3 and 4 below can refer to it.
            ColorButtonCellModel cellModel = new ColorButtonCellModel(GManager.GetGridModel(), new MColorTable());
            GManager.SetCellModels(ColorButtonCellModel.CellTypeName, cellModel);

            Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle1 = null;
            // Grid column 1 holds the layer key; it is styled as static text, right aligned, and
            // is hidden at the end of this method.
            GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyle1, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1,1), string.Empty);
            rangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            StyleList.Add(rangeStyle1);

            Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            GridStyleHelper.MakeTextBoxCellType_Left(out rangeStyle2, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(2,2), null);
            StyleList.Add(rangeStyle2);

            Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            // Columns 3 and 4 hold the curve and surface colors as uint values drawn as color
            // buttons.
            rangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(3, 4);
            rangeStyle3.StyleInfo.CellType = ColorButtonCellModel.CellTypeName;
            rangeStyle3.StyleInfo.CellValueType = typeof(uint);
            rangeStyle3.StyleInfo.AutoSize = false;
            rangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            StyleList.Add(rangeStyle3);

            GManager.SetGridRangeStyles(StyleList);

            StyleList.Clear();
            GManager.SetGridRangeStyles(StyleList);

            // Widths in grid column order: 0 is the row header, 1 the hidden key, 2 the name
            // (widest at 185), 3 and 4 the two colors.
            List<Syncfusion.Windows.Forms.Grid.GridColWidth> ColWidthList = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
            ColWidthList.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            ColWidthList.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 30));
            ColWidthList.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 185));
            ColWidthList.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 50));
            ColWidthList.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 50));
            GManager.SetColWidthInfo(ColWidthList);

            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> RowHeightList = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
            RowHeightList.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 30));

            GManager.SetRowHeightInfo(RowHeightList);

            GManager.ShowHideCol(1, false);
        }

        /// <summary>
        /// MIDASGrid Header 정보를 설정한다.
        /// </summary>
        private void SetTableData()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            // Table columns 0 to 3 appear in grid columns 1 to 4, because grid column 0 is the row
            // header; this is why the callbacks read the name from index 2 and the colors from 3
            // and 4.
            DataTable dtRoot = new DataTable("Layer");

            DataColumn dc = dtRoot.Columns.Add(TM._LS("IDS_CMD_ID"));
            dc.DataType = typeof(uint);
            dc = dtRoot.Columns.Add(TM._LS("IDS_NAME"));
            dc.DataType = typeof(string);
            dc = dtRoot.Columns.Add(TM._LS("IDS_CMD_LAYER_CURVE_COLOR"));
            dc.DataType = typeof(uint);
            dc = dtRoot.Columns.Add(TM._LS("IDS_CMD_LAYER_SURFACE_COLOR"));
            dc.DataType = typeof(uint);
            dc.DefaultValue = true;

            uint[] anLayrKey;
            if (adapter.geomAdapter.GetLayrKeyList(out anLayrKey) > 0)
            {
                int nDataRecord = 0;
                // One record object is reused for every key; GetLayr fills it and its fields are
                // copied into the row before the next key overwrites them.
                gdbAdapter.T_LAYR_CS r = new gdbAdapter.T_LAYR_CS();
                foreach (uint nLayrKey in anLayrKey)
                {
                    if (adapter.geomAdapter.GetLayr(nLayrKey, r))
                    {
                        // nDataRecord counts only the rows actually added, so a key whose GetLayr
                        // call fails leaves no gap; for keys 5, 7, 9 with 7 failing, rows 0 and 1
                        // hold 5 and 9.
                        dtRoot.Rows.Add(dtRoot.NewRow());
                        dtRoot.Rows[nDataRecord][0] = nLayrKey;
                        dtRoot.Rows[nDataRecord][1] = r.strName;
                        dtRoot.Rows[nDataRecord][2] = r.nCurveColor;
                        dtRoot.Rows[nDataRecord][3] = r.nSurfaceColor;
                        nDataRecord++;
                    }
                }
            }

            GManager.SetDataTable(dtRoot);
            GManager.SetPrimaryKeyCol("ID");
            GManager.SetReadOnly("ID", true);
            // Name and both color columns must not be empty; ID is left out here but is made
            // read-only so users cannot type a key.
            GManager.SetAllowNull(2, false);
            GManager.SetAllowNull(3, false);
            GManager.SetAllowNull(4, false);
        }

        // 데이터 미입력시의 오류 표시
        private void EmptyDataErrorMessage(string dataName)
        {
            // The localized format string receives the field name, so the message names the cell
            // that was left empty.
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            uint nCurLayrKey = adapter.geomAdapter.GetCurLayrKey();
            GManager.GetGridModel();

            string strLayrKey;
            uint nLayrKey;
            gdbAdapter.T_LAYR_CS r = new gdbAdapter.T_LAYR_CS();
            // Row 0 is the column header, so data rows start at 1; rows with an empty ID cell,
            // such as an unsaved new row, are skipped.
            for (int nRow = 1; nRow < GManager.GetRowCount(); nRow++)
            {
                strLayrKey = GManager.GetCellText(nRow, "ID");
                if (string.IsNullOrEmpty(strLayrKey))
                    continue;
                nLayrKey = Convert.ToUInt32(strLayrKey);
                adapter.geomAdapter.GetLayr(nLayrKey, r);
            }
        }

        #region Grid Event Handler
        /// <summary>
        /// Pasting into this grid is refused with a localized message; the handler returns true to
        /// the grid manager without reading the pasted table.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, System.Data.DataTable dt)
        {
            MessageBox.Show(TM._LS("IDS_CMD_LAYER_ERR_PASTE"), DBAdapter.GetProductName());

            return true;
        }

        /// <summary>
        /// 레코드 추가
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool OnInsertRecord(int rowIndex)
        {
            // Called when a new row is committed; any empty required cell shows a message and
            // returns false before anything is written to the database.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            GManager.GetGridModel();

            object oName = GManager.GetDataValue(rowIndex, 2);
            if (oName == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_NAME")); return false; }
            string strName = (string)oName;

            object oCurveColor = GManager.GetDataValue(rowIndex, 3);
            if (oCurveColor == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_CMD_LAYER_CURVE_COLOR")); return false; }
            // The value is parsed from its text form, so any cell value whose text is an unsigned
            // integer is accepted.
            uint nCurveColor = uint.Parse(oCurveColor.ToString());

            object oSurfaceColor = GManager.GetDataValue(rowIndex, 4);
            if (oSurfaceColor == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_CMD_LAYER_SURFACE_COLOR")); return false; }
            uint nSurfaceColor = uint.Parse(oSurfaceColor.ToString());

            bool bShow = true;
            uint nLayrKey = 0;
            // New layers are always created visible; AddLayr returns the new key through the ref
            // argument, and a false result leaves the row without a key.
            if (!adapter.geomAdapter.AddLayr(strName, bShow, nCurveColor, nSurfaceColor, ref nLayrKey))
                return false;

            // ID is read-only for users, so it is unlocked just long enough to store the key from
            // AddLayr and then locked again.
            GManager.SetReadOnly("ID", false);
            GManager.SetDataValue(rowIndex, "ID", nLayrKey);
            GManager.SetReadOnly("ID", true);
            return true;
        }

        /// <summary>
        /// 레코드 삭제
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        private bool OnDeleteRecord(int top, int bottom)
        {
            // Deletes the grid rows from top to bottom inclusive as one DelLayr call.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            // The array has one slot per row in the range; for top 3 and bottom 5 it holds three
            // keys at indexes 0 to 2, filled through i - top.
            uint[] anKeyList = new uint[bottom - top + 1];
            for (int i = top; i < bottom + 1; i++)
            {
                object aLayrKey = GManager.GetDataValue(i, "ID");
                // A row without a key has never been stored; finding one ends the method with true
                // before DelLayr, so no layer in the range is deleted from the database.
                if (aLayrKey == DBNull.Value)
                    return true;
                anKeyList[i - top] = (uint)aLayrKey;
            }

            if (!adapter.geomAdapter.DelLayr(anKeyList))
                return false;

            return true;
        }

        /// <summary>
        /// 레코드 변경
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="DBKeyPrevious"></param>
        /// <returns></returns>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            gdbAdapter.T_LAYR_CS r = new gdbAdapter.T_LAYR_CS();

            object oLayrKey = GManager.GetDataValue(rowIndex, "ID");
            if (oLayrKey == DBNull.Value) { EmptyDataErrorMessage("ID"); return false; }
            // Direct unboxing needs the cell to hold a uint, which the uint column types set in
            // SetTableData provide; unlike OnInsertRecord, no text parsing is done here.
            uint nLayrKey = (uint)oLayrKey;

            object oName = GManager.GetDataValue(rowIndex, 2);
            if (oName == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_NAME")); return false; }
            r.strName = (string)oName;

            object oCurveColor = GManager.GetDataValue(rowIndex, 3);
            if (oCurveColor == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_CMD_LAYER_CURVE_COLOR")); return false; }
            r.nCurveColor = (uint)oCurveColor;

            object oSurfaceColor = GManager.GetDataValue(rowIndex, 4);
            if (oSurfaceColor == DBNull.Value) { EmptyDataErrorMessage(TM._LS("IDS_CMD_LAYER_SURFACE_COLOR")); return false; }
            r.nSurfaceColor = (uint)oSurfaceColor;

            return adapter.geomAdapter.ModifyLayr(nLayrKey, r);
        }

        /// <summary>
        /// 새로운 행이 추가될 때 호출됨
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private bool OnAppendRow(int rowIndex, int colIndex)
        {
            // Fills a freshly appended row with the colors the database proposes for a new layer,
            // so the two required color cells are not empty when the row is inserted.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            uint nDefCurveColor = 0;
            uint nDefSurfaceColor = 0;
            // Both defaults start at 0 and keep that value if GetLayrNewColor leaves them
            // unchanged.
            adapter.geomAdapter.GetLayrNewColor(ref nDefCurveColor, ref nDefSurfaceColor);
            DBAdapter.ConvertColor(nDefCurveColor);
            GManager.SetDataValue(rowIndex, 3, nDefCurveColor);
            DBAdapter.ConvertColor(nDefSurfaceColor);
            GManager.SetDataValue(rowIndex, 4, nDefSurfaceColor);
            return true;
        }

        #region MExtendMMTable Event Handlers
        /// <summary>
        /// 데이터에 에러가 발생할 경우 호출됨
        /// </summary>
        /// <param name="errorInfo"></param>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            // Validation errors are shown through the shared grid message helper, which also gets
            // the manager to report against.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }


        // row 배경색 처리
        private void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            string strLayrKey = this.GManager.GetCellText(e.RowIndex, "ID");

            // Only data rows are styled: row 0 is the header and rows at or past GetRowCount are
            // excluded, as are rows whose ID is still empty.
            if (e.RowIndex > 0 && e.RowIndex < this.GManager.GetRowCount())
            {
                if (strLayrKey != String.Empty)
                {
                    uint nLayrKey = Convert.ToUInt32(strLayrKey);
                    // Only the name cell is highlighted, and the current layer key is read again
                    // each time that cell is painted, so a change of current layer shows on the
                    // next repaint.
                    if (e.ColIndex == 2)
                    {
                        DBAdapter adapter = DBAdapter.GetDocPoint();
                        if (!adapter.isConnectDB()) return;

                        uint nCurLayrKey = adapter.geomAdapter.GetCurLayrKey();

                        if (nCurLayrKey == nLayrKey)
                        {
                            e.Style.BackColor = Color.PaleVioletRed;
                            e.Style.Font.Bold = true;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region EventHandler
        /// <summary>
        /// Sets Cancel explicitly as well, so the result is the same whether the dialog is shown
        /// modally or not.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// F1 help is forwarded to the main form only when a database is connected and the main
        /// form exists; otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB())
            {
                FormMainBase fm = adapter.CtrlManager.FormMain;
                if (fm != null)
                    fm.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion
    }
}
