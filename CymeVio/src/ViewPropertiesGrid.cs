/*
 * Shows a grid of property records of one kind (GMAA, SPRA or DPRA, chosen by PropType), with a
 * check box, ID, name and color on each row, and ties each row's check box to the on/off display
 * state held by the document's main adapter. InitGrid builds the header row and then, for a
 * non-null key list, reads each record through DBAdapter.GetDocPoint and fills one row per sorted
 * key. RefreshData and RefreshCheck later re-read names and on/off states for every row whose ID
 * cell holds a uint. Clicking a row check box writes the new state back through OnSetIDOnOff, and
 * the header check box does the same for every row. While its window handle exists the grid is
 * attached to the language manager and checked into the document room, so LangUpdate and Echo can
 * trigger those refreshes.
 */
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Tool.Input;

// @name : ViewPropertiesGrid 
// @note : View Properties Grid를 위한 Class..

namespace CymeVio
{
    public class ViewPropertiesGrid : MIDASGridEditComponent, ObserverLanguage, RoomMember
    {
        
        /// <summary>
        /// Container created by InitializeComponent and released in Dispose(true).
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PROP _propType;


        /// <summary>
        /// Disposes the container only on an explicit dispose, not on a finalizer pass, then lets
        /// the base grid release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }


        /// <summary>
        /// Selects the record kind that every dispatch switch in this class uses. Set it before
        /// calling InitGrid with keys; the constructor's InitGrid(null) builds headers only, so the
        /// kind does not matter there.
        /// </summary>
        internal PROP PropType
        {
            get { return _propType; }
            set { _propType = value; }
        }

        /// <summary>
        /// Builds a grid with headers only. Because InitGrid gets null, no database read happens
        /// here.
        /// </summary>
        public ViewPropertiesGrid()
        {
            InitializeComponent();

            // The handler is subscribed once here. Later InitGrid calls rebuild the cells but do
            // not subscribe again.
            InitHandler();


            InitGrid(null);
        }

        /// <summary>
        /// Rewrites only the Name and Color captions at row 1, columns 3 and 4, which InitGrid
        /// fills from the same resource keys. The ID caption is a fixed string and is left alone.
        /// </summary>
        private void ApplyLanguage()
        {
            GridManager.SetCellText(1, 3, TM._LS("IDS_NAME"));
            GridManager.SetCellText(1, 4, TM._LS("IDS_COLOR"));
        }

        private void InitHandler()
        {
            // Every check box click in the grid reaches OnCheckBoxClick, including a click on the
            // header cell at row 1, column 1.
            GridManager.CheckBoxClick += OnCheckBoxClick;
        }


        /// <summary>
        /// Rebuilds the grid from scratch: clears it, imports a layout with one header row and one
        /// header column, styles the header row, then adds data rows for aKey according to
        /// _propType. A null list leaves only the headers. An empty list does too, because each
        /// Make*Table method returns at once.
        /// </summary>
        internal void InitGrid(List<uint> aKey)
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            GridParam gp = new GridParam();

            gp.m_nRowHeaderCount = 1;
            gp.m_nColHeaderCount = 1;

            gp.m_nRowCount = gp.m_nRowHeaderCount + 1; // Draw를 위해 BELLANK 한줄 추가
            // One header column plus four visible columns: check box, ID, Name and Color, at
            // indices 1 to 4.
            gp.m_nColumnCount = gp.m_nColHeaderCount + 4;

