/*
 * Implements the dialog for axial spring functions: it lists the stored functions, edits the
 * selected or new one, and writes it back through DBAdapter's attrAdapter. The type combo index
 * (0–4) selects one of three editors. Bilinear and trilinear use the fixed EditGrid, user-defined
 * points use the SpringGrid table, and the two pile-tip types use the unit text boxes. Dlg2Data
 * and Data2Dlg move values between these editors and the shared AsftD buffer, and ChartRedraw
 * turns the current values into points for the GraphBox. The list is never edited directly by the
 * buttons: it follows the add, delete and modify commands that arrive through notifyUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class AxialSpringFunction : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the function shown in the editors. Zero means none, and Data2Dlg then shows a
        /// freshly initialized function.
        /// </summary>
        public uint _curKey;
        /// <summary>
        /// Shared scratch record. Dialog editing, list loading and ModifyItem all fill it, so
        /// loading the list or handling a modify notification overwrites whatever was being edited.
        /// </summary>
        private T_ASFT_CS _asftD = new T_ASFT_CS();
        private GridPreManager _gPreManager;
        private GridEditManager _gEditManager;
        /// <summary>
        /// Point list that the MakeChartData methods append to. ChartRedraw clears it before each
        /// rebuild, so points never accumulate across redraws.
        /// </summary>
        private GRAPH _graph = new GRAPH();
        private GraphBox _graphBox;
        /// <summary>
        /// Set while code changes the combo selection or fills the list, so the
        /// SelectedIndexChanged handlers do not reload or redraw in the middle of it.
        /// </summary>
        private bool _isLoading;

        private string sbValueTitle = TM._LS("IDS_VALUE");
        /// <summary>
        /// These header texts are also the DataTable column names in SetTableData, and the pre-grid
        /// is read by these names. The unit text is fixed at construction, so a later unit change
        /// does not reach the headers.
        /// </summary>
        string _gridTitleX1 = string.Format(TM._LS("접선강성\n({0})", "IDS_FLIP_STIFF_"), cAdapter.GetUnitSystem(D_UNITSYS._SPRING));
        string _gridTitleX2 = string.Format(TM._LS("변위\n({0})", "IDS_FLIP_DISP_"), cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
        string _gridTitleY = string.Format(TM._LS("축방향력\n({0})", "IDS_FLIP_FORCE_"), cAdapter.GetUnitSystem(D_UNITSYS._FORCE));

        /// <summary>
        /// Same point as grpPre's designer location. The edit and pile groups are moved here when
        /// shown, so all three editors occupy one spot.
        /// </summary>
        private readonly Point _grpDataLoc = new Point(189, 68);

        public AxialSpringFunction()
        {
            // Order matters: the combo items must exist before any index is set, and the grid
            // managers must be taken from the components before InitializeTable registers their
            // callbacks.
            InitializeComponent();
            ApplyLanguage();
            _gPreManager = SpringGrid.GridManager;
            _gEditManager = EditGrid.GridManager;
            InitializeTable();
        }

        /// <summary>
        /// The order of these combo items defines the type codes 0–4 that nType stores and that
        /// every branch in this class compares against. It also replaces the three items set in the
        /// designer.
        /// </summary>
        protected override void ApplyLanguage()
        {
            cmbType.Items.Clear();
            cmbType.Items.AddRange(new[]
            {
                TM._LS("IDS_SWX_FLIP_BILINEAR"),
                TM._LS("IDS_SWX_FLIP_TRILINEAR"),
                TM._LS("IDS_SWX_COMM_USER"),
                string.Format(TM._LS("IDS_SWX_FPROP_PILETIPSPRING_"), TM._LSX("+4")),
                string.Format(TM._LS("IDS_SWX_FPROP_PILETIPSPRING_"), TM._LSX("-4"))
            });

            btnAdd.Text = TM._LS("IDS_ADD");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            columnHeader.Text = TM._LS("IDS_NAME");
            btnModify.Text = TM._LS("IDS_MODIFY");
            lblName.Text = TM._LS("IDS_NAME");
            columnHeader.Text = TM._LS("IDS_NAME");
            columnHeader1.Text = TM._LS("IDS_KIND");
            lblType.Text = TM._LS("IDS_KIND");
            grpPre.Text = TM._LS("IDS_FLIP_HISDATA");
            grpEdit.Text = TM._LS("IDS_FLIP_HISDATA");
            grpPile.Text = TM._LS("IDS_FLIP_HISDATA");
            Text = TM._LS("IDS_FLIP_AXIALFUNC_NAME");

            lblDeAxial.Text = TM._LS("IDS_SWX_ASFT_DE_AXIAL");
            lblDeAxial2.Text = TM._LS("IDS_SWX_ASFT_DE_FACTOR");
            lblDeDisp.Text = TM._LS("IDS_SWX_ASFT_DE_DISP");
            lblDeDisp2.Text = TM._LS("IDS_SWX_ASFT_DE_FACTOR");
            lblDe.Text = TM._LS("IDS_SWX_ASFT_DE");
            lblAxialDisp.Text = TM._LS("IDS_SWX_ASFT_AXIAL_DISP");
            lblAxialDisp2.Text = TM._LS("IDS_SWX_ASFT_AXIAL_DISP2");
        }

        public uint CurKey
        {
            get { return _curKey; }
            set { _curKey = value; }
        }

        public T_ASFT_CS AsftD
        {
            get { return _asftD; }
            set { _asftD = value; }
        }

        public GridPreManager GPreManager
        {
            get { return _gPreManager; }
            set { _gPreManager = value; }
        }

        public GridEditManager GEditManager
        {
            get { return _gEditManager; }
            set { _gEditManager = value; }
        }

        /// <summary>
        /// The function table the dialog edits. The shear and rotation spring dialogs derive from
        /// this one and name their own table here; AsftD and NewRecord are then their record.
        /// </summary>
        protected virtual T_ASFT_CS NewRecord() { return new T_ASFT_CS(); }
        protected virtual int GetKeyList(DBAdapter da, out uint[] keys) { return da.attrAdapter.GetAsftKeyList(out keys); }
        protected virtual bool GetRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.GetAsft(key, d); }
        protected virtual uint GetRecordKey(DBAdapter da, string name) { return da.attrAdapter.GetAsftKey(name); }
        protected virtual bool AddRecord(DBAdapter da, T_ASFT_CS d) { return da.attrAdapter.AddAsft(d); }
        protected virtual bool ModifyRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.ModifyAsft(key, d); }
        protected virtual bool DelRecords(DBAdapter da, uint[] keys) { return da.attrAdapter.DelAsft(keys); }
        /// <summary>The table's add, delete, modify-after and modify-before commands.</summary>
        protected virtual int[] Commands { get { return new[] { D_CMD.ASFT_ADD, D_CMD.ASFT_DEL, D_CMD.ASFT_MFS, D_CMD.ASFT_MFD }; } }

        /// <summary>
        /// Sets the unit type of each pile-tip field. The two factors are unitless, De is a length
        /// and the last value is a force, which matches the unit labels beside them.
        /// </summary>
        public override void InitCtrls()
        {
            txtDeAxial.SetUnitType(D_UNITSYS._NONE);
            txtDeDisp.SetUnitType(D_UNITSYS._NONE);
            txtDe.SetUnitType(D_UNITSYS._LENGTH);
            txtAxialDisp.SetUnitType(D_UNITSYS._FORCE);
            untDe.SetUnitType(D_UNITSYS._LENGTH);
            untAxialDisp.SetUnitType(D_UNITSYS._FORCE);
        }

        /// <summary>
        /// Copies the editors into AsftD and returns false if anything is missing or unreadable.
        /// Only the empty name gets a message here; a bad grid cell fails silently. AsftD is reset
        /// by Initialize before the type-specific fields are filled.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();

            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // Commits a cell still being typed in the pre-grid so its value is in the table when
            // it is read below. If the commit fails, nothing is saved.
            if (GPreManager.IsEditing())
            {
                if (!GPreManager.SaveCurrentEditing())
                    return false;
            }

            AsftD.Initialize();

            AsftD.strName = txtName.Text;
            AsftD.nType = (uint)cmbType.SelectedIndex;
            if (AsftD.nType == 0 || AsftD.nType == 1)
            {
                if (!SaveData_EditGrid())
                    return false;
            }
            else if (AsftD.nType == 2)
            {
                if (!SaveData_PreGrid())
                    return false;
            }
            else if (AsftD.nType == 3 || AsftD.nType == 4)
            {
                if (!SaveDataPile())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads every data row of the pre-grid (row 0 is the header) into AsftD.aData as a
        /// displacement/force pair. It stops at the first empty or non-numeric cell, leaving the
        /// rows read so far in aData.
        /// </summary>
        private bool SaveData_PreGrid()
        {
            for (int i = 1; i < GPreManager.GetRowCount(); i++)
            {
                T_ASFT_BASE_CS d = new T_ASFT_BASE_CS();
                object oValue = GPreManager.GetDataValue(i, _gridTitleX2);
                if (DBNull.Value.Equals(oValue))
                    return false;
                if (!double.TryParse(oValue.ToString(), out d.dDu))
                    return false;

                oValue = GPreManager.GetDataValue(i, _gridTitleY);
                if (DBNull.Value.Equals(oValue))
                    return false;
                if (!double.TryParse(oValue.ToString(), out d.dN))
                    return false;

                AsftD.aData.Add(d);
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed EditGrid cells: (2,1) first stiffness, (3,1) second stiffness, (3,2)
        /// first axial force, and for trilinear only (4,1) third stiffness and (4,2) second axial
        /// force. Fields read before a failing cell stay written into AsftD.
        /// </summary>
        private bool SaveData_EditGrid()
        {
            object oValue = GEditManager.GetDataValue(2, 1);
            if (DBNull.Value.Equals(oValue))
                return false;

            if (!double.TryParse(oValue.ToString(), out AsftD.dStiff1))
                return false;

            oValue = GEditManager.GetDataValue(3, 1);
            if (DBNull.Value.Equals(oValue))
                return false;

            if (!double.TryParse(oValue.ToString(), out AsftD.dStiff2))
                return false;

            oValue = GEditManager.GetDataValue(3, 2);
            if (DBNull.Value.Equals(oValue))
                return false;

            if (!double.TryParse(oValue.ToString(), out AsftD.dAxial1))
                return false;

            if (AsftD.nType == 1)
            {
                oValue = GEditManager.GetDataValue(4, 1);
                if (DBNull.Value.Equals(oValue))
                    return false;

                if (!double.TryParse(oValue.ToString(), out AsftD.dStiff3))
                    return false;

                oValue = GEditManager.GetDataValue(4, 2);
                if (DBNull.Value.Equals(oValue))
                    return false;

                if (!double.TryParse(oValue.ToString(), out AsftD.dAxial2))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the four pile-tip fields into AsftD. It has no failure path and always returns
        /// true.
        /// </summary>
        private bool SaveDataPile()
        {
            AsftD.dDeAxial = txtDeAxial.GetValue();
            AsftD.dDeDisp = txtDeDisp.GetValue();
            AsftD.dDe = txtDe.GetValue();
            AsftD.dAxialDisp = txtAxialDisp.GetValue();

            return true;
        }

        /// <summary>
        /// Loads the function at CurKey into AsftD and the editors, then redraws the chart and
        /// picture. A failed load resets CurKey to 0, so the dialog falls back to an initialized,
        /// unsaved function. The _isLoading guard keeps setting the combo index from firing
        /// cmbType_SelectedIndexChanged.
        /// </summary>
        public override void Data2Dlg()
        {
            _isLoading = true;
            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();

            if (CurKey > 0)
            {
                if (!GetRecord(da, CurKey, AsftD))
                    CurKey = 0;
            }
            if (CurKey < 1) AsftD.Initialize();

            txtName.Text = AsftD.strName;
            cmbType.SelectedIndex = (int)AsftD.nType;
            if (cmbType.SelectedIndex == 0 || cmbType.SelectedIndex == 1)
            {
                grpEdit.Show();
                grpEdit.Location = _grpDataLoc;
                grpPre.Hide();
                grpPile.Hide();
                InitEditGrid();
            }
            else if (cmbType.SelectedIndex == 2)
            {
                grpEdit.Hide();
                grpPre.Show();
                grpPile.Hide();
                InitPreGrid();
            }
            else if (cmbType.SelectedIndex == 3 || cmbType.SelectedIndex == 4)
            {
                grpEdit.Hide();
                grpPre.Hide();
                grpPile.Show();
                grpPile.Location = _grpDataLoc;
                Data2DlgPile();
            }

            ChartRedraw();
            SetPicture();
            _isLoading = false;
        }

        /// <summary>
        /// Maps a type code to the text shown in the list's kind column. Codes 0 and 1 use fixed
        /// English text, the rest are localized, and any other code gives an empty string.
        /// </summary>
        private string GetType(uint nType)
        {
            string str = string.Empty;
            if (nType == 0)
                str = "Bi-Linear";
            else if (nType == 1)
                str = "Tri-Linear";
            else if (nType == 2)
                str = TM._LS("사용자정의", "IDS_SWX_COMM_USER");
            else if (nType == 3)
                str = string.Format(TM._LS("IDS_SWX_FPROP_PILETIPSPRING_"), TM._LSX("+4"));
            else if (nType == 4)
                str = string.Format(TM._LS("IDS_SWX_FPROP_PILETIPSPRING_"), TM._LSX("-4"));

            return str;
        }

        /// <summary>
        /// Wires the pre-grid callbacks, builds its two-column table and styles, then builds the
        /// EditGrid layout from a GridParam. The EditGrid callbacks are assigned only after
        /// EndUpdate and Refresh, so the layout build does not trigger them.
        /// </summary>
        private void InitializeTable()
        {
            GPreManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GPreManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GPreManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GPreManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GPreManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
            GPreManager.StartEditingAppendRow = new GridPreManager._DStartEditingOnAppendRow(OnStartEditingOnAppendRow);

            SetTableData();

            GPreManager.AllowDragSelectedCols(false);
            GPreManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> aTable = new List<GridRangeStyle>();
            GridRangeStyle rangeStyle;
            // Both data columns get right-aligned text boxes that hold doubles.
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            aTable.Add(rangeStyle);
            GPreManager.SetGridRangeStyles(aTable);

            List<GridColWidth> aColWidth = new List<GridColWidth>();
            aColWidth.Add(new GridColWidth(0, 30));
            aColWidth.Add(new GridColWidth(1, 100));
            aColWidth.Add(new GridColWidth(2, 100));
            GPreManager.SetColWidthInfo(aColWidth);

            List<GridRowHeight> aRowHeight = new List<GridRowHeight>();
            aRowHeight.Add(new GridRowHeight(0, 50));
            GPreManager.SetRowHeightInfo(aRowHeight);

            // Shows up to four decimal places, so 1.23456 displays as 1.2346 while the stored
            // value keeps full precision.
            GPreManager.SetColumnCellFormat(1, "0.####");
            GPreManager.SetColumnCellFormat(2, "0.####");

            // Sorting is set up on column 1, the displacement column, and is re-applied after each
            // cell value change, so the rows stay ordered by displacement.
            GPreManager.SetPreOrderList(1, 0);
            GPreManager.InitializeHeaderDataForSort();
            GPreManager.SortAfterCellValueChanged(true);

            GridParam aParam = new GridParam();

            _gEditManager.ClearGrid();
            _gEditManager.BeginUpdate();
            {
                int nColHeaderColor = 1;
                int nRowHeaderColor = 1;

                aParam.m_nRowHeaderCount = nRowHeaderColor;
                aParam.m_nColHeaderCount = nColHeaderColor;
                // Row 0 and column 0 get zero size, so they take no space and the visible layout
                // starts at row 1 and column 1.
                aParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
                aParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));

                {
                    int nHeadIndex;

                    // One header count plus the title row and three rows, and one plus two columns.
                    // Data lives in rows 2–4 and columns 1–2 below the title row 1.
                    aParam.m_nRowCount = aParam.m_nRowHeaderCount + 4;
                    aParam.m_nColumnCount = aParam.m_nColHeaderCount + 2;

                    int nRow, nCol;

                    nRow = aParam.m_nRowHeaderCount;
                    nCol = aParam.m_nColHeaderCount;

                    nHeadIndex = aParam.m_nRowHeaderCount;
                    aParam.m_aRowHeightInfo.Add(new GridRowHeight(nHeadIndex, 30));
                    aParam.m_aRowHeightInfo.Add(new GridRowHeight(nHeadIndex + 1, 20));
                    aParam.m_aRowHeightInfo.Add(new GridRowHeight(nHeadIndex + 2, 20));
                    aParam.m_aRowHeightInfo.Add(new GridRowHeight(nHeadIndex + 3, 20));

                    nHeadIndex = aParam.m_nColHeaderCount;
                    aParam.m_aColWidthInfo.Add(new GridColWidth(nHeadIndex, 98));
                    aParam.m_aColWidthInfo.Add(new GridColWidth(nHeadIndex + 1, 98));

                    GridRangeStyle[] aRangeStyles = new GridRangeStyle[5];

                    // Row 1 holds the column titles written by InitEditGrid. It is disabled and
                    // bold so it reads as a header.
                    aRangeStyles[0] = new GridRangeStyle();
                    aRangeStyles[0].Range = GridRangeInfo.Row(nRow + 0);
                    aRangeStyles[0].StyleInfo.Enabled = false;
                    aRangeStyles[0].StyleInfo.Font = new GridFontInfo(CommonParam.gridFont);
                    aRangeStyles[0].StyleInfo.Font.FontStyle = FontStyle.Bold;
                    aRangeStyles[0].StyleInfo.BackColor = SystemColors.Control;
                    aParam.m_aGridRangeStyles.Add(aRangeStyles[0]);

                    aRangeStyles[1] = new GridRangeStyle();
                    aRangeStyles[1].Range = GridRangeInfo.Row(nRow + 1);
                    aRangeStyles[1].StyleInfo.CellValueType = typeof(double);
                    aRangeStyles[1].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    aRangeStyles[1].StyleInfo.BackColor = Color.White;
                    aParam.m_aGridRangeStyles.Add(aRangeStyles[1]);

                    aRangeStyles[2] = new GridRangeStyle();
                    aRangeStyles[2].Range = GridRangeInfo.Row(nRow + 2);
                    aRangeStyles[2].StyleInfo.CellValueType = typeof(double);
                    aRangeStyles[2].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    aRangeStyles[2].StyleInfo.BackColor = Color.White;
                    aParam.m_aGridRangeStyles.Add(aRangeStyles[2]);

                    // Cell (2,1) in grid terms, nRow+1 and nCol+1 counting from the header
                    // offsets. Row 2 has a stiffness but no axial force, so its force cell (2,2)
                    // is greyed out and disabled.
                    aRangeStyles[3] = new GridRangeStyle();
                    aRangeStyles[3].Range = GridRangeInfo.Cell(nRow + 1, nCol + 1);
                    aRangeStyles[3].StyleInfo.BackColor = SystemColors.Control;
                    aRangeStyles[3].StyleInfo.Enabled = false;
                    aParam.m_aGridRangeStyles.Add(aRangeStyles[3]);
                    
                    aRangeStyles[4] = new GridRangeStyle();
                    aRangeStyles[4].Range = GridRangeInfo.Row(nRow + 3);
                    aRangeStyles[4].StyleInfo.CellValueType = typeof(double);
                    aRangeStyles[4].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    aRangeStyles[4].StyleInfo.BackColor = Color.White;
                    aParam.m_aGridRangeStyles.Add(aRangeStyles[4]);
                }

                _gEditManager.SetImportGridParam(aParam);
            }
            _gEditManager.EndUpdate();
            _gEditManager.Refresh();
            // CELLCanged is the manager's member name as declared. OnCellChanged does nothing;
            // redraws come from OnEditingComplete.
            _gEditManager.CELLCanged = new GridEditManager._DCellChanged(OnCellChanged);
            _gEditManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
            _gEditManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
        }

        /// <summary>
        /// Must run before Data2Dlg, because every ChartRedraw path uses _graphBox. The axis
        /// captions are du for displacement and P for force.
        /// </summary>
        private void InitChart()
        {
            _graphBox = new GraphBox(panelChart.Width, panelChart.Height);
            panelChart.Controls.Add(_graphBox);
            _graphBox.SetAxisCategory("du", "P");
        }

        /// <summary>
        /// Fills the list with one row per stored function: name, kind text, and key in the hidden
        /// third subitem, which ModifyItem matches on. Each record is read into AsftD, so
        /// afterwards it holds the last function in the list.
        /// </summary>
        private void InitList()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();

            uint[] keyArr;
            GetKeyList(da, out keyArr);
            ListViewItem item = new ListViewItem();
            _isLoading = true;
            foreach (uint key in keyArr)
            {
                if (GetRecord(da, key, AsftD))
                {
                    item = new ListViewItem();
                    item.Text = AsftD.strName;
                    item.SubItems.Add(GetType(AsftD.nType));
                    item.SubItems.Add(key.ToString());
                    lstSpring.Items.Add(item);
                }
            }
            _isLoading = false;
        }

        /// <summary>
        /// Rebuilds the pre-grid table from AsftD.aData inside a Begin/EndUpdate pair, then moves
        /// the current cell to the first data cell.
        /// </summary>
        private void InitPreGrid()
        {
            DataTable dt = _gPreManager.GetDataTable();
            GPreManager.BeginUpdate();
            {
                dt.Clear();
                for (int i = 0; i < AsftD.aData.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = AsftD.aData[i].dDu;
                    dr[1] = AsftD.aData[i].dN;
                    dt.Rows.Add(dr);
                }
            }
            GPreManager.EndUpdate();
            GPreManager.Refresh();
            GPreManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Writes the titles and all five values into the fixed cells. For bilinear (type 0) it
        /// hides row 4, so the third stiffness and second force are neither shown nor read by
        /// SaveData_EditGrid.
        /// </summary>
        private void InitEditGrid()
        {
            GEditManager.BeginUpdate();
            {
                GEditManager.SetDataValue(1, 1, _gridTitleX1);
                GEditManager.SetDataValue(1, 2, _gridTitleY);
                GEditManager.SetDataValue(2, 1, AsftD.dStiff1);
                GEditManager.SetDataValue(3, 1, AsftD.dStiff2);
                GEditManager.SetDataValue(3, 2, AsftD.dAxial1);
                GEditManager.SetDataValue(4, 1, AsftD.dStiff3);
                GEditManager.SetDataValue(4, 2, AsftD.dAxial2);

                bool b = AsftD.nType == 0;
                GEditManager.ShowHideRow(4, !b);
            }
            GEditManager.EndUpdate();
            GEditManager.Refresh();
        }

        /// <summary>
        /// Inverse of SaveDataPile: writes the four stored pile-tip values back into the fields.
        /// </summary>
        private void Data2DlgPile()
        {
            txtDeAxial.SetValue(AsftD.dDeAxial);
            txtDeDisp.SetValue(AsftD.dDeDisp);
            txtDe.SetValue(AsftD.dDe);
            txtAxialDisp.SetValue(AsftD.dAxialDisp);
        }

        /// <summary>
        /// The displacement column disallows nulls and must be unique, so two points with the same
        /// displacement are rejected by the table. The force column defaults to 0.0.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("Function");
            DataColumn dc = dt.Columns.Add(_gridTitleX2);
            dc.DataType = typeof(double);
            dc.AllowDBNull = false;
            dc.Unique = true;
            dc = dt.Columns.Add(_gridTitleY);
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;

            GPreManager.SetDataTable(dt);
        }

        /// <summary>
        /// Chooses how points are built from the type index. Pile-tip types have no curve, so the
        /// graph is cleared and the box disabled, and true is returned so ChartRedraw still draws
        /// the empty graph.
        /// </summary>
        private bool MakeChartData()
        {
            int nType = cmbType.SelectedIndex;
            if (nType == 0 || nType == 1)
            {
                _graphBox.Enabled = true;
                if (!MakeChartData_EditGrid())
                    return false;
            }
            else if (nType == 2)
            {
                _graphBox.Enabled = true;
                if (!MakeChartData_PreGrid())
                    return false;
            }
            else if (nType == 3 || nType == 4)
            {
                _graph.Clear();
                _graphBox.Enabled = false;
            }

            return true;
        }

        /// <summary>
        /// Adds one point per data row and sets the axis limits to the data's extremes. For rows
        /// (0,0), (1,5), (2,7) the limits are X 0 to 2 and Y 0 to 7. A row count under 2 means no
        /// data row past the header, so false is returned and nothing is drawn.
        /// </summary>
        private bool MakeChartData_PreGrid()
        {
            if (GPreManager.GetRowCount() < 2)
                return false;

            double dU = 0.0, dN = 0.0;
            double tempXMax = double.MinValue, tempXMin = double.MaxValue, tempYMax = double.MinValue, tempYMin = double.MaxValue;
            for (int i = 1; i < GPreManager.GetRowCount(); i++)
            {
                object oValue = GPreManager.GetDataValue(i, _gridTitleX2);
                if (DBNull.Value.Equals(oValue))
                    return false;
                if (!double.TryParse(oValue.ToString(), out dU))
                    return false;

                oValue = GPreManager.GetDataValue(i, _gridTitleY);
                if (DBNull.Value.Equals(oValue))
                    return false;
                if (!double.TryParse(oValue.ToString(), out dN))
                    return false;

                tempXMax = Math.Max(tempXMax, dU);
                tempXMin = Math.Min(tempXMin, dU);
                tempYMax = Math.Max(tempYMax, dN);
                tempYMin = Math.Min(tempYMin, dN);
                _graph.Add(dU, dN);
            }

            _graphBox.XMAX = tempXMax;
            _graphBox.XMIN = tempXMin;
            _graphBox.YMAX = tempYMax;
            _graphBox.YMIN = tempYMin;

            return true;
        }

        /// <summary>
        /// Reads the grid through SaveData_EditGrid, which also writes the values into AsftD, then
        /// builds a curve symmetric about the origin. The outer point is placed at twice the last
        /// breakpoint displacement.
        /// </summary>
        private bool MakeChartData_EditGrid()
        {
            if (!SaveData_EditGrid())
                return false;

            if (cmbType.SelectedIndex == 0)
            {
                // Bilinear: with stiffnesses 100 and 20 and force 10, u1 = ut = 0.2, u2 = 0.4 and
                // n2 = 1.2 × 10 = 12. That gives points (0.4,12), (0.2,10), (0,0), (-0.2,-10),
                // (-0.4,-12), and the limits are ±0.4 and ±12.
                double u1 = AsftD.dStiff2 / AsftD.dStiff1;
                double ut = u1;

                double u2 = 2 * ut;
                double n2 = (ut + 1) * AsftD.dAxial1;

                _graph.Add(u2, n2);
                _graph.Add(ut, AsftD.dAxial1);
                _graph.Add(0.0, 0.0);
                _graph.Add(-ut, -AsftD.dAxial1);
                _graph.Add(-u2, -n2);

                _graphBox.XMAX = u2;
                _graphBox.XMIN = -u2;
                _graphBox.YMAX = n2;
                _graphBox.YMIN = -n2;
            }
            else
            {
                // Trilinear: with stiffnesses 100, 50 and 20 and forces 10 and 15, u1 = 0.5, u2 =
                // 0.2, ut = 0.1, uA = 0.1 + 0.2 × 0.5 = 0.2, u3 = 0.4 and n3 = 0.2 × 10 / 0.5 + 15
                // = 19. The points are (0.4,19), (0.2,15), (0.1,10) and (0,0), mirrored on the
                // negative side.
                double u1 = AsftD.dStiff2 / AsftD.dStiff1;
                double u2 = AsftD.dStiff3 / AsftD.dStiff1;
                double ut = u1 * u2;
                double uA = ut + u2 * (AsftD.dAxial2 / AsftD.dAxial1 - 1);

                double u3 = 2 * uA;
                double n3 = uA * AsftD.dAxial1 / u1 + AsftD.dAxial2;

                _graph.Add(u3, n3);
                _graph.Add(uA, AsftD.dAxial2);
                _graph.Add(ut, AsftD.dAxial1);
                _graph.Add(0.0, 0.0);
                _graph.Add(-ut, -AsftD.dAxial1);
                _graph.Add(-uA, -AsftD.dAxial2);
                _graph.Add(-u3, -n3);

                _graphBox.XMAX = u3;
                _graphBox.XMIN = -u3;
                _graphBox.YMAX = n3;
                _graphBox.YMIN = -n3;
            }

            // When every force is zero, for example a bilinear first axial force of 0, the Y range
            // collapses. False is returned so ChartRedraw skips drawing.
            if (_graphBox.YMAX == 0.0 && _graphBox.YMIN == 0.0)
                return false;

            return true;
        }

        /// <summary>
        /// Every redraw starts from an empty point list and draws only when the data builds. On
        /// failure the box keeps its previous drawing.
        /// </summary>
        private bool ChartRedraw()
        {
            _graph.Clear();
            if (!MakeChartData())
                return false;

            _graphBox.DrawGraphAll(_graph);

            return true;
        }

        /// <summary>
        /// Only the three curve types have an image. For the pile-tip types the previously shown
        /// image stays.
        /// </summary>
        private void SetPicture()
        {
            ISupportInitialize pb = pictureBox1;
            pb.BeginInit();
            if (cmbType.SelectedIndex == 0)
            {
                pictureBox1.Image = Properties.Resources.pd_bilenear;
            }
            else if (cmbType.SelectedIndex == 1)
            {
                pictureBox1.Image = Properties.Resources.pd_trilenear;
            }
            else if (cmbType.SelectedIndex == 2)
            {
                pictureBox1.Image = Properties.Resources.pd_user;
            }
            pb.EndInit();
        }

        #region Interface Implement
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the buffer-after hint is handled; every other update hint is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Walks the pending command buffer, which is two parallel arrays of command and key of
        /// length NCurrentBufferSize. Each MFD entry only remembers its key. The next MFS entry
        /// passes its own key and the remembered one to ModifyItem, then resets it.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (da == null)
                return;

            if (da.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            uint oldKey = 0;
            int[] cmds = Commands;
            for (int i = 0; i < da.NCurrentBufferSize; i++)
            {
                int cmd = da.UpdateCommand[i];
                key = (uint)da.UpdateKey[i];

                if (cmd == cmds[0])
                    InsertItem(key);
                else if (cmd == cmds[1])
                    DeleteItem();
                else if (cmd == cmds[2])
                {
                    ModifyItem(key, oldKey);
                    oldKey = 0;
                }
                else if (cmd == cmds[3])
                    oldKey = key;
            }
        }

        /// <summary>
        /// Reads the new record into a local object rather than AsftD, so the function being edited
        /// is not overwritten. It then appends a list row and scrolls it into view.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (!da.isConnectDB())
                return;

            T_ASFT_CS asftD = NewRecord();
            if (!GetRecord(da, key, asftD))
                return;

            ListViewItem item = new ListViewItem();
            item.Text = asftD.strName;
            item.SubItems.Add(GetType(asftD.nType));
            item.SubItems.Add(key.ToString());
            lstSpring.Items.Add(item);
            lstSpring.EnsureVisible(lstSpring.Items[lstSpring.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes the first selected list row, whatever key the command carried. Once no selected
        /// row remains, selecting row 0 fires lstSpring_SelectedIndexChanged, which loads that
        /// function; an empty list instead clears the pre-grid table.
        /// </summary>
        private void DeleteItem()
        {
            lstSpring.Items.Remove(lstSpring.SelectedItems[0]);
            if (lstSpring.SelectedItems.Count > 0)
                return;
            if (lstSpring.Items.Count > 0)
            {
                lstSpring.Items[0].Selected = true;
                lstSpring.EnsureVisible(0);
            }
            else
            {
                DataTable dt = _gPreManager.GetDataTable();
                dt.Clear();
            }
        }

        /// <summary>
        /// Finds the list row whose third subitem equals the first argument. It reloads that row
        /// from the record at the second argument and stores the second argument as its key. The
        /// record is read into AsftD, replacing the edited data.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (!da.isConnectDB())
                return;

            uint key;
            for (int i = 0; i < lstSpring.Items.Count; i++)
            {
                if (!uint.TryParse(lstSpring.Items[i].SubItems[2].Text, out key)) continue;
                if (oldKey == key)
                {
                    if (GetRecord(da, newKey, AsftD))
                    {
                        lstSpring.Items[i].Text = AsftD.strName;
                        lstSpring.Items[i].SubItems[1].Text = GetType(AsftD.nType);
                        lstSpring.Items[i].SubItems[2].Text = newKey.ToString();
                        lstSpring.EnsureVisible(i);
                    }
                }
            }
            lstSpring.Update();
        }
        #endregion

        #region Event Procedure
        /// <summary>
        /// The order is required: the chart must exist before Data2Dlg redraws, the unit types are
        /// set before values are shown, and the list is filled before the editors are loaded.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitChart();
            InitCtrls();
            InitList();
            Data2Dlg();
        }

        /// <summary>
        /// Saves the editors as a new function and clears the name for the next entry. The list row
        /// appears only when an ASFT_ADD command reaches UpdateBuffer.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();
            if (AddRecord(da, AsftD))
            {
                txtName.Focus();
                txtName.Text = string.Empty;
            }
        }

        /// <summary>
        /// The key is looked up by the selected row's name text, which is the stored name, not the
        /// possibly edited one already copied into AsftD.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstSpring.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
                return;

            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();
            CurKey = GetRecordKey(da, lstSpring.SelectedItems[0].SubItems[0].Text);
            if (ModifyRecord(da, CurKey, AsftD))
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }

        /// <summary>
        /// Collects keys by the names of all selected rows and skips any lookup below 1, which is
        /// treated as not found. The list updates later through ASFT_DEL commands.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstSpring.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();
            List<uint> lstKeys = new List<uint>();
            foreach (ListViewItem item in lstSpring.SelectedItems)
            {
                uint key = GetRecordKey(da, item.Text);
                if (key >= 1)
                    lstKeys.Add(key);
            }
            DelRecords(da, lstKeys.ToArray());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Selecting a row loads that function into the editors. Changes made in the editors and
        /// not saved with Add or Modify are discarded.
        /// </summary>
        private void lstSpring_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            if (lstSpring.SelectedItems.Count == 0)
                return;

            DBAdapter da = DBAdapter.GetDocPoint();
            da.isConnectDB();
            CurKey = GetRecordKey(da, lstSpring.SelectedItems[0].Text);
            Data2Dlg();
        }

        /// <summary>
        /// Switches the visible editor to match the new type and refills it from AsftD, whose
        /// values may still be those of another type. The pile-tip branch does not redraw or change
        /// the picture, so the previous chart and image stay; the graph box is only disabled.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;

            _graphBox.Enabled = true;
            AsftD.nType = (uint)cmbType.SelectedIndex;
            if (AsftD.nType == 0 || AsftD.nType == 1)
            {
                grpEdit.Show();
                grpEdit.Location = _grpDataLoc;
                grpPre.Hide();
                grpPile.Hide();
                InitEditGrid();
                ChartRedraw();
                SetPicture();
            }
            else if (AsftD.nType == 2)
            {
                grpEdit.Hide();
                grpPre.Show();
                grpPile.Hide();
                InitPreGrid();
                ChartRedraw();
                SetPicture();
            }
            else if (AsftD.nType == 3 || AsftD.nType == 4)
            {
                _graphBox.Enabled = false;
                grpEdit.Hide();
                grpPre.Hide();
                grpPile.Show();
                grpPile.Location = _grpDataLoc;
                Data2DlgPile();
            }
        }

        /// <summary>
        /// Registering with the handle and unregistering on its destruction means notifyUpdate only
        /// runs while the window exists.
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

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gPreManager);
        }

        /// <summary>
        /// Rejects the row with a message if the manager's validation fails. Otherwise it returns
        /// ChartRedraw's result, so a chart that cannot be built is also reported as false.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo rValue = _gPreManager.ValidateRowValues(rowIndex);
            if (rValue.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(rValue, _gPreManager);
                return false;
            }

            return ChartRedraw();
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo rValue = _gPreManager.ValidateRowValues(rowIndex);
            if (rValue.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(rValue, _gPreManager);
                return false;
            }

            return ChartRedraw();
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Pastes a copied block either as new rows, when the append row is active, or over
        /// existing cells. Both paths check every cell first: the displacement column must be
        /// non-empty and numeric, and the force column numeric. Column 1 is displacement, so a
        /// block starting at column 1 maps cell j to column 1 + j.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            int nRowCount = dt.Rows.Count;
            int nColCount = dt.Columns.Count;
            object dataValue;
            double dValue;
            if (GPreManager.IsAddNew())
            {
                // New rows must be pasted starting at the displacement column, so each pasted row
                // fills the table columns from the first.
                if (colIndex != 1)
                    return false;

                double dValue1;
                for (int i = 0; i < nRowCount; i++)
                {
                    for (int j = 0; j < nColCount; j++)
                    {
                        dataValue = dt.Rows[i][j];
                        if (colIndex + j == 1)
                        {
                            if (DBNull.Value.Equals(dataValue))
                                return false;
                            if (!double.TryParse(dataValue.ToString(), out dValue))
                                return false;
                        }
                        else if (colIndex + j == 2)
                        {
                            if (!double.TryParse(dataValue.ToString(), out dValue1))
                                return false;
                        }
                    }
                }

                DataRow drNew = null;
                GPreManager.BeginUpdate();
                // The displacement column is unique, so the inserts run between the manager's lock
                // and unlock calls for unique constraints.
                GPreManager.LockUniqueContraints();
                for (int i = 0; i < nRowCount; i++)
                {
                    drNew = GPreManager.GetNewRow();
                    for (int j = 0; j < nColCount && j < drNew.Table.Columns.Count; j++)
                    {
                        drNew[j] = dt.Rows[i][j];
                    }

                    if (!GPreManager.InsertRecord(drNew))
                    {
                        GPreManager.UnLockUniqueContraints();
                        GPreManager.EndUpdate();
                        return false;
                    }
                }

                GPreManager.UnLockUniqueContraints();
                GPreManager.EndUpdate();
            }
            else
            {
                double dValue1;
                for (int i = 0; i < nRowCount; i++)
                {
                    for (int j = 0; j < nColCount; j++)
                    {
                        dataValue = dt.Rows[i][j];
                        if (colIndex + j == 1)
                        {
                            if (DBNull.Value.Equals(dataValue))
                                return false;
                            if (!double.TryParse(dataValue.ToString(), out dValue))
                                return false;
                        }
                        else if (colIndex + j == 2)
                        {
                            if (!double.TryParse(dataValue.ToString(), out dValue1))
                                return false;
                        }
                    }
                }

                GPreManager.BeginUpdate();
                GPreManager.LockUniqueContraints();

                DataTable dtTarget = GPreManager.GetDataTable();
                for (int i = 0; i < nRowCount && rowIndex - 1 + i < dtTarget.Rows.Count; i++)
                {
                    for (int j = 0; j < nColCount && colIndex - 1 + j < dtTarget.Columns.Count; j++)
                    {
                        // Grid row 1 is table row 0 and grid column 1 is table column 0. A 2×2
                        // block pasted at grid cell (3,1) writes table rows 2–3, columns 0–1.
                        dtTarget.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GPreManager.UnLockUniqueContraints();
                GPreManager.EndUpdate();
            }

            GPreManager.Refresh();
            GPreManager.EndEdit();
            return ChartRedraw();
        }

        private bool OnStartEditingOnAppendRow(int rowIndex, int colIndex)
        {
            // Caps the user-defined table at seven points: starting an edit on the append row when
            // seven rows already exist shows a message and cancels.
            if (GPreManager.GetDataTable().Rows.Count + 1 > 7)
            {
                MessageBox.Show(string.Format(TM._LS("{0}행을 초과하여 입력할 수 없습니다.", "IDS_FLIP_OVERROW_ERROR_"), 7), DBAdapter.GetProductName());
                GPreManager.CancelEdit();
                return false;
            }

            return true;
        }

        private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
        }

        /// <summary>
        /// Clears the cell's display format when the cursor enters it, so the value is edited as
        /// raw text. OnEditingComplete re-applies the format.
        /// </summary>
        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = _gEditManager.GetGridModel();
            gridModel[rowIndex, colIndex].Format = "";
        }

        /// <summary>
        /// Re-applies the cell format, then checks the value. Non-numeric text returns without a
        /// redraw. A negative value shows a message naming that column's title and cancels the
        /// edit; zero passes. Only accepted values trigger ChartRedraw.
        /// </summary>
        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo sInfo = _gEditManager.GetCellStyleInfo(rowIndex, colIndex);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref sInfo, 3, false);

            double dTemp = 0.0;
            object oValue = _gEditManager.GetDataValue(rowIndex, colIndex);
            if (!double.TryParse(Convert.ToString(oValue), out dTemp))
                return;

            if (dTemp < 0.0)
            {
                string title = string.Empty;
                if (colIndex == 1)
                    title = _gridTitleX1;
                else
                    title = _gridTitleY;

                MessageBox.Show(string.Format(TM._LS("{0}값은 0보다 커야합니다.", "IDS_FLIP_OVERZERO_"), title), DBAdapter.GetProductName());
                _gEditManager.CancelCurrentEdit();
                return;
            }

            ChartRedraw();
        }

        /// <summary>
        /// Forwards F1 help to the main form, and only when the document is connected and a main
        /// form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter da = DBAdapter.GetDocPoint();
            if (da.isConnectDB())
            {
                FormMainBase formM = da.CtrlManager.FormMain;
                if (formM != null)
                    formM.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion

    }
}
