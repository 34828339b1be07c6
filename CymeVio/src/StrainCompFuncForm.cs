/*
 * Manages a list of strain-dependent soil functions, each holding a shear-strain/stiffness table
 * and a shear-strain/damping table, and edits one function at a time. The list, two grids and a
 * chart all read and write the one shared StcoD buffer: Data2Dlg fills the grids from it, Dlg2Data
 * rebuilds it from the grids, and ChartRedraw plots the grid rows with stiffness on the primary Y
 * axis and damping on a second, opposed Y axis. Add, Modify and Delete only write to the database.
 * List rows change when notifyUpdate hands buffered database commands to InsertItem, DeleteItem
 * and ModifyItem. Import, export and the equation and database dialogs replace the buffer's lists,
 * then reload the grids and chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Drawing.Drawing2D;

using GTS2D_adp;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public partial class StrainCompFuncForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Shared working buffer for one function. Data2Dlg, InitList, InsertItem and ModifyItem
        /// all overwrite it through GetStco, so after any of them it holds whichever function was
        /// read last, not necessarily the one shown in the grids.
        /// </summary>
        private gdbAdapter.T_STCO_CS _stcoD = new gdbAdapter.T_STCO_CS();
        /// <summary>
        /// Database key of the function being edited. Values below 1 mean no stored function, and
        /// Data2Dlg then shows an empty one.
        /// </summary>
        private uint _curKey;
        /// <summary>
        /// Secondary Y axis for the damping curve. It is created once and kept across redraws, and
        /// it is added to the chart's axes only on the first ChartRedraw.
        /// </summary>
        private ChartAxis secYAxis = new ChartAxis();

        /// <summary>
        /// Axis ranges computed by the last ChartRedraw. The X-log and Y-log handlers reuse them,
        /// so toggling a check box doesn't rescan the grids.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY2 = new MinMaxInfo(0, 0, 0);

        /// <summary>
        /// Series handed to the chart in this order: stiffness at index 0, damping at index 1.
        /// ChtManager[1] therefore always means the damping series.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        /// <summary>
        /// Holds only the stiffness series, so a logarithmic primary Y axis is applied to stiffness
        /// alone while damping keeps its own axis.
        /// </summary>
        private List<ChartSeries> _PrimaryYAxixseries = new List<ChartSeries>();

        private GridPreManager GStiffManager, GDampManager;
        private MAF.UI.Forms.Chart.ChartManager ChtManager;

        /// <summary>
        /// Set while code changes list items or selection itself, so OnSelchangeLstFunc ignores
        /// those changes instead of reloading a function for each one.
        /// </summary>
        private bool _isListChanging;
        /// <summary>
        /// Grid titles are used both as DataTable column names in SetTableData and as the keys for
        /// GetDataValue. The stiffness grid and the damping grid each keep their own strain title
        /// field even though both read the same text.
        /// </summary>
        private string _gTitleShear1 = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_SHEAR"));
        private string _gTitleStiff = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_STIFF"));
        private string _gTitleDamp = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_DAMP"));
        private string _gTitleShear2 = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_SHEAR"));

        /// <summary>
        /// Chart titles are kept apart from the grid titles. They name the two series, the X axis,
        /// and the two Y axes.
        /// </summary>
        private string _cTitleShear = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_SHEAR"));
        private string _cTitleStiff = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_STIFF"));
        private string _cTitleDamp = string.Format(TM._LS("IDS_CMD_STRNCOMPFUNC_DAMP"));

        /// <summary>
        /// Extremes of the plotted damping values. ChartRedraw resets them to opposite sentinels
        /// before each scan so that the first plotted value sets both.
        /// </summary>
        double dMaxD = double.MinValue;
        double dMinD = double.MaxValue;

        /// <summary>
        /// True until the first ChartRedraw finishes, so secYAxis is added to the chart's axes
        /// exactly once.
        /// </summary>
        private bool _initChart = true;
        public StrainCompFuncForm()
        {
            // The designer controls must exist before ApplyLanguage replaces their texts and
            // before the grid and chart managers are taken from them.
            InitializeComponent();

            ApplyLanguage();

            // The managers must be fetched before InitializeTable, which registers callbacks and
            // builds the tables through them.
            GStiffManager = StiffGrid.GridManager;
            GDampManager = DampGrid.GridManager;
            ChtManager = chtFunc.GetManager();

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

            // Runs after the managers are set. Data is loaded later, in OnLoadForm.
            InitializeTable();
        }
        ~StrainCompFuncForm()
        {
        }
        #region properties
        /// <summary>
        /// Key of the function to load. Set it before the form loads to open with that function
        /// selected, or call SelectFunction afterwards.
        /// </summary>
        public uint CurKey
        {
            get { return _curKey; }
            set { _curKey = value; }
        }
        /// <summary>
        /// Exposes the shared buffer, which Dlg2Data fills from the grids and which Add and Modify
        /// send to the database.
        /// </summary>
        public gdbAdapter.T_STCO_CS StcoD
        {
            get { return _stcoD; }
            set { _stcoD = value; }
        }
        #endregion properties
        /// <summary>
        /// Overrides the designer's fixed texts with localized strings looked up by resource ID.
        /// The "..." suffix marks buttons that open another dialog.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.clmName.Text = TM._LS("IDS_NAME");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.btnEq.Text = TM._LS("IDS_CMD_STRNCOMPFUNC_EQ") + " ...";
            this.chkXLog.Text = TM._LS("IDS_CMD_STRNCOMPFUNC_X_LOG");
            this.chkYLog.Text = TM._LS("IDS_CMD_STRNCOMPFUNC_Y_LOG");
            this.btnDatabase.Text = TM._LS("IDS_DATABASE") + " ...";
            this.btnImport.Text = TM._LS("IDS_IMPORT") + " ...";
            this.btnExport.Text = TM._LS("IDS_EXPORT") + " ...";
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");

            this.Text = TM._LS("IDS_CMD_STRNCOMPFUNC");
        }
        /// <summary>
        /// The X axis starts logarithmic. OnLoadForm calls this before Data2Dlg so that the first
        /// ChartRedraw already sees the checked box.
        /// </summary>
        public override void InitCtrls()
        {
            this.chkXLog.Checked = true;

            // The equation button is hidden for these two nation codes, so OnClickedBtnEq cannot
            // be reached there.
            if (EN_NATION_CODE.NATION_CODE_DLGU == DBAdapter.GetNationCode() || EN_NATION_CODE.NATION_CODE_MIKTA == DBAdapter.GetNationCode())
            {
                this.btnEq.Hide();
            }
        }
        /// <summary>
        /// Loads the function at CurKey into the name box, both grids and the chart. A key that the
        /// database no longer returns is reset to 0, and an empty function is shown instead.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            if (CurKey > 0)
            {
                if (false == dba.attrAdapter.GetStco(CurKey, StcoD))
                {
                    CurKey = 0;
                }
            }
            if (CurKey < 1)
            {
                StcoD.Initialize();
            }

            txtName.Text = StcoD.strName;

            // Both grids are filled before ChartRedraw, because the chart reads its points from
            // the grids and not from StcoD.
            InitStiffGrid();
            InitDampGrid();

            ChartRedraw();
        }
        /// <summary>
        /// Rebuilds StcoD from the name box and grid rows, returning false without saving on an
        /// empty name, a rejected edit, or a null or unparseable cell. A false return after the
        /// Initialize call leaves StcoD holding only the rows read so far.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            if (txtName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            // Commits a cell still being typed into, so its value is part of the rows read below.
            // If the grid rejects it, nothing is changed.
            if (GStiffManager.IsEditing() == true)
            {
                if (GStiffManager.SaveCurrentEditing() == false)
                {
                    return false;
                }
            }
            if (GDampManager.IsEditing() == true)
            {
                if (GDampManager.SaveCurrentEditing() == false)
                {
                    return false;
                }
            }

            // Clears the previous lists before refilling them, so rows deleted in the grid do not
            // survive in the buffer.
            StcoD.Initialize();

            StcoD.strName = txtName.Text;

            double dVal = 0;

            // Grid row 0 is the header, so data rows run from 1 to GetRowCount()-1. Each row
            // appends one strain and one stiffness, which keeps aShear1 and aStiff the same
            // length.
            for (int i = 1; i < GStiffManager.GetRowCount(); i++)
            {
                Object oData;
                oData = GStiffManager.GetDataValue(i, _gTitleShear1);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }
                StcoD.aShear1.Add(dVal);

                oData = GStiffManager.GetDataValue(i, _gTitleStiff);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }
                StcoD.aStiff.Add(dVal);
            }
            // Same pass for the damping grid, keeping aShear2 and aDamp paired by index.
            for (int i = 1; i < GDampManager.GetRowCount(); i++)
            {
                Object oData;
                oData = GDampManager.GetDataValue(i, _gTitleShear2);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }
                StcoD.aShear2.Add(dVal);

                oData = GDampManager.GetDataValue(i, _gTitleDamp);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }
                StcoD.aDamp.Add(dVal);
            }
            return true;
        }

        #region DB Change
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registers for database change notifications only while the window handle exists.
            // These drive the list updates in UpdateBuffer.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        /// <summary>
        /// Acts only on the after-buffer hint, when the database's command buffer for the change is
        /// filled. Other hints are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
            {
                return;
            }
            UpdateBuffer();
        }
        /// <summary>
        /// Replays the buffered database commands in order against the list. UpdateCommand and
        /// UpdateKey are parallel arrays read up to NCurrentBufferSize. Add and delete act alone. A
        /// modify arrives as an MFD record, whose key is remembered, followed by an MFS record. For
        /// example, buffer [MFD key 5, MFS key 7] calls ModifyItem(7, 5) and then clears the
        /// remembered key.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (null == dba)
            {
                return;
            }
            if (dba.NCurrentBufferSize < 1)
            {
                return;
            }

            uint tKey = 0;
            uint oldKey = 0;

            for (int i = 0; i < dba.NCurrentBufferSize; i++)
            {
                int cmd = dba.UpdateCommand[i];
                tKey = (uint)dba.UpdateKey[i];

                if (cmd == gdbAdapter.D_CMD.STCO_ADD)
                {
                    InsertItem(tKey);
                }
                else if (cmd == gdbAdapter.D_CMD.STCO_DEL)
                {
                    DeleteItem(tKey);
                }
                else if (cmd == gdbAdapter.D_CMD.STCO_MFS)
                {
                    ModifyItem(tKey, oldKey);
                    oldKey = 0;
                }
                else if (cmd == gdbAdapter.D_CMD.STCO_MFD)
                {
                    oldKey = tKey;
                }
            }
        }
        /// <summary>
        /// Appends a list row for a newly added function. Its name comes from the database, and its
        /// key is stored as text in sub-item 1, which DeleteItem, ModifyItem and SelectFunction
        /// match against. This overwrites StcoD.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
            {
                return;
            }

            if (!dba.attrAdapter.GetStco(key, StcoD))
            {
                return;
            }

            ListViewItem item = new ListViewItem();

            item.Text = StcoD.strName;
            item.SubItems.Add(key.ToString());

            lstFunc.Items.Add(item);

            // Scrolls so the new last row is visible.
            lstFunc.EnsureVisible(lstFunc.Items[lstFunc.Items.Count - 1].Index);
        }
        /// <summary>
        /// Removes every list row whose stored key equals key, then moves the selection to a
        /// neighbouring row.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int nSel = lstFunc.Items.Count;
            if (nSel < 1)
            {
                return;
            }

            List<int> aDel = new List<int>();

            uint tkey = 0;

            for (int i = 0; i < lstFunc.Items.Count; i++)
            {
                // Rows whose key text doesn't parse as an unsigned number are never matched.
                if (!uint.TryParse(lstFunc.Items[i].SubItems[1].Text, out tkey))
                {
                    continue;
                }

                if (key == tkey)
                {
                    aDel.Add(i);
                }
            }

            // Removes from the highest index down, so earlier indices stay valid. For example,
            // aDel [1, 3] removes index 3 and then index 1.
            aDel.Sort();
            for (int i = aDel.Count - 1; i >= 0; i--)
            {
                lstFunc.Items.RemoveAt(aDel[i]);
            }
            lstFunc.Update();

            // Deselection runs under the guard so that clearing each row doesn't reload a
            // function.
            _isListChanging = true;
            foreach (ListViewItem lvItem in lstFunc.Items)
            {
                lvItem.Selected = false;
            }
            _isListChanging = false;

            // Selects the row that now sits at the first deleted index, or the last row if that
            // index has run off the end. With 5 rows and index 1 deleted, 4 remain and index 1 is
            // selected. With index 4 deleted, 4 >= 3, so index 3 is selected. An empty list
            // selects nothing.
            int selIndex = -1;
            if (aDel.Count > 0 && lstFunc.Items.Count > 0)
            {
                if (aDel[0] < lstFunc.Items.Count - 1)
                {
                    selIndex = aDel[0];
                }
                else
                {
                    selIndex = lstFunc.Items.Count - 1;
                }
            }
            if (selIndex >= 0)
            {
                // This selection is outside the guard, so OnSelchangeLstFunc loads the newly
                // selected function into the grids.
                lstFunc.Items[selIndex].Selected = true;
                lstFunc.EnsureVisible(selIndex);
            }
        }
        /// <summary>
        /// Updates every list row whose stored key equals oldKey. It loads the function for newKey
        /// into StcoD and writes that function's name and newKey's text into the row. If the load
        /// fails, the row is skipped.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
            {
                return;
            }

            uint key = 0;

            for (int i = 0; i < lstFunc.Items.Count; i++)
            {
                if (!uint.TryParse(lstFunc.Items[i].SubItems[1].Text, out key))
                {
                    continue;
                }

                if (oldKey != key)
                {
                    continue;
                }

                if (false == dba.attrAdapter.GetStco(newKey, StcoD))
                {
                    continue;
                }

                lstFunc.Items[i].Text = StcoD.strName;
                lstFunc.Items[i].SubItems[1].Text = newKey.ToString();
                lstFunc.EnsureVisible(i);
            }
            lstFunc.Update();
        }
        #endregion DB Change
        /// <summary>
        /// Wires the grid callbacks and builds both grids with identical layout. SetTableData must
        /// run first, because the styles, widths and formats below refer to columns 1 and 2 of
        /// those tables.
        /// </summary>
        private void InitializeTable()
        {
            // Insert, modify, delete and paste in either grid end in ChartRedraw, which keeps the
            // chart in step with every grid edit.
            GStiffManager.ValidateError = new GridPreManager._DValidateError(OnStiffValidateError);
            GStiffManager.INSRecord = new GridPreManager._DInsertRecord(OnStiffInsertRecord);
            GStiffManager.MODRecord = new GridPreManager._DModifyRecord(OnStiffModifyRecord);
            GStiffManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GStiffManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnStiffPasteClipboard);

            GDampManager.ValidateError = new GridPreManager._DValidateError(OnDampValidateError);
            GDampManager.INSRecord = new GridPreManager._DInsertRecord(OnDampInsertRecord);
            GDampManager.MODRecord = new GridPreManager._DModifyRecord(OnDampModifyRecord);
            GDampManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GDampManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnDampPasteClipboard);

            GStiffManager.AllowDragSelectedCols(false);
            GStiffManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            GDampManager.AllowDragSelectedCols(false);
            GDampManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            SetTableData();

            // Columns 1 and 2 become right-aligned text cells typed as double. The same style list
            // is applied to both grids.
            List<GridRangeStyle> styles = new List<GridRangeStyle>();
            GridRangeStyle style;
            GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 2), typeof(double));
            styles.Add(style);
            GStiffManager.SetGridRangeStyles(styles);
            GDampManager.SetGridRangeStyles(styles);

            // Column 0 is the row header (30 px). Strain is 72 px and the value column is 110 px.
            List<GridColWidth> cw = new List<GridColWidth>();
            cw.Add(new GridColWidth(0, 30));
            cw.Add(new GridColWidth(1, 72));
            cw.Add(new GridColWidth(2, 110));
            GStiffManager.SetColWidthInfo(cw);
            GDampManager.SetColWidthInfo(cw);

            List<GridRowHeight> rh = new List<GridRowHeight>();
            // Row 0, the header, is 50 px tall.
            rh.Add(new GridRowHeight(0, 50));
            GStiffManager.SetRowHeightInfo(rh);
            GDampManager.SetRowHeightInfo(rh);

            // Six fixed decimals are shown, so 0.0001 displays as 0.000100.
            GStiffManager.SetColumnCellFormat(1, "F6");
            GStiffManager.SetColumnCellFormat(2, "F6");
            GDampManager.SetColumnCellFormat(1, "F6");
            GDampManager.SetColumnCellFormat(2, "F6");

            GStiffManager.SetPreOrderList(1, 0);
            GStiffManager.InitializeHeaderDataForSort();
            GDampManager.SetPreOrderList(1, 0);
            GDampManager.InitializeHeaderDataForSort();
        }
        /// <summary>
        /// Builds the two backing tables. Each has a unique, non-null double strain column and a
        /// non-null double value column, both defaulting to 0.0. Because strain is unique, the
        /// table rejects two rows with the same strain, so each strain maps to one value.
        /// </summary>
        private void SetTableData()
        {
            DataTable tb = new DataTable("StiffGrid");

            DataColumn col;
            col = tb.Columns.Add(_gTitleShear1);
            col.DataType = typeof(double);
            col.DefaultValue = 0.0;
            col.AllowDBNull = false;
            col.Unique = true;
            col = tb.Columns.Add(_gTitleStiff);
            col.DataType = typeof(double);
            col.DefaultValue = 0.0;
            col.AllowDBNull = false;

            GStiffManager.SetDataTable(tb);

            tb = new DataTable("DampGrid");

            col = tb.Columns.Add(_gTitleShear2);
            col.DataType = typeof(double);
            col.DefaultValue = 0.0;
            col.AllowDBNull = false;
            col.Unique = true;
            col = tb.Columns.Add(_gTitleDamp);
            col.DataType = typeof(double);
            col.DefaultValue = 0.0;
            col.AllowDBNull = false;

            GDampManager.SetDataTable(tb);
        }
        /// <summary>
        /// Fills the list with one row per stored function: its name, plus the key as text in
        /// sub-item 1. Keys that GetStco cannot read are skipped. Because each read overwrites
        /// StcoD, callers run Data2Dlg afterwards.
        /// </summary>
        private void InitList()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            uint[] strcoKeys = null;
            dba.attrAdapter.GetStcoKeyList(out strcoKeys);

            ListViewItem item = new ListViewItem();
            _isListChanging = true;
            // strcoKeys comes from GetStcoKeyList, and the foreach assumes it is not null.
            foreach (uint key in strcoKeys)
            {
                if (!dba.attrAdapter.GetStco(key, StcoD))
                {
                    continue;
                }
                item = new ListViewItem();
                item.Text = StcoD.strName;
                item.SubItems.Add(key.ToString());
                lstFunc.Items.Add(item);
            }
            _isListChanging = false;
        }

        /// <summary>
        /// Replaces the stiffness grid's rows with StcoD's aShear1/aStiff pairs, then puts the
        /// cursor on the first data cell. aStiff must have at least as many entries as aShear1. A
        /// repeated strain value breaks the column's uniqueness rule.
        /// </summary>
        private void InitStiffGrid()
        {
            DataTable tb = GStiffManager.GetDataTable();
            // BeginUpdate and EndUpdate wrap the bulk change, so the grid redraws once instead of
            // once per row.
            GStiffManager.BeginUpdate();

            tb.Clear();

            DataRow r;
            for (int i = 0; i < StcoD.aShear1.Count; i++)
            {
                r = tb.NewRow();
                r[0] = StcoD.aShear1[i];
                r[1] = StcoD.aStiff[i];
                tb.Rows.Add(r);
            }

            GStiffManager.EndUpdate();
            GStiffManager.Refresh();
            GStiffManager.CurrentCellMoveTo(1, 1);
        }
        /// <summary>
        /// Same as InitStiffGrid for the damping grid, pairing aShear2 with aDamp by index.
        /// </summary>
        private void InitDampGrid()
        {
            DataTable tb = GDampManager.GetDataTable();
            GDampManager.BeginUpdate();

            tb.Clear();

            DataRow r;
            for (int i = 0; i < StcoD.aShear2.Count; i++)
            {
                r = tb.NewRow();
                r[0] = StcoD.aShear2[i];
                r[1] = StcoD.aDamp[i];
                tb.Rows.Add(r);
            }

            GDampManager.EndUpdate();
            GDampManager.Refresh();
            GDampManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Rebuilds both chart series from the current grid rows and sets the axis ranges and
        /// scales. It returns false when neither grid has a data row, when a cell is null or
        /// unparseable, or when the chart manager rejects the series. The insert, modify and paste
        /// callbacks pass this result back as their own.
        /// </summary>
        private bool ChartRedraw()
        {
            // Since the loops read rows 1 to GetRowCount()-1, a count below 2 means no data row.
            // The chart is redrawn if either grid has data.
            if (GStiffManager.GetRowCount() < 2 && GDampManager.GetRowCount() < 2)
            {
                return false;
            }

            ChtManager.SetChartTitleName("");

            ChtManager.EnableAutoPlotPoint(false);
            ChtManager.SetShowSymbol(false);
            ChtManager.SetEnableToolbar(false);

            ChtManager.ShowLegend(true);
            ChtManager.SetLegendAlignment(MAF.UI.Forms.Chart.MAFChartAlignment.Center);
            ChtManager.SetLegendPosition(MAF.UI.Forms.Chart.MAFChartDock.Bottom);

            ChtManager.EnableTooltip(false);
            ChtManager.EnableContextMenu(false);
            ChtManager.EnableZoom(true);
            ChtManager.EnableEffectAutoHighlight(false);

            ChtManager.SetLegendRepresentationType(MAF.UI.Forms.Chart.MAFChartLegendRepresentationType.Line);
            Size sz = new Size(16, 16);
            ChtManager.SetLegendRepresentationSize(sz);

            ChartAxis axis = ChtManager.GetPrimaryXAxis();
            FontFamily fm1 = axis.Font.FontFamily;
            Font fnt = CommonParam.chartFont;
            axis.Font = fnt;

            axis = ChtManager.GetPrimaryYAxis();
            FontFamily fm2 = axis.Font.FontFamily;
            fnt = CommonParam.chartFont;
            axis.Font = fnt;


            // Both lists are rebuilt on each call, which keeps the stiffness series at index 0 and
            // damping at index 1.
            _series.Clear();
            _PrimaryYAxixseries.Clear();

            ChtManager.SetXAxisPlotPoint(4);
            ChtManager.SetYAxisPlotPoint(4);

            double shear1 = 0, stiff = 0;
            double shear2 = 0, damp = 0;
            double maxShear1 = double.MinValue, minShear1 = double.MaxValue;
            double maxStiff = double.MinValue, minStiff = double.MaxValue;
            dMaxD = double.MinValue;
            dMinD = double.MaxValue;

            // Primary Yaxis
            ChartSeries seriesStiff = new ChartSeries(_cTitleStiff);
            seriesStiff.Text = seriesStiff.Name;
            seriesStiff.Type = ChartSeriesType.Line;
            seriesStiff.Style.Border.Color = System.Drawing.Color.Red;
            seriesStiff.Style.Border.Width = 2.0f;
            seriesStiff.Style.Interior = CommonParam.syncBrushChartLine;

            // Second Yaxis
            ChartSeries seriesDamp = new ChartSeries(_cTitleDamp);
            seriesDamp.Text = seriesDamp.Name;
            seriesDamp.Type = ChartSeriesType.Line;

            seriesDamp.Style.Border.Width = 2.0f;
            seriesDamp.Style.Interior = CommonParam.syncBrushChartLineBlue;


            // A row is plotted only when both its strain and its stiffness are non-zero, which
            // also keeps points a logarithmic axis cannot show off the chart. For example, (0,
            // 1.0) is skipped and (0.001, 0.95) is plotted. Skipped rows don't affect the ranges.
            for (int i = 1; i < GStiffManager.GetRowCount(); i++)
            {
                double dVal = 0;
                Object oData;
                // The values are reset for each row, so a zero strain stays 0 and fails the
                // plotting test below.
                shear1 = stiff = 0;

                oData = GStiffManager.GetDataValue(i, _gTitleShear1);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }

                if (0 != dVal)
                {
                    shear1 = dVal;
                }

                oData = GStiffManager.GetDataValue(i, _gTitleStiff);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }

                if (0 != shear1 && 0 != dVal)
                {
                    stiff = dVal;
                    maxShear1 = Math.Max(maxShear1, shear1);
                    minShear1 = Math.Min(minShear1, shear1);
                    maxStiff = Math.Max(maxStiff, stiff);
                    minStiff = Math.Min(minStiff, stiff);
                    seriesStiff.Points.Add(shear1, stiff);
                }
            }

            // Only the stiffness series joins _PrimaryYAxixseries. Damping goes to the secondary
            // axis.
            _series.Add(seriesStiff);
            _PrimaryYAxixseries.Add(seriesStiff);

            // The damping rows follow the same zero-skipping rule. Their strains also widen the
            // shared X range held in maxShear1 and minShear1, so both curves fit on one X axis.
            for (int i = 1; i < GDampManager.GetRowCount(); i++)
            {
                double dVal = 0;
                Object oData;
                shear2 = damp = 0;

                oData = GDampManager.GetDataValue(i, _gTitleShear2);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }
                if (0 != dVal)
                {
                    shear2 = dVal;
                }

                oData = GDampManager.GetDataValue(i, _gTitleDamp);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }
                if (!double.TryParse(oData.ToString(), out dVal))
                {
                    return false;
                }

                if (0 != shear2 && 0 != dVal)
                {
                    damp = dVal;
                    maxShear1 = Math.Max(maxShear1, shear2);
                    minShear1 = Math.Min(minShear1, shear2);
                    dMaxD = Math.Max(dMaxD, damp);
                    dMinD = Math.Min(dMinD, damp);
                    seriesDamp.Points.Add(shear2, damp);
                }
            }
            // Added second, so ChtManager[1] below refers to this series.
            _series.Add(seriesDamp);

            ChtManager.ChartSeriesClear();
            ChtManager.SetChartAxisTitleName(_cTitleShear, _cTitleStiff);
            if (false == ChtManager.SetSeriesData(_series))
            {
                return false;
            }

            // If every row of a grid was skipped, its range still holds the sentinel extremes set at
            // the top of this method, so its axis spans 0 to 1 instead.
            if (minShear1 > maxShear1)
            {
                minShear1 = 0;
                maxShear1 = 1;
            }
            if (minStiff > maxStiff)
            {
                minStiff = 0;
                maxStiff = 1;
            }
            if (dMinD > dMaxD)
            {
                dMinD = 0;
                dMaxD = 1;
            }
            _chtMinMaxInfoX.Min = minShear1;
            _chtMinMaxInfoX.Max = maxShear1;

            _chtMinMaxInfoY.Min = minStiff;
            _chtMinMaxInfoY.Max = maxStiff;

            _chtMinMaxInfoY2.Min = dMinD;
            _chtMinMaxInfoY2.Max = dMaxD;


            // Ticks are a tenth of the maximum. For example, a maximum strain of 0.1 gives an
            // interval of 0.01, and a maximum stiffness of 1.0 gives 0.1.
            _chtMinMaxInfoX.Interval = maxShear1 / 10;
            _chtMinMaxInfoY.Interval = maxStiff / 10;

            ChtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            _chtMinMaxInfoY2.Interval = dMaxD / 10;

            // Configures the damping axis on the opposite side with the damping range and the same
            // grid-line look as the primary axes.
            secYAxis.ValueType = ChartValueType.Double;
            secYAxis.Range = _chtMinMaxInfoY2;
            secYAxis.DrawGrid = true;
            secYAxis.LocationType = ChartAxisLocationType.Auto;
            secYAxis.OpposedPosition = true;
            secYAxis.Orientation = ChartOrientation.Vertical;

            secYAxis.Font = CommonParam.chartFont;
            secYAxis.ForeColor = System.Drawing.Color.Black;
            secYAxis.GridLineType.DashStyle = DashStyle.Dash;
            secYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.GridLineType.Width = 0.5F;
            secYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.TitleColor = System.Drawing.SystemColors.ControlText;

            secYAxis.Title = _cTitleDamp;

            // On later redraws the axis already in the collection, and its title font, are reused.
            if (_initChart)
            {
                secYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ChtManager.GetAxes().Add(secYAxis);
            }

            // Gives the damping series its blue fill and fixes its Y range to the damping
            // extremes.
            ChtManager[1].Style.Interior = CommonParam.syncBrushChartLineBlue;
            ChtManager[1].YAxis.Font = CommonParam.chartFont;
            ChtManager[1].YAxis.RangeType = ChartAxisRangeType.Set;
            ChtManager[1].YAxis.SetRange(_chtMinMaxInfoY2);

            // Overlap mode draws both Y axes over the same plot area instead of stacking them.
            ChtManager.SetYAxesLayoutMode(MAF.UI.Forms.Chart.MAFChartAxesLayoutMode.Overlap);

            // The X scale follows the check box, using the combined strain range.
            if (chkXLog.Checked)
            {
                ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoX);
            }
            else
            {
                ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, _chtMinMaxInfoX);
            }

            // The Y-log box switches both Y axes together. Stiffness is passed through
            // _PrimaryYAxixseries, and damping through secYAxis and series 1.
            if (chkYLog.Checked)
            {
                ChtManager.SetPrimaryYAxisValueType(_PrimaryYAxixseries, MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoY);
                ChtManager.SetSecondYAxisValueType(secYAxis, ChtManager[1], MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoY2);
            }
            else
            {
                ChtManager.SetPrimaryYAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, _chtMinMaxInfoY);
                secYAxis.ValueType = ChartValueType.Double;
                secYAxis.DrawMinorGrid = false;
                // On a linear damping axis, the interval spreads the range over NumberOfIntervals
                // steps. For example, Min 0.5, Max 20.5 and 10 intervals give 2.0.
                _chtMinMaxInfoY2.Interval = (_chtMinMaxInfoY2.Max - _chtMinMaxInfoY2.Min) / _chtMinMaxInfoY2.NumberOfIntervals;
                secYAxis.Range = _chtMinMaxInfoY2;
            }

            // Attaching series 1 to secYAxis last makes damping plot against its own scale after
            // all the value-type changes above.
            ChtManager[1].YAxis = secYAxis;
            _initChart = false;
            return true;
        }
        #region grid event
        /// <summary>
        /// Validation errors from either grid are shown through the shared message helper together
        /// with the grid that raised them.
        /// </summary>
        private void OnStiffValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GStiffManager);
        }
        private void OnDampValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GDampManager);
        }
        /// <summary>
        /// Checks the whole new row. An error code of -1 means no error. Otherwise the message is
        /// shown and false is returned before any redraw.
        /// </summary>
        private bool OnStiffInsertRecord(int rowIndex)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GStiffManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GStiffManager);
                return false;
            }

            return ChartRedraw();
        }
        private bool OnDampInsertRecord(int rowIndex)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GDampManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GDampManager);
                return false;
            }
            return ChartRedraw();
        }
        /// <summary>
        /// DBKeyPrevious is not used. Only the row's new values are validated, then the chart is
        /// redrawn.
        /// </summary>
        private bool OnStiffModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GStiffManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GStiffManager);
                return false;
            }
            return ChartRedraw();
        }
        private bool OnDampModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GDampManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GDampManager);
                return false;
            }
            return ChartRedraw();
        }
        /// <summary>
        /// Shared by both grids, since a deletion only requires redrawing the chart.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }
        /// <summary>
        /// Applies a pasted block dt to the stiffness grid at grid cell (rowIndex, colIndex), which
        /// is 1-based. Every cell is checked first, so a bad cell leaves the grid unchanged. On the
        /// new-record row, the rows are inserted as new records. Elsewhere, existing cells are
        /// overwritten in place. The result is ChartRedraw's.
        /// </summary>
        private bool OnStiffPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            Object compData;
            Double compValue = 0;
            int pastedRowCount = dt.Rows.Count;
            int pastedColCount = dt.Columns.Count;

            // Pasting into the new-record row must start at the strain column, so each pasted row
            // supplies the strain first.
            if (GStiffManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }

                #region check valid
                for (int i = 0; i < pastedRowCount; i++)
                {
                    compData = dt.Rows[i][0];
                    if (Convert.IsDBNull(compData))
                    {
                        return false;
                    }
                    if (!Double.TryParse(compData.ToString(), out compValue))
                    {
                        return false;
                    }
                    // A pasted strain already in the grid rejects the whole paste, keeping strains
                    // unique.
                    if (GStiffManager.Contains(_gTitleShear1, compData) > -1)
                    {
                        return false;
                    }

                    // A one-column block carries strain only. The stiffness of the new rows then
                    // comes from the column default, 0.0. Columns past the second are not inserted.
                    if (2 <= pastedColCount)
                    {
                        compData = dt.Rows[i][1];
                        if (!Double.TryParse(compData.ToString(), out compValue))
                        {
                            return false;
                        }
                    }
                }
                #endregion check valid

                DataRow dataRow = null;

                GStiffManager.BeginUpdate();
                // Unique checks are suspended while the rows are inserted one by one, and resumed
                // afterwards.
                GStiffManager.LockUniqueContraints();     // if there are unique constraints

                for (int row = 0; row < pastedRowCount; row++)
                {
                    dataRow = GStiffManager.GetNewRow();

                    for (int col = 0; col < pastedColCount && col < dataRow.Table.Columns.Count; col++)
                    {
                        dataRow[col] = dt.Rows[row][col];
                    }
                    if (!GStiffManager.InsertRecord(dataRow))
                    {
                        GStiffManager.UnLockUniqueContraints();
                        GStiffManager.EndUpdate();
                        return false;
                    }
                }
                GStiffManager.UnLockUniqueContraints();     // if there are unique constraints
                GStiffManager.EndUpdate();
            }
            else
            {
                #region check valid
                // Each cell is validated by the grid column it lands in. colIndex + col equal to 1
                // is strain and must be non-null. 2 is stiffness. Cells beyond column 2 are not
                // checked.
                for (int row = 0; row < pastedRowCount; row++)
                {
                    for (int col = 0; col < pastedColCount; col++)
                    {
                        compData = dt.Rows[row][col];
                        if ((colIndex + col) == 1)
                        {
                            if (Convert.IsDBNull(compData))
                            {
                                return false;
                            }
                            if (!Double.TryParse(compData.ToString(), out compValue))
                            {
                                return false;
                            }
                        }
                        else if ((colIndex + col) == 2)
                        {
                            if (!Double.TryParse(compData.ToString(), out compValue))
                            {
                                return false;
                            }
                        }
                    }
                }
                #endregion check valid

                GStiffManager.BeginUpdate();
                GStiffManager.LockUniqueContraints();     // if there are unique constraints

                DataTable tb = GStiffManager.GetDataTable();
                for (int row = 0; row < pastedRowCount && rowIndex - 1 + row < tb.Rows.Count; row++)
                {
                    for (int col = 0; col < pastedColCount && colIndex - 1 + col < tb.Columns.Count; col++)
                    {
                        // Converts grid positions to table indices by subtracting 1. A 2×1 block
                        // pasted at grid (3, 2) writes table rows 2 and 3, column 1. Cells past
                        // the existing rows or columns are not written.
                        tb.Rows[rowIndex - 1 + row][colIndex - 1 + col] = dt.Rows[row][col];
                    }
                }

                GStiffManager.UnLockUniqueContraints();     // if there are unique constraints
                GStiffManager.EndUpdate();

            }

            // Refresh shows the written cells, and EndEdit closes the cell editor before the chart
            // is redrawn.
            GStiffManager.Refresh();
            GStiffManager.EndEdit();

            return ChartRedraw();
        }
        /// <summary>
        /// Same paste rules as OnStiffPasteClipboard, applied to the damping grid and its strain
        /// column.
        /// </summary>
        private bool OnDampPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            Object compData;
            Double compValue = 0;
            int pastedRowCount = dt.Rows.Count;
            int pastedColCount = dt.Columns.Count;

            if (GDampManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }

                #region check valid
                for (int i = 0; i < pastedRowCount; i++)
                {
                    compData = dt.Rows[i][0];
                    if (Convert.IsDBNull(compData))
                    {
                        return false;
                    }
                    if (!Double.TryParse(compData.ToString(), out compValue))
                    {
                        return false;
                    }
                    if (GDampManager.Contains(_gTitleShear2, compData) > -1)
                    {
                        return false;
                    }

                    if (2 <= pastedColCount)
                    {
                        compData = dt.Rows[i][1];
                        if (!Double.TryParse(compData.ToString(), out compValue))
                        {
                            return false;
                        }
                    }
                }
                #endregion check valid

                DataRow dataRow = null;

                GDampManager.BeginUpdate();
                GDampManager.LockUniqueContraints();     // if there are unique constraints

                for (int row = 0; row < pastedRowCount; row++)
                {
                    dataRow = GDampManager.GetNewRow();

                    for (int col = 0; col < pastedColCount && col < dataRow.Table.Columns.Count; col++)
                    {
                        dataRow[col] = dt.Rows[row][col];
                    }
                    if (!GDampManager.InsertRecord(dataRow))
                    {
                        GDampManager.UnLockUniqueContraints();
                        GDampManager.EndUpdate();
                        return false;
                    }
                }
                GDampManager.UnLockUniqueContraints();     // if there are unique constraints
                GDampManager.EndUpdate();
            }
            else
            {
                #region check valid
                for (int row = 0; row < pastedRowCount; row++)
                {
                    for (int col = 0; col < pastedColCount; col++)
                    {
                        compData = dt.Rows[row][col];
                        if ((colIndex + col) == 1)
                        {
                            if (Convert.IsDBNull(compData))
                            {
                                return false;
                            }
                            if (!Double.TryParse(compData.ToString(), out compValue))
                            {
                                return false;
                            }
                        }
                        else if ((colIndex + col) == 2)
                        {
                            if (!Double.TryParse(compData.ToString(), out compValue))
                            {
                                return false;
                            }
                        }
                    }
                }
                #endregion check valid

                GDampManager.BeginUpdate();
                GDampManager.LockUniqueContraints();     // if there are unique constraints

                DataTable tb = GDampManager.GetDataTable();
                for (int row = 0; row < pastedRowCount && rowIndex - 1 + row < tb.Rows.Count; row++)
                {
                    for (int col = 0; col < pastedColCount && colIndex - 1 + col < tb.Columns.Count; col++)
                    {
                        tb.Rows[rowIndex - 1 + row][colIndex - 1 + col] = dt.Rows[row][col];
                    }
                }

                GDampManager.UnLockUniqueContraints();     // if there are unique constraints
                GDampManager.EndUpdate();
            }

            GDampManager.Refresh();
            GDampManager.EndEdit();

            return ChartRedraw();
        }
        #endregion grid event
        /// <summary>
        /// Opens the equation dialog with the buffer's current lists, which hold the last loaded or
        /// saved data, not unsaved grid edits. On OK, the dialog's four lists replace them and the
        /// grids and chart are rebuilt.
        /// </summary>
        private void OnClickedBtnEq(object sender, EventArgs e)
        {
            StrainCompEqForm dlg = new StrainCompEqForm(_stcoD.aShear1, _stcoD.aStiff, _stcoD.aShear2, _stcoD.aDamp);
            dlg.SetInitPos(MLib.MFormBaseInitPos.None, 0, 0);
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                _stcoD.aShear1 = dlg.Shear1List;
                _stcoD.aStiff = dlg.StiffList;
                _stcoD.aShear2 = dlg.Shear2List;
                _stcoD.aDamp = dlg.DampList;

                InitStiffGrid();
                InitDampGrid();
                ChartRedraw();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// Switches only the X scale, reusing the range from the last ChartRedraw. It then
        /// reattaches the damping series to secYAxis, as ChartRedraw does at its end. Before the
        /// first ChartRedraw there is no series; that redraw takes the box as it is.
        /// </summary>
        private void OnChangeXLog(object sender, EventArgs e)
        {
            if (_initChart)
            {
                return;
            }
            if (chkXLog.Checked)
            {
                ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoX);
            }
            else
            {
                ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, _chtMinMaxInfoX);
            }
            ChtManager[1].YAxis = secYAxis;
        }
        /// <summary>
        /// Switches both Y scales using the ranges and intervals from the last ChartRedraw, then
        /// reattaches the damping series to its own axis. Before the first ChartRedraw there is
        /// no series; that redraw takes the box as it is.
        /// </summary>
        private void OnChangeYLog(object sender, EventArgs e)
        {
            if (_initChart)
            {
                return;
            }
            if (chkYLog.Checked)
            {
                ChtManager.SetPrimaryYAxisValueType(_PrimaryYAxixseries, MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoY);
                ChtManager.SetSecondYAxisValueType(secYAxis, ChtManager[1], MAF.UI.Forms.Chart.MAFChartValueType.LOG10, _chtMinMaxInfoY2);
            }
            else
            {
                ChtManager.SetPrimaryYAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, _chtMinMaxInfoY);
                secYAxis.ValueType = ChartValueType.Double;
                secYAxis.DrawMinorGrid = false;

                secYAxis.Range = _chtMinMaxInfoY2;
            }
            ChtManager[1].YAxis = secYAxis;
        }
        /// <summary>
        /// Works like the equation button, but the replacement lists come from the database dialog.
        /// </summary>
        private void OnClickedBtnDB(object sender, EventArgs e)
        {
            StrainCompFuncDBForm dlg = new StrainCompFuncDBForm(_stcoD.aShear1, _stcoD.aStiff, _stcoD.aShear2, _stcoD.aDamp);
            dlg.SetInitPos(MLib.MFormBaseInitPos.None, 0, 0);
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                _stcoD.aShear1 = dlg.Shear1List;
                _stcoD.aStiff = dlg.StiffList;
                _stcoD.aShear2 = dlg.Shear2List;
                _stcoD.aDamp = dlg.DampList;

                InitStiffGrid();
                InitDampGrid();
                ChartRedraw();
            }
            dlg.Dispose();
        }
        #region Import
        /// <summary>
        /// Reads one or more named functions from a .scp file. A file with a single function only
        /// loads it into the dialog without saving it. With several functions, each new name is
        /// added to the database, the list is rebuilt, and names that already exist or don't parse
        /// are reported together.
        /// </summary>
        private void OnClickedBtnImport(object sender, EventArgs e)
        {
            string sFileName = "";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = TM._LS("IDS_CMD_STRNCOMPFUNC_SCP") + "(*.scp)|*.scp||";
            dlg.FileName = "";
            dlg.DefaultExt = "scp";
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            sFileName = dlg.FileName;

            List<string> names = new List<string>();
            List<List<string>> values1 = new List<List<string>>();
            List<List<string>> values2 = new List<List<string>>();
            // Each function arrives as a name plus two lists of "strain:value" strings, matched by
            // position across names, values1 and values2.
            if (false == UtilFunction.Instance.StrainCompImportDataMulti(sFileName, ref names, ref values1, ref values2))
            {
                return;
            }

            if (1 == names.Count)
            {
                SetImportData(names[0], values1[0], values2[0]);
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            List<string> existNames = new List<string>();

            for (int i = 0; i < names.Count; i++)
            {
                // A key above 0 means the name is already stored, so that function is not
                // imported.
                uint key = dba.attrAdapter.GetStcoKey(names[i]);
                if (0 < key)
                {
                    existNames.Add(names[i]);
                    continue;
                }

                gdbAdapter.T_STCO_CS stco = new gdbAdapter.T_STCO_CS();
                if (false == MakeStcoFromImport(names[i], values1[i], values2[i], ref stco))
                {
                    existNames.Add(names[i]);
                    continue;
                }
                dba.attrAdapter.AddStco(stco);
            }

            // The list is cleared under the guard, then rebuilt from the database. Data2Dlg runs
            // after InitList because InitList leaves StcoD holding the last function read.
            _isListChanging = true;
            lstFunc.Items.Clear();
            _isListChanging = false;

            InitList();
            Data2Dlg();

            if (0 < existNames.Count)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST") + "\n" + string.Join(", ", existNames.ToArray()), DBAdapter.GetProductName());
            }
        }
        /// <summary>
        /// Parses "strain:value" entries into the buffer and reloads the grids and chart. On a bad
        /// number, a message names the failing table and part and the method returns. The lists
        /// then hold only the entries parsed so far, and the grids keep their previous contents.
        /// </summary>
        private void SetImportData(string name, List<string> value1, List<string> value2)
        {
            txtName.Text = name;

            string[] sVals;

            double value = 0;

            _stcoD.aShear1.Clear();
            _stcoD.aStiff.Clear();
            foreach (string s in value1)
            {
                // For example, "0.001:0.95" splits into strain 0.001 and value 0.95.
                sVals = s.Split(':');

                if (!double.TryParse(sVals[0], out value))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNC_ERROR_REDUCTION_DATA"), DBAdapter.GetProductName());
                    return;
                }
                _stcoD.aShear1.Add(value);
                if (!double.TryParse(sVals[1], out value))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNC_ERROR_REDUCTION_FACTOR"), DBAdapter.GetProductName());
                    return;
                }
                _stcoD.aStiff.Add(value);
            }
            _stcoD.aShear2.Clear();
            _stcoD.aDamp.Clear();
            foreach (string s in value2)
            {
                sVals = s.Split(':');

                if (!double.TryParse(sVals[0], out value))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNC_ERROR_ATTENUATION_DATA"), DBAdapter.GetProductName());
                    return;
                }
                _stcoD.aShear2.Add(value);
                if (!double.TryParse(sVals[1], out value))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPFUNC_ERROR_ATTENUATION_FACTOR"), DBAdapter.GetProductName());
                    return;
                }
                _stcoD.aDamp.Add(value);
            }
            InitStiffGrid();
            InitDampGrid();
            ChartRedraw();
        }
        #endregion
        #region Export
        /// <summary>
        /// Writes a .scp file. If the database holds any functions, all stored functions are
        /// exported and the dialog's unsaved edits are not. Only when none are stored are the
        /// current name and grid rows written as a single function.
        /// </summary>
        private void OnClickedBtnExport(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.ShowHelp = true;
            dlg.Filter = TM._LS("IDS_CMD_STRNCOMPFUNC_SCP") + "(*.scp)|*.scp||";
            dlg.DefaultExt = "scp";

            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            string sFileName = dlg.FileName;
            if (null == sFileName ||
                sFileName == string.Empty)
                return;

            // 확장자
            if (false == sFileName.Contains(".scp"))
            {
                sFileName += ".scp";
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            uint[] keys = null;
            dba.attrAdapter.GetStcoKeyList(out keys);
            if (null != keys && 0 < keys.Length)
            {
                #region Multi Data
                List<string> names = new List<string>();
                List<List<string>> values1 = new List<List<string>>();
                List<List<string>> values2 = new List<List<string>>();

                gdbAdapter.T_STCO_CS stco;
                List<string> datas;
                List<string> datas2;
                foreach (uint key in keys)
                {
                    stco = new gdbAdapter.T_STCO_CS();
                    if (false == dba.attrAdapter.GetStco(key, stco))
                    {
                        continue;
                    }
                    datas = new List<string>();
                    datas2 = new List<string>();
                    // Pairs are written only up to the shorter list of each pair, so a length
                    // mismatch drops the extra entries.
                    for (int i = 0; i < stco.aShear1.Count && i < stco.aStiff.Count; i++)
                    {
                        // Uses the same "strain:value" layout that import splits on ':'.
                        datas.Add(string.Format("{0}:{1}", stco.aShear1[i], stco.aStiff[i]));
                    }
                    for (int i = 0; i < stco.aShear2.Count && i < stco.aDamp.Count; i++)
                    {
                        datas2.Add(string.Format("{0}:{1}", stco.aShear2[i], stco.aDamp[i]));
                    }
                    names.Add(stco.strName);
                    values1.Add(datas);
                    values2.Add(datas2);
                }

                if (false == UtilFunction.Instance.StrainCompExportDataMulti(sFileName, names, values1, values2))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERROR_CREATE_FILE"), DBAdapter.GetProductName());
                }
                #endregion Multi Data
            }
            else
            {
                #region Single Data
                string name = string.Empty;
                List<string> value1 = new List<string>();
                List<string> value2 = new List<string>();
                if (false == GetExportData(ref name, ref value1, ref value2))
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERROR_CREATE_FILE"), DBAdapter.GetProductName());
                    return;
                }
                UtilFunction.Instance.StrainCompExportData(sFileName, name, value1, value2);
                #endregion Single Data
            }
        }
        /// <summary>
        /// Collects the current name and every grid row as "strain:value" strings. It returns false
        /// on the first null cell, and the caller then reports a file error.
        /// </summary>
        private bool GetExportData(ref string name, ref List<string> value1, ref List<string> value2)
        {
            name = txtName.Text;
            value1.Clear();
            value2.Clear();

            for (int i = 1; i < GStiffManager.GetRowCount(); i++)
            {
                Object oData;
                oData = GStiffManager.GetDataValue(i, _gTitleShear1);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }

                Object oData2;
                oData2 = GStiffManager.GetDataValue(i, _gTitleStiff);
                if (Convert.IsDBNull(oData2))
                {
                    return false;
                }

                value1.Add(string.Format("{0}:{1}", oData.ToString(), oData2.ToString()));
            }
            for (int i = 1; i < GDampManager.GetRowCount(); i++)
            {
                Object oData;
                oData = GDampManager.GetDataValue(i, _gTitleShear2);
                if (Convert.IsDBNull(oData))
                {
                    return false;
                }

                Object oData2;
                oData2 = GDampManager.GetDataValue(i, _gTitleDamp);
                if (Convert.IsDBNull(oData2))
                {
                    return false;
                }

                value2.Add(string.Format("{0}:{1}", oData.ToString(), oData2.ToString()));
            }
            return true;
        }
        /// <summary>
        /// Builds a function from imported strings without touching the dialog. It returns false,
        /// leaving stco partly filled, if an entry lacks a ':' part or either half fails to parse.
        /// The import then reports that name and skips it.
        /// </summary>
        private bool MakeStcoFromImport(string name, List<string> value1, List<string> value2, ref gdbAdapter.T_STCO_CS stco)
        {
            stco.Initialize();
            stco.strName = name;

            string[] sVals;

            double v = 0;
            double v2 = 0;
            foreach (string s in value1)
            {
                sVals = s.Split(':');
                if (sVals.Length < 2)
                {
                    return false;
                }

                if (!double.TryParse(sVals[0], out v))
                {
                    return false;
                }
                if (!double.TryParse(sVals[1], out v2))
                {
                    return false;
                }
                stco.aShear1.Add(v);
                stco.aStiff.Add(v2);
            }
            foreach (string s in value2)
            {
                sVals = s.Split(':');
                if (sVals.Length < 2)
                {
                    return false;
                }

                if (!double.TryParse(sVals[0], out v))
                {
                    return false;
                }
                if (!double.TryParse(sVals[1], out v2))
                {
                    return false;
                }
                stco.aShear2.Add(v);
                stco.aDamp.Add(v2);
            }
            return true;
        }
        #endregion Export
        /// <summary>
        /// InitCtrls comes first so that the X-log default is set before Data2Dlg draws. InitList
        /// comes before Data2Dlg because it overwrites StcoD.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();
            Data2Dlg();

            // A key set before loading also highlights that function's row in the list.
            if (CurKey > 0)
            {
                SelectFunction(CurKey);
            }
        }
        /// <summary>
        /// Loads the function for key, then selects the first list row whose stored key matches.
        /// That selection fires OnSelchangeLstFunc, which loads the function again by its name.
        /// </summary>
        public void SelectFunction(uint key)
        {
            CurKey = key;
            Data2Dlg();

            for (int i = 0; i < lstFunc.Items.Count; i++)
            {
                uint curKey = 0;
                if (!uint.TryParse(lstFunc.Items[i].SubItems[1].Text, out curKey))
                {
                    continue;
                }

                if (curKey != key)
                {
                    continue;
                }

                lstFunc.Items[i].Selected = true;
                lstFunc.EnsureVisible(i);
                break;
            }
        }
        private void OnSelchangeLstFunc(object sender, EventArgs e)
        {
            // Skips selection changes made by code under the guard, and the moment when the list
            // has no selection during a change.
            if (_isListChanging)
            {
                return;
            }

            if (lstFunc.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            
            dba.isConnectDB();
            // The key is looked up from the displayed name, not from the key stored in sub-item 1.
            CurKey = dba.attrAdapter.GetStcoKey(lstFunc.SelectedItems[0].Text);
            Data2Dlg();
        }
        /// <summary>
        /// Only writes the dialog's function to the database. The list row appears when
        /// UpdateBuffer receives the resulting STCO_ADD command.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
            {
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();
            dba.attrAdapter.AddStco(StcoD);
        }
        /// <summary>
        /// Saves the dialog's function over the first selected function, found by its displayed
        /// name. The list text is refreshed later, through the modify commands that UpdateBuffer
        /// processes.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (1 > lstFunc.SelectedItems.Count)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
            {
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();
            CurKey = dba.attrAdapter.GetStcoKey(lstFunc.SelectedItems[0].Text);
            dba.attrAdapter.ModifyStco(CurKey, StcoD);
        }
        /// <summary>
        /// Deletes all selected functions in a single DelStco call. A name that resolves to key 0
        /// is skipped. List rows are removed later, when DeleteItem handles the STCO_DEL commands.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstFunc.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            List<UInt32> delKeys = new List<uint>();
            uint key;
            foreach (ListViewItem lvItem in lstFunc.SelectedItems)
            {
                key = dba.attrAdapter.GetStcoKey(lvItem.Text);
                if (key < 1)
                {
                    continue;
                }
                delKeys.Add(key);
            }

            dba.attrAdapter.DelStco(delKeys.ToArray());
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // Closes with Cancel, since all saving is done by the Add and Modify buttons and not
            // on close.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Forwards the help request to the main form's online help, and only when the database is
        /// connected and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB())
            {
                FormMainBase formMain = dba.CtrlManager.FormMain;
                if (null != formMain)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
