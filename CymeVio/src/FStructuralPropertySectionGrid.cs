/*
 * Builds and fills a four-column grid (hidden header, label, value, unit) showing one
 * cross-section: a title row, the shape's size rows, a stiffness row that becomes a calculation
 * button for database-user sections, then five property rows (A, I, ef, Z, Zp). Initialize lays
 * out rows, widths, merges and read-only columns from the shape and the section record, fills them
 * with SetGridData, and only then hooks up the event handlers. SaveData reads the value column
 * back into the same record, mirroring SetGridData. Both depend on fixed row positions that
 * GetRowCntBySect and the _BTNCALC_ constants must agree with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing.BrushParser;
using GTS2D_adp;
using gdbAdapter;
using MIDAS.CDS.PlaneDraw;

namespace CymeVio
{
    public partial class FStructuralPropertySectionGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Receives ShowHideStiffMsg after each calculation; set by InitParent, so the event
        /// handlers need InitParent to have run first.
        /// </summary>
        public FStructuralProperty _parentForm = null;
        /// <summary>
        /// Section record used by filling, saving and calculation; replaced on each Initialize.
        /// </summary>
        public T_SPRO_SECT_PROP_CS _sectD;
        public FStructuralPropertySectionGrid()
        {
            InitializeComponent();
        }

        public void InitParent(FStructuralProperty parentForm)
        {
            _parentForm = parentForm;
        }

        private int GetRowCntBySect()
        {
            // Data rows below the hidden header: one title, the sizes, one stiffness row and five
            // properties, so SREC gives 1+2+1+5 = 9. USER has only the stiffness row and five
            // properties (6); an unknown shape gives 0.
            switch (_curShapeD)
            {
                case gdbAdapter.D_SHAPE._SRND: // 원형.
                    return 8; 

                case gdbAdapter.D_SHAPE._SREC: // 각형.
                    return 9; 

                case gdbAdapter.D_SHAPE._PIPE: // 원관.
                    return 9; 

                case gdbAdapter.D_SHAPE._BOX: // 박스.
                    return 11; 

                case gdbAdapter.D_SHAPE._H: // H 형강.
                    return 13; 

                case gdbAdapter.D_SHAPE._USER: // 사용자정의.
                    return 6; 

                default: return 0;
            }
        }

        /// <summary>
        /// Shape currently shown; drives the row layout, the button row and which size rows are
        /// read and written.
        /// </summary>
        D_SHAPE _curShapeD;
        /// <summary>
        /// True when the record's database name equals the localized user entry; makes the value
        /// column editable and turns the stiffness row into a push button.
        /// </summary>
        bool _isDBUser;
        bool _isSectUser;
        /// <summary>
        /// Raised by the event handlers around a calculation so SaveData stops after the sizes and
        /// SetGridData keeps the record.
        /// </summary>
        bool _isCalcStiff;

        internal void Initialize(D_SHAPE shapeD, T_SPRO_SECT_PROP_CS sectPropD, bool bDataInit)
        {
            GridParam gridParam = new GridParam();
            GridManager.ClearGrid();
            GridManager.BeginUpdate();

            _curShapeD = shapeD;
            _sectD = sectPropD;
            _isSectUser = shapeD == gdbAdapter.D_SHAPE._USER ? true : false;
            _isDBUser = _sectD.strDBName == TM._LS("IDS_SWX_COMM_USER") ? true : false;
            _isDataInit = bDataInit;
            int nSectionRowCnt = GetRowCntBySect();
            
            // Header row and header column get height and width 0, leaving only the three content
            // columns visible.
            gridParam.m_nRowHeaderCount = 1;
            gridParam.m_nColHeaderCount = 1;
            gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + nSectionRowCnt;
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 3; // 단면[Title], 값, 단위

            // Both start indices are 1 here: gridColStart begins the row-height loop and
            // gridRowStart offsets the three column widths.
            int gridColStart = gridParam.m_nRowHeaderCount;
            int gridRowStart = gridParam.m_nColHeaderCount;
            int gridRowHeight = 20;

            for (int n = gridColStart; n < gridParam.m_nRowCount; n++) 
                gridParam.m_aRowHeightInfo.Add(new GridRowHeight(n, gridRowHeight));

            gridParam.m_aColWidthInfo.Add(new GridColWidth(gridRowStart+0, 138));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(gridRowStart+1, 85));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(gridRowStart+2, 60));

            GridRangeStyle[] gridRngStyle = new GridRangeStyle[5]; // [0]항목 셀, [1]값 셀, [2] 단위 셀
            GridStyleHelper.MakeStaticCellType_CommonFont(out gridRngStyle[0], GridRangeInfo.Cols(gridRowStart+0, gridRowStart+0), string.Empty);
            gridRngStyle[0].StyleInfo.BackColor = SystemColors.Control; gridParam.m_aGridRangeStyles.Add(gridRngStyle[0]);

            GridStyleHelper.MakeTextBoxCellType_Right(out gridRngStyle[1], GridRangeInfo.Cols(gridRowStart+1, gridRowStart+1), typeof(double));
            // The value column is white exactly where SetGridReadOnly leaves it editable.
            gridRngStyle[1].StyleInfo.BackColor = _isSectUser || _isDBUser ? Color.White : SystemColors.Control;
            gridParam.m_aGridRangeStyles.Add(gridRngStyle[1]);
   
            GridStyleHelper.MakeStaticCellType_RegularFont(out gridRngStyle[2], GridRangeInfo.Cols(gridRowStart+2, gridRowStart+2), string.Empty);
            gridRngStyle[2].StyleInfo.BackColor = SystemColors.Control; gridParam.m_aGridRangeStyles.Add(gridRngStyle[2]);

            // Merges and styles go into gridParam before it is imported; read-only flags and data
            // are then applied to the imported grid, all between BeginUpdate and EndUpdate.
            SetGridStyle(ref gridParam);
            GridManager.SetImportGridParam(gridParam);
            SetGridReadOnly();
            SetGridData(shapeD);
            GridManager.EndUpdate();
            GridManager.Refresh();

            // Handlers are assigned after the grid is filled, so the initial population runs
            // before they are attached.
            GridManager.CELLButtonClicked = OnCellButtonClicked;
            GridManager.CELLCanged = OnCellChanged;
            GridManager.CELLMoved = OnCellMoved;
            GridManager.CELLEditingComplete = OnEditingComplete;
        }

        /// <summary>
        /// 단면계산 버튼위치.
        /// </summary>
        private int GetBtnCalcRow()
        {
            // USER and unknown shapes give 0, so OnCellChanged's row check rejects every row for
            // them.
            int nBtnRow = 0;
            switch (_curShapeD)
            {
                case gdbAdapter.D_SHAPE._SRND: nBtnRow = _BTNCALC_SRND; break;
                case gdbAdapter.D_SHAPE._SREC: nBtnRow = _BTNCALC_SREC; break;
                case gdbAdapter.D_SHAPE._PIPE: nBtnRow = _BTNCALC_PIPE; break;
                case gdbAdapter.D_SHAPE._BOX: nBtnRow = _BTNCALC_BOX; break;
                case gdbAdapter.D_SHAPE._H: nBtnRow = _BTNCALC_H; break;
                case gdbAdapter.D_SHAPE._USER: nBtnRow = 0; break;
            }
            return nBtnRow; // 버튼 row 위치.
        }

        private void SetGridStyle(ref GridParam param)
        {
            // 단면 Merge
            GridRangeInfo gridRange = GridRangeInfo.Cells(1, 1, 1, 3);
            // Row 1, the title, always spans all three content columns.
            param.m_aCoveredRangeInfo.Add(gridRange);

            // User shapes have no size rows or button, so nothing else is merged.
            if (_isSectUser) return;
            int nBtnCalcRow = GetBtnCalcRow();

            // 단.사용자정의는 버튼 있음.
            if (_isDBUser)
            {
                SetGridStyle_DBUser(ref param, nBtnCalcRow);
                return;
            }

            // For sections that are not database-user ones, the stiffness row becomes a single
            // caption cell.
            GridRangeInfo gridRng = GridRangeInfo.Cells(nBtnCalcRow, 1, nBtnCalcRow, 3);
            param.m_aCoveredRangeInfo.Add(gridRng);
        }

        private void SetGridStyle_DBUser(ref GridParam param, int nRow)
        {
            // 단면 버튼은 Merge
            GridRangeInfo gridRange = GridRangeInfo.Cells(nRow, 1, nRow, 3);
            param.m_aCoveredRangeInfo.Add(gridRange);

            // 단면계산 버튼.
            GridRangeStyle pushButton = new GridRangeStyle();
            // The whole row becomes a raised, clickable push button with the localized calculation
            // label; its clicks reach OnCellButtonClicked.
            GridStyleHelper.MakePushButtonCellType_Raised(out pushButton, GridRangeInfo.Row(nRow), TM._LS("IDS_SWX_COMM_STIFFNESS_CALC"));
            pushButton.StyleInfo.Enabled = true; pushButton.StyleInfo.Clickable = true;
            pushButton.StyleInfo.Font.Bold = true; pushButton.StyleInfo.Font.Size = 8;
            param.m_aGridRangeStyles.Add(pushButton);
        }

        private void SetGridReadOnly()
        {
            // Label and unit columns are always locked; values are editable only for database-user
            // sections or user shapes.
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(2, !_isDBUser && !_isSectUser); // 값
            GridManager.SetReadOnly(3, true);
        }

        private void SetGridData(gdbAdapter.D_SHAPE shapeD)
        {
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[1, 1].Font.Bold = true;

            // The record is reset only on the first fill after Initialize with bDataInit true, and
            // never during a calculation, so recomputed values survive the refill.
            if (!_isCalcStiff && _isDataInit)
                _sectD.Initialize();
            _isDataInit = false;
            
            int nBtnCalcRow = 0;
            switch (shapeD)
            {
                case gdbAdapter.D_SHAPE._SRND: SetGridData_SRND(); nBtnCalcRow = _BTNCALC_SRND; break;
                case gdbAdapter.D_SHAPE._SREC: SetGridData_SREC(); nBtnCalcRow = _BTNCALC_SREC; break;
                case gdbAdapter.D_SHAPE._PIPE: SetGridData_PIPE(); nBtnCalcRow = _BTNCALC_PIPE; break;
                case gdbAdapter.D_SHAPE._BOX: SetGridData_BOX(); nBtnCalcRow = _BTNCALC_BOX; break;
                case gdbAdapter.D_SHAPE._H: SetGridData_H(); nBtnCalcRow = _BTNCALC_H; break;
                case gdbAdapter.D_SHAPE._USER: SetGridData_USER();  nBtnCalcRow = 1; break;
            }

            // Database-user sections keep the push-button label in this row; others get a bold
            // stiffness caption, which for USER rewrites row 1.
            if (!_isDBUser)
            {
                GridManager.SetDataValue(nBtnCalcRow, 1, TM._LS("강성", "IDS_SWX_COMM_STIFFNESS"));
                gridModel[nBtnCalcRow, 1].Font.Bold = true;
            }
            
            // Property rows start right after the stiffness row: for BOX, button row 6 puts A, I,
            // ef, Z and Zp in rows 7 to 11.
            nBtnCalcRow++;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, TM._LS("면적(A)", "IDS_FLIP_SPRO_SECT_A"), _sectD.dArea, gdbAdapter.D_UNITSYS._AREA);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, TM._LS("단면2차모멘트(I)", "IDS_FLIP_SPRO_SECT_I"), _sectD.dIy, gdbAdapter.D_UNITSYS._STIF);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nBtnCalcRow++, 1, TM._LS("유효전단면적율(ef)", "IDS_FLIP_SPRO_SECT_EF"), _sectD.dEf);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, TM._LS("단면계수(Z)", "IDS_FLIP_SPRO_SECT_Z"), _sectD.dZy, gdbAdapter.D_UNITSYS._VOLUME);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, TM._LS("전소성단면계수(Zp)", "IDS_FLIP_SPRO_SECT_ZP"), _sectD.dZp, gdbAdapter.D_UNITSYS._VOLUME);
        }

        private void SetGridData_SRND()
        {
            // The title takes the first data row and D the row below; D must stay in row 2 to
            // match SaveData_SRND and the dSize[row-2] mapping in OnCellChanged.
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow++, 1, TM._LS("단면", "IDS_SWX_COMM_SECTION"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "D", _sectD.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
        }

        /// <summary>
        /// H and B go to rows 2 and 3, matching SaveData_SREC and button row 4.
        /// </summary>
        private void SetGridData_SREC()
        {
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow++, 1, TM._LS("단면", "IDS_SWX_COMM_SECTION"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "H", _sectD.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "B", _sectD.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
        }

        private void SetGridData_PIPE()
        {
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow++, 1, TM._LS("단면", "IDS_SWX_COMM_SECTION"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "D", _sectD.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tw", _sectD.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
        }

        private void SetGridData_BOX()
        {
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow++, 1, TM._LS("단면", "IDS_SWX_COMM_SECTION"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "H", _sectD.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "B", _sectD.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tw", _sectD.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tf", _sectD.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
        }

        /// <summary>
        /// Six sizes fill rows 2 to 7 in dSize order, matching SaveData_H and button row 8.
        /// </summary>
        private void SetGridData_H()
        {
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow++, 1, TM._LS("단면", "IDS_SWX_COMM_SECTION"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "H", _sectD.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "B1", _sectD.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tw", _sectD.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tf1", _sectD.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "B2", _sectD.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nBtnCalcRow++, 1, "tf2", _sectD.dSize[5], gdbAdapter.D_UNITSYS._LENGTH);
        }

        /// <summary>
        /// User shapes show only the stiffness caption at the first data row; SetGridData adds the
        /// property rows after it.
        /// </summary>
        private void SetGridData_USER()
        {
            int nBtnCalcRow = GridManager.GetDataRowFirstIndex();

            GridManager.SetDataValue(nBtnCalcRow, 1, TM._LS("강성", "IDS_SWX_COMM_STIFFNESS"));
        }

        internal T_SPRO_SECT_PROP_CS SaveData(gdbAdapter.D_SHAPE shapeD)
        {
            int nCurRow = 0;

            // The record is reset first, so any cell that is DBNull leaves the reset value rather
            // than the previous one.
            _sectD.Initialize();
            switch (shapeD)
            {
                case gdbAdapter.D_SHAPE._SRND: SaveData_SRND(); nCurRow = _BTNCALC_SRND; break;
                case gdbAdapter.D_SHAPE._SREC: SaveData_SREC(); nCurRow = _BTNCALC_SREC; break;
                case gdbAdapter.D_SHAPE._PIPE: SaveData_PIPE(); nCurRow = _BTNCALC_PIPE; break;
                case gdbAdapter.D_SHAPE._BOX: SaveData_BOX(); nCurRow = _BTNCALC_BOX; break;
                case gdbAdapter.D_SHAPE._H: SaveData_H(); nCurRow = _BTNCALC_H; break;
                case gdbAdapter.D_SHAPE._USER: SetGridData_USER(); nCurRow = 1; break;
            }
            // During a calculation only the sizes are needed; the properties come back from
            // CalcSectProp.
            if (_isCalcStiff) return _sectD;

            System.Object oVal;
            // Skips the stiffness row: for H, nCurRow goes from 8 to 9 and rows 9 to 13 fill
            // dArea, dIy, dEf, dZy and dZp.
            nCurRow++;
            oVal = GridManager.GetDataValue(nCurRow++, 2);
            // When the text does not parse, double.TryParse writes 0 into the field.
            if (oVal != System.DBNull.Value) double.TryParse(oVal.ToString(), out _sectD.dArea);
            oVal = GridManager.GetDataValue(nCurRow++, 2);
            if (oVal != System.DBNull.Value) double.TryParse(oVal.ToString(), out _sectD.dIy);
            oVal = GridManager.GetDataValue(nCurRow++, 2);
            if (oVal != System.DBNull.Value) double.TryParse(oVal.ToString(), out _sectD.dEf);
            oVal = GridManager.GetDataValue(nCurRow++, 2);
            if (oVal != System.DBNull.Value) double.TryParse(oVal.ToString(), out _sectD.dZy);
            oVal = GridManager.GetDataValue(nCurRow++, 2);
            if (oVal != System.DBNull.Value) double.TryParse(oVal.ToString(), out _sectD.dZp);
            
            return _sectD;
        }

        private void SaveData_SRND()
        {
            // The cell value is cast straight to double, relying on the value column's double cell
            // type; row 2 is the first size row.
            System.Object value = GridManager.GetDataValue(2, 2);
            if (value != System.DBNull.Value) _sectD.dSize[0] = (double)value;
        }

        private void SaveData_SREC()
        {
            System.Object value = GridManager.GetDataValue(2, 2);
            if (value != System.DBNull.Value) _sectD.dSize[0] = (double)value;
            value = GridManager.GetDataValue(3, 2);
            if (value != System.DBNull.Value) _sectD.dSize[1] = (double)value;
        }

        private void SaveData_PIPE()
        {
            System.Object value = GridManager.GetDataValue(2, 2);
            if (value != System.DBNull.Value) _sectD.dSize[0] = (double)value;
            value = GridManager.GetDataValue(3, 2);
            if (value != System.DBNull.Value) _sectD.dSize[1] = (double)value;
        }

        private void SaveData_BOX()
        {
            System.Object value = GridManager.GetDataValue(2, 2);
            if (value != System.DBNull.Value) _sectD.dSize[0] = (double)value;
            value = GridManager.GetDataValue(3, 2);
            if (value != System.DBNull.Value) _sectD.dSize[1] = (double)value;
            value = GridManager.GetDataValue(4, 2);
            if (value != System.DBNull.Value) _sectD.dSize[2] = (double)value;
            value = GridManager.GetDataValue(5, 2);
            if (value != System.DBNull.Value) _sectD.dSize[3] = (double)value;
        }

        /// <summary>
        /// Rows 2 to 7 map to dSize[0] to dSize[5] in the order SetGridData_H writes them.
        /// </summary>
        private void SaveData_H()
        {
            System.Object value = GridManager.GetDataValue(2, 2);
            if (value != System.DBNull.Value) _sectD.dSize[0] = (double)value;
            value = GridManager.GetDataValue(3, 2);
            if (value != System.DBNull.Value) _sectD.dSize[1] = (double)value;
            value = GridManager.GetDataValue(4, 2);
            if (value != System.DBNull.Value) _sectD.dSize[2] = (double)value;
            value = GridManager.GetDataValue(5, 2);
            if (value != System.DBNull.Value) _sectD.dSize[3] = (double)value;
            value = GridManager.GetDataValue(6, 2);
            if (value != System.DBNull.Value) _sectD.dSize[4] = (double)value;
            value = GridManager.GetDataValue(7, 2);
            if (value != System.DBNull.Value) _sectD.dSize[5] = (double)value;
        }
    }// class FStructuralPropertySectionGrid
}// namespace CymeVio