            // Row 0 and column 0 get zero size, so the outermost header is hidden and the visible
            // header row is row 1.
            gp.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));

            gp.m_aColWidthInfo.Add(new GridColWidth(0, 0)); //제일 왼쪽에

            int nRow = gp.m_nRowHeaderCount;
            int nCol = gp.m_nColHeaderCount;

            // Column indices are built from nCol, which is 1. The fixed indices used elsewhere
            // (Refresh* reads the ID from column 2 and writes the name to column 3) depend on
            // m_nColHeaderCount staying 1.
            gp.m_aColWidthInfo.Add(new GridColWidth(nCol + 0, 30)); // "_ID_checkbox"
            gp.m_aColWidthInfo.Add(new GridColWidth(nCol + 1, 40)); // "_ID"
            gp.m_aColWidthInfo.Add(new GridColWidth(nCol + 2, 195)); // "_Name"
            gp.m_aColWidthInfo.Add(new GridColWidth(nCol + 3, 60)); // "_bkcolor"

            GridRangeStyle[] agrs = new GridRangeStyle[4];
            // The check box column holds its state as the strings "Checked" and "UnChecked".
            // OnCheckBoxClick compares these strings, and the Make*Table and Refresh*Check methods
            // write them.
            GridStyleHelper.MakeCheckCellType_CharTypeValue(out agrs[0], GridRangeInfo.Cols(nCol + 0, nCol + 0));
            agrs[0].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            agrs[0].StyleInfo.BackColor = Color.White;
            gp.m_aGridRangeStyles.Add(agrs[0]);

            // The other three columns are static text cells. The Color column shows nothing as
            // text; its meaning is only the cell back color set on each row.
            GridStyleHelper.MakeStaticCellType_CommonFont(out agrs[1], GridRangeInfo.Cols(nCol + 1, nCol + 1), string.Empty); // "_ID"
            agrs[1].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            agrs[1].StyleInfo.BackColor = Color.White;
            gp.m_aGridRangeStyles.Add(agrs[1]);
            GridStyleHelper.MakeStaticCellType_CommonFont(out agrs[2], GridRangeInfo.Cols(nCol + 2, nCol + 2), string.Empty);  // "_Name"
            agrs[2].StyleInfo.BackColor = Color.White;
            gp.m_aGridRangeStyles.Add(agrs[2]);
            GridStyleHelper.MakeStaticCellType_CommonFont(out agrs[3], GridRangeInfo.Cols(nCol + 3, nCol + 3), string.Empty);  // "_bkcolor"
            agrs[3].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            agrs[3].StyleInfo.BackColor = Color.White;
            gp.m_aGridRangeStyles.Add(agrs[3]);


            GridManager.SetImportGridParam(gp);

            // Indices 2, 3 and 4 are the ID, Name and Color columns. The check box column 1 is not
            // in this set.
            GridManager.SetReadOnly(2, true);
            GridManager.SetReadOnly(3, true);
            GridManager.SetReadOnly(4, true);

            GridModel gm = GridManager.GetGridModel();

            // The header cell above the check box column gets header styling but no caption. A
            // click on it is handled in OnCheckBoxClick as a toggle for all rows.
            gm[nRow, nCol].BackColor = SystemColors.Control;
            gm[nRow, nCol].CellAppearance = GridCellAppearance.Raised;

            gm[nRow, nCol + 1].CellValue = "ID";
            gm[nRow, nCol + 1].BackColor = SystemColors.Control;
            gm[nRow, nCol + 1].CellAppearance = GridCellAppearance.Raised;
            gm[nRow, nCol + 1].HorizontalAlignment = GridHorizontalAlignment.Center;

            // The Name and Color captions come from the language table, and ApplyLanguage rewrites
            // them after a language change.
            gm[nRow, nCol + 2].CellValue = TM._LS("IDS_NAME");
            gm[nRow, nCol + 2].BackColor = SystemColors.Control;
            gm[nRow, nCol + 2].CellAppearance = GridCellAppearance.Raised;
            gm[nRow, nCol + 2].HorizontalAlignment = GridHorizontalAlignment.Center;

            gm[nRow, nCol + 3].CellValue = TM._LS("IDS_COLOR");
            gm[nRow, nCol + 3].BackColor = SystemColors.Control;
            gm[nRow, nCol + 3].CellAppearance = GridCellAppearance.Raised;
            gm[nRow, nCol + 3].HorizontalAlignment = GridHorizontalAlignment.Center;


            if (aKey != null)
            {
                // Sorts the caller's list in place, so rows appear in ascending key order.
                aKey.Sort();

                // Any _propType other than the three handled values adds no rows.
                switch (_propType)
                {
                    case PROP.GMAA:
                        MakeGmatTable(ref aKey);
                        break;
                    case PROP.SPRA:
                        MakeSproTable(ref aKey);
                        break;
                    case PROP.DPRA:
                        MakeDproTable(ref aKey);
                        break;
                }

            }

            // Pairs with the BeginUpdate at the top. The Make*Table calls run inside this pair, so
            // their row inserts and cell writes appear together in one refresh.
            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// RefreshData, RefreshCheck and ApplyLabelData each dispatch on _propType to the matching
        /// method for that kind, and do nothing for any other value.
        /// </summary>
        private void RefreshData()
        {
            switch (_propType)
            {
                case PROP.GMAA:
                    RefreshGmat();
                    break;
                case PROP.SPRA:
                    RefreshSpro();
                    break;
                case PROP.DPRA:
                    RefreshDpro();
                    break;
            }
        }
        private void RefreshCheck()
        {
            switch (_propType)
            {
                case PROP.GMAA:
                    RefreshGmatCheck();
                    break;
                case PROP.SPRA:
                    RefreshSproCheck();
                    break;
                case PROP.DPRA:
                    RefreshDproCheck();
                    break;
            }
        }

        private void ApplyLabelData()
        {
            switch (_propType)
            {
                case PROP.GMAA:
                    ApplyGmatData();
                    break;
                case PROP.SPRA:
                    ApplySproData();
                    break;
                case PROP.DPRA:
                    ApplyDproData();
                    break;
            }
        }

        /// <summary>
        /// Inserts aKey.Count rows right under the header row and fills them in key order. For
        /// example, sorted keys [3, 5, 7] land in rows 2, 3 and 4 with IDs 3, 5 and 7. Every row
        /// starts as "Checked"; the stored on/off state is read only by RefreshCheck. The color
        /// cell takes the material's own color, converted by DBAdapter.ConvertColor.
        /// </summary>
        private void MakeGmatTable(ref List<uint> aKey)
        {
            // With an empty list or no connected database, the grid keeps the headers-only layout
            // from InitGrid.
            if (aKey.Count < 1)
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            int nRow = GridManager.GetRowHeaderCount();

            GridManager.InsertRowRange(nRow + 1, aKey.Count);

            // Read again after the insert. The first data row is the header count plus one, which
            // is row 2.
            nRow = GridManager.GetRowHeaderCount();
            int nCol = GridManager.GetColHeaderCount();

            GridModel gm = GridManager.GetGridModel();

            foreach (uint key in aKey)
            {
                T_GMAT_BASE_CS Gmat = new T_GMAT_BASE_CS();

                adapter.attrAdapter.GetGmatBase(key, Gmat);

                gm[nRow + 1, nCol].CellValue = "Checked";

                gm[nRow + 1, nCol + 1].CellValue = key;
                gm[nRow + 1, nCol + 2].CellValue = Gmat.strName;

                gm[nRow + 1, nCol + 3].BackColor = DBAdapter.ConvertColor(Gmat.crColor);

                nRow++;
            }

            // Fits columns 1 to 4 to their content once all rows exist.
            GridManager.ResizeToFitColWidth(GridRangeInfo.Cols(1, 4));

            ApplyLabelData();
        }
        /// <summary>
        /// Uses the same row layout as MakeGmatTable. Here the Color cell shows the complementary
        /// of the display color configured for the record's element type, found for each row by
        /// ComplementaryColorBySpro.
        /// </summary>
        private void MakeSproTable(ref List<uint> aKey)
        {
            if (aKey.Count < 1)
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            int nRow = GridManager.GetRowHeaderCount();

            GridManager.InsertRowRange(nRow + 1, aKey.Count);

            nRow = GridManager.GetRowHeaderCount();
            int nCol = GridManager.GetColHeaderCount();

            GridModel gm = GridManager.GetGridModel();

            foreach (uint key in aKey)
            {
                T_SPRO_D_CS Spro = new T_SPRO_D_CS();

                adapter.attrAdapter.GetSpro(key, Spro);

                gm[nRow + 1, nCol].CellValue = "Checked";

                gm[nRow + 1, nCol + 1].CellValue = key;
                gm[nRow + 1, nCol + 2].CellValue = Spro.strName;

                // ComplementaryColorBySpro reads the display options on every call, so n keys
                // cause n display-option reads.
                gm[nRow + 1, nCol + 3].BackColor = ComplementaryColorBySpro((D_SPRO_TYPE)Spro.nElemType);

                nRow++;
            }

            GridManager.ResizeToFitColWidth(GridRangeInfo.Cols(1, 4));

            ApplyLabelData();
        }
        /// <summary>
        /// Uses the same row layout as MakeGmatTable, but every row's Color cell gets one shared
        /// color, chosen from the view background mode before the loop.
        /// </summary>
        private void MakeDproTable(ref List<uint> aKey)
        {
            if (aKey.Count < 1)
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            int nRow = GridManager.GetRowHeaderCount();

            GridManager.InsertRowRange(nRow + 1, aKey.Count);

            nRow = GridManager.GetRowHeaderCount();
            int nCol = GridManager.GetColHeaderCount();

            T_DISP_OPT_CS disOpt = new T_DISP_OPT_CS();
            adapter.mainAdapter.GetDisplayOption(disOpt);

            Color dispColor = System.Drawing.Color.Black;
            // Background modes 0 and 2 give white and any other mode gives black. For example,
            // mode 1 paints every DPRO color cell black.
            if (disOpt.ViewDisplay.nBackgroundColorMode == 0 || disOpt.ViewDisplay.nBackgroundColorMode == 2)
                dispColor = System.Drawing.Color.White;

            GridModel gm = GridManager.GetGridModel();

            foreach (uint key in aKey)
            {
                T_DPRO_CS Dpro = new T_DPRO_CS();

                adapter.attrAdapter.GetDpro(key, Dpro);

                gm[nRow + 1, nCol].CellValue = "Checked";

                gm[nRow + 1, nCol + 1].CellValue = key;
                gm[nRow + 1, nCol + 2].CellValue = Dpro.strName;

                gm[nRow + 1, nCol + 3].BackColor = dispColor;

                nRow++;
            }

            GridManager.ResizeToFitColWidth(GridRangeInfo.Cols(1, 4));

            ApplyLabelData();
        }

        /// <summary>
        /// Re-reads only the name of each listed material into column 3; check states and colors
        /// stay as they are. Rows are scanned from 2 to gm.RowCount inclusive.
        /// </summary>
        private void RefreshGmat()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            // The connection check comes before BeginUpdate, so an early return never leaves an
            // update open.
            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                // This direct cast needs the ID cell to hold a boxed uint, as the Make*Table
                // methods write it. Rows holding any other value, such as the blank row, are skipped.
                uint id = (uint)gm[irow, 2].CellValue;

                T_GMAT_BASE_CS Gmat = new T_GMAT_BASE_CS();

                adapter.attrAdapter.GetGmatBase(id, Gmat);

                gm[irow, 3].CellValue = Gmat.strName;
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        /// <summary>
        /// Does the same scan as RefreshGmat, but reads each name through GetSpro.
        /// </summary>
        private void RefreshSpro()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                uint id = (uint)gm[irow, 2].CellValue;

                T_SPRO_D_CS Spro = new T_SPRO_D_CS();

                adapter.attrAdapter.GetSpro(id, Spro);

                gm[irow, 3].CellValue = Spro.strName;
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        /// <summary>
        /// Does the same scan as RefreshGmat, but reads each name through GetDpro.
        /// </summary>
        private void RefreshDpro()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                uint id = (uint)gm[irow, 2].CellValue;

                T_DPRO_CS Dpro = new T_DPRO_CS();

                adapter.attrAdapter.GetDpro(id, Dpro);

                gm[irow, 3].CellValue = Dpro.strName;
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Sets each row's check box from the adapter's on/off state for that row's ID: true writes
        /// "Checked" and false writes "UnChecked". Rows whose column 2 is not a uint, such as the
        /// blank row, are skipped.
        /// </summary>
        private void RefreshGmatCheck()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            uint key = 0;
            bool IsCheck = false;

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                key = (uint)gm[irow, 2].CellValue;

                IsCheck = adapter.mainAdapter.GetGmatIDOnOff(key);

                gm[irow, 1].CellValue = IsCheck ? "Checked" : "UnChecked";
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        /// <summary>
        /// Does the same as RefreshGmatCheck, but uses the SPRO on/off state.
        /// </summary>
        private void RefreshSproCheck()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            uint key = 0;
            bool IsCheck = false;

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                key = (uint)gm[irow, 2].CellValue;

                IsCheck = adapter.mainAdapter.GetSproIDOnOff(key);

                gm[irow, 1].CellValue = IsCheck ? "Checked" : "UnChecked";
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        /// <summary>
        /// Does the same as RefreshGmatCheck, but uses the DPRO on/off state.
        /// </summary>
        private void RefreshDproCheck()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            GridManager.BeginUpdate();

            GridModel gm = GridManager.GetGridModel();

            uint key = 0;
            bool IsCheck = false;

            for (int irow = 2; irow <= gm.RowCount; irow++)
            {
                if (!(gm[irow, 2].CellValue is uint))
                    continue;

                key = (uint)gm[irow, 2].CellValue;

                IsCheck = adapter.mainAdapter.GetDproIDOnOff(key);

                gm[irow, 1].CellValue = IsCheck ? "Checked" : "UnChecked";
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
        }


        private void ApplyGmatData()
        {
        }

        private void ApplySproData()
        {
        }
        private void ApplyDproData()
        {
        }

        /// <summary>
        /// Reads the key from the given cell (callers pass the ID column, one to the right of the
        /// check box) and sends the new on/off state to the main adapter for the current kind. Text
        /// that does not parse as a uint, such as the "ID" caption, makes it return with no change.
        /// IsRedraw is passed through, so a batch can hold back redrawing until its last call.
        /// </summary>
        private void OnSetIDOnOff(int rowIndex, int colIndex, bool IsCheck, bool IsRedraw)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return;

            uint nKey = 0;
            object objKey = GridManager.GetDataValue(rowIndex, colIndex);

            // Parsing the ToString text also handles the boxed uint written by Make*Table. For
            // example, a cell holding 42u gives "42" and nKey 42.
            if (!uint.TryParse(objKey.ToString(), out nKey))
                return;

            switch (_propType)
            {
                case PROP.GMAA:
                    adapter.mainAdapter.SetGmatIDOnOff(nKey, IsCheck, IsRedraw);
                    break;
                case PROP.SPRA:
                    adapter.mainAdapter.SetSproIDOnOff(nKey, IsCheck, IsRedraw);
                    break;
                case PROP.DPRA:
                    adapter.mainAdapter.SetDproIDOnOff(nKey, IsCheck, IsRedraw);
                    break;
            }
        }

        /// <summary>
        /// Looks up the display color configured for an element type and returns its complementary
        /// through DBAdapter.ConvertComplementaryColor. Some types share a color field: _ANCHLEM
        /// uses the anchor color, _EQLN the beam color and _NAILLEM the nail color. Types not
        /// listed here, and a disconnected database, give white.
        /// </summary>
        private Color ComplementaryColorBySpro(D_SPRO_TYPE nElemType)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return System.Drawing.Color.White;

            T_DISP_OPT_CS disOpt = new T_DISP_OPT_CS();
            adapter.mainAdapter.GetDisplayOption(disOpt);

            switch (nElemType)
            {
                case D_SPRO_TYPE._ANCH:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nAnchColor);
                case D_SPRO_TYPE._ANCHLEM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nAnchColor);
                case D_SPRO_TYPE._BEAM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nBeamColor);
                case D_SPRO_TYPE._EQLN:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nBeamColor);
                case D_SPRO_TYPE._GGRD:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nGgrdColor);
                case D_SPRO_TYPE._PILE:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nPileColor);
                case D_SPRO_TYPE._TRUS:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nTrusColor);
                case D_SPRO_TYPE._ELINK:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nElnkColor);
                case D_SPRO_TYPE._EMTRS:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nEmtrsColor);
                case D_SPRO_TYPE._NAIL:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nNailColor);
                case D_SPRO_TYPE._NAILLEM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nNailColor);
                case D_SPRO_TYPE._RBLT:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nRbltColor);
                case D_SPRO_TYPE._RLINK:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nRlnkColor);
                case D_SPRO_TYPE._STRIPLEM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nStrpLEMColor);
                case D_SPRO_TYPE._STRUTLEM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nStrtLEMColor);
                case D_SPRO_TYPE._PSPR:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nPsprColor);
                case D_SPRO_TYPE._FLIP_BEAM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipBeamColor);
                case D_SPRO_TYPE._FLIP_LSPRING:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipLSpringColor);
                case D_SPRO_TYPE._FLIP_NSPRING:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipNSpringColor);
                case D_SPRO_TYPE._FLIP_JOINT:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipJointColor);
                case D_SPRO_TYPE._FLIP_DAMP:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipDampColor);
                case D_SPRO_TYPE._FLIP_GPILE:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipGPileColor);
                case D_SPRO_TYPE._FLIP_MPC:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipMPCColor);
                case D_SPRO_TYPE._FLIP_VBOUND:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipVBoundColor);
                case D_SPRO_TYPE._FLIP_FSTRUCT:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipFStructColor);
                case D_SPRO_TYPE._FLIP_NODALMASS:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nFlipNodalMassColor);
                case D_SPRO_TYPE._LIQCA_BEAM:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nLiqcaBeamColor);
                case D_SPRO_TYPE._LIQCA_JOINT:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nLiqcaJointColor);
                case D_SPRO_TYPE._LIQCA_MPC:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nLiqcaMpcColor);
                case D_SPRO_TYPE._LIQCA_JOINTNSPR:
                    return DBAdapter.ConvertComplementaryColor(disOpt.SproDisplay.nLiqcaJointNSprColor);
                default:
                    return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Maps an element type to the label type passed to UpdateLabel. Base types map one to one.
        /// The FLIP and LIQCA variants fold onto shared labels: _FLIP_LSPRING, _FLIP_NSPRING and
        /// _FLIP_DAMP all give _ELINK, and _FLIP_MPC and _LIQCA_MPC give _RLINK. Types not listed
        /// return 0.
        /// </summary>
        private int GetSproLabelType(D_SPRO_TYPE nElemType)
        {
            switch (nElemType)
            {
                case D_SPRO_TYPE._ANCH:
                    return D_LABEL._ANCH;
                case D_SPRO_TYPE._ANCHLEM:
                    return D_LABEL._ANCHLEM;
                case D_SPRO_TYPE._BEAM:
                    return D_LABEL._BEAM;
                case D_SPRO_TYPE._EQLN:
                    return D_LABEL._EQLN;
                case D_SPRO_TYPE._GGRD:
                    return D_LABEL._GGRD;
                case D_SPRO_TYPE._PILE:
                    return D_LABEL._PILE;
                case D_SPRO_TYPE._TRUS:
                    return D_LABEL._TRUS;
                case D_SPRO_TYPE._ELINK:
                    return D_LABEL._ELINK;
                case D_SPRO_TYPE._EMTRS:
                    return D_LABEL._EMTRS;
                case D_SPRO_TYPE._NAIL:
                    return D_LABEL._NAIL;
                case D_SPRO_TYPE._NAILLEM:
                    return D_LABEL._NAILLEM;
                case D_SPRO_TYPE._RBLT:
                    return D_LABEL._RBLT;
                case D_SPRO_TYPE._RLINK:
                    return D_LABEL._RLINK;
                case D_SPRO_TYPE._STRIPLEM:
                    return D_LABEL._STRIPLEM;
                case D_SPRO_TYPE._STRUTLEM:
                    return D_LABEL._STRUTLEM;
                case D_SPRO_TYPE._PSPR:
                    return D_LABEL._PSPR;
                case D_SPRO_TYPE._FLIP_BEAM:
                    return D_LABEL._BEAM;
                case D_SPRO_TYPE._FLIP_LSPRING:
                case D_SPRO_TYPE._FLIP_NSPRING:
                case D_SPRO_TYPE._FLIP_DAMP:
                    return D_LABEL._ELINK;
                case D_SPRO_TYPE._FLIP_MPC:
                case D_SPRO_TYPE._LIQCA_MPC:
                    return D_LABEL._RLINK;
                case D_SPRO_TYPE._FLIP_VBOUND:
                    return D_LABEL._VBOUND;
                case D_SPRO_TYPE._FLIP_FSTRUCT:
                    return D_LABEL._FSTRUCT;
                case D_SPRO_TYPE._FLIP_NODALMASS:
                    return D_LABEL._FNMAS;
                case D_SPRO_TYPE._LIQCA_BEAM:
                    return D_LABEL._BEAM;
                case D_SPRO_TYPE._LIQCA_JOINT:
                case D_SPRO_TYPE._LIQCA_JOINTNSPR:
                    return D_LABEL._JOINT;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Builds a label request for one SPRO record and passes it to the main adapter. The
        /// request holds the label type from the record's element type, the command SPRO_CMD, the
        /// key, the on/off flag and the redraw flag, under category _SPRO_MESH. No request is sent
        /// if the database is not connected or GetSpro returns false for the key.
        /// </summary>
        public void ShowSproElem(uint nKey, bool IsChecked, bool bRedraw)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            T_SPRO_D_CS d_spro = new T_SPRO_D_CS();
            if (!adapter.attrAdapter.GetSpro(nKey, d_spro))
                return;

            T_LABELINFO_CS info = new T_LABELINFO_CS();

            info.Set(GetSproLabelType((D_SPRO_TYPE)d_spro.nElemType), D_CMD.SPRO_CMD, nKey, IsChecked, bRedraw);
            info.SetCategory(D_LABELINFO._SPRO_MESH);

            adapter.mainAdapter.UpdateLabel(info);
        }
        /// <summary>
        /// Sends the same request as ShowSproElem but under category _SPRO_SHAP, so the two methods
        /// address separate label categories for the same record.
        /// </summary>
        public void ShowSproCurv(uint nKey, bool IsChecked, bool bRedraw)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            T_SPRO_D_CS d_spro = new T_SPRO_D_CS();
            if (!adapter.attrAdapter.GetSpro(nKey, d_spro))
                return;

            T_LABELINFO_CS info = new T_LABELINFO_CS();

            info.Set(GetSproLabelType((D_SPRO_TYPE)d_spro.nElemType), D_CMD.SPRO_CMD, nKey, IsChecked, bRedraw);
            info.SetCategory(D_LABELINFO._SPRO_SHAP);

            adapter.mainAdapter.UpdateLabel(info);
        }

        /// <summary>
        /// Returns true only when the main adapter reports the label as on for every key, under the
        /// given type, command and kind. An empty key list or a disconnected database gives false.
        /// For example, keys [4, 9] where 9 reports false return false after two lookups.
        /// </summary>
        private bool IsCheckWithProp(int nLabelType, uint nLabelCmd, uint nLabelKind, List<uint> aKeys)
        {
            if (aKeys.Count < 1)
                return false;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            foreach (uint key in aKeys)
            {
                if (!adapter.mainAdapter.GetLabelInfo(nLabelType, key, nLabelCmd, nLabelKind))
                    return false; // 하나라도 false라면 브레이크
            }

            return true;
        }

        #region Language & Room
        /// <summary>
        /// Refreshes the header captions and then the Name column; check states and colors are not
        /// touched.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
            RefreshData();
        }

        /// <summary>
        /// A null room is ignored. Otherwise the room adds this grid through Accept, and CheckOut
        /// undoes this with Remove.
        /// </summary>
        public void CheckIn(ref Room room)
        {
            if (room == null)
                return;

            room.Accept(this);
        }

        public void CheckOut(ref Room room)
        {
            if (room == null)
                return;

            room.Remove(this);
        }

        /// <summary>
        /// Only echo types strictly between eetGroup and eetOption, compared by enum value, reload
        /// the check boxes. All other types, and the caller, are ignored.
        /// </summary>
        public void Echo(RoomMember Caller, EchoType echoType)
        {
            if ((EchoType.eetGroup < echoType) && (echoType < EchoType.eetOption)) // eetGroup < echoType < eetOption
            {
                RefreshCheck();
            }
        }

        public void ReturnEcho(RoomMember Sender, EchoType receiveType)
        {
            ;
        }
        #endregion

        #region  Reactor
        /// <summary>
        /// Attach and check-in happen when the handle is created and are reversed in
        /// OnHandleDestroyed, so language and room notifications reach the grid only while it has a
        /// window handle. Both methods ask RoomManager for the document room by type instead of
        /// keeping a reference to it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this);

            Room r = RoomManager.INSTANCE.RequestRoom(RoomType.rtDocument);
            CheckIn(ref r);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);

            Room r = RoomManager.INSTANCE.RequestRoom(RoomType.rtDocument);
            CheckOut(ref r);

            base.OnHandleDestroyed(e);
        }
        #endregion


        /// <summary>
        /// The value read is the check box text before the click, so the new state is its opposite:
        /// "Checked" gives false and any other string gives true. Values that are not strings are
        /// ignored.
        /// </summary>
        public void OnCheckBoxClick(int rowIndex, int colIndex)
        {
            object o = GridManager.GetDataValue(rowIndex, colIndex);

            if (o is string)
            {
                string str = o as string;

                bool isCheck = !(str == "Checked");

                // The header check box at row 1, column 1 applies the state to every data row.
                // Rows 2 to rowcount - 2 are set without redraw and the last row, rowcount - 1,
                // with redraw, so the view redraws once. For example, rowcount 5 sets rows 2 and 3
                // without redraw and row 4 with redraw. RefreshCheck then reloads every row's
                // check box from the adapter, so the grid shows the new states.
                if (rowIndex == 1 && colIndex == 1)
                {
                    int rowcount = GridManager.GetRowCount();

                    for (int row = rowIndex + 1; row < rowcount-1; row++)
                    {
                        OnSetIDOnOff(row, colIndex + 1, isCheck, false);
                    }
                    OnSetIDOnOff(rowcount - 1, colIndex + 1, isCheck, true);

                    RefreshCheck();
                }
                else
                    OnSetIDOnOff(rowIndex, colIndex + 1, isCheck, true);
            }
        }
    }
}
