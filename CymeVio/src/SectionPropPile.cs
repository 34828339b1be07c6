/*
 * Builds and runs a 12-row property grid for pile section data. Rows 1-4 hold the shear settings:
 * method choice, coefficient, ultimate shear force and function. Rows 5-12 hold the vertical and
 * tip settings: stiffness, reference depth, t-z slope, the tip spring switch, tip method, tip
 * stiffness, tip bearing and function. InitGrid lays out sizes and per-cell styles, fills two
 * function combos from the adapter's PDFC and FDFC key lists, then SetTableData copies the parent
 * page's CurPileData into the cells. OnPileGridCellChanged enables or grays dependent cells during
 * editing, and SaveData reads the same rows back into CurPileData in the same order. When the
 * database reports a PDFC or FDFC change, notifyUpdate saves the grid and rebuilds it so both
 * function lists are current.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using MLib;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using CymeVio.Model.Attributes.Structural_Property;
using GTS2D_adp;

namespace CymeVio
{
	/// <summary>
	/// An edit component built on MIDASGridEditComponent that also implements DBUpdateConnector, so
	/// it can receive database update notices through notifyUpdate once connected to NotifyCtrl.
	/// </summary>
	public class SectionPropPile : MIDASGridEditComponent, DBUpdateConnector
	{
        /// <summary>
        /// Set by InitGrid and used by every other method to reach PForm.CurPileData, so InitGrid
        /// must run before SaveData, SetTableData, the grid callbacks or notifyUpdate.
        /// </summary>
        private StructuralPropertyPilePage _parentPage;		
		
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only on an explicit Dispose; the base class is called
            // in both cases.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        #region private Member Fields
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Grid Initialize
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.None;
		}
		#endregion      
        #endregion		
		
		/// <summary>
		/// Construction only wires the grid callbacks; the cells, styles and data are not built
		/// until InitGrid is called with the owning page.
		/// </summary>
		public SectionPropPile() : base()
		{
			InitializeComponent();
			InitHandler();
		}

        ~SectionPropPile()
        {

        }

        /// <summary>
        /// Routes the grid manager's cell-change and button-click callbacks to this class.
        /// </summary>
        private void InitHandler()
        {
            // Plain assignment replaces any callback already set on GridManager, so this control
            // becomes the only receiver for both events.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(this.OnPileGridCellChanged);
            GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(this.OnCellButtonClicked);
        }

        /// <summary>
        /// Set the Grid Default
        /// </summary>
        public void InitGrid(StructuralPropertyPilePage parentPage)
        {
            // The same adapter supplies the PDFC and FDFC key lists used for the two function
            // combos below.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
			
            // There are 20 style slots and 4 table slots; the code below fills styles 0 through 18
            // and exactly four tables, so any added style or table must stay within these bounds.
            const int nStyleMax = 20;
            const int nDataTableMax = 4;			
            int nStyle = 0;
            int nTable = 0;
            GridRangeStyle[] styles = new GridRangeStyle[nStyleMax];
			DataTable[] dTables = new DataTable[nDataTableMax];
            // Stored before any style is built, because the enabled states below are read from
            // _parentPage.PForm.CurPileData.
            _parentPage = parentPage;            

            GridParam grdParam = new GridParam();
            // The grid is cleared and batched so a rebuild from notifyUpdate starts from an empty
            // layout; BeginUpdate is paired with EndUpdate at the end of this method.
            GridManager.ClearGrid();
            GridManager.BeginUpdate();

            #region Setup Grid Size
            grdParam.m_nRowHeaderCount = 1;
            grdParam.m_nColHeaderCount = 1;

            // Row 0 and column 0 get size 0, which keeps the header row and header column out of
            // sight while the data indices still start at 1.
            grdParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            grdParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            // One header row plus 12 data rows gives rows 0-12. The columns are header, label or
            // check, value and button, so 1 + 3 gives the last column index 3.
            grdParam.m_nRowCount = grdParam.m_nRowHeaderCount + 12;
            grdParam.m_nColumnCount = grdParam.m_nColHeaderCount + 3;
            //RowHeight
            int nRow = grdParam.m_nRowHeaderCount;
            int nCol = grdParam.m_nColHeaderCount;
            int startRow = nRow;
            int rowHeight;
            // Every data row, 1 through 12, gets height 20; the bound is exclusive, so m_nRowCount
            // of 13 stops the loop after row 12.
            for (nRow = startRow; nRow < grdParam.m_nRowCount; nRow++)
            {
                rowHeight = 20;
                grdParam.m_aRowHeightInfo.Add(new GridRowHeight(nRow, rowHeight));
            }
            //ColWidth
            grdParam.m_aColWidthInfo.Add(new GridColWidth(nCol, 130));
            // Column 1 (130 wide, added just above) holds labels and check boxes, column 2 (70)
            // holds the values and combos, and column 3 (81) holds static text and the "..."
            // buttons.
            grdParam.m_aColWidthInfo.Add(new GridColWidth(nCol + 1, 70));
			grdParam.m_aColWidthInfo.Add(new GridColWidth(nCol + 2, 81));
            #endregion			

            #region Style Settings

            //0
			//Table 1
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyle], GridRangeInfo.Cols(nCol, nCol), string.Empty);
            // Style 0 turns all of column 1 into gray static label cells; later cell styles place
            // check boxes at (6,1), (7,1) and (8,1).
            styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //1
            GridStyleHelper.MakeTextBoxCellType_Right(out styles[nStyle], GridRangeInfo.Cols(nCol + 1, nCol + 1), typeof(double));
            // Style 1 makes column 2 right-aligned text boxes typed as double, which is what
            // SaveData's (double) casts on value rows expect.
            styles[nStyle].StyleInfo.BackColor = Color.White;
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //2
            GridStyleHelper.MakeStaticCellType_RegularFont(out styles[nStyle], GridRangeInfo.Cols(nCol + 2, nCol + 2), string.Empty);
            // Style 2 makes column 3 gray static text; cell styles later place push buttons at
            // (4,3) and (12,3).
            styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //3
            GridStyleHelper.MakeStaticCellType_RegularFont(out styles[nStyle], GridRangeInfo.Cell(9, nCol), string.Empty);
            // Style 3 gives the row 9 label cell (9,1) its own static regular-font style; row 9
            // pairs this label with a combo that spans columns 2 and 3.
            styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //4
            dTables[nTable] = new DataTable("Shear Stiffness Methos");
            // Each combo table has an int "value" column and a string "display" column, and the
            // grid shows the display text for the stored value.
            dTables[nTable].Columns.Add(new System.Data.DataColumn("value", typeof(int)));
            dTables[nTable].Columns.Add(new System.Data.DataColumn("display", typeof(string)));
            // Value 0 is the coefficient choice and 1 is the function choice; nTZType uses the
            // same numbers, which is why value 1 enables the function cells below.
            dTables[nTable].Rows.Add(new Object[] { 0, TM._LS("IDS_CMD_SPRO_SHEAR_STRENTH_COFF") });
            dTables[nTable].Rows.Add(new Object[] { 1, TM._LS("IDS_FUNCTION") });
            // Style 4 puts an exclusive (list-only) combo at (1,2) for the shear method.
            GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyle], GridRangeInfo.Cell(1, nCol + 1), typeof(uint));
            styles[nStyle].StyleInfo.BackColor = Color.White;
            styles[nStyle].StyleInfo.DataSource = dTables[nTable++];
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //5
            dTables[nTable] = new DataTable("Function");
            dTables[nTable].Columns.Add(new System.Data.DataColumn("value", typeof(int)));
            dTables[nTable].Columns.Add(new System.Data.DataColumn("display", typeof(string)));
            UInt32[] nKeys = null;
            // Lists the PDFC keys and adds a combo row only for keys whose record loads; one pdfc
            // object is passed for every key, and its strName is copied into the row right away.
            dbAdapter.attrAdapter.GetPdfcKeyList(out nKeys);
            T_PDFC_CS pdfc = new T_PDFC_CS();
            foreach (UInt32 nK in nKeys)
            {
                if (dbAdapter.attrAdapter.GetPdfc(nK, pdfc))
                {
                    dTables[nTable].Rows.Add(new object[] { nK, pdfc.strName });
                }
            }
            GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyle], GridRangeInfo.Cell(4, nCol + 1), typeof(uint));
            // Style 5 is the shear function combo at (4,2); it is added to the parameters at the
            // end of block 6, after its enabled state has been chosen.
            styles[nStyle++].StyleInfo.DataSource = dTables[nTable++];

            //6
            //Specified Function
            GridStyleHelper.MakePushButtonCellType_Raised(out styles[nStyle], GridRangeInfo.Cell(4, nCol + 2), "...");
            // Style 6 is the "..." button at (4,3) that opens the shear stiffness function dialog
            // through OnCellButtonClicked.
            styles[nStyle].StyleInfo.Font.Size = 8.0f;

            // The function combo (style 5) and its button (style 6) are enabled and white only
            // when the stored shear method is 1 (function); for example, nTZType 0 leaves both
            // gray and disabled.
            if (_parentPage.PForm.CurPileData.nTZType == 1)
            {
                styles[nStyle - 1].StyleInfo.Enabled = styles[nStyle].StyleInfo.Enabled = true;
                styles[nStyle - 1].StyleInfo.BackColor = styles[nStyle].StyleInfo.BackColor = Color.White;
            }
            else
            {
                styles[nStyle - 1].StyleInfo.Enabled = styles[nStyle].StyleInfo.Enabled = false;
                styles[nStyle - 1].StyleInfo.BackColor = styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
            }
            // Styles 5 and 6 are added here together, once both carry their enabled state and
            // color.
            grdParam.m_aGridRangeStyles.Add(styles[nStyle - 1]);
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //Table 2

            //7
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyle], GridRangeInfo.Cell(6, nCol));
            // Styles 7 to 9 are check boxes in column 1 for rows 6, 7 and 8, each carrying a
            // localized caption in Description.
            styles[nStyle].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_STANDARD_HEIGHT");
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);
			
            //8
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyle], GridRangeInfo.Cell(7, nCol));
            // The t-z slope caption is built from a fixed "t-z " prefix and the localized
            // angle-curve text.
            styles[nStyle].StyleInfo.Description = "t-z "+TM._LS("IDS_CMD_SPRO_ANGLE_CURVE");
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //9
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyle], GridRangeInfo.Cell(8, nCol));
            styles[nStyle].StyleInfo.Description = TM._LS("IDS_CMD_SPRO_PILE_TIP_SPRING");
            grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

            //10
            dTables[nTable] = new DataTable("Tip Stiffness method");
            dTables[nTable].Columns.Add(new System.Data.DataColumn("value", typeof(int)));
            dTables[nTable].Columns.Add(new System.Data.DataColumn("display", typeof(string)));
            // Value 0 is the general tip stiffness method and 1 is the function choice, matching
            // nTipStiff as read in SetTableData and OnPileGridCellChanged.
            dTables[nTable].Rows.Add(new Object[] { 0, TM._LS("IDS_CMD_SPRO_TIP_STIFFNESS_METHOD") });
            dTables[nTable].Rows.Add(new Object[] { 1, TM._LS("IDS_FUNCTION") });
            GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyle], GridRangeInfo.Cell(9, nCol + 1), typeof(uint));
            // Style 10 is the tip method combo at (9,2); it is added to the parameters in block
            // 12.
            styles[nStyle++].StyleInfo.DataSource = dTables[nTable++];

            //11
            dTables[nTable] = new DataTable("Function");
            dTables[nTable].Columns.Add(new System.Data.DataColumn("value", typeof(int)));
            dTables[nTable].Columns.Add(new System.Data.DataColumn("display", typeof(string)));
            nKeys = null;
            // Fills the tip function combo from the FDFC key list in the same way as the PDFC list
            // above; the braces only scope fdfc and the rest of the method.
            dbAdapter.attrAdapter.GetFdfcKeyList(out nKeys);
            {
                gdbAdapter.T_FDFC_CS fdfc = new gdbAdapter.T_FDFC_CS();
                foreach (UInt32 nK in nKeys)
                {
                    if (dbAdapter.attrAdapter.GetFdfc(nK, fdfc))
                    {
                        dTables[nTable].Rows.Add(new object[] { nK, fdfc.strName });
                    }
                }
                // Style 11 is the tip function combo at (12,2).
                GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyle], GridRangeInfo.Cell(12, nCol + 1), typeof(uint));
                styles[nStyle++].StyleInfo.DataSource = dTables[nTable++];

                //12
                //Specified Function
                GridStyleHelper.MakePushButtonCellType_Raised(out styles[nStyle], GridRangeInfo.Cell(12, nCol + 2), "...");
                styles[nStyle].StyleInfo.Font.Size = 8.0f;

                // The tip method combo, the tip function combo and the tip button (styles 10, 11
                // and 12) are switched together by bPileTip alone; SetTableData later narrows the
                // function cells to the case where the tip method is not 0.
                if (_parentPage.PForm.CurPileData.bPileTip)
                {
                    styles[nStyle - 2].StyleInfo.Enabled = styles[nStyle - 1].StyleInfo.Enabled = styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle - 2].StyleInfo.BackColor = styles[nStyle - 1].StyleInfo.BackColor = styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle - 2].StyleInfo.Enabled = styles[nStyle - 1].StyleInfo.Enabled = styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle - 2].StyleInfo.BackColor = styles[nStyle - 1].StyleInfo.BackColor = styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                // Styles 10, 11 and 12 are added in order once all three carry their state.
                grdParam.m_aGridRangeStyles.Add(styles[nStyle - 2]);
                grdParam.m_aGridRangeStyles.Add(styles[nStyle - 1]);
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //13
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(2, nCol + 1);
                // The coefficient cell (2,2) is editable only when the stored shear method is 0,
                // the coefficient choice; the same rule applies to the ultimate force cell (3,2)
                // in block 14.
                if (_parentPage.PForm.CurPileData.nTZType == 0 && _parentPage.PForm.CurPileData.nTZType != 1)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //14
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(3, nCol + 1);
                if (_parentPage.PForm.CurPileData.nTZType == 0 && _parentPage.PForm.CurPileData.nTZType != 1)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //15
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(6, nCol + 1);
                // The reference depth value (6,2) is editable only while its check box flag
                // bReferenceDepth is set.
                if (_parentPage.PForm.CurPileData.bReferenceDepth)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //16
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(7, nCol + 1);
                // The t-z slope value (7,2) is editable only while bSlopTZ is set.
                if (_parentPage.PForm.CurPileData.bSlopTZ)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //17
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(10, nCol + 1);
                // The tip stiffness cell (10,2), and the tip bearing cell (11,2) in block 18, are
                // editable only when the tip spring is on and the tip method is not 1; for
                // example, bPileTip true with nTipStiff 0 enables them, while nTipStiff 1 grays
                // them.
                if (_parentPage.PForm.CurPileData.bPileTip && _parentPage.PForm.CurPileData.nTipStiff != 1)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //18
                styles[nStyle] = new GridRangeStyle();
                styles[nStyle].Range = GridRangeInfo.Cell(11, nCol + 1);
                if (_parentPage.PForm.CurPileData.bPileTip && _parentPage.PForm.CurPileData.nTipStiff != 1)
                {
                    styles[nStyle].StyleInfo.Enabled = true;
                    styles[nStyle].StyleInfo.BackColor = Color.White;
                }
                else
                {
                    styles[nStyle].StyleInfo.Enabled = false;
                    styles[nStyle].StyleInfo.BackColor = SystemColors.Control;
                }
                grdParam.m_aGridRangeStyles.Add(styles[nStyle++]);

                //Covered Cell table1
                GridRangeInfo coveredRange1 = GridRangeInfo.Cells(1, 2, 1, 3);
                // Merging (1,2)-(1,3) lets the shear method combo span the value and button
                // columns.
                grdParam.m_aCoveredRangeInfo.Add(coveredRange1);
                //Covered Cell table2
                GridRangeInfo coveredRange2 = GridRangeInfo.Cells(8, 1, 8, 3);
                // Merging (8,1)-(8,3) lets the tip spring check box take the whole row.
                grdParam.m_aCoveredRangeInfo.Add(coveredRange2);

                // Merging (9,2)-(9,3) lets the tip method combo span the value and button columns,
                // like row 1.
                GridRangeInfo coveredRange3 = GridRangeInfo.Cells(9, 2, 9, 3);
                grdParam.m_aCoveredRangeInfo.Add(coveredRange3);  
                #endregion

                // The parameters are imported before SetTableData runs, because it reads the
                // function combos' DataTables back from the cell styles at rows 4 and 12.
                GridManager.SetImportGridParam(grdParam);

                SetTableData(_parentPage.PForm.CurPileData);
                // Ends the batch started by BeginUpdate, after the data has been written.
                GridManager.EndUpdate();
            }
		}
		
		/// <summary>
		/// Writes every field of data into the grid in row order, advancing nRow once per field,
		/// and sets the values' colors and enabled flags through the grid model. It relies on
		/// InitGrid having built the styles, because rows 4 and 12 cast their combo DataSource to
		/// DataTable.
		/// </summary>
		public void SetTableData(T_SPRO_PILE_CS data)
        {
			// Row and column counting starts from the grid's first data indices, while the checks
			// at the end use fixed indices such as (1,2) and (4,3). Both agree only because
			// InitGrid sets one header row and one header column, which makes the first data row
			// and column both 1.
			int nRow = GridManager.GetDataRowFirstIndex();
			int nCol = GridManager.GetDataColFirstIndex();
			
			bool bReadonlyAndDisable = false;
			uint nFuncKey = 1;
			GridStyleInfo styleInfo = null;
			GridModel model = GridManager.GetGridModel();

			#region Table1
            //1
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, nCol, TM._LS("IDS_CMD_SPRO_SHEAR_STRENTH_METHOD"), data.nTZType);
            // The flag is true for the coefficient method (0), so rows 2 and 3 show white; it is
            // inverted before row 4, so the function cells turn on only for method 1.
            bReadonlyAndDisable = data.nTZType == 0;
            //2
			GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_SHEAR_STRENTH_COFF"), data.dPShearStiff, D_UNITSYS._STRESS);
            model[nRow++, nCol + 1].BackColor = bReadonlyAndDisable ? Color.White : SystemColors.Control;
            //3
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_ULTIMATE_SHEAR_FORCE"), data.dUltimateShearF, D_UNITSYS._UNITFORCE);
            model[nRow++, nCol + 1].BackColor = bReadonlyAndDisable ? Color.White : SystemColors.Control;
            #region Functon
            //4
            bReadonlyAndDisable = !bReadonlyAndDisable;
            // Row 4 shows the function label in column 1 and the stored key in the combo; its
            // combo and button are enabled only for the function method.
            GridManager.SetDataValue(nRow, nCol, TM._LS("IDS_FUNCTION"));
            styleInfo = GridManager.GetCellStyleInfo(nRow, nCol + 1);
            // When the function list has entries and no key is stored, the first key is shown. For
            // example, TZFuncK 0 with three functions listed shows 1, TZFuncK 3 shows 3, and an
            // empty list with TZFuncK 0 shows 0.
            nFuncKey = (((DataTable)styleInfo.DataSource).Rows.Count > 0 && data.TZFuncK == 0) ? 1 : data.TZFuncK;
            GridManager.SetDataValue(nRow, nCol + 1, nFuncKey);
            model[nRow, nCol + 1].Enabled = model[nRow, nCol + 2].Enabled = bReadonlyAndDisable;
            model[nRow++, nCol + 1].Clickable = model[nRow, nCol + 2].Clickable = bReadonlyAndDisable;
            #endregion
			#endregion
			
			#region Table2
            //5
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, nCol, TM._LS("IDS_CMD_SPRO_VERTICAL_STIFFNESS_COFF"), data.dNormalStiff, D_UNITSYS._DENSITY);
            //6
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, nCol, (data.bReferenceDepth) ? "1" : "0", data.dReferenceDepth, D_UNITSYS._LENGTH);
            //7
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, nCol, (data.bSlopTZ) ? "1" : "0", data.dSlopTZ, D_UNITSYS._STRESS);
            //8			
            GridManager.SetDataValue(nRow++, nCol, ((data.bPileTip) ? "1" : "0"));
            //9
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_TIP_BEARING_METHOD"), data.nTipStiff);
            // Rows 6 to 8 above write their check states as the text "1" or "0", which SaveData
            // later compares against "1". The row 9 tip method combo is usable only while the tip
            // spring is on.
            model[nRow, nCol + 1].Enabled = data.bPileTip;
            model[nRow++, nCol + 1].BackColor = data.bPileTip ? Color.White : SystemColors.Control;
            //10
            bReadonlyAndDisable = data.bPileTip && (data.nTipStiff == 0);
            // Rows 10 and 11 are white only when the tip spring is on and the tip method is 0; for
            // example, bPileTip true with nTipStiff 1 leaves both gray.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_TIP_SPRING_STIFFNESS"), data.dTipStiff, D_UNITSYS._UNITFORCE);
            model[nRow++, nCol + 1].BackColor = bReadonlyAndDisable ? Color.White : SystemColors.Control;
            //11
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_TIP_BEARING"), data.dTipCapa, D_UNITSYS._FORCE);
            model[nRow++, nCol + 1].BackColor = bReadonlyAndDisable ? Color.White : SystemColors.Control;
            #region Function
            //12
            bReadonlyAndDisable = data.bPileTip && (data.nTipStiff != 0);
            // The tip function combo and button are enabled only when the tip spring is on and the
            // tip method is not 0, which is the opposite case to rows 10 and 11.
            GridManager.SetDataValue(nRow, nCol, TM._LS("IDS_FUNCTION"));
            styleInfo = GridManager.GetCellStyleInfo(nRow, nCol + 1);
            // Applies the same default rule as row 4: stored key 0 with a non-empty FDFC list
            // shows key 1.
            nFuncKey = (((DataTable)styleInfo.DataSource).Rows.Count > 0 && data.TPFuncK == 0) ? 1 : data.TPFuncK;
            GridManager.SetDataValue(nRow, nCol + 1, nFuncKey);
            model[nRow, nCol + 1].BackColor = bReadonlyAndDisable ? Color.White : SystemColors.Control;
            model[nRow, nCol + 1].Enabled = model[nRow, nCol + 2].Enabled = bReadonlyAndDisable;
            model[nRow, nCol + 1].Clickable = model[nRow++, nCol + 2].Clickable = bReadonlyAndDisable;
            #endregion
            #endregion

			//update button clickable
			GridStyleInfo st = GridManager.GetCellStyleInfo(4, 3);
			// Reads the shear method back as cell text; anything but "1" makes button (4,3)
			// non-clickable, and OnCellButtonClicked checks Clickable before opening a dialog.
			bool bUseFunc = GridManager.GetCellText(1, 2) == "1";
			if(!bUseFunc && st.Clickable)
				st.Clickable = false;
			
			// Applies the same rule to the tip method in row 9 and button (12,3). After this, the
			// label cells of rows 4, 9 and 12 are forced gray.
			st = GridManager.GetCellStyleInfo(12, 3);
			bUseFunc = GridManager.GetCellText(9, 2) == "1";
			if(!bUseFunc && st.Clickable)
				st.Clickable = false;
			
            //gray color new to set
            model[4, 1].BackColor = model[9, 1].BackColor = model[12, 1].BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Copies the grid back into _parentPage.PForm.CurPileData, visiting the rows in the same
        /// order as SetTableData, so adding or moving a row means changing both methods. Values are
        /// read from column 2; check boxes are read from column 1 through nCol - 1.
        /// </summary>
        public void SaveData()
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            object value = new object();

            #region Table1
            // A DBNull cell leaves the field unchanged. When the text does not parse as an
            // unsigned integer, TryParse still assigns 0 to the out field.
            value = GridManager.GetDataValue(nRow++, nCol); // Pile > Shear Resistance > Use Method Type(0)
            if (value != DBNull.Value)
                UInt32.TryParse(value.ToString(), out _parentPage.PForm.CurPileData.nTZType);
            value = GridManager.GetDataValue(nRow++, nCol); // Coefficient(1)
            // Unboxing with (double) requires the cell to hold a boxed double, which is the type
            // InitGrid declares for the column 2 text boxes.
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dPShearStiff = (double)value;
            value = GridManager.GetDataValue(nRow++, nCol); // Ultimate Shear Force(2)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dUltimateShearF = (double)value;
            value = GridManager.GetDataValue(nRow++, nCol); // Function(3)
            if (value != DBNull.Value)
                UInt32.TryParse(value.ToString(), out _parentPage.PForm.CurPileData.TZFuncK);
            #endregion

            #region Table2
            value = GridManager.GetDataValue(nRow++, nCol); // Normal Shear Stiffness Coefficient(5)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dNormalStiff = (double)value;
            // For rows 6 and 7, the check box is read first without advancing nRow, so the value
            // read that follows is on the same row.
            value = GridManager.GetDataValue(nRow, nCol - 1);// Reference Depth Option(6 - Use Option)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.bReferenceDepth = (((string)value) == "1");
            value = GridManager.GetDataValue(nRow++, nCol); // Reference Depth Option(6)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dReferenceDepth = (double)value;
            value = GridManager.GetDataValue(nRow, nCol - 1);// t-z Slope(7 - Use Option)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.bSlopTZ = (((string)value) == "1");
            value = GridManager.GetDataValue(nRow++, nCol);	// t-z Slope(7)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dSlopTZ = (double)value;
            // Row 8 has only the merged tip spring check box, so its single read advances the row.
            value = GridManager.GetDataValue(nRow++, nCol - 1);// Pile Tip Spring Option(8)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.bPileTip = (((string)value) == "1");
            // Reads the tip method combo value for row 9, which holds 0 for the general method and
            // 1 for the function choice.
            value = GridManager.GetDataValue(nRow++, nCol);	// Use Method Type(9)
            if (value != DBNull.Value)
                UInt32.TryParse(value.ToString(), out _parentPage.PForm.CurPileData.nTipStiff);
            value = GridManager.GetDataValue(nRow++, nCol);	// Tip Spring Stiffness(10)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dTipStiff = (double)value;
            value = GridManager.GetDataValue(nRow++, nCol);	// Tip Bearing Capacity(11)
            if (value != DBNull.Value)
                _parentPage.PForm.CurPileData.dTipCapa = (double)value;
            // Reads the tip function key from row 12; a non-numeric value stores 0, as in row 4.
            value = GridManager.GetDataValue(nRow++, nCol);	// Function(12)
            if (value != DBNull.Value)
                UInt32.TryParse(value.ToString(), out _parentPage.PForm.CurPileData.TPFuncK);
            #endregion
        }

        /// <summary>
        /// 사용자가 그리드의 셀에 첫번째 그리드에 변경 이벤트가 발생했을 때 호출되는 함수
        /// </summary>
        private void OnPileGridCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
			// Chooses a branch from the changed cell's (row, column) pair and updates the enabled
			// flags and colors of the cells that depend on it. Cells that match no branch cause no
			// change.
			GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex);
			object value = null;
			
			//Shear Cood Using Type Changed
			if(rowIndex == 1 && colIndex == 2)
			{
				GridStyleInfo styleInfoCood = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex);		//Coefficient Value
				GridStyleInfo styleInfoUltimate = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex);	//Ultimate Shear Force
				GridStyleInfo styleInfoFunction = GridManager.GetCellStyleInfo(rowIndex + 3, colIndex);		//Function Key Value
				GridStyleInfo styleInfoFunctionBtn = GridManager.GetCellStyleInfo(rowIndex + 3, colIndex + 1);//Function Key Button
				
				// The choice is recognised by its display text, compared with the localized
				// coefficient label, and not by its numeric value. The coefficient choice enables
				// rows 2 and 3 and disables the row 4 function combo and button; the function
				// choice does the reverse.
				if(activeText == TM._LS("IDS_CMD_SPRO_SHEAR_STRENTH_COFF"))
				{
					styleInfoCood.Enabled = styleInfoUltimate.Enabled = true;						
					styleInfoCood.BackColor = styleInfoUltimate.BackColor = Color.White;
					styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = false;			
					styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = SystemColors.Control;
				}
				else
				{
					styleInfoCood.Enabled = styleInfoUltimate.Enabled = false;
					styleInfoCood.BackColor = styleInfoUltimate.BackColor = SystemColors.Control;
					styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = true;
					styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = Color.White;
				}
				// Commits the combo edit, so the new method value is stored in the cell before any
				// later read.
				GridManager.EndCurrentEdit();
			}
			//Shear Function Changed
			else if(colIndex == 2 && (rowIndex == 4 || rowIndex == 12))
			{
				// Changing a function key affects no other cell, so the edit is only committed.
				GridManager.EndCurrentEdit();
				return;
			}
			//Reference Depth Option Changed
			else if(rowIndex == 6 && colIndex == 1)
			{
				styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex + 1);
				// Check cells carry the text "1" or "0"; "1" makes the value next to the box
				// editable and white.
				string text = (string)dataValue;
				if (text == "1")
				{
					styleInfo.Enabled = true;
					styleInfo.BackColor = Color.White;
				}
				else
				{
					styleInfo.Enabled = false;
					styleInfo.BackColor = SystemColors.Control;
				}
			}
			else if(rowIndex == 7 && colIndex == 1)
			{
				styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex + 1);
				string text = (string)dataValue;
				if (text == "1")
				{
					styleInfo.Enabled = true;
					styleInfo.BackColor = Color.White;
				}
				else
				{
					styleInfo.Enabled = false;
					styleInfo.BackColor = SystemColors.Control;
				}
			}
			//Pile Tip Spring Changed
			else if(rowIndex == 8 && colIndex == 1)
			{
				// Turning the tip spring on or off affects the tip method combo at (9,2), the tip
				// stiffness and bearing cells (rows 10 and 11), and the tip function combo and
				// button in row 12.
				GridStyleInfo styleInfoSpring = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);// Tip 종류 값
				GridStyleInfo styleInfoSMtd = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);	// Tip Spring 강성 값
				GridStyleInfo styleInfoBear = GridManager.GetCellStyleInfo(rowIndex + 3, colIndex + 1);	// Tip 지지력 값
				GridStyleInfo styleInfoFunction = GridManager.GetCellStyleInfo(rowIndex + 4, colIndex + 1);		//Use Method Type Key Value
				GridStyleInfo styleInfoFunctionBtn = GridManager.GetCellStyleInfo(rowIndex + 4, colIndex + 2);	//Use Method Type Key Button
				string text = (string)dataValue;
				if (text == "1")
				{//Tip spring 사용
					styleInfoSpring.Enabled = true;
					styleInfoSpring.BackColor = Color.White;

					//Tip 유형 Update
					value = GridManager.GetDataValue(9, 2);
					// The current tip method is unboxed as uint, the type InitGrid declares for
					// that combo. Method 0 enables rows 10 and 11; any other value enables the row
					// 12 function combo and button instead.
					if ((uint)value == 0)
					{//General Value
						styleInfoSMtd.Enabled = styleInfoBear.Enabled = true;
						styleInfoSMtd.BackColor = styleInfoBear.BackColor = Color.White;
						styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = false;
						styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = SystemColors.Control;
					}
					else
					{//Specified Function
						styleInfoSMtd.Enabled = styleInfoBear.Enabled = false;
						styleInfoSMtd.BackColor = styleInfoBear.BackColor = SystemColors.Control;
						styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = true;
						styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = Color.White;
					}
				}
				else
				{//Tip spring 미사용
					// With the tip spring off, all five dependent cells are disabled and grayed,
					// and the function button also loses Clickable.
					styleInfoSpring.Enabled = styleInfoSMtd.Enabled = styleInfoBear.Enabled = 
						styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = false;
					styleInfoSpring.BackColor = styleInfoSMtd.BackColor = styleInfoBear.BackColor =
						styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = SystemColors.Control;
				}
			}
			//Tip Method Changed
			else if(rowIndex == 9 && colIndex == 2) //값
			{
				GridStyleInfo styleInfoA = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex);
				GridStyleInfo styleInfoB = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex);
				GridStyleInfo styleInfoFunction = GridManager.GetCellStyleInfo(rowIndex + 3, colIndex);		//Use Method Type Key Value
				GridStyleInfo styleInfoFunctionBtn = GridManager.GetCellStyleInfo(rowIndex + 3, colIndex + 1);	//Use Method Type Key Button
				// Works like the shear method branch: the general method label enables rows 10 and
				// 11, and any other choice enables the row 12 function cells.
				if(activeText == TM._LS("IDS_CMD_SPRO_TIP_STIFFNESS_METHOD"))
				{//일반값
					styleInfoA.Enabled = styleInfoB.Enabled = true;
					styleInfoA.BackColor = styleInfoB.BackColor = Color.White;
					styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = false;			
					styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = SystemColors.Control;
				}
				else
				{//지정함수
					styleInfoA.Enabled = styleInfoB.Enabled = false;
					styleInfoA.BackColor = styleInfoB.BackColor = SystemColors.Control;
					styleInfoFunction.Enabled = styleInfoFunctionBtn.Enabled = styleInfoFunctionBtn.Clickable = true;
					styleInfoFunction.BackColor = styleInfoFunctionBtn.BackColor = Color.White;
				}
				GridManager.EndCurrentEdit();
			}
        }

        /// <summary>
        /// 사용자가 그리드 내의 버튼 셀을 누르면 호출되는 함수
        /// </summary>
        /// <param name="rowIndex">버튼이 클릭된 셀의 행 번호</param>
        /// <param name="colIndex">버튼이 클릭된 셀의 열 번호</param>
        public void OnCellButtonClicked(int rowIndex, int colIndex)
        {
			// Only column 3 holds buttons. Rows 4 and 12 are the two function buttons, and a
			// button opens its dialog only while it is Clickable, which SetTableData and
			// OnPileGridCellChanged keep in step with the chosen method.
			if(colIndex != 3)
				return;
			
			//Shear Stiffness Function, Tip Spring Stiffness
			if(rowIndex == 4 || rowIndex == 12)
			{				
				GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
				if(styleInfo.Clickable)
				{
					// The grid's current edits are written into CurPileData before the modal
					// dialog opens.
					SaveData();	//save			
					if(rowIndex == 4)
					{
						// Row 4 opens the shear stiffness function dialog and row 12 opens the tip
						// spring stiffness function dialog, each centered on the screen and modal
						// to this control.
						ShearStiffnessFunction dlg = new ShearStiffnessFunction();
						dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
						dlg.ShowDialog(this);
						// A form shown with ShowDialog is not disposed when it closes, so it is
						// disposed here.
						dlg.Dispose();
					}
					else
					{
						TipSpringStiffnessFunction dlg = new TipSpringStiffnessFunction();
						dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
						dlg.ShowDialog(this);
						dlg.Dispose();
					}
				}
			}
		}
		
		/// <summary>
		/// A DBUpdateConnector callback that rebuilds the grid when a database buffer update
		/// includes any add, modify or delete command for the PDFC or FDFC tables, which feed the
		/// two function combos.
		/// </summary>
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer hint is handled; all other hints return at once.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // An empty buffer returns without checking any commands.
            int nBufferSize = dbAdapter.NCurrentBufferSize;
            if (nBufferSize < 1)
                return;

            bool bCommandExists = false;

            // Every queued command is checked; any one of the eight PDFC or FDFC command codes is
            // enough to trigger the rebuild.
            for (int i = 0; i < dbAdapter.UpdateCommand.Count; i++)
            {
                int cmd = dbAdapter.UpdateCommand[i];
                if ((cmd == D_CMD.PDFC_ADD) || (cmd == D_CMD.PDFC_MFD) || (cmd == D_CMD.PDFC_MFS) || (cmd == D_CMD.PDFC_DEL) ||
                (cmd == D_CMD.FDFC_ADD) || (cmd == D_CMD.FDFC_MFD) || (cmd == D_CMD.FDFC_MFS) || (cmd == D_CMD.FDFC_DEL))
                {
                    bCommandExists = true;
                }
            }

            if (bCommandExists)
            {
                // The current edits are saved first, because InitGrid refills every cell from
                // CurPileData through SetTableData.
                SaveData();
                InitGrid(_parentPage);
            }
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Registers this control with NotifyCtrl once its window handle exists, so update
            // notices are tied to the handle's lifetime.
            NotifyCtrl.connect(this);
        }


        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Unregisters when the handle is destroyed, pairing with the connect in
            // OnHandleCreated.
            NotifyCtrl.disconnect(this);
        }
    }
}
