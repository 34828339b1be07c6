/*
 * Shows every ground material of the equivalent-linear model in an editable grid and writes each
 * edit back to the database through DBAdapter.GetDocPoint(). On load, InitCtrls builds the
 * columns, cell styles and SDP combo source, then fills one row per stored record of that model.
 * The grid manager then calls back into the insert, modify, delete and paste handlers, which read
 * cell values, check them, build a base record plus an equivalent-linear record with MakeData, and
 * pass them to attrAdapter. The HEADER order is shared by the DataTable column index, the header
 * list and the grid column index, which is that index plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MIDAS.CDS.PlaneDraw;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public class EqlnPropTable : SFormBase
    {
        /// <summary>
        /// Column order of the table. Each value is a DataTable column index; the matching grid
        /// column is one higher because grid column 0 is the row header. GetHeaderList must return
        /// its captions in this same order.
        /// </summary>
        enum HEADER
        {
            ID,
            NAME,
            G,
            v,
            y,
            h,
            SDP,
        }

        private System.ComponentModel.IContainer components;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent EqlnGrid;
        private System.Windows.Forms.TabControl tabPropCtrl;
        private System.Windows.Forms.TabPage tabEqln;

        MAF.UI.Forms.Grid.GridPreManager _gridManager;      // 그리드 관리자..
        List<string> _aHeader;
        /// <summary>
        /// Lookup table for the SDP combo cells, with value = Stco key and display = name. Its
        /// first row is always (0, empty), meaning no SDP.
        /// </summary>
        DataTable _dtStco;      // SDP ComboBox 데이터 소스

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: a tab control holding one tab whose whole area is taken by
        /// EqlnGrid. The form's Load event is wired to OnLoadForm here, and that handler is what
        /// fills the grid.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.EqlnGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.tabPropCtrl = new System.Windows.Forms.TabControl();
            this.tabEqln = new System.Windows.Forms.TabPage();
            this.SuspendLayout();
            // 
            // EqlnGrid
            // 
            this.EqlnGrid.AutoScroll = true;
            this.EqlnGrid.AutoSize = true;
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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.EqlnGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.EqlnGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EqlnGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.EqlnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EqlnGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.EqlnGrid.Location = new System.Drawing.Point(3, 3);
            this.EqlnGrid.Name = "EqlnGrid";
            this.EqlnGrid.Size = new System.Drawing.Size(648, 344);
            this.EqlnGrid.TabIndex = 1;
            this.EqlnGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // tabPropCtrl
            // 
            this.tabPropCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPropCtrl.Controls.Add(this.tabEqln);
            this.tabPropCtrl.Location = new System.Drawing.Point(12, 12);
            this.tabPropCtrl.Name = "tabPropCtrl";
            this.tabPropCtrl.SelectedIndex = 0;
            this.tabPropCtrl.Size = new System.Drawing.Size(658, 376);
            this.tabPropCtrl.TabIndex = 1;
            // 
            // tabEqln
            // 
            this.tabEqln.Controls.Add(this.EqlnGrid);
            this.tabEqln.Location = new System.Drawing.Point(4, 22);
            this.tabEqln.Name = "tabEqln";
            this.tabEqln.Padding = new System.Windows.Forms.Padding(3);
            this.tabEqln.Size = new System.Drawing.Size(650, 350);
            this.tabEqln.TabIndex = 0;
            this.tabEqln.Text = "탄성지반 (등가선형)";
            this.tabEqln.UseVisualStyleBackColor = true;
            // 
            // EqlnPropTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 400);
            this.Controls.Add(this.tabPropCtrl);
            this.Name = "EqlnPropTable";
            this.Text = "물성 테이블";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MAF.UI.Forms.Grid.GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        /// <summary>
        /// The order matters here. ApplyLanguage replaces the captions that InitializeComponent
        /// set, and GridManager must be taken from the grid before the Load event runs InitCtrls,
        /// because every later method goes through it.
        /// </summary>
        public EqlnPropTable()
        {
            InitializeComponent();
            ApplyLanguage();
            GridManager = EqlnGrid.GridManager;
        }

        /// <summary>
        /// Replaces the designer captions of the form and the tab with the strings returned by
        /// TM._LS for the given text and resource id.
        /// </summary>
        protected override void ApplyLanguage()
        {
            Text = TM._LS("재질 테이블", "IDS_SWX_FLIP_MATL_TABLE");
            tabEqln.Text = TM._LS("탄성지반 (등가선형)", "IDS_SWX_GMAT_EQLN_TAB");
        }

        public override void InitCtrls()
        {
            InitializeTable();      // 그리드 초기화
            InitGrid();             // 그리드 데이터 초기화
        }

        /// <summary>
        /// Builds the empty table between BeginUpdate and EndUpdate. It wires the record callbacks,
        /// creates the columns, then sets styles, widths and the row-header height.
        /// </summary>
        private void InitializeTable()
        {
            GridManager.BeginUpdate();

            GridManager.ClearGrid();

            // 데이터 바인딩에 대한 델리게이트 정의..
            GridManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnValidateError);
            // Once these delegates are set, the grid manager calls OnInsertRecord, OnModifyRecord,
            // OnDeleteRecord and OnPasteClipboard as the user edits rows. Each one returns false
            // to reject the change.
            GridManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord = new MAF.UI.Forms.Grid.GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnPasteClipboard);

            // 테이블 셋팅
            SetTableHeader();

            // 크기 조정 막기
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // 콤보박스 포맷
            List<GridRangeStyle> cbList = new List<GridRangeStyle>();
            GridRangeStyle cb;

            // ID
            GridStyleHelper.MakeTextBoxCellType_Right(out cb, GridRangeInfo.Cols((int)HEADER.ID + 1, (int)HEADER.ID + 1), typeof(uint));
            cbList.Add(cb);

            // Must run before the SDP combo style is made, since that style's DataSource is
            // _dtStco.
            BuildStcoDataSource();

            // SDP (Stco) ComboBox
            GridStyleHelper.MakeComboCellType_Exclusive(out cb, GridRangeInfo.Cols((int)HEADER.SDP + 1, (int)HEADER.SDP + 1), typeof(uint));
            cb.StyleInfo.DataSource = _dtStco;
            cbList.Add(cb);

            GridManager.SetGridRangeStyles(cbList);

            // 컬럼 폭 조정
            List<GridColWidth> colWidth = new List<GridColWidth>();
            colWidth.Add(new GridColWidth((int)HEADER.ID, 30));
            colWidth.Add(new GridColWidth((int)HEADER.NAME, 50));
            colWidth.Add(new GridColWidth((int)HEADER.G, 120));
            colWidth.Add(new GridColWidth((int)HEADER.v, 90));
            colWidth.Add(new GridColWidth((int)HEADER.y, 60));
            colWidth.Add(new GridColWidth((int)HEADER.h, 90));
            colWidth.Add(new GridColWidth((int)HEADER.SDP, 60));
            colWidth.Add(new GridColWidth((int)HEADER.SDP + 1, 120));
            GridManager.SetColWidthInfo(colWidth);

            // RowHeader 높이 조정
            List<GridRowHeight> rowHeight = new List<GridRowHeight>();
            rowHeight.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(rowHeight);

            // 입력칸 설정
            GridManager.SetPreOrderList(1, (int)EN_PREORDER.PREORDER_HORZ);
            GridManager.InitializeHeaderDataForSort();
            GridManager.EndUpdate();

            GridManager.Refresh();
        }

        /// <summary>
        /// Creates one DataTable column per header caption. The caption is used as the column name,
        /// so later lookups by _aHeader[...] address the same column.
        /// </summary>
        private void SetTableHeader()
        {
            DataTable dt = new DataTable("Eqln");

            _aHeader = GetHeaderList();

            // 테이블 컬럼 초기화
            for (int i = 0; i < _aHeader.Count; i++)
            {
                DataColumn dc = dt.Columns.Add(_aHeader[i]);
                SetTabelColumn(i, ref dc);
            }

            GridManager.SetDataTable(dt);
        }

        /// <summary>
        /// The G and γ captions carry the current pressure and density units, e.g. "G\n(unit)".
        /// They are rebuilt each time the table is initialised.
        /// </summary>
        private List<string> GetHeaderList()
        {
            string strHeaderForce = "G" + "\n" + "(" + cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE) + ")";
            string strHeaderDensity = "γ" + "\n" + "(" + cAdapter.GetUnitSystem(D_UNITSYS._DENSITY) + ")";

            return new List<string>()
            {
            "ID",
            "Name",
            strHeaderForce,
            "ν",
            strHeaderDensity,
            "h",
            "SDP"
            };
        }

        // SDP ComboBox 데이터 소스 구축 (DB 레코드별 행, value=Key, display=이름)
        private void BuildStcoDataSource()
        {
            if (_dtStco == null)
            {
                _dtStco = new DataTable("Stco");
                _dtStco.Columns.Add("value", typeof(uint));
                _dtStco.Columns.Add("display", typeof(string));
            }

            _dtStco.Rows.Clear();
            _dtStco.Rows.Add(0u, string.Empty);

            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB())
                return;

            uint[] StcoKeys = null;
            DB.attrAdapter.GetStcoKeyList(out StcoKeys);
            if (StcoKeys == null)
                return;

            for (int i = 0; i < StcoKeys.Length; i++)
            {
                T_STCO_CS stco = new T_STCO_CS();
                // Only keys whose record GetStco can read become rows; the others are left out
                // with no message.
                if (DB.attrAdapter.GetStco(StcoKeys[i], stco))
                    _dtStco.Rows.Add(StcoKeys[i], stco.strName);
            }
        }

        // SDP ID/이름 문자열 → ID (키). 숫자면 ID 검증, 아니면 이름으로 ID 조회
        private uint ResolveStcoKey(DBAdapter DB, string strValue)
        {
            if (strValue == string.Empty)
                return 0;

            uint inputID = 0;
            if (uint.TryParse(strValue, out inputID))
            {
                if (inputID == 0 || !DB.attrAdapter.isExistStco(inputID))
                    return 0;
                return inputID;
            }
            return DB.attrAdapter.GetStcoKey(strValue);
        }

        private void SetDataColumn(ref DataColumn dc, bool bNull, Type type, Object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }

        /// <summary>
        /// Sets type, nullability and default per column. G, ν and h default to the values of a
        /// freshly constructed T_GMAT_MODEL_EQLN_CS, and γ defaults to 0.0. Only ID and SDP may
        /// hold DBNull, so a new row can stay without an ID until the insert callback assigns one.
        /// </summary>
        private void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            T_GMAT_MODEL_EQLN_CS eqln = new T_GMAT_MODEL_EQLN_CS();

            switch (nCol)
            {
                case (int)HEADER.ID:
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;
                case (int)HEADER.NAME:
                    SetDataColumn(ref dc, false, typeof(string), string.Empty);
                    break;

                case (int)HEADER.G:
                    SetDataColumn(ref dc, false, typeof(double), eqln.dShearModulus);
                    break;
                case (int)HEADER.v:
                    SetDataColumn(ref dc, false, typeof(double), eqln.dPoissonRatio);
                    break;
                case (int)HEADER.y:
                    SetDataColumn(ref dc, false, typeof(double), 0.0);
                    break;
                case (int)HEADER.h:
                    SetDataColumn(ref dc, false, typeof(double), eqln.dDampingRatio);
                    break;

                case (int)HEADER.SDP:
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;
            }
        }

        /// <summary>
        /// Reloads the grid from the database. GetGmatKeyList returns two parallel arrays, material
        /// keys and their model kinds. Only entries whose kind is eEqln and whose record
        /// GetGmatEqln can read become rows.
        /// </summary>
        private void InitGrid()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();

            if (!DB.isConnectDB())
                return;

            uint[] gmatKeys = null;
            uint[] modelKeys = null;
            DB.attrAdapter.GetGmatKeyList(out gmatKeys, out modelKeys);
            if (gmatKeys == null)
                return;

            DataTable dt = GridManager.GetDataTable();

            GridManager.BeginUpdate();
            // Clears the existing rows first, so a second call replaces the grid contents instead
            // of adding to them.
            dt.Clear();

            for (int i = 0; i < gmatKeys.Length; i++)
            {
                if ((uint)EN_GMAT_MODEL.eEqln == modelKeys[i])
                {
                    T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                    T_GMAT_MODEL_EQLN_CS eqln = new T_GMAT_MODEL_EQLN_CS();
                    if (DB.attrAdapter.GetGmatEqln(gmatKeys[i], gmat, eqln))
                    {
                        DataRow dr = dt.NewRow();
                        SetGridData(ref dr, gmatKeys[i], gmat, eqln);

                        dt.Rows.Add(dr);
                    }
                }
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
            // Puts the cursor on the first data cell, row 1 and the ID column.
            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies one stored record into a DataRow, indexed directly by HEADER (no +1, because this
        /// is the DataTable, not the grid). SDP holds the Stco key, which the combo shows as a name
        /// through _dtStco.
        /// </summary>
        private void SetGridData(ref DataRow dr, uint key, T_GMAT_BASE_CS gmat, T_GMAT_MODEL_EQLN_CS eqln)
        {
            dr[(int)HEADER.ID] = key;
            dr[(int)HEADER.NAME] = gmat.strName;

            dr[(int)HEADER.G] = eqln.dShearModulus;
            dr[(int)HEADER.v] = eqln.dPoissonRatio;
            dr[(int)HEADER.y] = gmat.dWeightDensity;
            dr[(int)HEADER.h] = eqln.dDampingRatio;

            dr[(int)HEADER.SDP] = eqln.StcoK;
        }

        /// <summary>
        /// Reads one grid row into typed values, checking Name, G, ν, γ and h in that order and
        /// stopping at the first problem. An empty cell shows a message naming its column. Text
        /// that does not parse as double makes it return false with no message. The ref outputs may
        /// already be partly written when it returns false.
        /// </summary>
        bool GetDataValue(int rowIndex, ref string strName, ref double dG, ref double dV, ref double dY, ref double dH, ref uint stcoK)
        {
            int column;
            object obj;

            // Name
            column = (int)HEADER.NAME;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            if (!CheckNull(obj, _aHeader[column]))
                return false;
            strName = obj.ToString();

            // G
            column = (int)HEADER.G;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            if (!CheckNull(obj, _aHeader[column]))
                return false;
            if (!double.TryParse(obj.ToString(), out dG))
                return false;

            // v
            column = (int)HEADER.v;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            if (!CheckNull(obj, _aHeader[column]))
                return false;
            if (!double.TryParse(obj.ToString(), out dV))
                return false;

            // y
            column = (int)HEADER.y;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            if (!CheckNull(obj, _aHeader[column]))
                return false;
            if (!double.TryParse(obj.ToString(), out dY))
                return false;

            // h
            column = (int)HEADER.h;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            if (!CheckNull(obj, _aHeader[column]))
                return false;
            if (!double.TryParse(obj.ToString(), out dH))
                return false;

            // SDP (Stco) — 비워두면 Key=0, 임의 숫자는 ID로 검증, 문자는 SDP명으로 조회
            column = (int)HEADER.SDP;
            obj = GridManager.GetDataValue(rowIndex, column + 1);
            // SDP is the one column that may be empty. DBNull, an empty string or "0" all mean no
            // SDP, so the database is only contacted when some other value is given.
            string strSDP = System.DBNull.Value.Equals(obj) ? string.Empty : obj.ToString();
            if (strSDP == string.Empty || strSDP == "0")
            {
                stcoK = 0;
            }
            else
            {
                DBAdapter DB = DBAdapter.GetDocPoint();
                if (!DB.isConnectDB())
                    return false;
                stcoK = ResolveStcoKey(DB, strSDP);
                // Unlike paste, a single-row edit rejects an SDP that does not resolve, so the row
                // is not saved.
                if (stcoK == 0)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_ERR_ID_NOT_EXIST") + " (SDP : {0})", strSDP), DBAdapter.GetProductName());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only DBNull counts as empty here. An empty string is not DBNull and passes this check.
        /// </summary>
        bool CheckNull(Object data, string strCol)
        {
            if (System.DBNull.Value.Equals(data))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills both records from the row values. nModel is forced to the equivalent-linear kind,
        /// and bStrainProperty is true exactly when an SDP key is set. Fields not named here keep
        /// whatever the passed-in objects already hold, which OnModifyRecord uses to preserve the
        /// rest of the stored base record.
        /// </summary>
        void MakeData(string strName, double dG, double dV, double dY, double dH, uint stcoK,
            ref T_GMAT_BASE_CS gmat, ref T_GMAT_MODEL_EQLN_CS eqln)
        {
            gmat.strName = strName;
            gmat.nModel = (uint)EN_GMAT_MODEL.eEqln;

            gmat.dWeightDensity = dY;

            eqln.dShearModulus = dG;
            eqln.dPoissonRatio = dV;
            eqln.dDampingRatio = dH;
            eqln.bStrainProperty = stcoK != 0;
            eqln.StcoK = stcoK;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

        // Material의 탄성지반 삽입 Record
        private bool OnInsertRecord(int rowIndex)
        {
            string strName = string.Empty;
            double dG = 0.0;
            double dV = 0.0;
            double dY = 0.0;
            double dH = 0.0; ;
            uint stcoK = 0;
            if (!GetDataValue(rowIndex, ref strName, ref dG, ref dV, ref dY, ref dH, ref stcoK))
                return false;
            
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB())
                return false;

            uint key = 0;
            object obj = GridManager.GetDataValue(rowIndex, (int)HEADER.ID + 1);
            // uint.TryParse leaves key at 0 when parsing fails, so unparsable text follows the
            // same path as an empty cell.
            if (!System.DBNull.Value.Equals(obj))
                uint.TryParse(obj.ToString(), out key);

            if (key == 0)
            {
                key = DB.attrAdapter.GetGMatNewKey();
            }
            else
            {
                if(DB.attrAdapter.ExistGmat(key))
                {
                    MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST"), DBAdapter.GetProductName());
                    return false;
                }
            }

            T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_EQLN_CS eqln = new T_GMAT_MODEL_EQLN_CS();
            MakeData(strName, dG, dV, dY, dH, stcoK, ref gmat, ref eqln);

            if (!DB.attrAdapter.AddGmatEqln(key, gmat, eqln))
                return false;

            GridManager.SetDataValue(rowIndex, _aHeader[(int)HEADER.ID], key);

            return true;
        }

        /// <summary>
        /// Saves an edited row. DBKeyPrevious is the row's key before the edit, which lets the ID
        /// itself be changed. For example, editing ID 5 to 8 gives keyPrev 5 and key 8; record 5 is
        /// loaded and ModifyGmatEqln(5, 8, ...) is called. If the previous key is null, DBNull,
        /// unparsable or 0, keyPrev falls back to the current key and the call becomes an in-place
        /// update.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // ID
            int column = (int)HEADER.ID;

            object obj = GridManager.GetDataValue(rowIndex, column + 1);

            if (!CheckNull(obj, _aHeader[column]))
                return false;
            
            uint key = 0;
            if (!uint.TryParse(obj.ToString(), out key))
                return false;

            // A row with ID 0 has never been stored, so it is saved as a new record instead.
            if (key == 0)
                return OnInsertRecord(rowIndex);

            uint keyPrev = key;
            if (DBKeyPrevious != null && !System.DBNull.Value.Equals(DBKeyPrevious))
            {
                uint.TryParse(DBKeyPrevious.ToString(), out keyPrev);
            }
            if (keyPrev == 0)
            {
                keyPrev = key;
            }

            string strName = string.Empty;
            double dG = 0.0;
            double dV = 0.0;
            double dY = 0.0;
            double dH = 0.0;
            uint stcoK = 0;
            if (!GetDataValue(rowIndex, ref strName, ref dG, ref dV, ref dY, ref dH, ref stcoK))
                return false;

            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB())
                return false;

            // 이전 이름과 비교하기 때문에 이전 이름을 찾음
            T_GMAT_BASE_CS prev = new T_GMAT_BASE_CS();
            // The stored base record is loaded first and then overwritten by MakeData, so its
            // fields not set there are kept.
            if (!DB.attrAdapter.GetGmatBase(keyPrev, prev))
                return false;

            T_GMAT_MODEL_EQLN_CS eqln = new T_GMAT_MODEL_EQLN_CS();
            MakeData(strName, dG, dV, dY, dH, stcoK, ref prev, ref eqln);

            return DB.attrAdapter.ModifyGmatEqln(keyPrev, key, prev, eqln);
        }

        /// <summary>
        /// Deletes the stored material of each grid row from top to bottom, inclusive. An empty or
        /// non-numeric ID cell, or a failed DelGmat, stops the loop and returns false; rows already
        /// deleted before that point stay deleted.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB())
                return false;

            uint key = 0;

            for (int rowIndex = top; rowIndex <= bottom; rowIndex++)
            {
                object obj = GridManager.GetDataValue(rowIndex, (int)HEADER.ID + 1);

                if (System.DBNull.Value.Equals(obj))
                    return false;

                if (!uint.TryParse(obj.ToString(), out key))
                    return false;

                // A row with key 0 exists only in the grid, so it has nothing to delete from the
                // database and is skipped.
                if (key == 0)
                {
                    continue;
                }
                else
                {
                    if (!DB.attrAdapter.DelGmat(key))
                        return false;
                }
            }

            return true;
        }

        //Copy&Paste
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();
            object value;

            // colcount 6(+1)인 구조에서 id 무시여부는 맨앞 column의 String이 id형인지로 판단.
            int NUM_COL = (int)HEADER.h + 1;
            int CLIP_COL = NUM_COL - 1;

            int copyRowCount = dt.Rows.Count;
            int copyColCount = dt.Columns.Count;

            // 1.선택된 그리드셀 개수가 복사된 항목 개수보다 작을 때
            if (GridManager.IsAddNew())
            {
                // At least five columns are needed, one for each of Name, G, ν, γ and h.
                if (copyColCount < CLIP_COL)
                    return false;

                bool bIDIN = false;
                uint tempUid = 0;

                // id 또는 sdp 가 존재
                if ((copyColCount >= CLIP_COL + 1) && (!System.DBNull.Value.Equals(dt.Rows[0][0]) && uint.TryParse(dt.Rows[0][0].ToString(), out tempUid)))
                {
                    // 첫번째 col이 id형인지 판단.
                    bIDIN = true;
                }


                int colSep = bIDIN ? 0 : 1;

                List<uint> keys = new List<uint>();
                List<T_GMAT_BASE_CS>     gmats = new List<T_GMAT_BASE_CS>();
                List<T_GMAT_MODEL_EQLN_CS> eqlns = new List<T_GMAT_MODEL_EQLN_CS>();

                // SDP 검증용: DB에 존재하지 않는 SDP명 수집(중복 제거)
                List<string> missingStco = new List<string>();

                // Keys for rows without an ID are numbered upward from the largest existing key.
                // If it is 10, two such rows get 11 and 12. These numbers are not checked against
                // IDs typed in other pasted rows.
                uint keyLarge = DB.attrAdapter.GetGMatLargeKey();

                for (int i = 0; i < copyRowCount; i++)
                {

                    uint key = 0;
                    string strName = string.Empty;
                    double dG = 0.0;
                    double dV = 0.0;
                    double dY = 0.0;
                    double dH = 0.0;
                    uint stcoK = 0;

                    // A clipboard column whose shifted index matches no HEADER value (past SDP) is
                    // read but ignored.
                    for (int j = 0; j < copyColCount; j++)
                    {
                        int index = j + colSep;

                        value = dt.Rows[i][j];

                        // With bIDIN true, every row's first cell must parse as uint, not only the
                        // first row's.
                        if (index == (int)HEADER.ID)
                        {
                            if (!uint.TryParse(value.ToString(), out key))
                                    return false;
                        }
                        else if (index == (int)HEADER.NAME)
                        {
                            if (value.ToString() == "")
                                    return false;

                            strName = value.ToString();
                        }
                        else if (index == (int)HEADER.G)
                        {
                            if (!double.TryParse(value.ToString(), out dG)) { return false; }
                        }
                        else if (index == (int)HEADER.v)
                        {
                            if (!double.TryParse(value.ToString(), out dV)) { return false; }
                        }
                        else if (index == (int)HEADER.y) //단위체계 변경되더라도 , 입력값이 단위체계대로 입력되므로 real double 만 저장.
                        {
                            if (!double.TryParse(value.ToString(), out dY)) { return false; }
                        }
                        else if (index == (int)HEADER.h)
                        {
                            if (!double.TryParse(value.ToString(), out dH)) { return false; }
                        }
                        else if (index == (int)HEADER.SDP)
                        {
                            // SDP명 → ID 변환 (빈칸=0, 없으면 안내)
                            string strSDP = value.ToString();
                            if (strSDP != string.Empty)
                            {
                                stcoK = ResolveStcoKey(DB, strSDP);
                                // An unresolved SDP is kept at 0 and its text is collected once,
                                // so the row is still pasted without an SDP.
                                if (stcoK == 0 && !missingStco.Contains(strSDP))
                                    missingStco.Add(strSDP);
                            }
                        }
                    }

                    if (key == 0)
                    {
                        keyLarge++;
                        key = keyLarge;
                    }
                    else
                    {
                        // A typed ID is refused if it already exists in the database or appeared
                        // earlier in this same paste. Nothing is written in that case, because all
                        // writes come after this loop.
                        if (DB.attrAdapter.ExistGmat(key) || keys.Contains(key))
                        {
                            MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST") + " (ID : " + key.ToString() + ")", DBAdapter.GetProductName());
                            return false;
                        }
                    }

                    T_GMAT_BASE_CS     gmat = new T_GMAT_BASE_CS();
                    T_GMAT_MODEL_EQLN_CS eqln = new T_GMAT_MODEL_EQLN_CS();
                    MakeData(strName, dG, dV, dY, dH, stcoK, ref gmat, ref eqln);

                    keys.Add(key);
                    gmats.Add(gmat);
                    eqlns.Add(eqln);
                }

                // SDP 검증: DB에 없는 값이 있으면 안내만 표시 (붙여넣기 자체는 진행, 해당 행은 SDP=0으로 저장)
                if (missingStco.Count > 0)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_ERR_ID_NOT_EXIST") + " (SDP : {0})", string.Join(", ", missingStco.ToArray())), DBAdapter.GetProductName());
                }

                // Every record is checked before any database write. If an add fails partway, the
                // earlier adds stay in the database and no grid rows are added.
                for (int i = 0; i < keys.Count; i++)
                {
                    if (!DB.attrAdapter.AddGmatEqln(keys[i], gmats[i], eqlns[i]))
                    {
                        return false;
                    }
                }

                DataRow dr = null;
                GridManager.BeginUpdate();
                for (int i = 0; i < keys.Count; i++)
                {
                    // The grid rows are added only after the database writes succeed, so each row
                    // shows a key that is already stored.
                    dr = GridManager.GetNewRow();
                    SetGridData(ref dr, keys[i], gmats[i], eqlns[i]);

                    if (!GridManager.InsertRecord(dr))
                    {
                        GridManager.EndUpdate();
                    
                        return false;
                    }
                }

                GridManager.EndUpdate();
                GridManager.Refresh();
            }
            else
            {
                // SDP 검증: DB에 없는 값이 있으면 안내만 표시 (붙여넣기 자체는 진행)
                List<string> missingStco = new List<string>();

                GridManager.BeginUpdate();
                // Unique constraints are locked while cells are overwritten one by one. This is
                // presumably so that a temporary duplicate during the copy does not raise an
                // error.
                GridManager.LockUniqueContraints();
                DataTable data = GridManager.GetDataTable();
                // Clamps the paste to the rows that exist below the start row. For example, 10
                // data rows and rowIndex 8 (DataTable row 7) allow at most 3 rows, and a start
                // past the end gives 0.
                copyRowCount = Math.Max(0, Math.Min(copyRowCount, data.Rows.Count - (rowIndex - 1)));
                for (int i = 0; i < copyRowCount; i++)
                {
                    for (int j = 0; j < copyColCount; j++)
                    {
                        // Converts the grid column to a DataTable column. Index 0 (the ID) and
                        // anything past SDP are skipped, so pasting can never change an ID.
                        var iSep = colIndex - 1 + j;
                        if(iSep <= 0 || iSep > (int)HEADER.SDP)
                            continue;

                        value = dt.Rows[i][j];

                        // SDP명 → ID 변환 (빈칸=0, 없으면 안내)
                        if (iSep == (int)HEADER.SDP)
                        {
                            string strSDP = value.ToString();
                            if (strSDP != string.Empty)
                            {
                                uint sdpKey = ResolveStcoKey(DB, strSDP);
                                if (sdpKey == 0 && !missingStco.Contains(strSDP))
                                    missingStco.Add(strSDP);
                                // SDP text is stored as its resolved key, so the column keeps its
                                // uint type. An unresolved name becomes 0.
                                value = sdpKey;
                            }
                        }

                        data.Rows[rowIndex - 1 + i][iSep] = value;
                    }
                }
                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();

                if (missingStco.Count > 0)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_ERR_ID_NOT_EXIST") + " (SDP : {0})", string.Join(", ", missingStco.ToArray())), DBAdapter.GetProductName());
                }

                // DB 갱신
                for (int i = 0; i < copyRowCount; i++)
                {
                    int iRow = rowIndex + i;
                    value = GridManager.GetDataValue(iRow, (int)HEADER.ID + 1);
                    if (!OnModifyRecord(iRow, value))
                        return false;
                }
            }

            GridManager.Refresh();

            return true;
        }
    }
}
