/*
 * Shows and edits one structural property's material values in a grid with item, value and symbol
 * columns, split by fixed section header rows at 1, 8 and 18. InitGrid lays out the grid, fills it
 * once through SetTableData and then hooks the cell-moved and edit-complete callbacks.
 * SetTableData picks the Prop1 or Prop2 material set from the parent's radio state. It re-hides
 * rows by element type, material type, solution module and nation code, writes the items and
 * records in m_idx which grid row holds which material field. OnCellEditingComplete maps an edited
 * row back through m_idx and writes the value into the parent form's current data, while
 * UpdateMatlGrid and UpdataReadOnly manage which value cells are editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// Grid control for the material part of a structural property page. It needs InitGrid before
    /// SetTableData does anything, because SetTableData returns at once while _parent is null.
    /// </summary>
    public class MaterialPropGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Owning page, set by InitGrid. It supplies the current property data, the radio state
        /// that chooses Prop1 or Prop2, and the section DB user flag.
        /// </summary>
        private StructuralPropertyMatlPage _parent;

        /// <summary>
        /// Last grid row index. It is used as the end of every hide range and, with one header row,
        /// gives a grid of 21 rows.
        /// </summary>
        private int _maxRow = 20;
        /// <summary>
        /// Element type used by the previous SetTableData call. NONE, set by InitType, makes the
        /// next call skip FreeHideRow.
        /// </summary>
        private gdbAdapter.D_SPRO_TYPE _beforeSproType;
        private gdbAdapter.D_SHAPE _beforeShapeType;
        /// <summary>
        /// Maps each iMatl item to the grid row it was written to in the latest SetTableData pass,
        /// so edits can be routed back to a field. Entries for items not written stay 0.
        /// </summary>
        private int[] m_idx = new int[(int)iMatl.iLast];
        /// <summary>
        /// Item keys used as indices into m_idx. Their numeric values are also passed directly as
        /// row numbers to ShowHideRow and UpdataReadOnly, so reordering the members moves those
        /// rows.
        /// </summary>
        private enum iMatl : int
        {
          iElast,
          iPoisson,
          iDensity,
          iThermal,
          iPrestress,
          iUnitWeight,
          iFck,
          iFshear,
          iCyield,
          iTyield,
          iDia,
          iFixL,
          iGComp,
          iGGE,
          iGPhi,
          iGDia,
          iAllowC,
          iAllowT,
          iAllowS,
          iAllowL,
          iDamping,
          iCohesion,
          iFrictAngle,
          iLast
        }
      
        
        #region TestCode
        /// <summary>
        /// Releases the designer container before the base grid disposes itself, and only on an
        /// explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the component container and turns off automatic scaling, so the
        /// fixed pixel sizes set in InitGrid are used as they are.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
          
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          
          
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the designer parts. The grid stays empty until InitGrid is called.
        /// </summary>
        public MaterialPropGrid()
        {
            InitializeComponent();
        }

        #endregion

        #region 동작

        /// <summary>
        /// Builds the grid layout in a GridParam, applies it, fills it from the parent form's
        /// current data and then hooks the callbacks. The parent must be stored first, because
        /// SetTableData returns early without it.
        /// </summary>
        internal void InitGrid(StructuralPropertyMatlPage parentPage)
        {
            _parent = parentPage;
            // Grid Environment Design ==> Public Grid Control Grid Designing ===>
            // Information of Designing strcuture of Grid
            GridParam gridParam = new GridParam();

            // Clear all Control Information
            GridManager.ClearGrid();
            gridParam.m_nRowHeaderCount = 1;
            gridParam.m_nColHeaderCount = 1;

            // Entire Row height Setting
            gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));

            // Entire Column width for gridding
            gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            // With one header row and _maxRow = 20, the grid has 21 rows (0..20). The same
            // arithmetic gives 4 columns: header, item, value and symbol.
            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + _maxRow;
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 3;

            int nRowHeaderCount = gridParam.m_nRowHeaderCount;
            int nColHeaderCount = gridParam.m_nColHeaderCount;

            // Height value of Grid
            uint nRowHeight = 20; // pixel value

            // Row 0 was given height 0 above, so only rows 1 to 20 get the 20-pixel height.
            for (int iRow = nRowHeaderCount; iRow < gridParam.m_nRowCount; iRow++)
            {
                gridParam.m_aRowHeightInfo.Add(new GridRowHeight(iRow, (int)(nRowHeight)));
            }

            // The header column was set to width 0 above, so the visible widths are 133 for the
            // item column, 83 for the value column and 65 for the symbol column.
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColHeaderCount, 133));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColHeaderCount + 1, 83));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColHeaderCount + 2, 65));

            // Divide Row - Fill color and font
            const int nMaxType = 3;
            int idx = 0;
            // Holds three column styles: a static item column, an editable right-aligned double
            // value column, and a static symbol column.
            GridRangeStyle[] styleArray = new GridRangeStyle[nMaxType];

            // Common cell (Item column)
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out styleArray[idx], GridRangeInfo.Cols(nColHeaderCount, nColHeaderCount), string.Empty);
            styleArray[idx].StyleInfo.BackColor = SystemColors.Control;
            gridParam.m_aGridRangeStyles.Add(styleArray[idx++]);

            // Coloumns that can edit value(Value column)
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out styleArray[idx], GridRangeInfo.Cols(nColHeaderCount + 1, nColHeaderCount + 1), typeof(double));
            styleArray[idx].StyleInfo.BackColor = Color.White;
            gridParam.m_aGridRangeStyles.Add(styleArray[idx++]);
            
            // Common that can't edit value(Symbol column)
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont(out styleArray[idx], GridRangeInfo.Cols(nColHeaderCount + 2, nColHeaderCount + 2), string.Empty);
            styleArray[idx].StyleInfo.BackColor = SystemColors.Control;
            // Last style, so idx is not advanced.
            gridParam.m_aGridRangeStyles.Add(styleArray[idx]);

            // Divide Row - Material information, Design information
            GridRangeInfo coveredRangeInfo = GridRangeInfo.Cells(1, 1, 1, 3);
            // Row 1 is merged across columns 1 to 3 for the first section title. SetTableData
            // writes that title here, and UpdateMatlGrid makes it bold.
            gridParam.m_aCoveredRangeInfo.Add(coveredRangeInfo);
            
            // Row 8 is merged the same way for the design-strength title, which SetTableData_PF
            // writes at its fixed row 8.
            GridRangeInfo coveredRangeInfo2 = GridRangeInfo.Cells(8, 1, 8, 3);
            gridParam.m_aCoveredRangeInfo.Add(coveredRangeInfo2);

            // Row 18 is merged for the title that SetTableData_PF writes at its fixed row 18.
            GridRangeInfo coveredRangeInfo3 = GridRangeInfo.Cells(18, 1, 18, 3);
            gridParam.m_aCoveredRangeInfo.Add(coveredRangeInfo3);
            
            // Apply Grid Environment
            GridManager.SetImportGridParam(gridParam);

            // Update Grid data
            SetTableData(_parent.PForm.CurSproData, _parent.PForm.CurEqlnData);

            // Assignment rather than +=, so calling InitGrid again replaces the handlers instead
            // of adding a second copy.
            GridManager.CELLMoved = OnCellMoved;
            GridManager.CELLEditingComplete = OnCellEditingComplete;
            }

        /// <summary>
        /// Removes hidden-row entries when the element type group changes. It is called from
        /// SetTableData only when SproTypeCheck reports different groups. Example: from I (iDia =
        /// 10) to SRC1 (iGDia = 15), rows 11 to 16 are removed from the hidden collection.
        /// </summary>
        void FreeHideRow(gdbAdapter.D_SPRO_TYPE nType)
        {
          GridModel gridModel = GridManager.GetGridModel();                                     
          GridRowHiddenCollection rowHidden = gridModel.RowHiddenEntries;
          int _preMinRow = 0;
          int _preMaxRow = 0;
          // Lower bound comes from the previous type. Types not listed leave it at 0.
          switch (_beforeSproType)
          {
            case gdbAdapter.D_SPRO_TYPE.I: //I
            case gdbAdapter.D_SPRO_TYPE.BOX: //Box
            case gdbAdapter.D_SPRO_TYPE.PC: //PC
            case gdbAdapter.D_SPRO_TYPE.PSC: //PSC
            case gdbAdapter.D_SPRO_TYPE.DAMPER:
            case gdbAdapter.D_SPRO_TYPE.DATABASE:
            case gdbAdapter.D_SPRO_TYPE.TENDON:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLBP:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL:
            case gdbAdapter.D_SPRO_TYPE.EL:
              _preMinRow = (int)iMatl.iDia;
              break;
            case gdbAdapter.D_SPRO_TYPE.SRC1:
            case gdbAdapter.D_SPRO_TYPE.SRC2:
              _preMinRow = (int)iMatl.iGDia;
              break;
            case gdbAdapter.D_SPRO_TYPE.IPSC:
              _preMinRow = (int)iMatl.iGDia + 1;
              break;
            case gdbAdapter.D_SPRO_TYPE.PF:
              _preMinRow = (int)iMatl.iDamping;
              break;
          }
          // Upper bound comes from the new type, using the same table as the switch above.
          switch (nType)
          {
            case gdbAdapter.D_SPRO_TYPE.I: //I
            case gdbAdapter.D_SPRO_TYPE.BOX: //Box
            case gdbAdapter.D_SPRO_TYPE.PC: //PC
            case gdbAdapter.D_SPRO_TYPE.PSC: //PSC
            case gdbAdapter.D_SPRO_TYPE.DAMPER:
            case gdbAdapter.D_SPRO_TYPE.DATABASE:
            case gdbAdapter.D_SPRO_TYPE.TENDON:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLBP:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL:
            case gdbAdapter.D_SPRO_TYPE.EL:
              _preMaxRow = (int)iMatl.iDia;
              break;
            case gdbAdapter.D_SPRO_TYPE.SRC1:
            case gdbAdapter.D_SPRO_TYPE.SRC2:
              _preMaxRow = (int)iMatl.iGDia;
              break;
            case gdbAdapter.D_SPRO_TYPE.IPSC:
              _preMaxRow = (int)iMatl.iGDia + 1;
              break;
            case gdbAdapter.D_SPRO_TYPE.PF:
              _preMaxRow = (int)iMatl.iDamping;
              break;
          }
          // Nothing is removed when the new type's bound is not above the old one, for example
          // when going from PF (20) back to I (10).
          if (_preMinRow < _preMaxRow)
          {
            // Rows are offset by one from the enum values, so a bound of 10 to 15 covers rows 11
            // to 16.
            for (int i = _preMinRow+1; i <= _preMaxRow+1; i++)
            {
              GridRowHidden checkrow = new GridRowHidden(i);
              for (int j = 0; j < rowHidden.Count; j++)
              {
                if (i == rowHidden[j].RowIndex)
                {
                  rowHidden.RemoveAt(j);
                }
              }
            }
          }
        }

        /// <summary>
        /// Sorts both types into the same four groups that FreeHideRow uses: 1 for I, BOX, PC, PSC,
        /// DAMPER, DATABASE, TENDON, NOTCOLBP, NOTCOLTOPSTRAIL and EL; 2 for SRC1 and SRC2; 3 for
        /// IPSC; 4 for PF; 0 for anything else.
        /// </summary>
        private bool SproTypeCheck(gdbAdapter.D_SPRO_TYPE beforeType, gdbAdapter.D_SPRO_TYPE curType)
        {
          uint beforeHiddenType = 0;
          uint curHiddenType = 0;
          switch (beforeType)
          {
            case gdbAdapter.D_SPRO_TYPE.I: //I
            case gdbAdapter.D_SPRO_TYPE.BOX: //Box
            case gdbAdapter.D_SPRO_TYPE.PC: //PC
            case gdbAdapter.D_SPRO_TYPE.PSC: //PSC
            case gdbAdapter.D_SPRO_TYPE.DAMPER:
            case gdbAdapter.D_SPRO_TYPE.DATABASE:
            case gdbAdapter.D_SPRO_TYPE.TENDON:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLBP:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL:
            case gdbAdapter.D_SPRO_TYPE.EL:
              beforeHiddenType = 1;
              break;
            case gdbAdapter.D_SPRO_TYPE.SRC1:
            case gdbAdapter.D_SPRO_TYPE.SRC2:
              beforeHiddenType = 2;
              break;
            case gdbAdapter.D_SPRO_TYPE.IPSC:
              beforeHiddenType = 3;
              break;
            case gdbAdapter.D_SPRO_TYPE.PF:
              beforeHiddenType = 4;
              break;
          }
          switch (curType)
          {
            case gdbAdapter.D_SPRO_TYPE.I: //I
            case gdbAdapter.D_SPRO_TYPE.BOX: //Box
            case gdbAdapter.D_SPRO_TYPE.PC: //PC
            case gdbAdapter.D_SPRO_TYPE.PSC: //PSC
            case gdbAdapter.D_SPRO_TYPE.DAMPER:
            case gdbAdapter.D_SPRO_TYPE.DATABASE:
            case gdbAdapter.D_SPRO_TYPE.TENDON:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLBP:
            case gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL:
            case gdbAdapter.D_SPRO_TYPE.EL:
              curHiddenType = 1;
              break;
            case gdbAdapter.D_SPRO_TYPE.SRC1:
            case gdbAdapter.D_SPRO_TYPE.SRC2:
              curHiddenType = 2;
              break;
            case gdbAdapter.D_SPRO_TYPE.IPSC:
              curHiddenType = 3;
              break;
            case gdbAdapter.D_SPRO_TYPE.PF:
              curHiddenType = 4;
              break;
          }
           // True means both types are in the same group, so SetTableData skips FreeHideRow.
           if(beforeHiddenType == curHiddenType) 
              return true;
           else
              return false;
        }
        /// <summary>
        /// Fills the layout for PF elements. It writes four property items from rowIndex on, then
        /// the design title at fixed row 8 with compressive strength below it, then the
        /// other-properties title at fixed row 18 with cohesion and friction angle. Rows 8 and 18
        /// match the merged header rows made in InitGrid.
        /// </summary>
        void SetTableData_PF(int rowIndex, int colIndex, ref gdbAdapter.T_SPRO_MATL_PROP_CS matlData)
        {
          //Define section properties ==>
          {
            // items 
            m_idx[(int)iMatl.iElast] = rowIndex;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF"), matlData.dElasticity, gdbAdapter.D_UNITSYS._ELAST);

            m_idx[(int)iMatl.iPoisson] = rowIndex;
            GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_POISSONRATIO"), matlData.dPoissonRatio);

            m_idx[(int)iMatl.iDensity] = rowIndex;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_UNIT_WEIGHT"), matlData.dWeightDensity, gdbAdapter.D_UNITSYS._DENSITY);

            m_idx[(int)iMatl.iThermal] = rowIndex;
            GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_HEAT_ELASTIC_COFF"), matlData.dThermalCoeff);

            // Covers the rows between the last property item and row 7. Example: if the items
            // start at row 2, they fill rows 2 to 5, rowIndex ends at 6, and rows 6 to 7 are
            // passed.
            GridManager.ShowHideRow(rowIndex, 7, false);
          }

          //Define design strength ==>
          rowIndex = 8;
         
          // items define
          {
            GridManager.SetDataValue(rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

            m_idx[(int)iMatl.iFck] = rowIndex;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_COMP_STRENTH"), matlData.Design.dFck, gdbAdapter.D_UNITSYS._STRESS);

            // Compressive strength goes to row 9, so rows 10 to 17 are passed, up to the row-18
            // header.
            GridManager.ShowHideRow(rowIndex, 17, false);
          }

          //etc ==>
          rowIndex = 18;
          GridManager.SetDataValue(rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_ETC_PROP"));
          m_idx[(int)iMatl.iCohesion] = rowIndex;
          GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_COHESION"), matlData.dCohesion, gdbAdapter.D_UNITSYS._STRESS);
          m_idx[(int)iMatl.iFrictAngle] = rowIndex;
          GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_FRICTION_ANGLE_INSIDE"), matlData.dFrictionAngle, gdbAdapter.D_UNITSYS._DEGREE);

          // Range from the row after friction angle through _maxRow.
          GridManager.ShowHideRow(rowIndex, _maxRow, false);
        }

        /// <summary>
        /// Rebuilds the grid contents for the given property. The order is: regroup hidden rows if
        /// the type group changed, reset editability, write the items and record their rows in
        /// m_idx, decide whether values are user-editable, then apply read-only state. It returns
        /// without changes if no parent is set or the current project module cannot be read.
        /// </summary>
        internal void SetTableData(gdbAdapter.T_SPRO_D_CS sproData, gdbAdapter.T_SPRO_EQLN_CS eqlnData)
        {
          if (_parent == null) return;
          GTS2D_adp.DBAdapter docDbPoint = GTS2D_adp.DBAdapter.GetDocPoint();
          docDbPoint.isConnectDB();

          // True selects Prop1 and false selects Prop2. OnCellEditingComplete uses the same
          // switch, so edits go back to the set shown here.
          bool radioState = _parent.GetRadioState();

          GridModel gridModel = GridManager.GetGridModel();
          gdbAdapter.D_SPRO_TYPE sproType = (gdbAdapter.D_SPRO_TYPE)sproData.nElemType;
          gdbAdapter.D_SHAPE shapeType = (gdbAdapter.D_SHAPE)sproData.Sect.nShape;
          gdbAdapter.D_SMAT matlType = (gdbAdapter.D_SMAT)sproData.Matl.nMatlType;

          gdbAdapter.T_SPRO_MATL_PROP_CS matlData = (radioState ? sproData.Matl.Prop1 : sproData.Matl.Prop2);

          GridRowHiddenCollection gridIdleRow = gridModel.RowHiddenEntries;

          UInt32 nSolutionType = 0;
          uint nClass = 0;
          // Solution type is used below to tell the command module (DBMENU_CMD) from the others.
          if (docDbPoint.mainAdapter.GetCurProjModule(ref nSolutionType, ref nClass) == false) return;
          
          // Update column and row header by selected condition
          if ((_beforeSproType != gdbAdapter.D_SPRO_TYPE.NONE) &&
            !SproTypeCheck(_beforeSproType, sproType))
          {
              // Runs only when a previous type was recorded. _beforeSproType is updated near the
              // end of this method, so this compares against the type from the previous call.
              FreeHideRow(sproType);
          }
          
          // Makes every value cell editable first. UpdataReadOnly at the end then sets the real
          // read-only state.
          UpdateMatlGrid(sproType);

          // With the merged headers at row 1, 8 and 18, the row-1 title written below implies the
          // first data row is 1. The row examples in this method assume that.
          int rowIndex = GridManager.GetDataRowFirstIndex();
          int colIndex = GridManager.GetDataColFirstIndex();
          
          int rIdx;
          // Defining section properties information ==>
          {
            // The properties title goes on the first row, and items start on the next one.
            rIdx = rowIndex;
            GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_SWX_COMM_PROPERTIES"));
            // Clears the whole map. Items not written in this pass keep row 0, the header row, so
            // GetMatlInfoIndex never matches them for a data row.
            Array.Clear(m_idx, 0, (int)iMatl.iLast);

            //ProstressReinforcing member
            if (sproType == gdbAdapter.D_SPRO_TYPE.PF)
            {
              // Every branch clears all hidden entries and then hides its own rows, so hidden rows
              // from the previous layout do not carry over.
              gridIdleRow.Clear();
              SetTableData_PF(rIdx, colIndex, ref matlData);
            }
            else
            {
              // items 
              m_idx[(int)iMatl.iElast] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF"), matlData.dElasticity, gdbAdapter.D_UNITSYS._ELAST);

              m_idx[(int)iMatl.iPoisson] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_POISSONRATIO"), matlData.dPoissonRatio);

              m_idx[(int)iMatl.iDensity] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_UNIT_WEIGHT"), matlData.dWeightDensity, gdbAdapter.D_UNITSYS._DENSITY);

              m_idx[(int)iMatl.iUnitWeight] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_UNITLENGTH_WEIGHT"), matlData.dUnitWeight, gdbAdapter.D_UNITSYS._UNITLOAD);

              m_idx[(int)iMatl.iThermal] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_HEAT_ELASTIC_COFF"), matlData.dThermalCoeff);

              m_idx[(int)iMatl.iPrestress] = rIdx;
              GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_PRST_PRESTRESS"), matlData.dPrestress, gdbAdapter.D_UNITSYS._ELAST);

              // User materials outside the command module get allowable stresses instead of
              // strengths. With data from row 1, the six items fill rows 2 to 7 and the design
              // title lands on row 8.
              if (matlType == gdbAdapter.D_SMAT.USER && nSolutionType != (uint)GTS2D_adp.CDBMenu.DBMENU_CMD)
              {
                gridIdleRow.Clear();
                // Enum values are used as row numbers: 5 is the unit-weight row, 7 the prestress
                // row, and 12 to _maxRow the rows after the three allowable stresses at 9 to 11.
                GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                GridManager.ShowHideRow((int)iMatl.iFshear, false);
                GridManager.ShowHideRow((int)iMatl.iGComp, _maxRow, false);

                // items define
                GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

                m_idx[(int)iMatl.iAllowC] = rIdx;
                GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_ALLOW_COMPRESSIVE_STRESS"), matlData.Design.dAllowC, gdbAdapter.D_UNITSYS._STRESS);
                m_idx[(int)iMatl.iAllowT] = rIdx;
                GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_ALLOW_TENSILE_STRESS"), matlData.Design.dAllowT, gdbAdapter.D_UNITSYS._STRESS);
                m_idx[(int)iMatl.iAllowS] = rIdx;
                GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_ALLOW_SHEAR_STRESS"), matlData.Design.dAllowS, gdbAdapter.D_UNITSYS._STRESS);
                
                // ACI-Code (Uu)
                GTS2D_adp.EN_NATION_CODE ENM_NATION_CODE = GTS2D_adp.DBAdapter.GetNationCode();
                // Only in the design module and under the ACI, ANSI or CSA code are rows 8 to 11
                // passed to ShowHideRow as well.
                if (nSolutionType == (uint)GTS2D_adp.CDBMenu.DBMENU_DESIGN
                    && (ENM_NATION_CODE == GTS2D_adp.EN_NATION_CODE.ACI || ENM_NATION_CODE == GTS2D_adp.EN_NATION_CODE.ANSI ||
                    ENM_NATION_CODE == GTS2D_adp.EN_NATION_CODE.CSA))

                {
                  GridManager.ShowHideRow((int)iMatl.iCyield, false);
                  GridManager.ShowHideRow((int)iMatl.iTyield, false);
                  GridManager.ShowHideRow((int)iMatl.iDia, false);
                  GridManager.ShowHideRow((int)iMatl.iFixL, false);
                }

              }
              else
              {
                // Non-user materials outside the command module. The element type selects the
                // design items and the rows to hide.
                if (nSolutionType != (uint)GTS2D_adp.CDBMenu.DBMENU_CMD)
                {
                  switch (sproType)
                  {
                    case gdbAdapter.D_SPRO_TYPE.I: // I
                    case gdbAdapter.D_SPRO_TYPE.BOX: // Box
                    case gdbAdapter.D_SPRO_TYPE.PC: // PC
                    case gdbAdapter.D_SPRO_TYPE.PSC: // PSC
                    case gdbAdapter.D_SPRO_TYPE.DATABASE:
                    case gdbAdapter.D_SPRO_TYPE.TENDON:
                    case gdbAdapter.D_SPRO_TYPE.NOTCOLBP:
                    case gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL:
                      // One design item goes to row 9, so the range from iDia (10) to _maxRow
                      // follows it.
                      gridIdleRow.Clear();
                      GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                      // A TENDON whose shape is not USER keeps row 7 out of the hide calls. Every
                      // other type in this group passes row 7 as well.
                      bool beforePF = (sproType == gdbAdapter.D_SPRO_TYPE.TENDON && !(shapeType == gdbAdapter.D_SHAPE.USER)) ? true : false;
                      if (!beforePF)
                      {
                        GridManager.ShowHideRow((int)iMatl.iFshear, false);
                      }
                      GridManager.ShowHideRow((int)iMatl.iDia, _maxRow, false);

                      GTS2D_adp.EN_NATION_CODE ENM_NATION_CODE1 = GTS2D_adp.DBAdapter.GetNationCode();
                      // Under the ACI, ANSI or CSA code, DATABASE, TENDON, NOTCOLBP and
                      // NOTCOLTOPSTRAIL also pass rows 8 and 9.
                      if ((ENM_NATION_CODE1 == GTS2D_adp.EN_NATION_CODE.ACI || ENM_NATION_CODE1 == GTS2D_adp.EN_NATION_CODE.ANSI || ENM_NATION_CODE1 == GTS2D_adp.EN_NATION_CODE.CSA)
                          && (sproType == gdbAdapter.D_SPRO_TYPE.DATABASE || sproType == gdbAdapter.D_SPRO_TYPE.TENDON || sproType == gdbAdapter.D_SPRO_TYPE.NOTCOLBP || sproType == gdbAdapter.D_SPRO_TYPE.NOTCOLTOPSTRAIL))
                      {
                        GridManager.ShowHideRow((int)iMatl.iCyield, false);
                        GridManager.ShowHideRow((int)iMatl.iTyield, false);
                      }
                      // items define
                      GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

                      // RC and STEEL_CONC always show compressive strength. SRC shows it only for
                      // Prop1. Every other material shows yield strength in the same row.
                      switch (matlType)
                      {
                        case gdbAdapter.D_SMAT.RC:
                        case gdbAdapter.D_SMAT.STEEL_CONC:
                          m_idx[(int)iMatl.iFck] = rIdx;
                          GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_COMP_STRENTH"), matlData.Design.dFck, gdbAdapter.D_UNITSYS._STRESS);
                          break;
                        default:
                          if (matlType == gdbAdapter.D_SMAT.SRC && radioState)
                          {
                            m_idx[(int)iMatl.iFck] = rIdx;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_COMP_STRENTH"), matlData.Design.dFck, gdbAdapter.D_UNITSYS._STRESS);
                          }
                          else
                          {
                            m_idx[(int)iMatl.iTyield] = rIdx;
                            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_YIELD_STRENGTH"), matlData.Design.dTyield, gdbAdapter.D_UNITSYS._STRESS);
                          }
                          break;
                      }
                      break;
                    // EL elements pass row 4 (density) and row 7 instead of the unit-weight row.
                    // They write three design items at rows 9 to 11, so the range starts at iFixL
                    // + 1 = 12.
                    case gdbAdapter.D_SPRO_TYPE.EL:
                      gridIdleRow.Clear();
                      GridManager.ShowHideRow((int)iMatl.iPrestress, false);
                      GridManager.ShowHideRow((int)iMatl.iFshear, false);
                      GridManager.ShowHideRow((int)iMatl.iFixL + 1, _maxRow, false);

                      // items define
                      GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

                      m_idx[(int)iMatl.iCyield] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_YIELD_STRESS"), matlData.Design.dCyield, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iTyield] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_TENSIL_STRESS"), matlData.Design.dTyield, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iAllowL] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_ALLOW_LOAD"), matlData.Design.dAllowL, gdbAdapter.D_UNITSYS._FORCE);
                      break;
                    // SRC types write six design items at rows 9 to 14, so the range starts at
                    // iGDia = 15.
                    case gdbAdapter.D_SPRO_TYPE.SRC1: //SRC-Pipe,Tube(Round) 
                    case gdbAdapter.D_SPRO_TYPE.SRC2: //SRC-Pipe,Tube(Round-rect)
                      gridIdleRow.Clear();
                      GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                      GridManager.ShowHideRow((int)iMatl.iFshear, false);
                      GridManager.ShowHideRow((int)iMatl.iGDia, _maxRow, false);

                      // items define
                      GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

                      m_idx[(int)iMatl.iTyield] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_YIELD_STRENGTH"), matlData.Design.dTyield, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iDia] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_REINFORCE_DIAMETER"), matlData.Design.dDia, gdbAdapter.D_UNITSYS._LENGTH);
                      m_idx[(int)iMatl.iGComp] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_COMP_STRENGTH"), matlData.Design.dGComp, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iGGE] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_ECOFF_SHEAR"), matlData.Design.dGGE, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iGPhi] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_FANGLE_INSIDE"), matlData.Design.dGPhi, gdbAdapter.D_UNITSYS._DEGREE);
                      m_idx[(int)iMatl.iGDia] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_THICKNESS"), matlData.Design.dGDia, gdbAdapter.D_UNITSYS._LENGTH);
                      break;
                    // IPSC adds anchorage length to the SRC items, for seven items at rows 9 to
                    // 15, so the range starts at iGDia + 1 = 16.
                    case gdbAdapter.D_SPRO_TYPE.IPSC: //ISPC
                      gridIdleRow.Clear();
                      GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                      GridManager.ShowHideRow((int)iMatl.iFshear, false);
                      GridManager.ShowHideRow((int)iMatl.iGDia + 1, _maxRow, false);

                      // items define
                      GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"));

                      m_idx[(int)iMatl.iTyield] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_YIELD_STRENGTH"), matlData.Design.dTyield, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iDia] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_REINFORCE_DIAMETER"), matlData.Design.dDia, gdbAdapter.D_UNITSYS._LENGTH);
                      m_idx[(int)iMatl.iFixL] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_ANCHORAGE_LENGTH"), matlData.Design.dFixL, gdbAdapter.D_UNITSYS._LENGTH);
                      m_idx[(int)iMatl.iGComp] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_COMP_STRENGTH"), matlData.Design.dGComp, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iGGE] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_ECOFF_SHEAR"), matlData.Design.dGGE, gdbAdapter.D_UNITSYS._STRESS);
                      m_idx[(int)iMatl.iGPhi] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_FANGLE_INSIDE"), matlData.Design.dGPhi, gdbAdapter.D_UNITSYS._DEGREE);
                      m_idx[(int)iMatl.iGDia] = rIdx;
                      GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_GROUT_THICKNESS"), matlData.Design.dGDia, gdbAdapter.D_UNITSYS._LENGTH);
                      break;
                  }
                }
              // Checked separately from the switch above. In the command module the switch is
              // skipped, and this block also handles user materials.
              if (nSolutionType == (uint)GTS2D_adp.CDBMenu.DBMENU_CMD)
                {
                  // A damper in the command module shows one damping value instead of design
                  // strengths.
                  if(sproType==gdbAdapter.D_SPRO_TYPE.DAMPER)
                  {
                    gridIdleRow.Clear();
                    GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                    GridManager.ShowHideRow((int)iMatl.iFshear, false);
                    GridManager.ShowHideRow((int)iMatl.iDia, _maxRow, false);

                    // The damping label is written on the section title row (row 8), with its
                    // value on the row after it.
                    GridManager.SetDataValue(rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DAMPING"));
                    m_idx[(int)iMatl.iDamping] = rIdx;
                    // Damping is read from the equation data, not from the material set.
                    // OnCellEditingComplete writes it back there too.
                    GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rIdx++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_SPRO_DAMPING"), eqlnData.dDamping);
                  }
                  else
                  {
                    // Other command-module types pass the unit-weight row and everything from row
                    // 7 to _maxRow.
                    gridIdleRow.Clear();
                    GridManager.ShowHideRow((int)iMatl.iUnitWeight, false);
                    GridManager.ShowHideRow((int)iMatl.iFshear, _maxRow, false);
                  }
                }
              }
            }
          }
          
          // Whether the material values are user-editable ==>
          bool IsUser = false;
          // Decides whether the value column is editable. USER is always editable. STEEL follows
          // the page's section DB setting. STEEL_CONC with a non-USER shape is never editable.
          // Anything else is editable when the selected set's DB name equals the localized user
          // label.
          if (matlType == gdbAdapter.D_SMAT.USER)
          {
            IsUser = true;
          }
          else if (matlType == gdbAdapter.D_SMAT.STEEL)
          {
            IsUser = _parent.IsSectDBUser();
          }
          else if (matlType == gdbAdapter.D_SMAT.STEEL_CONC && shapeType != gdbAdapter.D_SHAPE.USER)
          {
            IsUser = false;
          }
          else
          {
            if (radioState)
            {
              if(sproData.Matl.Prop1.strDBName == GTS2D_adp.TM._LS("IDS_SWX_COMM_USER"))
                IsUser = true;
            }
            else
            {
              if (sproData.Matl.Prop2.strDBName == GTS2D_adp.TM._LS("IDS_SWX_COMM_USER"))
                IsUser = true;
            }
          }
          // Saved after the FreeHideRow check above, so the next call compares against this one.
          _beforeSproType = sproType;
          _beforeShapeType = shapeType;
          // Re-applies the value column's number format through the helper after all values are
          // written. The arguments are passed as they stand.
          GTS2D_adp.GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, (int)EN_GRID_COLUMN.VALUE_COL, 6, false);

          // Runs last so its read-only state overrides the all-editable reset from UpdateMatlGrid.
          UpdataReadOnly(IsUser, sproType);
        }

        /// <summary>
        /// Sets the background colour and read-only flag of the value column. For non-user SRC and
        /// IPSC, rows 1 to 9 (up to iTyield) are locked and grey, and rows 10 and on are white and
        /// editable. For a non-user DAMPER, rows 1 to 6 are locked and rows 7 and on are editable.
        /// Otherwise every row follows IsUserType.
        /// </summary>
        private void UpdataReadOnly(bool IsUserType, gdbAdapter.D_SPRO_TYPE nSproType)
        {
          GridModel gridModel = GridManager.GetGridModel();


          if ((!IsUserType && (nSproType == gdbAdapter.D_SPRO_TYPE.SRC1 ||
                                 nSproType == gdbAdapter.D_SPRO_TYPE.SRC2 ||
                                 nSproType == gdbAdapter.D_SPRO_TYPE.IPSC)))
          {
            // With IgnoreReadOnly off, cells already read-only keep their style. The second loop
            // turns it on so cells locked earlier can be unlocked and recoloured.
            gridModel.IgnoreReadOnly = false;
            for (int i = 1; i <= (int)iMatl.iTyield; i++)
            {
              gridModel[i, (int)EN_GRID_COLUMN.VALUE_COL].BackColor = SystemColors.Control;
              GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, true);
            }
            gridModel.IgnoreReadOnly = true;
            for (int i = (int)iMatl.iDia; i <= RowCount; i++)
            {
              gridModel[i, (int)EN_GRID_COLUMN.VALUE_COL].BackColor = System.Drawing.Color.White;
              GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, false);
            }
          }
          else if ((!IsUserType && nSproType == gdbAdapter.D_SPRO_TYPE.DAMPER))
          {
            gridModel.IgnoreReadOnly = false;
            for (int i = 1; i <= (int)iMatl.iFck; i++)
            {
              gridModel[i, (int)EN_GRID_COLUMN.VALUE_COL].BackColor = SystemColors.Control;
              GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, true);
            }
            gridModel.IgnoreReadOnly = true;
            for (int i = (int)iMatl.iFshear; i <= RowCount; i++)
            {
              gridModel[i, (int)EN_GRID_COLUMN.VALUE_COL].BackColor = System.Drawing.Color.White;
              GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, false);
            }
          }
          else
          {
            // In the uniform case, IgnoreReadOnly is on only for user materials, the case where
            // cells are being unlocked.
            gridModel.IgnoreReadOnly = IsUserType;
            for (int i = 1; i <= RowCount; i++)
            {
              gridModel[i, (int)EN_GRID_COLUMN.VALUE_COL].BackColor = (IsUserType ? System.Drawing.Color.White : SystemColors.Control);
              GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, ((IsUserType == false) ? true : false));
            }
          }
          // Always left off, so later code cannot change read-only cells by accident.
          gridModel.IgnoreReadOnly = false;

        }

        #endregion

        #region User Defined Function

        //Set Matl UnitType Grid
        internal void UpdateMatlGrid(gdbAdapter.D_SPRO_TYPE curSproType)
        {
            // Bolds the three merged title cells and makes every value cell editable. SetTableData
            // calls it before writing values, and UpdataReadOnly then locks rows as needed.
            GridModel gridModel = GridManager.GetGridModel();

            int rowCount = GridManager.GetRowCount();
            // Skipped on an empty grid, so the fixed cells at rows 1, 8 and 18 are not touched
            // before InitGrid has built the rows.
            if (rowCount > 0)
            {
                gridModel[1, 1].Font.Bold = true;
            }

            if (rowCount > 0)
            {
                gridModel[8, 1].Font.Bold = true;
            }

            if (rowCount > 0)
            {
                gridModel[18, 1].Font.Bold = true;
            }

            // IgnoreReadOnly must be on to clear the read-only flag on cells that are currently
            // locked.
            gridModel.IgnoreReadOnly = true;
            for (int i = 1; i <= RowCount; i++)
            {
                GridManager.SetReadOnly(i, (int)EN_GRID_COLUMN.VALUE_COL, false);
            }

          gridModel.IgnoreReadOnly = false;
        }


        /// <summary>
        /// Forgets the previous element and shape type, so the next SetTableData treats the grid as
        /// new and skips FreeHideRow.
        /// </summary>
        internal void InitType()
        {
          _beforeSproType = gdbAdapter.D_SPRO_TYPE.NONE;
          _beforeShapeType = gdbAdapter.D_SHAPE.NONE;
        }

        #endregion

        /// <summary>
        /// Finds which iMatl item the latest SetTableData wrote to the given row, using a linear
        /// scan of m_idx that returns the first match.
        /// </summary>
        private int GetMatlInfoIndex(int rowIndex)
        {
            for (int i = 0; i < (int)iMatl.iLast; i++)
            {
                if (m_idx[i] == rowIndex)
                {
                    return i;
                }
            }

            // No match gives 0, which SetMatlInfo reads as iElast.
            return 0;
        }

        /// <summary>
        /// Writes an edited value into the field of propData that matches the item found for iRow.
        /// propData is passed by reference, so the caller's material set is changed.
        /// </summary>
        private void SetMatlInfo(int iRow, double dValue,ref gdbAdapter.T_SPRO_MATL_PROP_CS propData)
        {
          iMatl index = (iMatl)GetMatlInfoIndex(iRow);
          switch (index)
          {
            case iMatl.iElast:
              propData.dElasticity = dValue;
              break;
            case iMatl.iPoisson:
              propData.dPoissonRatio = dValue;
              break;
            case iMatl.iDensity:
              propData.dWeightDensity = dValue;
              break;
            case iMatl.iThermal:
              propData.dThermalCoeff = dValue;
              break;
            case iMatl.iPrestress:
              propData.dPrestress = dValue;
              break;
            case iMatl.iUnitWeight:
              propData.dUnitWeight = dValue;
              break;
            case iMatl.iFck:
              propData.Design.dFck = dValue;
              break;
            case iMatl.iFshear:
              propData.Design.dFshear = dValue;
              break;
            case iMatl.iCyield:
              propData.Design.dCyield = dValue;
              break;
            case iMatl.iTyield:
              propData.Design.dTyield = dValue;
              break;
            case iMatl.iDia:
              propData.Design.dDia = dValue;
              break;
            case iMatl.iFixL:
              propData.Design.dFixL = dValue;
              break;
            case iMatl.iGComp:
              propData.Design.dGComp = dValue;
              break;
            case iMatl.iGGE:
              propData.Design.dGGE = dValue;
              break;
            case iMatl.iGPhi:
              propData.Design.dGPhi = dValue;
              break;
            case iMatl.iGDia:
              propData.Design.dGDia = dValue;
              break;
            case iMatl.iAllowC:
              propData.Design.dAllowC = dValue;
              break;
            case iMatl.iAllowT:
              propData.Design.dAllowT = dValue;
              break;
            case iMatl.iAllowS:
              propData.Design.dAllowS = dValue;
              break;
            case iMatl.iAllowL:
              propData.Design.dAllowL = dValue;
              break;
            case iMatl.iCohesion:
              propData.dCohesion = dValue;
              break;
            case iMatl.iFrictAngle:
              propData.dFrictionAngle = dValue;
              break;
            // Damping is not part of the material set. OnCellEditingComplete stores it in the
            // equation data before this method would be reached.
            case iMatl.iDamping:
              {
                break;
              }
          }
        }

        /// <summary>
        /// Clears the display format of the cell the cursor moved to. IgnoreReadOnly is turned on
        /// only for the change, so read-only cells are handled too.
        /// </summary>
        void OnCellMoved(int rowIndex, int colIndex)
        {
          GridModel gridModel = GridManager.GetGridModel();
          gridModel.IgnoreReadOnly = true;
          gridModel[rowIndex, colIndex].Format = "";
          gridModel.IgnoreReadOnly = false;
        }

        /// <summary>
        /// Reads the edited cell as a double and stores it. A damper's damping row goes to the
        /// form's equation data; every other row goes to Prop1 or Prop2, chosen by the radio state
        /// as in SetTableData. The cell's format is then re-applied.
        /// </summary>
        public void OnCellEditingComplete(int rowIndex, int colIndex)
        {
          double dValue = (double)GridManager.GetDataValue(rowIndex, colIndex);

          gdbAdapter.D_SPRO_TYPE nSproElemType = (gdbAdapter.D_SPRO_TYPE)_parent.PForm.CurSproData.nElemType;
          // Both conditions are needed: only a DAMPER in the command-module layout records an
          // iDamping row in m_idx.
          if (nSproElemType == gdbAdapter.D_SPRO_TYPE.DAMPER && GetMatlInfoIndex(rowIndex) == (int)iMatl.iDamping)
          {
              _parent.PForm.CurEqlnData.dDamping = dValue;
          }
          else
          {
            // Passing the field by reference writes straight into the form's current property
            // data.
            if (_parent.GetRadioState())
            {
              SetMatlInfo(rowIndex, dValue, ref _parent.PForm.CurSproData.Matl.Prop1);
            }
            else
            {
              SetMatlInfo(rowIndex, dValue, ref _parent.PForm.CurSproData.Matl.Prop2);
            }
          }
          gdbAdapter.D_SMAT nSproElemMatType = (gdbAdapter.D_SMAT)_parent.PForm.CurSproData.Matl.nMatlType;
          // Only SRC materials notify the form that the material changed.
          if (nSproElemMatType == gdbAdapter.D_SMAT.SRC)
          {
            _parent.PForm.UpDateStructuralUIAdapter(_parent, StructuralMessage.MATERIAL_CHANGED);
          }

          GridModel gridModel = GridManager.GetGridModel();
          GridStyleInfo gridStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex);

          gridModel.IgnoreReadOnly = true;

          // Re-applies the number format on this cell only. IgnoreReadOnly is turned on around it
          // and then turned off again.
          GTS2D_adp.GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref gridStyle, 7, false);
          gridModel.IgnoreReadOnly = false;
        }
    }
}
