/*
 * The anisotropy functions of the limit-equilibrium Mohr-Coulomb materials (GridDHelperLEMMC): the
 * strength varies with the inclination of the slip surface, so a function is a list of (angle,
 * factor) points. It is edited in the form of the other function dialogs: the names at the left,
 * the points in a grid, drawn as a line chart, and stored through DBAdapter's attribute adapter.
 * Add, Modify and Delete only write to the adapter; the list follows the ANFC notices that come
 * back through notifyUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public class AnisotropyFunction : SFormBase, DBUpdateConnector
    {
        #region Designer Variable...

        private System.ComponentModel.IContainer components = null;
        private Panel panelList;
        private Panel panelGird;
        private ListView lstFunction;
        private ColumnHeader columnHeader;
        private MIDASGridPreComponent edgFuncGrid;
        private Button btnDelete;
        private Button btnClose;
        private Button btnModify;
        private Button btnAdd;
        private MIDASChartComponent chtFunc;
        private TextBox txtName;
        private Label lblName;

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout of NonLinearFunction: list, grid and chart side by side, buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelList = new Panel();
            this.panelGird = new Panel();
            this.lstFunction = new ListView();
            this.columnHeader = new ColumnHeader();
            this.edgFuncGrid = new MIDASGridPreComponent();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.btnModify = new Button();
            this.btnAdd = new Button();
            this.chtFunc = new MIDASChartComponent();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.panelList.SuspendLayout();
            this.panelGird.SuspendLayout();
            this.SuspendLayout();
            this.panelList.Controls.Add(this.lstFunction);
            this.panelList.Location = new Point(15, 41);
            this.panelList.Name = "panelList";
            this.panelList.Size = new Size(120, 300);
            this.panelGird.Controls.Add(this.edgFuncGrid);
            this.panelGird.Location = new Point(140, 41);
            this.panelGird.Name = "panelGird";
            this.panelGird.Size = new Size(200, 300);
            this.lstFunction.Columns.AddRange(new ColumnHeader[] { this.columnHeader });
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.Location = new Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new Size(120, 300);
            this.lstFunction.View = View.Details;
            this.columnHeader.Width = 90;
            this.edgFuncGrid.BorderStyle = BorderStyle.Fixed3D;
            this.edgFuncGrid.Dock = DockStyle.Fill;
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.Size = new Size(200, 300);
            this.btnDelete.Location = new Point(612, 348);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(695, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnModify.Location = new Point(528, 348);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(75, 23);
            this.btnAdd.Location = new Point(437, 348);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.chtFunc.Location = new Point(342, 40);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.Size = new Size(419, 300);
            this.txtName.Location = new Point(62, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(282, 21);
            this.lblName.Location = new Point(10, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(39, 21);
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(781, 382);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panelGird);
            this.Controls.Add(this.panelList);
            this.Name = "AnisotropyFunction";
            this.panelList.ResumeLayout(false);
            this.panelGird.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public AnisotropyFunction()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
            GManager = edgFuncGrid.GridManager;
            InitializeTable();
            _chtManager = chtFunc.GetManager();
        }

        #region Member Variable...

        private uint _curKey;
        private GridPreManager _gridManager;
        private ChartManager _chtManager;
        T_ANFC_CS _anfcData = new T_ANFC_CS();

        /// <summary>Column names of the grid's table, the keys GetDataValue reads by, and the chart's axis titles.</summary>
        string sbXColumnTitle = string.Format(TM._LS("IDS_ANGLE") + "\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._DEGREE));
        string sbValueTitle = TM._LS("IDS_FACTOR");

        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);

        /// <summary>The function selected first (the caller's key).</summary>
        public uint CurKey
        {
            get { return _curKey; }
            set { _curKey = value; }
        }

        public T_ANFC_CS FuntD
        {
            get { return _anfcData; }
            set { _anfcData = value; }
        }

        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        #endregion

        protected override void ApplyLanguage()
        {
            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.lblName.Text = TM._LS("IDS_NAME");

            this.Text = TM._LS("IDS_CMD_ANFC_TITLE");
        }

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

            this._chtManager.GetPrimaryXAxis().Font = CommonParam.chartFont;
            this._chtManager.GetPrimaryYAxis().Font = CommonParam.chartFont;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
        }

        /// <summary>
        /// Copies the name and the grid's points into FuntD; false on an empty name, an edit that
        /// cannot be committed, or a cell that is empty or not a number.
        /// </summary>
        public override bool Dlg2Data()
        {
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            if (GManager.IsEditing() && GManager.SaveCurrentEditing() == false)
            {
                return false;
            }

            FuntD.Initialize();

            // Grid row 0 is the header.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                T_ANFC_BASE_CS anfcBaseData = new T_ANFC_BASE_CS();

                Object value = GManager.GetDataValue(i, sbXColumnTitle);
                if (System.DBNull.Value.Equals(value) || !double.TryParse(value.ToString(), out anfcBaseData.dAngle))
                {
                    return false;
                }

                value = GManager.GetDataValue(i, sbValueTitle);
                if (System.DBNull.Value.Equals(value) || !double.TryParse(value.ToString(), out anfcBaseData.dFactor))
                {
                    return false;
                }

                FuntD.aData.Add(anfcBaseData);
            }

            FuntD.strName = txtName.Text;
            return true;
        }

        #region Private Member Function...

        /// <summary>
        /// Wires the grid callbacks and builds the two-column table: the angle (unique) and the
        /// factor, kept in angle order.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
            GridRangeStyle rangeStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            rangeStyles.Add(rangeStyle);
            GManager.SetGridRangeStyles(rangeStyles);

            List<GridColWidth> gridColWidths = new List<GridColWidth>();
            gridColWidths.Add(new GridColWidth(0, 30));
            gridColWidths.Add(new GridColWidth(1, 72));
            gridColWidths.Add(new GridColWidth(2, 72));
            GManager.SetColWidthInfo(gridColWidths);

            List<GridRowHeight> gridRowHeights = new List<GridRowHeight>();
            gridRowHeights.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(gridRowHeights);

            GManager.SetColumnCellFormat(1, "0.####");
            GManager.SetColumnCellFormat(2, "0.####");

            GManager.SetPreOrderList(1, 0);
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        private void SetTableData()
        {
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

        private void InitList()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();

            uint[] anfcKeys = null;
            dBAdapter.attrAdapter.GetAnfcKeyList(out anfcKeys);

            T_ANFC_CS anfcData = new T_ANFC_CS();
            foreach (uint key in anfcKeys)
            {
                if (dBAdapter.attrAdapter.GetAnfc(key, anfcData))
                {
                    lstFunction.Items.Add(new ListViewItem(anfcData.strName));
                }
            }
        }

        private void InitGrid(T_ANFC_CS functionData)
        {
            DataTable dtFunction = GManager.GetDataTable();

            GManager.BeginUpdate();
            dtFunction.Clear();
            foreach (T_ANFC_BASE_CS point in functionData.aData)
            {
                DataRow drFunction = dtFunction.NewRow();
                drFunction[0] = point.dAngle;
                drFunction[1] = point.dFactor;
                dtFunction.Rows.Add(drFunction);
            }
            GManager.EndUpdate();

            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        private void InitHandler()
        {
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
        }

        /// <summary>
        /// Draws the grid's points as one line, the axes spanning the data; false (the chart kept)
        /// when the grid has no point or a cell does not read.
        /// </summary>
        bool ChartRedraw()
        {
            if (GManager.GetRowCount() < 2)
            {
                return false;
            }

            ChartSeries mainSeries = new ChartSeries();
            mainSeries.Type = ChartSeriesType.Line;
            mainSeries.Style.Border.Width = 2;
            mainSeries.Style.Interior = CommonParam.syncBrushChartLine;

            double dX = 0.0, dY = 0.0;
            double dMaxX = double.MinValue, dMinX = double.MaxValue;
            double dMaxY = double.MinValue, dMinY = double.MaxValue;

            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                Object value = GManager.GetDataValue(i, sbXColumnTitle);
                if (System.DBNull.Value.Equals(value) || !double.TryParse(value.ToString(), out dX))
                {
                    return false;
                }

                value = GManager.GetDataValue(i, sbValueTitle);
                if (System.DBNull.Value.Equals(value) || !double.TryParse(value.ToString(), out dY))
                {
                    return false;
                }

                dMaxX = Math.Max(dMaxX, dX);
                dMinX = Math.Min(dMinX, dX);
                dMaxY = Math.Max(dMaxY, dY);
                dMinY = Math.Min(dMinY, dY);
                mainSeries.Points.Add(dX, dY);
            }

            _chtManager.ChartSeriesClear();
            _chtManager.SetChartAxisTitleName(sbXColumnTitle, sbValueTitle);
            if (!_chtManager.SetSeriesData(new List<ChartSeries> { mainSeries }))
            {
                return false;
            }

            _chtMinMaxInfoX.Min = dMinX;
            _chtMinMaxInfoX.Max = dMaxX;
            _chtMinMaxInfoX.Interval = Math.Max(Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX)), dMaxX - dMinX) / 10.0;
            _chtMinMaxInfoY.Min = dMinY;
            _chtMinMaxInfoY.Max = dMaxY;
            _chtMinMaxInfoY.Interval = Math.Max(Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY)), dMaxY - dMinY) / 10.0;
            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        bool AddAnfc()
        {
            if (!Dlg2Data())
            {
                return false;
            }

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();
            return dBAdapter.attrAdapter.AddAnfc(FuntD);
        }

        bool ModifyAnfc()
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
            dBAdapter.isConnectDB();
            return dBAdapter.attrAdapter.ModifyAnfc(this._curKey, FuntD);
        }

        bool DeleteAnfc()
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
                uint key = dBAdapter.attrAdapter.GetAnfcKey(item.Text);
                if (key >= 1)
                {
                    keyList.Add(key);
                }
            }

            return dBAdapter.attrAdapter.DelAnfc(keyList.ToArray());
        }

        #endregion

        #region Notify Message Handling...

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            this.UpdateBuffer();
        }

        private void UpdateBuffer()
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            if (dBAdapter == null || dBAdapter.NCurrentBufferSize < 1)
            {
                return;
            }

            for (int i = 0; i < dBAdapter.NCurrentBufferSize; i++)
            {
                int command = dBAdapter.UpdateCommand[i];
                uint key = (uint)dBAdapter.UpdateKey[i];

                if (command == D_CMD.ANFC_ADD)
                {
                    InsertItem(key);
                }
                else if (command == D_CMD.ANFC_DEL)
                {
                    DeleteItem();
                }
                else if (command == D_CMD.ANFC_MFS)
                {
                    ModifyItem();
                }
            }
        }

        /// <summary>
        /// Appends the new function's name and selects it, keeping the grid as typed.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            T_ANFC_CS anfcData = new T_ANFC_CS();
            if (!dBAdapter.isConnectDB() || !dBAdapter.attrAdapter.GetAnfc(key, anfcData))
            {
                return;
            }

            lstFunction.Items.Add(new ListViewItem(anfcData.strName));
            foreach (ListViewItem lvi in lstFunction.Items)
            {
                lvi.Selected = false;
            }

            int iIndex = lstFunction.Items.Count - 1;
            bFunctionChanging = true;
            lstFunction.Items[iIndex].Selected = true;
            lstFunction.EnsureVisible(iIndex);
        }

        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);

            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
                lstFunction.EnsureVisible(0);
            }
            else
            {
                GManager.GetDataTable().Clear();
            }
        }

        private void ModifyItem()
        {
            ListViewItem item = lstFunction.SelectedItems[0];
            item.Text = txtName.Text;
            item.Selected = true;
        }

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
        /// Sets up the chart and fills the list; a key set beforehand selects its function, which
        /// loads its points.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.InitList();

            if (_curKey > 0)
            {
                DBAdapter dbAdapter = DBAdapter.GetDocPoint();
                dbAdapter.isConnectDB();

                T_ANFC_CS anfcData = new T_ANFC_CS();
                if (dbAdapter.attrAdapter.GetAnfc(_curKey, anfcData))
                {
                    ListViewItem pListViewItem = lstFunction.FindItemWithText(anfcData.strName);
                    pListViewItem.Selected = true;
                    pListViewItem.EnsureVisible();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddAnfc();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyAnfc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteAnfc();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>One-shot flag: set by InsertItem, so the selection it makes keeps the typed grid.</summary>
        bool bFunctionChanging = false;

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

            _curKey = dBAdapter.attrAdapter.GetAnfcKey(lstFunction.SelectedItems[0].Text);

            T_ANFC_CS data = new T_ANFC_CS();
            dBAdapter.attrAdapter.GetAnfc(_curKey, data);

            txtName.Text = data.strName;
            InitGrid(data);
            ChartRedraw();
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        private Boolean OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        private Boolean OnModifyRecord(int rowIndex, Object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        #endregion
    }
}
