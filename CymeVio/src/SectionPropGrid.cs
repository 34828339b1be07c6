/*
 * Edits one structural section's size dimensions and stiffness properties in a small grid page.
 * InitGrid builds a fixed layout of a header row, a size block that starts with a size-name row,
 * and a stiffness block whose title sits at row _nStiffStartRow, then assigns four grid callbacks.
 * SetTableData fills the grid from the page's section record, hides the rows the current shape and
 * element type do not use, and records which rows map to dSize slots (_iSizeS, _iSizeE) or to
 * stiffness fields (m_idx). Cell edits flow back through SetSectInfo into Prop1 or Prop2; an edit
 * above the stiffness block, or a click on the stiffness title, runs CalcSectProp through the DB
 * adapter and refills the grid. The _before* fields carry the last shown types from one fill to
 * the next, so SetTableData relies on InitGrid having run, and InitType resets that memory.
 */
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CymeVio
{
    /// <summary>
    /// The grid has three data columns, styled in InitGrid: column 1 holds read-only labels, column
    /// 2 is the only editable column and holds the double values, and column 3 is another read-only
    /// static column. Rows are reused across sections, so every fill first un-hides or hides rows
    /// to fit the new shape and element type.
    /// </summary>
    public class SectionPropGrid : MIDASGridEditComponent
    {
        // 단면정보 저장 구조체 Index
        enum iSect
        {
            /// <summary>
            /// Each member is a slot in m_idx that holds the grid row showing that stiffness
            /// property. Values run from iArea at 0 to iRz at 8, and iLast is the count, 9, used to
            /// size and clear m_idx.
            /// </summary>
            iArea = 0,
            iAreaTip,
            iIx,
            iIy,
            iIz,
            iZy,
            iZz,
            iRy,
            iRz,
            iLast,
        }

        // 구조상세구조는 Dispose를 재정의합니다. 만일 Form에 Dispose가 정의되어 있을 경우 삭제 하십시오.
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is normally set; the null check
            // still lets Dispose run if construction stopped early.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the grid component can
            // release what it owns on both paths.
            base.Dispose(disposing);
        }

        // Windows Form 디자이너에서 필요합니다.
        private System.ComponentModel.IContainer components;

        // VS Designer를 사용하여 정의 되어 있지 않으면 폼에서 삭제하지 마십시오.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }


        /// <summary>
        /// Owning page, set by InitGrid. SetTableData, UpdateStiffGrid and the handlers reach the
        /// current section record through _parent.PForm.CurSproData and the size state through it.
        /// SetTableData does nothing while this is null.
        /// </summary>
        StructuralPropertyStifPage _parent = null;
        /// <summary>
        /// Element type, shape and sheet sub-shape of the last fill, with zero meaning nothing has
        /// been shown yet. FreeHideSizeRow and FreeHideStiffRow compare these with the new types to
        /// choose which hidden rows to free, so they must hold the old values until SetTableData
        /// finishes.
        /// </summary>
        gdbAdapter.D_SPRO_TYPE _beforeSproType = 0;
        gdbAdapter.D_SHAPE _beforeShapeType = 0;
        gdbAdapter.D_SHEET _beforeSubShapeType = 0;

        /// <summary>
        /// Records whether the last fill showed a user-defined size; SetTableData sets it after
        /// UpdateStiffGrid has used the same flag.
        /// </summary>
        bool _curSizeUser = false;
        /// <summary>
        /// True when the current project module is _MULTI_PILE. It is set once in InitGrid and
        /// makes SetTableData show the long stiffness list (Area, optional tip area, Ix, Iy, Iz,
        /// Zy, Zz, Ry, Rz) instead of the four-value list.
        /// </summary>
        bool _IsPileModule = false;

        /// <summary>
        /// _iSizeS and _iSizeE form the half-open row range that holds size values for the current
        /// shape. Both are rewritten on every fill, and SetSectInfo sends any edit inside the range
        /// to dSize.
        /// </summary>
        int _iSizeS = 0;
        int _iSizeE = 0;
        /// <summary>
        /// Total grid row count from InitGrid, 1 header + 7 + 11 + 1 = 20. The 3D case in
        /// SetTableData uses it as the end of the rows it hides.
        /// </summary>
        int _maxRow = 0;

        /// <summary>
        /// Row of each stiffness property, indexed by iSect. A value of 0 means the property is not
        /// shown in the current layout. GetSectInfoIndex searches it in reverse to turn an edited
        /// row back into a property.
        /// </summary>
        int[] m_idx = new int[(int)iSect.iLast];

        /// <summary>
        /// Only designer setup runs here; the grid layout waits for InitGrid because it needs the
        /// parent page and a DB connection.
        /// </summary>
        public SectionPropGrid()
        {
            InitializeComponent();
        }

        // Grid 초기화
        internal void InitGrid(StructuralPropertyStifPage parentPage)
        {
            // Stored first so that SetTableData, called near the end, can reach the page and its
            // section record.
            _parent = parentPage;


            GridParam gridParam = new GridParam();
            // Clears the old layout before a new parameter set is built, so calling InitGrid again
            // rebuilds the grid from scratch.
            GridManager.ClearGrid();

            // One header row and one header column, so data starts at row 1 and column 1.
            gridParam.m_nRowHeaderCount = 1;
            gridParam.m_nColHeaderCount = 1;


            // The header row 0 and header column 0 get zero size, so the headers take no visible
            // space.
            gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));


            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a DB connection the method returns before the layout is applied, which
            // leaves the grid cleared, unfilled and without callbacks.
            if (false == dbAdapter.isConnectDB())
                return;


            uint nCurProjModule = 0, nCurDesignCode = 0;
            // The project module is needed to choose the pile layout; if it cannot be read, the
            // method returns in the same state as a missing connection.
            if (false == dbAdapter.mainAdapter.GetCurProjModule(ref nCurProjModule, ref nCurDesignCode))
                return;
            
            _IsPileModule = nCurProjModule == (uint)gdbAdapter.D_PROJECT_MODULE._MULTI_PILE;


            // grid row 및 cal 초기화
            int nSizeRowCount = 7;
            // Row count is header + size rows + stiffness rows + 1, that is 1 + 7 + 11 + 1 = 20.
            int nStiffnessRowCount = 11;
            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + nSizeRowCount + 
                                    nStiffnessRowCount + 1;

            _maxRow = gridParam.m_nRowCount;
            // The column count is the header count plus two.
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 2;


            // Both start indexes are 1 and act as the base for the per-row heights and per-column
            // widths below.
            int nStartRow = gridParam.m_nRowHeaderCount;
            int nStartCol = gridParam.m_nColHeaderCount;

            // Row Info
            int nInitRowHeight = 20;
            // Every row from 1 to 19 gets height 20; row 0 keeps the zero height added above.
            for (int i = nStartRow; i < gridParam.m_nRowCount; ++i)
                gridParam.m_aRowHeightInfo.Add(new GridRowHeight(i, nInitRowHeight));

            // Col Info
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nStartCol + 0, 115));
            // The label column was given width 115; the two value columns get 80 each.
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nStartCol + 1, 80));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nStartCol + 2, 80));



            // Four style slots: column 1, column 2, column 3 and the stiffness title cell.
            // nItemIndex moves to the next slot as each style is added.
            int nStyleCount = 4;
            int nItemIndex = 0;
            GridRangeStyle[] style = new GridRangeStyle[nStyleCount];

            // Column 1 is static, read-only and control-coloured, so labels cannot be typed over.
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out style[nItemIndex], GridRangeInfo.Cols(nStartCol + 0, nStartCol + 0), string.Empty);
            style[nItemIndex].StyleInfo.BackColor = SystemColors.Control;
            style[nItemIndex].StyleInfo.ReadOnly = true;
            {
                gridParam.m_aGridRangeStyles.Add(style[nItemIndex++]);
            }


            {
                // Column 2 is a right-aligned text box typed as double. It is the only column set
                // up for input, so all edits that reach OnCellChanged come from here.
                GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out style[nItemIndex], GridRangeInfo.Cols(nStartCol + 1, nStartCol + 1), typeof(double));
                style[nItemIndex].StyleInfo.BackColor = Color.White;
                gridParam.m_aGridRangeStyles.Add(style[nItemIndex++]);
            }

            {
                // Column 3 is static and read-only like column 1, but uses the regular font.
                GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont(out style[nItemIndex], GridRangeInfo.Cols(nStartCol + 2, nStartCol + 2), string.Empty);
                style[nItemIndex].StyleInfo.BackColor = SystemColors.Control;
                style[nItemIndex].StyleInfo.ReadOnly = true;
                gridParam.m_aGridRangeStyles.Add(style[nItemIndex++]);
            }


            // Merge
            GridRangeInfo ir;
            // Row 1, the size-name row, is merged across columns 1 to 3 so the size name shows
            // across the full width.
            ir = GridRangeInfo.Cells(nStartRow, 1, nStartRow, 3);
            gridParam.m_aCoveredRangeInfo.Add(ir);

            // The stiffness title row is merged the same way. _nStiffStartRow is initialised at
            // its declaration, so it already holds 10 here.
            ir = GridRangeInfo.Cells(_nStiffStartRow, 1, _nStiffStartRow, 3);
            gridParam.m_aCoveredRangeInfo.Add(ir);

            // Stiffness
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont(out style[nItemIndex], GridRangeInfo.Cell(_nStiffStartRow, 1), GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS"));
            // The title cell is bold; UpdateStiffGrid later switches this same cell between a
            // static label and a push button.
            style[nItemIndex].StyleInfo.Font.Bold = true;
            {
                gridParam.m_aGridRangeStyles.Add(style[nItemIndex++]);
            }

            // Applies all the collected row, column, merge and style settings at once; the rows
            // that SetTableData writes into exist only after this.
            GridManager.SetImportGridParam(gridParam);

            // Fills the new grid from the section record the page currently holds.
            SetTableData(_parent.PForm.CurSproData);

            // Assignment replaces any callbacks left by an earlier InitGrid call instead of adding
            // to them, so each event reaches one handler only.
            GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnCalculateStiffness);
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnCellChanged);
            GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
            GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
        }

        /// <summary>
        /// Fixed row of the stiffness title. Row 0 is the header, row 1 the size name, and the
        /// longest shape here writes size rows down to row 8, so every size block fits above row
        /// 10.
        /// </summary>
        int _nStiffStartRow  = 10;
        string _sizeName = string.Empty;
        /// <summary>
        /// Localized once when the grid is created and shown by the page whenever CalcSectProp
        /// fails.
        /// </summary>
        string _strCalcWarning = GTS2D_adp.TM._LS("IDS_ERR_STIFF_CALC_INPUT_MISTAKE");
        // 단면과 별개로 입력을 해제해야 함.
        void FreeHideSizeRow(gdbAdapter.D_SHAPE nType, gdbAdapter.D_SHEET nSubType)
        {
            // Hidden rows are tracked as entries in the model's collection, so removing an entry
            // makes its row visible again.
            GridModel GMData   = GridManager.GetGridModel();
            GridRowHiddenCollection collection = GMData.RowHiddenEntries;

            // Each index encodes how many size rows a shape occupies. Shapes with no case here,
            // _COMPO_CONC and sheets that are not truss plates keep 0.
            int nBeforeIndex = 0;
            int nCurIndex = 0;
            // The first switch sizes the previous shape and reads _beforeShapeType and
            // _beforeSubShapeType from the fields, not from the parameters.
            switch (_beforeShapeType)
            {
                case gdbAdapter.D_SHAPE._H1:
                case gdbAdapter.D_SHAPE._REN:
                case gdbAdapter.D_SHAPE._HYEONGDANG:
                case gdbAdapter.D_SHAPE._USER:
                    {
                        nBeforeIndex = 1;
                    }
                    break;
                case gdbAdapter.D_SHAPE._H2:
                case gdbAdapter.D_SHAPE._SC1:
                case gdbAdapter.D_SHAPE._PRECAST_RC1:
                    {
                        nBeforeIndex = 2;
                    }
                    break;
                case gdbAdapter.D_SHAPE._SHEET:
                    {
                        // A sheet counts only for the five truss-plate sub-shapes, which write
                        // three size rows; any other sub-shape keeps index 0.
                        if (_beforeSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE ||
                            _beforeSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE ||
                            _beforeSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_W ||
                            _beforeSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE_W ||
                            _beforeSubShapeType == gdbAdapter.D_SHEET._TRUSS_V_PLATE
                            )
                        {
                            nBeforeIndex = 3;
                        }
                    }
                    break;
                case gdbAdapter.D_SHAPE._I3:
                    {
                        nBeforeIndex = 3;
                    }
                    break;
                case gdbAdapter.D_SHAPE._L1:
                case gdbAdapter.D_SHAPE._T1:
                case gdbAdapter.D_SHAPE._T2:
                    {
                        nBeforeIndex = 4;
                    }
                    break;
                case gdbAdapter.D_SHAPE._BH1:
                    {
                        nBeforeIndex = 5;
                    }
                    break;
                case gdbAdapter.D_SHAPE._C1:
                case gdbAdapter.D_SHAPE._BH1D_SR:
                case gdbAdapter.D_SHAPE._BH1W_SR:
                case gdbAdapter.D_SHAPE._BX1WD_SR:
                case gdbAdapter.D_SHAPE._BX1WW_SR:
                    {
                        nBeforeIndex = 7;
                    }
                    break;
                case gdbAdapter.D_SHAPE.COMPO_SHEET_BH5:
                case gdbAdapter.D_SHAPE._T1D_SR:
                case gdbAdapter.D_SHAPE._T1W_SR:
                    {
                        nBeforeIndex = 8;
                    }
                    break;
                case gdbAdapter.D_SHAPE._USER_SR:
                    {
                        nBeforeIndex = 5;
                    }
                    break;
                // _COMPO_CONC has no size rows, so it leaves the index at 0.
                case gdbAdapter.D_SHAPE._COMPO_CONC:
                    break;
                default:
                    break;
            }

            // The second switch sizes the new shape with the same table, so the two indexes can be
            // compared directly.
            switch (nType)
            {
                case gdbAdapter.D_SHAPE._H1:
                case gdbAdapter.D_SHAPE._REN:
                case gdbAdapter.D_SHAPE._HYEONGDANG:
                case gdbAdapter.D_SHAPE._USER:
                    {
                        nCurIndex = 1;
                    }
                    break;
                case gdbAdapter.D_SHAPE._H2:
                case gdbAdapter.D_SHAPE._SC1:
                case gdbAdapter.D_SHAPE._PRECAST_RC1:
                    {
                        nCurIndex = 2;
                    }
                    break;
                case gdbAdapter.D_SHAPE._SHEET:
                    {
                        if (nSubType == gdbAdapter.D_SHEET._TRUSS_PLATE ||
                            nSubType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE ||
                            nSubType == gdbAdapter.D_SHEET._TRUSS_PLATE_W ||
                            nSubType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE_W ||
                            nSubType == gdbAdapter.D_SHEET._TRUSS_V_PLATE
                            )
                        {
                            nCurIndex = 3;
                        }
                    }
                    break;
                case gdbAdapter.D_SHAPE._I3:
                    {
                        nCurIndex = 3;
                    }
                    break;
                case gdbAdapter.D_SHAPE._L1:
                case gdbAdapter.D_SHAPE._T1:
                case gdbAdapter.D_SHAPE._T2:
                    {
                        nCurIndex = 4;
                    }
                    break;
                case gdbAdapter.D_SHAPE._BH1:
                    {
                        nCurIndex = 5;
                    }
                    break;
                case gdbAdapter.D_SHAPE._C1:
                case gdbAdapter.D_SHAPE._BH1D_SR:
                case gdbAdapter.D_SHAPE._BH1W_SR:
                case gdbAdapter.D_SHAPE._BX1WD_SR:
                case gdbAdapter.D_SHAPE._BX1WW_SR:
                    {
                        nCurIndex = 7;
                    }
                    break;
                case gdbAdapter.D_SHAPE.COMPO_SHEET_BH5:
                case gdbAdapter.D_SHAPE._T1D_SR:
                case gdbAdapter.D_SHAPE._T1W_SR:
                    {
                        nCurIndex = 8;
                    }
                    break;
                case gdbAdapter.D_SHAPE._USER_SR:
                    {
                        nCurIndex = 5;
                    }
                    break;
                case gdbAdapter.D_SHAPE._COMPO_CONC:
                    break;

                default:
                    break;
            }
            // When the new shape has fewer size rows than the old one, nothing is freed here.
            // SetTableData hides the unused rows afterwards.
            if (nBeforeIndex < nCurIndex)
            {

                // Only rows added by the larger shape are un-hidden. Index n means the shape uses
                // n size rows after the title row, so rows before+2 .. cur+1 are freed. For
                // example, going from _H2 (2) to _C1 (7) frees rows 4 through 8.
                for (int i = nBeforeIndex + 2; i <= nCurIndex + 1 ; i++)
                {
                    // Each hidden entry whose row equals i is removed from the collection, which
                    // un-hides row i.
                    GridRowHidden hidden = new GridRowHidden(i);
                    for (int j = 0; j < collection.Count; j++)
                    {
                        if (i == collection[j].RowIndex)
                            collection.RemoveAt(j);
                    }
                }
                
            }
         }
        /// <summary>
        /// Works like FreeHideSizeRow for the stiffness block, but the indexes are absolute row
        /// numbers counted from _nStiffStartRow instead of size-row counts.
        /// </summary>
        void FreeHideStiffRow(gdbAdapter.D_SPRO_TYPE nType)
        {
            GridModel GMData = GridManager.GetGridModel();
            GridRowHiddenCollection collection = GMData.RowHiddenEntries;

            // With _nStiffStartRow at 10, the indexes are 11 for girder-like types, 14 for general
            // types and 18 for _PLATE_PSCBEAM and _COMP.
            int nBeforeIndex = 0;
            int nCurIndex = 0;
            switch (_beforeSproType)
            {
                case gdbAdapter.D_SPRO_TYPE._GIRDER:
                case gdbAdapter.D_SPRO_TYPE._BOX_VOLUME:
                case gdbAdapter.D_SPRO_TYPE._PSC_BEAM:
                case gdbAdapter.D_SPRO_TYPE._PSC_CONC:
                case gdbAdapter.D_SPRO_TYPE._OTHER:
                    {
                        // Girder-like types fill only the title and the Area row, so their last
                        // row is stiff+1.
                        nBeforeIndex = _nStiffStartRow + 1;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._GENERAL:
                case gdbAdapter.D_SPRO_TYPE._SRC:
                case gdbAdapter.D_SPRO_TYPE._TAPERED:
                case gdbAdapter.D_SPRO_TYPE._PLATE_HUNCHED_PSCBEAM:
                case gdbAdapter.D_SPRO_TYPE._SRC2:
                case gdbAdapter.D_SPRO_TYPE._HUNCHED_DEPTH_PSC:
                    {
                        // General types fill the title plus Area, Iy, Zy and Ry, so their last row
                        // is stiff+4.
                        nBeforeIndex = _nStiffStartRow + 4;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._PLATE_PSCBEAM:
                case gdbAdapter.D_SPRO_TYPE._COMP:
                    {
                        nBeforeIndex = _nStiffStartRow + 8;
                    }
                    break;

                // Value, slab, wall, shell, solid, plate and similar types keep 0, so switching to
                // one of them frees nothing.
                case gdbAdapter.D_SPRO_TYPE._VALUE:
                case gdbAdapter.D_SPRO_TYPE._SLAB:
                case gdbAdapter.D_SPRO_TYPE._WALL:
                case gdbAdapter.D_SPRO_TYPE._TENDON:
                case gdbAdapter.D_SPRO_TYPE._SHELL:
                case gdbAdapter.D_SPRO_TYPE._SOLID:
                case gdbAdapter.D_SPRO_TYPE._PLATE:
                case gdbAdapter.D_SPRO_TYPE._PLANE:
                case gdbAdapter.D_SPRO_TYPE._RIGID_SHELL:
                    {
                    }
                    break;

                default:
                    break;
            }
            // The same table applied to the new type, so before and after can be compared as row
            // numbers.
            switch (nType)
            {
                case gdbAdapter.D_SPRO_TYPE._GIRDER:
                case gdbAdapter.D_SPRO_TYPE._BOX_VOLUME:
                case gdbAdapter.D_SPRO_TYPE._PSC_BEAM:
                case gdbAdapter.D_SPRO_TYPE._PSC_CONC:
                case gdbAdapter.D_SPRO_TYPE._OTHER:
                    {
                        nCurIndex = _nStiffStartRow + 1;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._GENERAL:
                case gdbAdapter.D_SPRO_TYPE._SRC:
                case gdbAdapter.D_SPRO_TYPE._TAPERED:
                case gdbAdapter.D_SPRO_TYPE._PLATE_HUNCHED_PSCBEAM:
                case gdbAdapter.D_SPRO_TYPE._SRC2:
                case gdbAdapter.D_SPRO_TYPE._HUNCHED_DEPTH_PSC:
                    {
                        nCurIndex = _nStiffStartRow + 4;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._PLATE_PSCBEAM:
                case gdbAdapter.D_SPRO_TYPE._COMP:
                    {
                        nCurIndex = _nStiffStartRow + 8;
                    }
                    break;

                case gdbAdapter.D_SPRO_TYPE._VALUE:
                case gdbAdapter.D_SPRO_TYPE._SLAB:
                case gdbAdapter.D_SPRO_TYPE._WALL:
                case gdbAdapter.D_SPRO_TYPE._TENDON:
                case gdbAdapter.D_SPRO_TYPE._SHELL:
                case gdbAdapter.D_SPRO_TYPE._SOLID:
                case gdbAdapter.D_SPRO_TYPE._PLATE:
                case gdbAdapter.D_SPRO_TYPE._PLANE:
                case gdbAdapter.D_SPRO_TYPE._RIGID_SHELL:
                    {
                    }
                    break;
                default:
                    break;
            }


            // Rows are freed only when the new type uses more rows than the old one; when it uses
            // fewer, SetTableData hides the surplus itself.
            if (nBeforeIndex < nCurIndex)
            {
                // The loop starts at before+1 and ends at cur+1. For example, going from _GIRDER
                // (stiff+1) to _COMP (stiff+8) frees rows 12 through 19 when _nStiffStartRow is
                // 10.
                for (int i = nBeforeIndex + 1; i <= nCurIndex + 1; i++)
                {
                    // Each hidden entry whose row equals i is removed, which shows row i again.
                    GridRowHidden hidden = new GridRowHidden(i);
                    for (int j = 0; j < collection.Count; j++)
                    {
                        if (i == collection[j].RowIndex)
                            collection.RemoveAt(j);
                    }
                }

            }
        }

        /// <summary>
        /// Returns true when both types fall in the same group, meaning both girder-like or both
        /// not. For example, _GIRDER to _PSC_BEAM gives true and _GIRDER to _GENERAL gives false,
        /// and SetTableData frees stiffness rows only when the result is false.
        /// </summary>
        bool SproTypeCheck(gdbAdapter.D_SPRO_TYPE beforeType, gdbAdapter.D_SPRO_TYPE curType)
        {
            bool bBefore, bCur = false;

            switch (beforeType)
            {
                case gdbAdapter.D_SPRO_TYPE._GIRDER:
                case gdbAdapter.D_SPRO_TYPE._BOX_VOLUME:
                case gdbAdapter.D_SPRO_TYPE._PSC_BEAM:
                case gdbAdapter.D_SPRO_TYPE._PSC_CONC:
                case gdbAdapter.D_SPRO_TYPE._OTHER:
                    bBefore = true;
                    break;
                default:
                    bBefore = false;
                    break;
            }
            switch (curType)
            {
                case gdbAdapter.D_SPRO_TYPE._GIRDER:
                case gdbAdapter.D_SPRO_TYPE._BOX_VOLUME:
                case gdbAdapter.D_SPRO_TYPE._PSC_BEAM:
                case gdbAdapter.D_SPRO_TYPE._PSC_CONC:
                case gdbAdapter.D_SPRO_TYPE._OTHER:
                    bCur = true;
                    break;
                default:
                    bCur = false;
                    break;
            }
            // Equality of the two group flags is the result, so two types outside the girder group
            // also count as a match.
            return bBefore == bCur;
        }



        /// <summary>
        /// Rebuilds the whole grid for one section record in four passes: size rows, the gap up to
        /// the stiffness title, stiffness rows, then read-only state. Each pass also rebuilds the
        /// row maps that SetSectInfo uses, so edits only work correctly after a fill that matches
        /// the current shape.
        /// </summary>
        internal void SetTableData(gdbAdapter.T_SPRO_D_CS sproData)
        {
            // Returns before touching the grid until InitGrid has stored the page.
            if (null == _parent)
                return;

            // The size-state name is written into row 1 and also decides whether Prop1 or Prop2 is
            // shown.
            string strSize = _parent.GetSizeStateName();

            // The record stores element type, shape and sub-shape as raw numbers; they are cast
            // here so they can be compared with the _before* fields.
            gdbAdapter.D_SPRO_TYPE _curSproType = (gdbAdapter.D_SPRO_TYPE)sproData.nElemType;
            gdbAdapter.D_SHAPE _curShapeType = (gdbAdapter.D_SHAPE)sproData.Sect.nShape;
            gdbAdapter.D_SHEET _curSubShapeType = (gdbAdapter.D_SHEET)sproData.Sect.nSubShape;

            // The "section-2" size state selects Prop2. Any other state, including an empty name,
            // edits Prop1.
            gdbAdapter.T_SPRO_SECT_PROP_CS curInfo = (strSize == GTS2D_adp.TM._LS("IDS_SWX_COMM_SECTION") + "-2") ? sproData.Sect.Prop2 : sproData.Sect.Prop1;

            
            
            // Size counts as user-defined only when the DB name equals the localized "User" text.
            // This flag controls both button vs. static and editability.
            bool bIsSizeUser = (curInfo.strDBName == GTS2D_adp.TM._LS("IDS_SWX_COMM_USER"));


            // Sheet sub-shapes show different row counts, so a sub-shape change alone also needs
            // rows freed.
            if (_beforeShapeType != _curShapeType)
                FreeHideSizeRow(_curShapeType, _curSubShapeType);
            else if (_beforeShapeType == gdbAdapter.D_SHAPE._SHEET &&
                     _curShapeType == gdbAdapter.D_SHAPE._SHEET &&
                     _beforeSubShapeType != _curSubShapeType)
                FreeHideSizeRow(_curShapeType, _curSubShapeType);

            // Runs before any value is written. It reads the shape from the page's current record,
            // not from the sproData argument, so the two are expected to match.
            UpdateStiffGrid(bIsSizeUser);

            _curSizeUser = bIsSizeUser;

            // Writing starts at the first data row, which receives the size name, and at the label
            // column.
            int nFirstRow = GridManager.GetDataRowFirstIndex();
            int nFirstCol = GridManager.GetDataColFirstIndex();

            int nCurSectRow = nFirstRow;
            int nCurSectCol = nFirstCol;


            // Size values start one row below the size-name row. _iSizeS .. _iSizeE-1 maps
            // onto dSize[0..], skipping any tip-plate label row, which is how SetSectInfo
            // writes edits back.
            _iSizeS = nCurSectRow + 1;
            // The model is needed for direct access to the hidden-row collection and, at the end,
            // for the formula helper.
            GridModel GMData = GridManager.GetGridModel();

            // Each shape writes the size name and then its dSize values in order, moving
            // nCurSectRow down one row per write. Shapes with an empty case, and sheets that are
            // not truss plates, write nothing at all, not even the name.
            switch (_curShapeType)
            {
                case gdbAdapter.D_SHAPE._H1:
                    {
                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        // _H1 has a single dimension, so its block is the name row plus one row.
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._H2:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "H", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "B", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._SC1:
                case gdbAdapter.D_SHAPE._PRECAST_RC1:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._C1:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "H", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "B1", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tf1", curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "B2", curInfo.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tf2", curInfo.dSize[5], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._L1:
                case gdbAdapter.D_SHAPE._T1:
                case gdbAdapter.D_SHAPE._T2:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "H", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "B", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tf", curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;

                case gdbAdapter.D_SHAPE._SHEET:
                    {
                        // Only truss-plate sub-shapes get rows; any other sheet leaves the size
                        // block empty.
                        if (_curSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE ||
                            _curSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE ||
                            _curSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_W ||
                            _curSubShapeType == gdbAdapter.D_SHEET._TRUSS_PLATE_PLANE_W ||
                            _curSubShapeType == gdbAdapter.D_SHEET._TRUSS_V_PLATE)
                        {

                            this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "H", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "W", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "T", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        }                
                    }
                    break;

                case gdbAdapter.D_SHAPE._BH1:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "H", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "B", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw", curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tf", curInfo.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;

                case gdbAdapter.D_SHAPE._I3:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        // _I3 labels its first and third rows with localized text, but the values
                        // still come from dSize[0], dSize[1] and dSize[2] in order.
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_CMD_SPRO_D1_PILE"), curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw"                       , curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_CMD_SPRO_D2_SCREW"), curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._T1D_SR:
                case gdbAdapter.D_SHAPE._T1W_SR:
                case gdbAdapter.D_SHAPE.COMPO_SHEET_BH5:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D1", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw1", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        // The tip-plate row is a label only and uses no dSize slot. Because of
                        // this, SetSectInfo shifts the row-to-dSize offset by one for rows
                        // below it.
                        this.GridManager.SetDataValue(nCurSectRow, nCurSectCol, GTS2D_adp.TM._LS("IDS_CMD_TIP_PLATE"));
                        // Columns 2 and 3 of the label row are set to empty text so no value from
                        // an earlier layout stays visible there.
                        this.GridManager.SetDataValue(nCurSectRow, nCurSectCol + 1, "");
                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol + 2, "");
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D2", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D3", curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw2", curInfo.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);

                        // h uses dSize[5]. Counting the label row, the name row is followed by
                        // seven rows, so this block ends at row 8 when the name is in row 1.
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "h", curInfo.dSize[5], gdbAdapter.D_UNITSYS._LENGTH);

                    }
                    break;
                case gdbAdapter.D_SHAPE._BH1D_SR:
                case gdbAdapter.D_SHAPE._BH1W_SR:
                case gdbAdapter.D_SHAPE._BX1WD_SR:
                case gdbAdapter.D_SHAPE._BX1WW_SR:
                    {

                        // Same layout as the case above up to tw2, but without the final h row.
                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D1", curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw1", curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        this.GridManager.SetDataValue(nCurSectRow, nCurSectCol, GTS2D_adp.TM._LS("IDS_CMD_TIP_PLATE"));
                        this.GridManager.SetDataValue(nCurSectRow, nCurSectCol + 1, "");
                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol + 2, "");
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D2", curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "D3", curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "tw2", curInfo.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;

                case gdbAdapter.D_SHAPE._USER:
                    {
                    }
                    break;
                case gdbAdapter.D_SHAPE._USER_SR:
                    {

                        this.GridManager.SetDataValue(nCurSectRow++, nCurSectCol, strSize);
                        // _USER_SR labels pass through _LSX, unlike the plain labels used by the
                        // other shapes.
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LSX("D1"), curInfo.dSize[0], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LSX("D2"), curInfo.dSize[1], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LSX("H1"), curInfo.dSize[2], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LSX("H2"), curInfo.dSize[3], gdbAdapter.D_UNITSYS._LENGTH);
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LSX("H3"), curInfo.dSize[4], gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
                case gdbAdapter.D_SHAPE._REN:
                    {
                    }
                    break;
                case gdbAdapter.D_SHAPE._HYEONGDANG:
                    {
                    }
                    break;
                case gdbAdapter.D_SHAPE._COMPO_CONC:
                    {
                    }
                    break;
            }// 단면 크기 표시


            // One past the last row written. For a shape that writes nothing, this equals the name
            // row and falls below _iSizeS, so the size range is empty and no edit maps to dSize.
            _iSizeE = nCurSectRow;


            // Row-to-property mapping is rebuilt on every fill. A zero entry means the property is
            // not shown, which is why row 0 (the header) can never map.
            System.Array.Clear(m_idx, 0, (int)iSect.iLast);


            // 여기까지 단면 정보
            // 강성표 작성
            bool bHide = false;


            // Fewer size rows than the fixed block means the gap between the last size row and the
            // stiffness title must be hidden, so the stiffness section always starts at
            // _nStiffStartRow. All hidden entries are cleared first, and bHide records this so
            // later branches do not clear again and lose this hiding.
            if (nCurSectRow != _nStiffStartRow)
            {
                bHide = true;
                GridRowHiddenCollection coll = GMData.RowHiddenEntries;
                coll.Clear();
                // For example, _L1 writes the name and four values into rows 1 to 5 and ends at 6,
                // so rows 6 to 9 are hidden and the stiffness block still starts at row 10.
                GridManager.ShowHideRow(nCurSectRow, _nStiffStartRow - 1, false);
                nCurSectRow = _nStiffStartRow;
            }

            // A zero _beforeSproType means no section has been shown yet, either on first run or
            // after InitType, so there are no hidden rows to free.
            if (_beforeSproType != 0) // 첫 실행 시 숨길 필요 없음.)
                if (!SproTypeCheck(_beforeSproType, _curSproType))
                    FreeHideStiffRow(_curSproType);

            // There are four layouts: girder-like types show the title and Area, 3D types show
            // nothing, pile-module projects show the long list, and every other type shows the
            // title plus four values.
            switch (_curSproType)
            {
                case gdbAdapter.D_SPRO_TYPE._GIRDER:
                case gdbAdapter.D_SPRO_TYPE._BOX_VOLUME:
                case gdbAdapter.D_SPRO_TYPE._PSC_BEAM:
                case gdbAdapter.D_SPRO_TYPE._PSC_CONC:
                case gdbAdapter.D_SPRO_TYPE._OTHER:
                    {
                        // 숨김 처리 되어서 표시 해줌.
                        if (_nStiffStartRow + 2 != GridManager.GetRowCount() + 1)
                        {
                            GridRowHiddenCollection coll = GMData.RowHiddenEntries;
                            if (!bHide)
                                coll.Clear();
                            GridManager.ShowHideRow(_nStiffStartRow + 2, GridManager.GetRowCount(), false );
                        }
                        // Writes the title text into the merged title row; UpdateStiffGrid has
                        // already decided whether that cell is a label or a button.
                        GridManager.SetDataValue(nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS"));

                        // Each m_idx entry takes the row before the write moves nCurSectRow on, so
                        // an edit to that row is routed to the matching field.
                        m_idx[(int)iSect.iArea] = nCurSectRow;
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_SWX_COMM_AREA"), curInfo.dArea, gdbAdapter.D_UNITSYS._AREA);
                    }
                    break;
                default:
                    {
                        // For 3D types, every row from the stiffness title to _maxRow is hidden
                        // and no stiffness values are written.
                        if (_curSproType == gdbAdapter.D_SPRO_TYPE._TYPE_3D)
                        {
                            // The 3D path leaves the switch here, so m_idx stays all zero and
                            // SetSectInfo ignores every row below the size block.
                            GridManager.ShowHideRow(nCurSectRow, _maxRow, false);
                            break;
                        }
                        else if (_IsPileModule)   // 파일 해석용 추가 출력
                        {
                            // In pile projects this branch runs for every non-girder, non-3D type
                            // and skips the general four-row layout below.
                            GridManager.SetDataValue(nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS"));

                            // Shape values above _COMPO_CONC get the sectional-area label. This
                            // depends on the D_SHAPE numbering order.
                            uint maxShape = (int)gdbAdapter.D_SHAPE._COMPO_CONC;

                            // Area is always the first row after the title in this branch, so it
                            // lands at stiff+1.
                            m_idx[(int)iSect.iArea] = nCurSectRow;
                            string strAreaName = (int)_curShapeType > maxShape ? GTS2D_adp.TM._LS("IDS_CMD_SECT_AREA"): GTS2D_adp.TM._LS("IDS_SWX_COMM_AREA");
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, strAreaName, curInfo.dArea, gdbAdapter.D_UNITSYS._AREA);

                            // Tip area is shown only for _PLATE_PSCBEAM with a shape other than
                            // _PRECAST_RC1. In that case nine values fill rows stiff+1 to stiff+9;
                            // without it, Rz ends at stiff+8.
                            bool bUseAreaTipCondition = (_curSproType == gdbAdapter.D_SPRO_TYPE._PLATE_PSCBEAM) && (_curShapeType != gdbAdapter.D_SHAPE._PRECAST_RC1);
                            if (bUseAreaTipCondition)
                            {
                                m_idx[(int)iSect.iAreaTip] = nCurSectRow;
                                GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_CMD_TIP_AREA"), curInfo.dAreaTip, gdbAdapter.D_UNITSYS._AREA);
                            }


                            // The inertia rows Ix, Iy and Iz use the stiffness unit, and the Zy
                            // and Zz rows below use the volume unit.
                            m_idx[(int)iSect.iIx] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Ix", curInfo.dIx, gdbAdapter.D_UNITSYS._STIF);

                            m_idx[(int)iSect.iIy] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Iy", curInfo.dIy, gdbAdapter.D_UNITSYS._STIF);

                            m_idx[(int)iSect.iIz] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Iz", curInfo.dIz, gdbAdapter.D_UNITSYS._STIF);

                            m_idx[(int)iSect.iZy] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Zy", curInfo.dZy, gdbAdapter.D_UNITSYS._VOLUME);

                            m_idx[(int)iSect.iZz] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Zz", curInfo.dZz, gdbAdapter.D_UNITSYS._VOLUME);

                            // Ry and Rz use the length unit and close the list.
                            m_idx[(int)iSect.iRy] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Ry", curInfo.dRy, gdbAdapter.D_UNITSYS._LENGTH);

                            m_idx[(int)iSect.iRz] = nCurSectRow;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Rz", curInfo.dRz, gdbAdapter.D_UNITSYS._LENGTH);


                            // The tip-area row is skipped in this case, so the spare row after Rz
                            // is hidden to keep the row count the same.
                            if (bUseAreaTipCondition == false)
                                GridManager.ShowHideRow(nCurSectRow, false);


                            // Leaves the switch so the general four-row layout below does not
                            // overwrite the pile rows.
                            break;
                        }

                        // For general types, the title plus Area, Iy, Zy and Ry fill stiff+0 ..
                        // stiff+4. Rows from stiff+5 onward are hidden.
                        if (_nStiffStartRow + 5 != GridManager.GetRowCount() + 1)
                        {
                            // The collection is cleared only when the gap pass above did not clear
                            // it already.
                            GridRowHiddenCollection coll = GMData.RowHiddenEntries;
                            if (!bHide)
                                coll.Clear();
                            GridManager.ShowHideRow(_nStiffStartRow + 5, GridManager.GetRowCount(), false);
                        }
                        // The general layout writes the title and then Area, Iy, Zy and Ry into
                        // rows stiff+1 to stiff+4; Ix, Iz, Zz and Rz stay unmapped.
                        GridManager.SetDataValue(nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS"));

                        m_idx[(int)iSect.iArea] = nCurSectRow;
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, GTS2D_adp.TM._LS("IDS_SWX_COMM_AREA"), curInfo.dArea, gdbAdapter.D_UNITSYS._AREA);

                        // Iy, Zy and Ry are written on consecutive rows, so their m_idx entries
                        // are stiff+2, stiff+3 and stiff+4 when the gap pass has moved nCurSectRow
                        // to the title row.
                        m_idx[(int)iSect.iIy] = nCurSectRow;
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Iy", curInfo.dIy, gdbAdapter.D_UNITSYS._STIF);

                        m_idx[(int)iSect.iZy] = nCurSectRow;
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Zy", curInfo.dZy, gdbAdapter.D_UNITSYS._VOLUME);
                        m_idx[(int)iSect.iRy] = nCurSectRow;
                        GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nCurSectRow++, nCurSectCol, "Ry", curInfo.dRy, gdbAdapter.D_UNITSYS._LENGTH);
                    }
                    break;
            }
            // The before-values are updated only after both the hide and free passes, because
            // those passes compare old and new types.
            _beforeSproType = _curSproType;
            _beforeShapeType = _curShapeType;
            _beforeSubShapeType = _curSubShapeType;

            // Re-applies the column formula setting after all values are written;
            // OnEditingComplete restores it cell by cell after each edit.
            GTS2D_adp.GridStyleHelper.SetColExpFormulaOnGeneralType(ref GMData, 2, 6, false);

            // Read-only state is applied last, after every row exists, and depends on both the
            // user-size flag and the shape.
            UpdateReadOnly(bIsSizeUser, _curShapeType);
        }

        // 강성표 보이기/숨기기 처리
        void UpdateStiffGrid(bool bShow)
        {
            // If the grid is smaller than the header plus size block, it has not been built yet,
            // so styling is skipped.
            if (GridManager.GetRowCount() < 8)
                return;

            // Both lookups confirm the grid has style info for the size-name cell and the
            // stiffness title before any styling is done.
            GridStyleInfo info = GridManager.GetCellStyleInfo(1, 1);

            if (null == info)
                return;

            // From here on, info is the stiffness title cell's style, and this is what the
            // branches below change.
            info = GridManager.GetCellStyleInfo(_nStiffStartRow, 1);
            if (null == info)
                return;

            GridModel GMData = GridManager.GetGridModel();

            // The shape comes from the page's current record rather than a parameter, which is why
            // SetTableData expects its argument to be that record.
            gdbAdapter.D_SHAPE _curShapeType = (gdbAdapter.D_SHAPE)_parent.PForm.CurSproData.Sect.nShape;
           
            int _rowCount = GridManager.GetRowCount();

            // Keeps the size name bold after every refill.
            GMData[1, 1].Font.Bold = true;

            // _BH1 always shows the calculate button. Other shapes show it only for catalogue
            // (non-user) sizes, and never for sheet, _REN, _HYEONGDANG or _USER.
            if (_curShapeType != gdbAdapter.D_SHAPE._BH1)
            {
                if (!bShow ||
                    _curShapeType == gdbAdapter.D_SHAPE._SHEET ||
                    _curShapeType == gdbAdapter.D_SHAPE._REN ||
                    _curShapeType == gdbAdapter.D_SHAPE._HYEONGDANG ||
                    _curShapeType == gdbAdapter.D_SHAPE._USER)
                {
                    // 일반
                    info.CellType = GridCellTypeName.Static;
                    // As a static cell the title only shows the stiffness caption, so
                    // OnCalculateStiffness is not offered.
                    info.Description = GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS");
                    info.CellAppearance = GridCellAppearance.Flat;
                    
                }
                else
                {
                    // 강성도 계산
                    info.CellType = GridCellTypeName.PushButton;
                    // As a raised push button the title shows the calculate caption; clicking it
                    // reaches OnCalculateStiffness through CELLButtonClicked.
                    info.Description = GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS_CALC");
                    info.CellAppearance = GridCellAppearance.Raised;

                }
            }
            else
            {
                // _BH1 gets the button even for a user size.
                info.CellType = GridCellTypeName.PushButton;
                info.Description = GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS_CALC");
                info.CellAppearance = GridCellAppearance.Raised;
            }

            // IgnoreReadOnly is turned on around the writes because column 2 cells may already be
            // read-only. It is switched off again so user edits still respect read-only.
            GMData.IgnoreReadOnly = true;
            // Column 2 of every row is unlocked first, and UpdateReadOnly at the end of
            // SetTableData then sets the final state.
            for (int i = 1; i <= RowCount; i++)
            {
                GridManager.SetReadOnly(i, 2, false);
            }

            // Switched back off so later edits again respect read-only cells.
            GMData.IgnoreReadOnly = false;
        }


        // 단면 크기가 USER 인 경우만 입력이 가능. 그 외에는 결과보기 불가.
        void UpdateReadOnly(bool IsSizeUser , gdbAdapter.D_SHAPE nType)
        {
            // Called at the end of every fill, so these settings replace whatever the previous
            // shape left.
            GridModel GMData = GridManager.GetGridModel();

            // For _BH1, row 2 stays editable even for catalogue sizes, rows 3..7 follow the
            // user-size flag, and rows from 8 down are always editable.
            if (nType != gdbAdapter.D_SHAPE._BH1)
            {
                // For other shapes, every row of column 2 is white and editable for a user size,
                // and grey and read-only otherwise. This includes the stiffness rows, so catalogue
                // sizes only show calculated values.
                GMData.IgnoreReadOnly = IsSizeUser;

                    for (int i = 1; i <= RowCount; i++)
                    {
                        GMData[i, 2].BackColor = IsSizeUser ? Color.White : SystemColors.Control;
                        GridManager.SetReadOnly(i, 2, !IsSizeUser);
                    }
            }
            else
            {
                GMData.IgnoreReadOnly = true;

                // Row 2 is unlocked with read-only checks turned off, so it can be edited whatever
                // the size state.
                GridManager.SetReadOnly(2, 2, false);
                GMData[2, 2].BackColor = Color.White;


                GMData.IgnoreReadOnly = IsSizeUser;
                // Rows 3 to 7 follow the user-size flag in the same way as the non-_BH1 branch.
                for (int i = 3; i <= 7; i++)
                {
                    GMData[i, 2].BackColor = IsSizeUser ? Color.White : SystemColors.Control;
                    GridManager.SetReadOnly(i, 2, !IsSizeUser);
                }
                // Rows from 8 down are white and editable for every _BH1 size, which includes the
                // stiffness values.
                for (int i = 8; i <= RowCount; i++)
                {
                    GMData[i, 2].BackColor = Color.White;
                    GridManager.SetReadOnly(i, 2, false);
                }
            }

            // Turned off on every path so later typing respects the read-only flags set above.
            GMData.IgnoreReadOnly = false;
        }

        /// <summary>
        /// Resets the before-types so that the next SetTableData treats the grid as freshly built
        /// and skips freeing stiffness rows.
        /// </summary>
        internal void InitType()
        {
            // Zero also makes SproTypeCheck unused on the next fill, because SetTableData checks
            // for zero first.
            _beforeSproType = 0;
            _beforeShapeType = 0;
            _beforeSubShapeType = 0;
        }

        /// <summary>
        /// A linear search over the nine slots that returns the first property mapped to rowIndex,
        /// or -1 when none matches.
        /// </summary>
        int GetSectInfoIndex(int rowIndex)
        {
            for (int i = 0; i < (int)iSect.iLast; i++)
            {
                if (m_idx[i] == rowIndex)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Writes one edited value into propData. Rows inside the size range go to a dSize slot,
        /// and other rows go to the stiffness field whose m_idx entry matches.
        /// </summary>
        void SetSectInfo(int iRow, double dValue, ref gdbAdapter.T_SPRO_SECT_PROP_CS propData)
        {
            if (iRow >= _iSizeS && iRow < _iSizeE)
            {
                // Edits in size rows go to dSize by offset from the first size row. For example,
                // with _iSizeS = 2, an edit in row 4 writes dSize[2]. Tip-plate shapes skip
                // their label row.
                int iSlot = iRow - _iSizeS;
                gdbAdapter.D_SHAPE shape = (gdbAdapter.D_SHAPE)_parent.PForm.CurSproData.Sect.nShape;
                // For tip-plate shapes, slot 2 is the label row and edits to it are dropped; slots
                // from 3 shift down by one. For example, with _BH1D_SR and _iSizeS at 2, an edit
                // in row 5 is slot 3 and is written to dSize[2], which is D2.
                if (iSlot >= 2 && (shape == gdbAdapter.D_SHAPE._T1D_SR ||
                                   shape == gdbAdapter.D_SHAPE._T1W_SR ||
                                   shape == gdbAdapter.D_SHAPE.COMPO_SHEET_BH5 ||
                                   shape == gdbAdapter.D_SHAPE._BH1D_SR ||
                                   shape == gdbAdapter.D_SHAPE._BH1W_SR ||
                                   shape == gdbAdapter.D_SHAPE._BX1WD_SR ||
                                   shape == gdbAdapter.D_SHAPE._BX1WW_SR))
                {
                    if (iSlot == 2)
                        return;
                    iSlot--;
                }
                // The method returns here, so a size edit never reaches the stiffness switch.
                propData.dSize[iSlot] = dValue;
                return;
            }

            // If a row is neither a size row nor a stiffness row, GetSectInfoIndex returns -1. No
            // case matches it, so the edit is ignored.
            iSect index = (iSect)GetSectInfoIndex(iRow);
            // Each matched slot writes exactly one field; propData is passed by ref so these
            // writes reach the caller's Prop1 or Prop2.
            switch (index)
            {
                case iSect.iArea: propData.dArea = dValue; break;
                case iSect.iAreaTip: propData.dAreaTip = dValue; break;
                case iSect.iIx: propData.dIx = dValue; break;
                case iSect.iIy: propData.dIy = dValue; break;
                case iSect.iIz: propData.dIz = dValue; break;
                case iSect.iZy: propData.dZy = dValue; break;
                case iSect.iZz: propData.dZz = dValue; break;
                case iSect.iRy: propData.dRy = dValue; break;
                case iSect.iRz: propData.dRz = dValue; break;
            }
        }
                
        // 강성 계산 버튼
        void OnCalculateStiffness(int rowIndex, int colIndex)
        {
            // Only the stiffness title cell acts as the calculate button.
            if (rowIndex == _nStiffStartRow && colIndex == 1)
            {
                // Ends the current cell edit before the record is read for the calculation.
                GridManager.EndCurrentEdit();


                GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
                dbAdapter.isConnectDB();

                // The design code, shape number and material from the current record are passed to
                // CalcSectProp together with the selected property set.
                string strDesignCode = _parent.PForm.CurSproData.strStandard;

                uint nType = _parent.PForm.CurSproData.Sect.nShape;

                // _USER_SR sections are never recalculated here, so their typed values stay
                // unchanged.
                if (nType == (uint)gdbAdapter.D_SHAPE._USER_SR)
                    return;

                // IsSize1 selects Prop1; otherwise Prop2 is calculated. This follows the same size
                // state that SetTableData uses to choose which set to show.
                if (_parent.IsSize1())
                {
                    // The DB name is saved before the calculation and restored afterwards, so a
                    // successful calculation does not change the user-size state that SetTableData
                    // reads.
                    string strDBName = _parent.PForm.CurSproData.Sect.Prop1.strDBName;
                    // CalcSectProp works on the record's property set and reports success. On
                    // either outcome the grid is refilled; only the warning text differs.
                    if (dbAdapter.attrAdapter.CalcSectProp(strDesignCode, nType, 
                        _parent.PForm.CurSproData.Sect.Prop1, _parent.PForm.CurSproData.Matl))
                    {
                        _parent.PForm.CurSproData.Sect.Prop1.strDBName = strDBName;
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = string.Empty;
                    }
                    else
                    {
                        // On failure the grid is still refilled so it shows whatever the property
                        // set now holds, and the page shows the calculation warning.
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = _strCalcWarning;
                    }
                }
                else
                {
                    // The Prop2 path calls CalcSectProp with the same arguments, but without
                    // saving and restoring the DB name around the call.
                    if (dbAdapter.attrAdapter.CalcSectProp(strDesignCode, nType,
                        _parent.PForm.CurSproData.Sect.Prop2, _parent.PForm.CurSproData.Matl))
                    {
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = string.Empty;
                    }
                    else
                    {
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = _strCalcWarning;
                    }
                }
            }

        }

        // 값 변경(OnCalculateStiffness)
        public void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Called for each cell change in column 2. It stores the value and, for size rows,
            // recalculates stiffness and refills the grid.
            double dActiveText = 0.0;
            // Text that does not parse as a number is ignored, and the stored value is left
            // unchanged.
            if (!double.TryParse(activeText, out dActiveText))
                return;

            // The edit is stored first so that a recalculation below works from the new value.
            if (_parent.IsSize1())
                SetSectInfo(rowIndex, dActiveText, ref _parent.PForm.CurSproData.Sect.Prop1);
            else
                SetSectInfo(rowIndex, dActiveText, ref _parent.PForm.CurSproData.Sect.Prop2);

           
            // Connection, design code and shape are read here for the recalculation below.
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            String  strDesignCode = _parent.PForm.CurSproData.strStandard;

            uint nType = _parent.PForm.CurSproData.Sect.nShape;

            // USER가 아닌경우 일단 강성을 계산하고 내용을 보여준다.
            if (_beforeShapeType != gdbAdapter.D_SHAPE._USER && rowIndex < _nStiffStartRow)
            {

                // _USER_SR edits are stored in the record but never trigger a recalculation or a
                // refill.
                if (nType == (uint)gdbAdapter.D_SHAPE._USER_SR)
                    return;

                if (_parent.IsSize1())
                {
                    string strDBName = _parent.PForm.CurSproData.Sect.Prop1.strDBName;
                    // The Prop1 DB name is saved before the call and put back afterwards on both
                    // paths, so the user-size state that SetTableData reads stays the same.
                    if (dbAdapter.attrAdapter.CalcSectProp(strDesignCode, nType, _parent.PForm.CurSproData.Sect.Prop1, _parent.PForm.CurSproData.Matl))
                    {

                        _parent.PForm.CurSproData.Sect.Prop1.strDBName = strDBName;
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = string.Empty;
                        // Returns after success so the failure handling below does not run.
                        return;
                    }
                    // On failure the DB name is restored too, and the grid is refilled with
                    // whatever the calculation left behind. Sheet shapes get no warning.
                    _parent.PForm.CurSproData.Sect.Prop1.strDBName = strDBName;
                    SetTableData(_parent.PForm.CurSproData);
                    if (nType != (uint)gdbAdapter.D_SHAPE._SHEET)
                        _parent.WarningText = _strCalcWarning;
                }
                else
                {
                    // The Prop2 path follows the same success and failure steps without restoring
                    // the DB name, and it also shows the warning for sheets.
                    if (dbAdapter.attrAdapter.CalcSectProp(strDesignCode, nType, _parent.PForm.CurSproData.Sect.Prop2, _parent.PForm.CurSproData.Matl))
                    {
                        SetTableData(_parent.PForm.CurSproData);
                        _parent.WarningText = string.Empty;
                        return;
                    }
                    // On failure the grid is still refilled and the warning is shown.
                    SetTableData(_parent.PForm.CurSproData);
                    _parent.WarningText = _strCalcWarning;
                }
            }
        }

        // 값(IgnoreReadOnly 가 true 값을 같는 상태를) 를 제거 하도록 한다.(OnCellChanged 에서)
        void OnCellMoved(int rowIndex, int colIndex)
        {
            // Runs when the current cell moves, and acts on the cell index the grid passes in.
            GridModel model = GridManager.GetGridModel();
            model.IgnoreReadOnly = true;

            // The cell's format is cleared when the cursor leaves it. IgnoreReadOnly is needed
            // because the cell may be read-only.
            model[rowIndex, colIndex].Format = "";
            // Turned off again so normal edits keep respecting read-only cells.
            model.IgnoreReadOnly = false;
        }

        // 강성수식에서 규격/강종 변경을 선택하여 수식이 삭제된 경우 다시 추가
        void OnEditingComplete(int rowIndex, int colIndex)
        {
            // The edited cell's style is fetched before read-only checks are lifted; the helper
            // then changes it in place through ref.
            GridModel model = GridManager.GetGridModel();
            GridStyleInfo style = GridManager.GetCellStyleInfo(rowIndex, colIndex);

            model.IgnoreReadOnly = true;
            // Puts the formula column's expression back on the edited cell after an edit may have
            // removed it.
            GTS2D_adp.GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 6, false);
            // Read-only checks apply again once the formula has been put back.
            model.IgnoreReadOnly = false;
        }
    }
}
