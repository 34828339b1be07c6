/*
 * Shows one grid row per stored probabilistic record, each pairing a ground material and parameter
 * with a distribution, its mean, deviation, bounds and correlation, and keeps the grid and the
 * project database in step. On load the stored records fill the grid. Cell changes, edits, paste,
 * delete and the Advanced button all pass through OnInsertRecord or OnModifyRecord, which read the
 * row, derive the missing values, validate and then add or modify the record.
 * OnCellEditingCompleted does the deriving by calling SetDevValue, SetMeanValue, SetAdvancedValue
 * and SetMaxMinValue in an order chosen per distribution. The shared GmapD record carries each
 * distribution's extra parameters from one step to the next, so its contents belong to whichever
 * row was handled last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using MLib;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Summary description for GroundMaterialStatisticProbPage.
    /// </summary>
   
    public class GroundMaterialStatisticProbPage : UserControl
    {
        /// <summary>
        /// Reused buffer for material base records. InitializeComboData creates it the first time
        /// materials exist, and InitGrid reads into it only to test whether a record's material
        /// still loads, so InitGrid needs it to exist.
        /// </summary>
        internal T_GMAT_BASE_CS _baseGmat;
        /// <summary>
        /// Every grid read and write goes through this manager, which the constructor takes from
        /// ProbGrid before any table setup runs.
        /// </summary>
        private GridPreManager GManager;

        private System.ComponentModel.IContainer components = null;
        private MIDASGridPreComponent ProbGrid;
      
        /// <summary>
        /// Shared scratch record. The insert and modify handlers fill it from a row,
        /// OnCellEditingCompleted replaces it with the freshly derived row, and the Advanced button
        /// falls back on its extra parameters, so its exponential, Rayleigh, gamma, beta and
        /// triangular values travel between those calls.
        /// </summary>
        T_GMAP_CS _gmapD = new T_GMAP_CS();
        List<T_GMAP_CS> _gmapList = new List<T_GMAP_CS>();
        /// <summary>
        /// Keys of the stored records in the order Data2Dlg loaded them; entry i belongs to
        /// _gmapList[i] and to row i of the filled grid.
        /// </summary>
        uint[] _refKeyList;
        /// <summary>
        /// Every material key from the database. A material combo value n is turned back into a key
        /// as _refGmatKList[n], and GetGMatComboNum does the reverse lookup.
        /// </summary>
        uint[] _refGmatKList;
        /// <summary>
        /// Display texts for the three combo columns. A text's position in its list is the integer
        /// stored for it, so "Friction" at position 2 is stored as nParameter 2 and "Uniform" at
        /// position 3 as nDistribution 3.
        /// </summary>
        List<string> _MatNameList = new List<string>();
        List<string> _ParamNameList = new List<string>();
        List<string> _DistNameList = new List<string>();

        /// <summary>
        /// These strings serve both as DataTable column names in SetTableData and as the lookup
        /// names for every GetDataValue, SetDataValue and NameToModelColIndex call, so each must
        /// stay distinct from the others.
        /// </summary>
        String strMaterial = TM._LS("Material", "IDS_SWX_MAT_STATISTIC_PROB_Material");
        String strParameter = TM._LS("Parameter", "IDS_SWX_MAT_STATISTIC_PROB_Param");
        String strDistribution = TM._LS("Distribution", "IDS_SWX_MAT_STATISTIC_PROB_Distribution");
        String strMean = TM._LS("Mean", "IDS_SWX_MAT_STATISTIC_PROB_Mean");
        String strStdDev = TM._LS("Std.Dev", "IDS_SWX_MAT_STATISTIC_PROB_Dev");
        String strMin = TM._LS("Min", "IDS_SWX_PROP_CONT_NODAL_AVG_MIN");
        String strMax = TM._LS("Max", "IDS_SWX_PROP_CONT_NODAL_AVG_MAX");
        String strCorrelationChk = TM._LS("Chk");
        String strCorrelation = TM._LS("Correlation Coefficient", "IDS_SWX_MAT_STATISTIC_PROB_Coefficient");
        String strAdvanced = TM._LS("IDS_SWX_MAT_STATISTIC_PROB_AdvParam");
        String strKey = TM._LS("key");

        /// <summary>
        /// InitializeComponent must run first because it creates ProbGrid, whose manager
        /// InitializeTable then configures; the data itself is only loaded later, when the Load
        /// event calls Data2Dlg.
        /// </summary>
        public GroundMaterialStatisticProbPage()
        {
            InitializeComponent();
            GManager = ProbGrid.GridManager;
            InitializeTable();
        }

        public T_GMAP_CS GmapD
        {
            set { _gmapD = value; }
            get { return _gmapD; }
        }

        #region Data <--> Dlg

        /// <summary>
        /// Writes every grid row to the database. Rows with a stored record are modified and the
        /// rest are inserted; bRes holds the last row's result, and the method reports whether
        /// every row saved.
        /// </summary>
        public bool Dlg2Data()
        {
            bool bRes = true;
            bool bAllRes = true;
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            int cnt = GManager.GetRowCount();
            // Row 0 is the header, so the data rows run from 1 to GetRowCount() - 1.
            for (int row = 1; row < cnt; row++)
            {
                T_GMAP_CS gmap = new T_GMAP_CS();
                uint uKey = GetKeybyRow(row);
                if (db.attrAdapter.GetGmap(uKey, gmap))
                {
                    // Seeds the shared record with the stored one, so the extra distribution
                    // parameters from the database feed the editing pass and the modify that
                    // follow.
                    GmapD = gmap;

                    // For Beta and Triangular rows the editing pass runs with column 1. It
                    // recomputes the deviation from the row, zeroes every other distribution's
                    // extra parameters, and rebuilds GmapD from the grid before OnModifyRecord
                    // reads it.
                    if (gmap.nDistribution == 6 || gmap.nDistribution == 7)
                    {
                        GManager.CurrentCellMoveTo(row, 1);
                        OnCellEditingCompleted(row, 1);
                    }
                    bRes = OnModifyRecord(row, null);
                }
                else
                {
                    bRes = OnInsertRecordLocal(row, 1);
                }
                if (bRes == false)
                    bAllRes = false;
            }

            // Only when the page is being cancelled does a failed save remove the record of the
            // last grid row, through DeleteLastRow.
            if(bRes == false && IsCancel==true)
            {
                this.DeleteLastRow();
            }
            return bAllRes;
        }

        /// <summary>
        /// Backing field for IsCancel; while it is true the two message helpers and the duplicate
        /// warning stay silent.
        /// </summary>
        bool _bCancel = false;

        public bool IsCancel
        {
            set { _bCancel = value; }
            get { return _bCancel; }
        }


        /// <summary>
        /// Loads all stored records into _gmapList in key order and then fills the grid. When the
        /// key list is empty the grid is left as it was.
        /// </summary>
        void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            _refKeyList = null;
            // Both lists are reset together so that _refKeyList[i] and _gmapList[i] keep pointing
            // at the same record.
            _gmapList.Clear();

            if (db.attrAdapter.GetGmapKeyList(out _refKeyList) > 0)
            {
                foreach (uint key in _refKeyList)
                {
                    T_GMAP_CS gmap = new T_GMAP_CS();
                    db.attrAdapter.GetGmap(key, gmap);
                    _gmapList.Add(gmap);
                }

                this.InitGrid();
            }
        }

        /// <summary>
        /// Caches all material keys for combo-value translation. The second out array is not kept.
        /// </summary>
        private void SetGMatKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            _refGmatKList = null;
            uint[] uRef;
            db.attrAdapter.GetGmatKeyList(out _refGmatKList, out uRef);
            // The combo lists the model-17 materials only (InitializeComboData): positions count among them.
            _refGmatKList = _refGmatKList.Where((k, i) => uRef[i] == 17).ToArray();
        }

        /// <summary>
        /// Builds the text lists for the three combo columns. Material entries come from the
        /// database, while parameter and distribution names are fixed, and their order fixes the
        /// integers the rest of the code compares against.
        /// </summary>
        private void InitializeComboData()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            _MatNameList.Clear();
            uint[] aryKey, uRef;
            if (db.attrAdapter.GetGmatKeyList(out aryKey, out uRef) > 0)
            {
                if (_baseGmat == null)
                {
                    _baseGmat = new T_GMAT_BASE_CS();
                    _baseGmat.Initialize();
                }

                foreach (uint gKey in aryKey)
                {
                    // Only materials whose base record loads and reports model _LEMMC are listed. Each
                    // entry reads "key:name", so key 3 named Clay shows as "3:Clay".
                    if (db.attrAdapter.GetGmatBase(gKey, _baseGmat) && _baseGmat.nModel == (uint)D_GMAT_MODEL._LEMMC)
                    {
                        string name;
                        name = gKey.ToString() + ":" + _baseGmat.strName;
                        _MatNameList.Add(name);
                    }
                }
            }

            // Indices 1 and 2, Cohesion and Friction, are the only parameters whose correlation
            // cells get enabled and whose correlation is shared between paired rows.
            _ParamNameList.Clear();
            _ParamNameList.Add("Weight Density");
            _ParamNameList.Add("Cohesion");
            _ParamNameList.Add("Friction");
            _ParamNameList.Add("qs");
            _ParamNameList.Add("pl");
            _ParamNameList.Add("KsB");

            // Distribution indices 0 to 7 follow this order, and every branch elsewhere tests them
            // by number, for example 3 for Uniform and 7 for Triangular, so inserting or
            // reordering names would shift their meaning.
            _DistNameList.Clear();
            _DistNameList.Add("Normal");
            _DistNameList.Add("logNormal");
            _DistNameList.Add("Exponential");
            _DistNameList.Add("Uniform");
            _DistNameList.Add("Rayleigh");
            _DistNameList.Add("Gamma");
            _DistNameList.Add("Beta");
            _DistNameList.Add("Triangular");

        }

        /// <summary>
        /// Sets up the grid once. It loads the key and name lists, wires the grid callbacks, builds
        /// the bound table, attaches combo sources to the first three columns and a push button to
        /// Advanced, then fixes the widths, hides the key column and sizes the header row.
        /// </summary>
        private void InitializeTable()
        {
            SetGMatKeyList();
            InitializeComboData();

            GridModelDataBinder dataBind = GManager.GetDataBinder();

            // From here on the grid reports validation errors, inserts, modifications, deletes,
            // pastes, button clicks, cell changes, painting and finished edits to the handlers
            // below.
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
            GManager.CELLButtonClicked = new GridPreManager._DCellButtonClicked(OnGridButtonClicked);
            GManager.CELLCanged = new GridPreManager._DCellChanged(OnCellChanged);
            GManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GManager.CELLEditingComplete = new GridPreManager._DCellEditingComplete(OnCellEditingCompleted);

            // The columns must exist before the InternalColumns lookups below, which find each
            // column by the names given in SetTableData.
            SetTableData();
            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();


            // Each combo source pairs an integer value (the list position) with a display text,
            // and the cell stores the integer, so the bound column keeps an int while the user
            // sees a name.
            DataTable tableMaterial = new DataTable(strMaterial);
            tableMaterial.Columns.Add(new DataColumn("value", typeof(int)));
            tableMaterial.Columns.Add(new DataColumn(string.Format("display")));

            for ( int nRow = 0; nRow < _MatNameList.Count(); ++nRow )
            {
                tableMaterial.Rows.Add(nRow, _MatNameList[nRow]);
            }

            GridStyleInfo siMaterial = dataBind.InternalColumns[strMaterial].StyleInfo;
            siMaterial.CellType = "ComboBox";
            siMaterial.DisplayMember = "display";
            siMaterial.ValueMember = "value";
            siMaterial.DropDownStyle = GridDropDownStyle.Exclusive;
            siMaterial.DataSource = tableMaterial;
            siMaterial.CellValueType = typeof(int);

            DataTable tableParameter = new DataTable(strParameter);
            tableParameter.Columns.Add(new DataColumn("value", typeof(int)));
            tableParameter.Columns.Add(new DataColumn(string.Format("display")));



            for ( int nRow = 0; nRow < _ParamNameList.Count(); ++nRow )
            {
                tableParameter.Rows.Add(nRow, _ParamNameList[nRow]);
            }

            GridStyleInfo siParameter = dataBind.InternalColumns[strParameter].StyleInfo;
            siParameter.CellType = "ComboBox";
            siParameter.DisplayMember = "display";
            siParameter.ValueMember = "value";
            siParameter.DropDownStyle = GridDropDownStyle.Exclusive;
            siParameter.DataSource = tableParameter;
            siParameter.CellValueType = typeof(int);

            
            DataTable tableDistribution = new DataTable(strDistribution);
            tableDistribution.Columns.Add(new DataColumn("value", typeof(int)));
            tableDistribution.Columns.Add(new DataColumn(string.Format("display")));

            for ( int nRow = 0; nRow < _DistNameList.Count(); ++nRow )
            {
                tableDistribution.Rows.Add(nRow, _DistNameList[nRow]);
            }

            GridStyleInfo siDistribution = dataBind.InternalColumns[strDistribution].StyleInfo;
            siDistribution.CellType = "ComboBox";
            siDistribution.DisplayMember = "display";
            siDistribution.ValueMember = "value";
            siDistribution.DropDownStyle = GridDropDownStyle.Exclusive;
            siDistribution.DataSource = tableDistribution;
            siDistribution.CellValueType = typeof(int);

            DataTable tableAdvanced = new DataTable(strAdvanced);

            // Advanced shows a raised push button labelled "..." instead of a number; the click is
            // handled in OnGridButtonClicked, and OnPrepareViewStyleInfo greys it out per row.
            GridStyleInfo siAdvanced = dataBind.InternalColumns[strAdvanced].StyleInfo;
            siAdvanced.Description = "...";
            siAdvanced.CellType = "PushButton";

            siAdvanced.CellAppearance = GridCellAppearance.Raised;
            siAdvanced.DataSource = tableAdvanced;
       

            GridRangeStyle style2;
            // Grid column 11, the key column, is made a static centred cell so it cannot be edited
            // even when shown.
            GridStyleHelper.MakeStaticCellType_RegularFont(out style2, GridRangeInfo.Cols(11, 11), string.Empty);
            style2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            rangeStyles.Add(style2);

            List<GridColWidth> colwidthes = new List<GridColWidth>();
            // Column 0 is the row header and column 8 holds the correlation check box, which is
            // why both are narrow.
            colwidthes.Add(new GridColWidth(0, 20));
            colwidthes.Add(new GridColWidth(1, 85));
            colwidthes.Add(new GridColWidth(2, 90));
            colwidthes.Add(new GridColWidth(3, 90));
            colwidthes.Add(new GridColWidth(4, 70));
            colwidthes.Add(new GridColWidth(5, 70));
            colwidthes.Add(new GridColWidth(6, 70));
            colwidthes.Add(new GridColWidth(7, 70));
            colwidthes.Add(new GridColWidth(8, 15));
            colwidthes.Add(new GridColWidth(9, 70));
            colwidthes.Add(new GridColWidth(10, 70));
            colwidthes.Add(new GridColWidth(11, 50));

            GManager.SetColWidthInfo(colwidthes);
            // The record key stays in the grid but hidden; the handlers still read it by name, and
            // the paste path reads it by its index 11.
            GManager.ShowHideCol(11, false);

            List<GridRowHeight> rowHeightes = new List<GridRowHeight>();
            rowHeightes.Add(new GridRowHeight(0, 45));
            GManager.SetRowHeightInfo(rowHeightes);
            GManager.InitializeHeaderDataForSort();
            GManager.Refresh();

        }

        /// <summary>
        /// Returns the position of GMatK in _refGmatKList, which is the value a material combo cell
        /// holds. When the key is not found it returns 0, so the row shows the first material
        /// entry.
        /// </summary>
        private int GetGMatComboNum(uint GMatK)
        {
            int nCnt = _refGmatKList.Count();
            for (int i = 0; i < nCnt; i++)
            {
                if (GMatK == _refGmatKList[i])
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Refills the bound table from _gmapList inside BeginUpdate/EndUpdate. Records whose
        /// material base fails to load are skipped.
        /// </summary>
        void InitGrid()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            DataTable dataTable = GManager.GetDataTable();
            dataTable.Clear();
            GManager.BeginUpdate();

            for (int i = 0; i < _gmapList.Count; i++)
            {
                // A skipped record does not break the pairing, because the key column below is
                // read with the same index i from _refGmatKList's sibling _refKeyList.
                if (db.attrAdapter.GetGmatBase(_gmapList[i].GmatK, _baseGmat) == false)
                    continue;

                DataRow dr = dataTable.NewRow();
               
                // Table column order is fixed by SetTableData: 0 material, 1 parameter, 2
                // distribution, 3 mean, 4 deviation, 5 min, 6 max, 7 check, 8 coefficient, 9
                // advanced, 10 key.
                dr[0] = GetGMatComboNum(_gmapList[i].GmatK);
                dr[1] = _gmapList[i].nParameter;
                dr[2] = _gmapList[i].nDistribution;
                dr[3] = _gmapList[i].dMean;
                dr[4] = _gmapList[i].dStdDev;
                dr[5] = _gmapList[i].dMin;
                dr[6] = _gmapList[i].dMax;
                dr[7] = _gmapList[i].bCorrelatation;
                dr[8] = _gmapList[i].dCorrelatation;
                // The Advanced column only hosts the button, so it always gets 0.0.
                dr[9] = 0.0;
                dr[10] = _refKeyList[i];
                dataTable.Rows.Add(dr);

            }

            GManager.EndUpdate();
            GManager.Refresh();
            // Places the current cell on the first data row and first data column after the
            // refill.
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the bound table. Its column order is the index scheme that InitGrid, the paste
        /// handler and the grid's column numbers all rely on. The grid shows table column k at
        /// model column k+1, so Advanced (table 9) is grid column 10 and the key (table 10) is grid
        /// column 11.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable(TM._LS("IDS_FDN_LOAD"));
            DataColumn dc = dt.Columns.Add(strMaterial);
            dc.DataType = typeof(Int32);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strParameter);
            dc.DataType = typeof(Int32);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strDistribution);
            dc.DataType = typeof(Int32);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strMean);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strStdDev);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strMin);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strMax);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strCorrelationChk);
            dc.DataType = typeof(bool);
            dc.DefaultValue = "0";

            dc = dt.Columns.Add(strCorrelation);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            dc = dt.Columns.Add(strAdvanced);
            dc.DataType = typeof(Double);
            dc.DefaultValue = 0;

            // The key column rejects DBNull, so every row added to the table must carry a key.
            dc = dt.Columns.Add(strKey);
            dc.DataType = typeof(uint);
            dc.AllowDBNull = false;


            GManager.SetDataTable(dt);
        }

        #endregion
        #region Ignore process
      
        /// <summary>
        /// Turns suppression on for one key and command pair only. OnDeleteRecord uses it around
        /// each delete.
        /// </summary>
        private void LockIgnore(uint nKey, int nCmd)
        {
            _ignoreNotify = true;
            _ignoreOption = true;
            _ignoreKey = nKey;
            _ignoreCmd = nCmd;
        }
        /// <summary>
        /// Turns suppression on for every key and command, as the insert and modify paths do while
        /// they write.
        /// </summary>
        private void LockIgnore()
        {
            _ignoreNotify = true;
            _ignoreOption = false;
        }
        private void UnLockIgnore()
        {
            _ignoreNotify = false;
            _ignoreOption = false;
        }
        bool _ignoreNotify = false;
        bool _ignoreOption = false;
        uint _ignoreKey = 0;
        int _ignoreCmd = 0;
        /// <summary>
        /// Decides from the lock state whether a notification should be ignored. It returns false
        /// when unlocked and true for everything under the blanket lock. Under the keyed lock it
        /// returns true only when both key and command match what LockIgnore stored.
        /// </summary>
        private bool Ignore(uint nKey, int nCmd)
        {
            if (_ignoreNotify == false)
                return false;

            if (_ignoreOption == false)
                return true;

            if (nKey == _ignoreKey && nCmd == _ignoreCmd)
                return true;

            return false;
        }

        #endregion

        /// <summary>
        /// Reports an empty required cell by name. The message is dropped while IsCancel is set,
        /// and callers still return false.
        /// </summary>
        private void EmptyDataErrorMessage(string dataName)
        {
            if (IsCancel == true)
                return;

            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        private void WarningMessage(String StrErr)
        {
            if (IsCancel == true)
                return;

            MessageBox.Show(string.Format("[{0}] {1}", TM._LS("IDS_ERR_ERROR"), StrErr), DBAdapter.GetProductName());
        }

        /// <summary>
        /// Validates one record before it is stored and reports the first rule broken. A record
        /// whose mean is zero, including an all-zero record, is rejected without any message. The
        /// checks run in this order: min ≥ 0, max &gt; min, coefficient in [-1, 1], min ≤ mean ≤
        /// max, then a distribution check, then uniqueness of material and parameter among the
        /// other stored records.
        /// </summary>
        bool CheckParameterToOtherRow(uint newKey, T_GMAP_CS gmapD, bool bShowMSG)
        {
            if (gmapD.dMean == 0 && gmapD.dStdDev == 0 && gmapD.dMin == 0 && gmapD.dMax == 0)
                return false;

            if (gmapD.dMean == 0)
                return false;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            T_GMAT_BASE_CS gmatBase = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_LEMMC_CS lemmcModel = new T_GMAT_MODEL_LEMMC_CS();
            db.attrAdapter.GetGmatLemmc(gmapD.GmatK, gmatBase, lemmcModel);

            T_GMAT_MODEL_LEMHB_CS lemhbModel = new T_GMAT_MODEL_LEMHB_CS();
            db.attrAdapter.GetGmatLemhb(gmapD.GmatK, gmatBase, lemhbModel);

            // Tolerance used only by the Rayleigh branch to treat the shift parameter as equal to
            // Min.
            double lowerLimit = 0.00001;
            if (gmapD.dMin < 0)
            {
                WarningMessage("Min >= 0");
                return false;
            }
            if (gmapD.dMax <= gmapD.dMin)
            {
                WarningMessage("Max > Min");
                return false;
            }

            if (gmapD.dMax == 0 && gmapD.dMin == 0)
            {
                WarningMessage(TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Warning03"));
                return false;
            }

            // The coefficient is range-checked for every row, even rows whose correlation cells
            // are disabled.
            if (gmapD.dCorrelatation < -1 || gmapD.dCorrelatation > 1)
            {
                WarningMessage("-1.0 <= Coefficient <= 1.0");
                return false;
            }

            if (gmapD.dMean < gmapD.dMin || gmapD.dMean > gmapD.dMax)
            {
                WarningMessage("Min < Mean < Max");
                return false;
            }

            // Exponential: the shift a, rounded to 8 decimals, must not exceed Min. With a = 6 and
            // Min = 5 the record is rejected.
            if (gmapD.nDistribution == 2)
            {
                double lb = System.Math.Round(gmapD.da_Expo, 8);
                double ub = System.Math.Round(gmapD.dMin, 8);

                if (lb > ub)
                {
                    WarningMessage("Shift Parameter < Min");
                    return false;
                }
            }
            else if (gmapD.nDistribution == 4)
            {
                double lb = System.Math.Round(gmapD.da_Rayl, 8);
                double ub = System.Math.Round(gmapD.dMin, 8);

                // Rayleigh: a shift within 0.00001 of Min counts as equal to Min and is accepted.
                if (System.Math.Abs(lb - ub) >= lowerLimit && lb > ub)
                {
                    WarningMessage("Shift Parameter < Min");
                    return false;
                }
            }
            else if (gmapD.nDistribution == 7)
            {
                // Triangular: the mode derived by SetAdvancedValue must lie inside [Min, Max].
                if (gmapD.dmode_Tri < gmapD.dMin || gmapD.dmode_Tri > gmapD.dMax)
                {
                    WarningMessage("(Mode > Min) or (Mode < Max)");
                    return false;
                }
            }

            // Scans every stored record except newKey. A second record with the same material and
            // parameter makes the check fail, and the warning appears only when bShowMSG is set
            // and the page is not cancelling.
            uint[] nKeyList = null;
            if (db.attrAdapter.GetGmapKeyList(out nKeyList) > 0)
            {
                foreach (uint k in nKeyList)
                {
                    if (k != newKey)
                    {
                        T_GMAP_CS src = new T_GMAP_CS();
                        db.attrAdapter.GetGmap(k, src);
                        if (gmapD.GmatK == src.GmatK && gmapD.nParameter == src.nParameter)
                        {
                            if (bShowMSG && IsCancel == false)
                                MessageBox.Show(string.Format(TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Warning05"), DBAdapter.GetProductName()));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the partner row for correlation. For a Cohesion record it looks for a Friction
        /// record of the same material, and the reverse for Friction, returning the first match's
        /// key. Any other parameter, or no match, gives 0.
        /// </summary>
        private uint CheckParameterToOtherRow_Cohecion_Friction(uint newKey, T_GMAP_CS gmapD)
        {
            if (gmapD.nParameter != 1 && gmapD.nParameter != 2)
                return 0;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            uint[] nKeyList = null;
            uint retKey = 0;
            if (db.attrAdapter.GetGmapKeyList(out nKeyList) > 0)
            {
                foreach (uint k in nKeyList)
                {
                    if (k != newKey)
                    {
                        T_GMAP_CS src = new T_GMAP_CS();
                        db.attrAdapter.GetGmap(k, src);
                        if (gmapD.GmatK == src.GmatK)
                        {
                            if (gmapD.nParameter == 1 && src.nParameter == 2)
                            {
                                retKey = k;
                                break;
                            }
                            else if (gmapD.nParameter == 2 && src.nParameter == 1)
                            {
                                retKey = k;
                                break;
                            }
                        }
                    }
                }
            }
            return retKey;
        }

        /// <summary>
        /// Copies the correlation flag and coefficient onto the partner Cohesion or Friction
        /// record, so both rows of a material carry the same values, then writes them into the
        /// grid. A return of 0 from the lookup means no partner, and nothing happens.
        /// </summary>
        private void Set_Cohecion_Friction_ToOtherRow(uint Key, T_GMAP_CS gmapD)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            uint retKey = CheckParameterToOtherRow_Cohecion_Friction(Key, gmapD);
            if (retKey > 0)
            {
                T_GMAP_CS src = new T_GMAP_CS();
                if (db.attrAdapter.GetGmap(retKey, src))
                {
                    src.bCorrelatation = gmapD.bCorrelatation;
                    src.dCorrelatation = gmapD.dCorrelatation;
                    if (db.attrAdapter.ModifyGmap(retKey, src))
                    {
                        int nIndex = -1;
                        for (int r = 1; r < GManager.GetRowCount(); r++)
                        {
                            uint uRowKey = 0;
                            if (uint.TryParse(GManager.GetDataValue(r, strKey).ToString(), out uRowKey) && uRowKey == retKey)
                            {
                                nIndex = r;
                                break;
                            }
                        }
                        // Refrash Grid Data
                        if (nIndex > 0)
                        {
                            GManager.SetDataValue(nIndex, strCorrelationChk, src.bCorrelatation);
                            GManager.SetDataValue(nIndex, strCorrelation, src.dCorrelatation);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Validates the pasted records in order with messages enabled and stops at the first
        /// failure. Each record's own key is passed so the duplicate scan skips it.
        /// </summary>
        private bool CheckParameterToMultiRow(List<uint> aChkKey, List<T_GMAP_CS> aChkData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            for (int i = 0; i < aChkKey.Count; i++)
            {
                if (CheckParameterToOtherRow(aChkKey[i], aChkData[i], true) == false)
                    return false;
                for (int j = 0; j < i; j++)
                {
                    if (aChkData[j].GmatK == aChkData[i].GmatK && aChkData[j].nParameter == aChkData[i].nParameter)
                    {
                        if (IsCancel == false)
                            MessageBox.Show(string.Format(TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Warning05"), DBAdapter.GetProductName()), DBAdapter.GetProductName());
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Model column index for a named column; the header column occupies index 0, so these
        /// indices are what the grid callbacks receive as colIndex.
        /// </summary>
        protected int NameToModelColIndex(string name)
        {
            return GManager.GetGridModel().NameToColIndex(name);
        }
        /// <summary>
        /// Enabled look: white background and editable; SetDisable greys the cell and blocks
        /// editing. Both are applied per paint in OnPrepareViewStyleInfo.
        /// </summary>
        private void SetEnable(GridStyleInfo style)
        {
            style.TextColor = Color.Black;
            style.BackColor = Color.White;
            style.Enabled = true;
        }
        private void SetDisable(GridStyleInfo style)
        {
            style.TextColor = Color.Black;
            style.BackColor = Color.LightGray;
            style.Enabled = false;
        }
        private void SetClickable(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsClickable)
        {
            gridModel[nRowIndex, nColIndex].Clickable = IsClickable;
        }
        /// <summary>
        /// Uniform only: the mean is set to the midpoint of the row's bounds and written to both
        /// the grid and data. Min 10 and Max 20 give 15. Other distributions leave everything
        /// untouched.
        /// </summary>
        private void SetMeanValue(int rowIndex, int colIndex, T_GMAP_CS data)
        {
            object obj = GManager.GetDataValue(rowIndex, strDistribution);
            int nDistribution = (int)obj; if (nDistribution != 3) return;

            double dMin = 0, dMax = 0;
            obj = GManager.GetDataValue(rowIndex, strMin);
            double.TryParse(obj.ToString(), out dMin);

            obj = GManager.GetDataValue(rowIndex, strMax);
            double.TryParse(obj.ToString(), out dMax);

            double dMean = (dMin + dMax) / 2;

            GManager.SetDataValue(rowIndex, strMean, dMean);
            data.dMean = dMean;
        }
        /// <summary>
        /// Derives Min and Max from the mean, deviation or extra parameters, but only while both
        /// bounds are still zero, so bounds the user typed are never overwritten. Results go to the
        /// grid and to data; Min is rounded to 8 decimals in the grid only, and Max is not rounded.
        /// </summary>
        private void SetMaxMinValue(int rowIndex, int colIndex, T_GMAP_CS data)
        {
            object obj = GManager.GetDataValue(rowIndex, strDistribution);
            int nDistribution = (int)obj;

            double dMin = 0, dMax = 0, dMean = 0, dStdDev = 0;
            obj = GManager.GetDataValue(rowIndex, strMin);
            double.TryParse(obj.ToString(), out dMin);

            obj = GManager.GetDataValue(rowIndex, strMax);
            double.TryParse(obj.ToString(), out dMax);
            if (dMin != 0 || dMax != 0)
                return;

            // Outside an edit of Mean, Std.Dev or Advanced nothing is derived, except that a
            // Uniform row edited in Min or Max gets its mean reset to the midpoint.
            if (colIndex != NameToModelColIndex(strMean) && colIndex != NameToModelColIndex(strStdDev) && colIndex != NameToModelColIndex(strAdvanced))
            {
                if ((colIndex == NameToModelColIndex(strMin) || colIndex == NameToModelColIndex(strMax)) && nDistribution == 3)
                {
                    obj = GManager.GetDataValue(rowIndex, strMin);
                    double.TryParse(obj.ToString(), out dMin);

                    obj = GManager.GetDataValue(rowIndex, strMax);
                    double.TryParse(obj.ToString(), out dMax);

                    dMean = (dMin + dMax) / 2;
                    GManager.SetDataValue(rowIndex, strMean, dMean);
                    data.dMean = dMean;
                }
                return;
            }

            // Normal, logNormal, Gamma and Beta use mean ± 3 deviations: mean 20 with deviation 2
            // gives Min 14 and Max 26.
            if (nDistribution == 0 || nDistribution == 1 || nDistribution == 5 || nDistribution == 6)
            {
                obj = GManager.GetDataValue(rowIndex, strMean);
                double.TryParse(obj.ToString(), out dMean);

                obj = GManager.GetDataValue(rowIndex, strStdDev);
                double.TryParse(obj.ToString(), out dStdDev);


                double MinValue = dMean - 3 * dStdDev;
                double MaxValue = dMean + 3 * dStdDev;

                GManager.SetDataValue(rowIndex, strMin, System.Math.Round(MinValue, 8));
                GManager.SetDataValue(rowIndex, strMax, MaxValue);

                data.dMin = MinValue;
                data.dMax = MaxValue;
            }
            else if (nDistribution == 2)
            {
                // Exponential: Min is the shift a and Max is a + |ln(0.001/g)|/g, the sign factor
                // making the log term positive. With g = 0.5 and a = 1, ln(0.002) ≈ -6.215, so Max
                // ≈ 1 + 12.43 = 13.43. A zero g gives Max 0.
                double g = data.dgamma_Expo;
                double a = data.da_Expo;
                double MinValue = a;
                double lamda = System.Math.Sign(Log_E(0.001 / g));
                double MaxValue = g == 0 ? 0 : 1 / g * Log_E(0.001 / g) * lamda + a;

                GManager.SetDataValue(rowIndex, strMin, System.Math.Round(MinValue, 8));
                GManager.SetDataValue(rowIndex, strMax, MaxValue);

                data.dMin = MinValue;
                data.dMax = MaxValue;
            }
            else if (nDistribution == 3)
            {
                return;
            }
            else if (nDistribution == 4)
            {
                // Rayleigh: Max is the smaller of -2α²·ln(0.25) + 1.25·mean and mean +
                // 30·deviation, and Min is the shift a. With α = 2, mean 5 and deviation 1 the
                // first is 11.09 + 6.25 = 17.34 and the second 35, so Max is 17.34.
                double a = data.dalpha_Rayl;
                double a2 = System.Math.Pow(a, 2);
                double log_LV = Log_E(0.25);

                double mean = 0;
                obj = GManager.GetDataValue(rowIndex, strMean);
                double.TryParse(obj.ToString(), out mean);

                double dv = 0;
                obj = GManager.GetDataValue(rowIndex, strStdDev);
                double.TryParse(obj.ToString(), out dv);

                double u_3sig_q1 = -2 * a2 * log_LV + mean * 1.25f;
                double u_3sig_q3 = mean + 30 * dv;

                double MaxValue = System.Math.Min(u_3sig_q1, u_3sig_q3);

                double MinValue = data.da_Rayl;

                GManager.SetDataValue(rowIndex, strMin, System.Math.Round(MinValue, 8));
                GManager.SetDataValue(rowIndex, strMax, MaxValue);

                data.dMin = MinValue;
                data.dMax = MaxValue;
            }
        }

        /// <summary>
        /// Derives the extra parameters of the row's distribution from mean, deviation and bounds,
        /// and stores them in data only. Normal, logNormal and Uniform have none. Rayleigh and
        /// Gamma recompute only when Mean or Std.Dev was edited, and Beta and Triangular also on
        /// Min or Max edits.
        /// </summary>
        private void SetAdvancedValue(int rowIndex, int colIndex, T_GMAP_CS data)
        {
            int nDistribution = data.nDistribution;

            // Every extra parameter that does not belong to the current distribution is zeroed
            // first, so switching a row's distribution discards the old one's values.
            if (nDistribution != 2) data.dgamma_Expo = 0;
            if (nDistribution != 2) data.da_Expo = 0;
            if (nDistribution != 4) data.dalpha_Rayl = 0;
            if (nDistribution != 4) data.da_Rayl = 0;
            if (nDistribution != 5) data.dalpha_Gamm = 0;
            if (nDistribution != 5) data.dbeta_Gamm = 0;
            if (nDistribution != 6) data.dalpha_Beta = 0;
            if (nDistribution != 6) data.dbeta_Beta = 0;
            if (nDistribution != 7) data.dmode_Tri = 0;

            if ( nDistribution == 0 )
            {
                return;
            }
            else if ( nDistribution == 1 )
            {
                return;
            }
            else if ( nDistribution == 2 )
            {
                // Exponential keeps existing values when both g and a are non-zero, so parameters
                // set through the Advanced dialog survive later edits.
                if ( data.dgamma_Expo != 0 && data.da_Expo != 0 )
                    return;
                //Exponential distribution with unknown a:
                //         g = 1/STDV
                //                a = MEAN - STDV        
                //Exponential distribution with known a:
                //         g = 1/(MEAN-a)
                double dgamma_Expo = 0, da_Expo = 0;
                // Both branches give g = 1/deviation and a = mean - deviation; a zero deviation
                // yields g = 0. Mean 10 with deviation 4 gives g = 0.25 and a = 6.
                if ( data.dMean != data.dStdDev )
                {
                    dgamma_Expo = data.dStdDev == 0 ? 0 : 1 / data.dStdDev;
                    da_Expo = data.dMean - data.dStdDev;
                }
                else
                {
                    dgamma_Expo = data.dStdDev == 0 ? 0 : 1 / data.dStdDev;
                    da_Expo = dgamma_Expo == 0 ? 0 : data.dMean - 1 / dgamma_Expo;
                }

                data.dgamma_Expo = dgamma_Expo;
                data.da_Expo = da_Expo;
            }
            else if ( nDistribution == 3 )
            {
                return;
            }
            else if ( nDistribution == 4 )
            {
                if ( colIndex != NameToModelColIndex(strMean) && colIndex != NameToModelColIndex(strStdDev))
                    return;

                // Rayleigh is left alone when both bounds are already non-zero.
                if (data.dMin != 0 && data.dMax != 0)
                    return;

                //Rayleigh distribution:
                //alpha = STDV/SQRT(2-pi/2)
                //a     = MEAN-STDV*SQRT(pi)/SQRT(4-pi) 
                double	mean      = data.dMean;
                double	dv        = data.dStdDev;
                double	pi        = System.Math.PI;
                double	dalpha_Rayl = 0;
                double	da_Rayl   = 0;

                double	a_tmp      = mean/System.Math.Sqrt(pi/2);
                double	b_tmp      = dv/System.Math.Sqrt(2-pi/2);
                // Mean 10 with deviation 2 gives α = 2/√(2 - π/2) ≈ 3.053 and a = 10 - 2·√π/√(4 -
                // π) ≈ 6.174. A negative shift is clamped to 0, and the stored shift is rounded to
                // 8 decimals.
                dalpha_Rayl = dv/System.Math.Sqrt(2-pi/2);
                da_Rayl     = mean-dv*System.Math.Sqrt(pi)/ System.Math.Sqrt(4-pi);
                if ( 0 > da_Rayl )
                    da_Rayl = 0;

                data.dalpha_Rayl = dalpha_Rayl;
                data.da_Rayl = System.Math.Round(da_Rayl, 8);
            }
            else if ( nDistribution == 5 )
            {
                if ( colIndex != NameToModelColIndex(strMean) && colIndex != NameToModelColIndex(strStdDev))
                    return;

                //Gamma distribution:
                //alpha = MEAN^2/STDV^2
                //beta  = STDV.^2/MEAN       
                double mean = data.dMean;
                double dv = data.dStdDev;
                // A negative deviation is treated as zero, and a zero deviation sets both gamma
                // parameters to 0 rather than dividing.
                if ( dv < 0 )
                {
                    dv = 0;
                }

                double mean2 = System.Math.Pow(mean, 2);
                double dv2 = System.Math.Pow(dv, 2);
                // Mean 10 with deviation 2 gives α = 100/4 = 25 and β = 4/10 = 0.4.
                double dalpha = dv == 0 ? 0 : mean2 / dv2;
                double dbeta = dv == 0 ? 0 : dv2 / mean;

                data.dalpha_Gamm = dalpha;
                data.dbeta_Gamm = dbeta;
            }
            else if ( nDistribution == 6 )
            {
                // Beta uses b = max - min and m = (mean - min)/(max - mean), with β =
                // (m/(m+1)²·b²/sd² - 1)/(m+1) and α = m·β. When max equals mean m is 0, and a zero
                // deviation makes the bracket 0.
                if ( colIndex != NameToModelColIndex(strMean) && colIndex != NameToModelColIndex(strStdDev) 
                    && colIndex != NameToModelColIndex(strMin) && colIndex != NameToModelColIndex(strMax))
                    return;

                //Beta distribution:
                //b     = MAX-MIN
                //m     = (MEAN-MIN)/(MAX-MEAN)
                //alpha = m*beta                                 
                double sv = data.dStdDev;
                double mx = data.dMax;
                double mn = data.dMin;
                double b = mx - mn;
                double mean = data.dMean;

                // Min 0, Max 10, mean 4 and deviation 2 give b = 10 and m = 0.667, so m/(m+1)² =
                // 0.24, and 0.24·100/4 - 1 = 5; then β = 5·0.6 = 3 and α = 2.
                double m          = mx- mean == 0 ? 0 : (mean- mn)/(mx- mean);
                double tmp        = m+1 == 0 ? 0 : 1/(m+1) ;
                double tmp2       = m+1 == 0 || sv == 0 ? 0: m/System.Math.Pow(m+1, 2)*System.Math.Pow(b,2)/System.Math.Pow(sv, 2) - 1;
                double dbeta_Beta = tmp * tmp2;

                double dalpha_Beta = m * dbeta_Beta;

                data.dalpha_Beta = dalpha_Beta;
                data.dbeta_Beta = dbeta_Beta;
            }
            else if ( nDistribution == 7 )
            {
                if ( colIndex != NameToModelColIndex(strMean) && colIndex != NameToModelColIndex(strStdDev)
                    && colIndex != NameToModelColIndex(strMin) && colIndex != NameToModelColIndex(strMax))
                    return;

                //Triangular  distribution:
                //mode     = 3*MEAN-MAX-MIN          		
                double mean = data.dMean;
                double mx = data.dMax;
                double mn = data.dMin;
                // Min 0, Max 10 and mean 4 give mode 12 - 10 - 0 = 2.
                double mode = 3f*mean-mx-mn;

                data.dmode_Tri = mode;
            }
        }
        /// <summary>
        /// Natural logarithm taken by passing e as the base. A zero argument gives negative
        /// infinity and a negative one NaN, as Math.Log does.
        /// </summary>
        private double Log_E(double dVal)
        {
            return System.Math.Log(dVal, System.Math.E);
        }
        /// <summary>
        /// Copies mean and deviation from data into the grid; the bounds are left untouched.
        /// </summary>
        private void SetMeanDevValue(int rowIndex, int colIndex, T_GMAP_CS data)
        {
            GManager.SetDataValue(rowIndex, strMean, data.dMean);
            GManager.SetDataValue(rowIndex, strStdDev, data.dStdDev);

        }
        /// <summary>
        /// Fills the deviation for the row's distribution, writing it to the grid and to data. It
        /// returns false only when the distribution cell is empty, and OnCellEditingCompleted then
        /// stops without deriving anything else.
        /// </summary>
        private bool SetDevValue(int rowIndex, int colIndex, T_GMAP_CS data)
        {
            object obj = GManager.GetDataValue(rowIndex, strDistribution);
            if (obj.ToString() == string.Empty)
                return false;

            int nDistribution = (int)obj;

            double dMean = 0, dStdDev = 0;
            obj = GManager.GetDataValue(rowIndex, strMean);
            double.TryParse(obj.ToString(), out dMean);

            obj = GManager.GetDataValue(rowIndex, strStdDev);
            double.TryParse(obj.ToString(), out dStdDev);

            double ValueStdDev = 0;
            double dDefalutCOV = 0;

            // Normal, logNormal, Gamma and Beta keep a typed deviation and otherwise default to
            // 10% of the mean, so mean 20 with deviation 0 gets 2.
            if (nDistribution == 0 || nDistribution == 1 || nDistribution == 5 || nDistribution == 6)
            {
                dDefalutCOV = 0.1 * dMean;
                ValueStdDev = dStdDev == 0 ? dDefalutCOV : dStdDev;
            }
            else if (nDistribution == 2)
            {
                // Exponential takes the deviation equal to the mean while both bounds in data are
                // zero; once bounds exist the typed deviation is kept.
                if (data.dMin == 0 && data.dMax == 0)
                    ValueStdDev = dMean;
                else
                    ValueStdDev = dStdDev;
            }
            else if (nDistribution == 3)
            {
                double dMin = 0, dMax = 0;
                obj = GManager.GetDataValue(rowIndex, strMin);
                double.TryParse(obj.ToString(), out dMin);

                obj = GManager.GetDataValue(rowIndex, strMax);
                double.TryParse(obj.ToString(), out dMax);

                // Uniform always overwrites the deviation with (max - min)/√12, so Min 0 and Max
                // 12 give about 3.464.
                dDefalutCOV = (dMax - dMin) / System.Math.Pow(12, 0.5);
                ValueStdDev = dDefalutCOV;
            }
            else if (nDistribution == 4)
            {
                double PI = System.Math.PI;
                double dTmp = (4 - PI) / PI;
                // Rayleigh defaults to mean·√((4 - π)/π) ≈ 0.5227·mean, so mean 10 with deviation
                // 0 gets about 5.227.
                dDefalutCOV = dMean * System.Math.Pow(dTmp, 0.5);
                ValueStdDev = dStdDev == 0 ? dDefalutCOV : dStdDev;
            }
            else if (nDistribution == 7)
            {
                double dMin = 0, dMax = 0;
                obj = GManager.GetDataValue(rowIndex, strMin);
                double.TryParse(obj.ToString(), out dMin);

                obj = GManager.GetDataValue(rowIndex, strMax);
                double.TryParse(obj.ToString(), out dMax);

                double dMode = data.dmode_Tri;
                // Triangular always recomputes from Min, Max and the mode held in data. Min 0, Max
                // 10 and mode 2 give 100 + 0 + 4 - 0 - 0 - 20 = 84, and √(84/18) ≈ 2.160.
                double dTmp = dMax * dMax + dMin * dMin + dMode * dMode - dMax * dMin - dMode * dMin - dMode * dMax;
                ValueStdDev = System.Math.Sqrt(dTmp / 18);
            }

            GManager.SetDataValue(rowIndex, strStdDev, ValueStdDev);

            data.dStdDev = ValueStdDev;

            return true;
        }

        /// <summary>
        /// Runs the full insert for the row and reports its result.
        /// </summary>
        private bool OnInsertRecordLocal(int rowIndex, int colIndex)
        {
            return OnInsertRecord(rowIndex);
        }

        /// <summary>
        /// Stores a partial record holding only material, parameter and distribution, under a new
        /// key. OnCellChanged uses it for rows with no stored record. The finally block releases
        /// the lock on every exit, including the early returns for empty cells.
        /// </summary>
        private bool OnInsertPartialRecord(int rowIndex, int colIndex)
        {
            uint newKey = 0;
            bool bRtn = true;
            try
            {
                LockIgnore();

                DBAdapter db = DBAdapter.GetDocPoint();
                if (db.isConnectDB() == false)
                    bRtn = false;

                T_GMAP_CS gmap = new T_GMAP_CS();
                int nArySel;
                object obj = GManager.GetDataValue(rowIndex, strMaterial);
                if (DBNull.Value.Equals(obj))
                {
                    EmptyDataErrorMessage(strMaterial);
                    return false;
                }
                if (!int.TryParse(obj.ToString(), out nArySel))
                    return false;
                // The combo value is a position in _refGmatKList, turned into the material key
                // here.
                gmap.GmatK = _refGmatKList[nArySel];

                obj = GManager.GetDataValue(rowIndex, strParameter);
                if (DBNull.Value.Equals(obj))
                {
                    EmptyDataErrorMessage(strParameter);
                    return false;
                }
                if (!int.TryParse(obj.ToString(), out nArySel))
                    return false;
                gmap.nParameter = nArySel;

                obj = GManager.GetDataValue(rowIndex, strDistribution);
                if (DBNull.Value.Equals(obj))
                {
                    EmptyDataErrorMessage(strDistribution);
                    return false;
                }
                if (!int.TryParse(obj.ToString(), out nArySel))
                    return false;
                gmap.nDistribution = nArySel;

                newKey = db.attrAdapter.GetNewGmapKey();
                if (db.attrAdapter.AddGmap(newKey, gmap) == false)
                    bRtn = false;
            }
            finally
            {
                UnLockIgnore();
            }

            #region Refrash Grid Data
            // The new key is written to the row only after a successful add, so later edits of the
            // row find the stored record.
            if (bRtn)
                GManager.SetDataValue(rowIndex, strKey, newKey);
            #endregion Refrash Grid Data


            return bRtn;
        }

        /// <summary>
        /// Reads the row's stored key. When the key cell is empty or not a number, it returns the
        /// adapter's next free key instead, so callers always get a key but cannot tell a stored
        /// row from a new one by the value alone.
        /// </summary>
        private uint GetKeybyRow(int rowIndex)
        {
            uint uKey = 0;
            bool bRtn = true;

            object obj = GManager.GetDataValue(rowIndex, strKey);
            if (DBNull.Value.Equals(obj))
                bRtn = false;
            if (!uint.TryParse(obj.ToString(), out uKey))
                bRtn = false;

            DBAdapter db = DBAdapter.GetDocPoint();
            if ( bRtn == false )
            {
                uKey = db.attrAdapter.GetNewGmapKey();
            }
            return uKey;
        }

        /// <summary>
        /// Deletes the stored record of the grid's last row through OnDeleteRecord and always
        /// returns true.
        /// </summary>
        public bool DeleteLastRow()
        {
            int lastRow = GManager.GetRowCount() - 1;
            OnDeleteRecord(lastRow, lastRow);
            return true;
        }
        #region GridPre Event Handler
        /// <summary>
        /// Wired to Load in InitializeComponent, so the records are read once the control first
        /// loads rather than in the constructor.
        /// </summary>
        void OnLoadForm(object sender, System.EventArgs e)
        {
            Data2Dlg();
        }

        void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// Reads every cell of the row into GmapD, derives dependent values, validates and then
        /// adds or modifies the record. Any empty or unparsable cell stops it with false before the
        /// database is touched.
        /// </summary>
        bool OnInsertRecord(int rowIndex)
        {
            uint newKey = 0;
            int nArySel;
            bool bRtn = true;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                bRtn = false;

            // The row counts as new when its key equals the next free key, which is what
            // GetKeybyRow yields for a row with no stored key. Only then is GmapD reset; otherwise
            // the existing key is reused and GmapD's extra parameters are kept.
            uint uKey = GetKeybyRow(rowIndex);
            newKey = db.attrAdapter.GetNewGmapKey();
            bool bAdd = true;
            if (uKey == newKey)
            {
                GmapD.Initialize();
            }
            else
            {
                bAdd = false;
                newKey = uKey;
            }

            object objMaterialModel = GManager.GetDataValue(rowIndex, strMaterial);
            if (DBNull.Value.Equals(objMaterialModel))
            {
                EmptyDataErrorMessage(strMaterial);
                return false;
            }
            if (!int.TryParse(objMaterialModel.ToString(), out nArySel))
                return false;
            GmapD.GmatK = _refGmatKList[nArySel];

            object objParam = GManager.GetDataValue(rowIndex, strParameter);
            if (DBNull.Value.Equals(objParam))
            {
                EmptyDataErrorMessage(strParameter);
                return false;
            }
            if (!int.TryParse(objParam.ToString(), out nArySel))
                return false;
            GmapD.nParameter = nArySel;

            object objDistribution = GManager.GetDataValue(rowIndex, strDistribution);
            if (DBNull.Value.Equals(objDistribution))
            {
                EmptyDataErrorMessage(strDistribution);
                return false;
            }

            if (!int.TryParse(objDistribution.ToString(), out nArySel))
                return false;
            GmapD.nDistribution = nArySel;

            
            object obj = GManager.GetDataValue(rowIndex, strMean);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMean);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMean))
                return false;

            obj = GManager.GetDataValue(rowIndex, strStdDev);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strStdDev);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dStdDev))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMin);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMin);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMin))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMax);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMax);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMax))
                return false;


            obj = GManager.GetDataValue(rowIndex, strCorrelationChk);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelationChk);
                return false;
            }
            GmapD.bCorrelatation = (bool)obj;

            obj = GManager.GetDataValue(rowIndex, strCorrelation);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelation);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dCorrelatation))
                return false;


            // Advanced is required and must parse, but its value is not stored.
            double dValue = 0;
            obj = GManager.GetDataValue(rowIndex, strAdvanced);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strAdvanced);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out dValue))
                return false;




            try
            {
                LockIgnore();
                // Uniform runs the editing pass from column 1 to refresh the midpoint mean and
                // deviation. Triangular runs it from column 7, the Max column, so the mode is
                // re-derived before its deviation. That pass replaces GmapD with the rebuilt row.
                if ( GmapD.nDistribution == 3 )/*Uniform*/
                {
                    GManager.CurrentCellMoveTo( rowIndex, 1 );
                    OnCellEditingCompleted( rowIndex, 1 );
                }
                else if ( GmapD.nDistribution == 7 )/*Triangular*/
                {
                    OnCellEditingCompleted( rowIndex, 7 );
                }

                // The key passed here lets the duplicate scan skip this row's own stored record.
                if ( CheckParameterToOtherRow( newKey, GmapD, true ) )
                {
                    // Fills the deviation once more (a zero deviation picks up its default) just
                    // before storing.
                    int index = NameToModelColIndex( strMin );
                    SetDevValue( rowIndex, index, GmapD );
                    if ( bAdd )
                    {
                        if ( db.attrAdapter.AddGmap( newKey, GmapD ) == false )
                            bRtn = false;
                    }
                    else if ( db.attrAdapter.ModifyGmap( newKey, GmapD ) == false )
                        bRtn = false;

                    // After a successful store the Cohesion or Friction partner row receives the
                    // same correlation.
                    if ( bRtn )
                        Set_Cohecion_Friction_ToOtherRow( newKey, GmapD );
                }
                else
                {
                    // A refused row leaves no record: the partial one OnInsertPartialRecord stored for it goes.
                    if ( !bAdd )
                        db.attrAdapter.DelGmap( newKey );
                    bRtn = false;
                }

            }
            finally
            {
                UnLockIgnore();
            }
            #region Refrash Grid Data
            if (bRtn)
                GManager.SetDataValue(rowIndex, strKey, newKey);
            #endregion Refrash Grid Data
           
            return bRtn;
        }

        /// <summary>
        /// Same reading and validation as OnInsertRecord, but it takes the key straight from the
        /// key cell and chooses between modify and add by whether a record with that key exists.
        /// DBKeyPrevious is ignored. A failed validation returns false while the finally block
        /// still unlocks.
        /// </summary>
        bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            int nArySel;

            object objMaterialModel = GManager.GetDataValue(rowIndex, strMaterial);
            if (DBNull.Value.Equals(objMaterialModel))
            {
                EmptyDataErrorMessage(strMaterial);
                return false;
            }
            if (!int.TryParse(objMaterialModel.ToString(), out nArySel))
                return false;
            GmapD.GmatK = _refGmatKList[nArySel];

            object objParam = GManager.GetDataValue(rowIndex, strParameter);
            if (DBNull.Value.Equals(objParam))
            {
                EmptyDataErrorMessage(strParameter);
                return false;
            }
            if (!int.TryParse(objParam.ToString(), out nArySel))
                return false;
            GmapD.nParameter = nArySel;

            object objDistribution = GManager.GetDataValue(rowIndex, strDistribution);
            if (DBNull.Value.Equals(objDistribution))
            {
                EmptyDataErrorMessage(strDistribution);
                return false;
            }
            if (!int.TryParse(objDistribution.ToString(), out nArySel))
                return false;
            GmapD.nDistribution = nArySel;


            
            object obj = GManager.GetDataValue(rowIndex, strMean);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMean);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMean))
                return false;

            obj = GManager.GetDataValue(rowIndex, strStdDev);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strStdDev);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dStdDev))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMin);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMin);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMin))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMax);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMax);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dMax))
                return false;


            obj = GManager.GetDataValue(rowIndex, strCorrelationChk);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelationChk);
                return false;
            }
            GmapD.bCorrelatation = (bool)obj;

            obj = GManager.GetDataValue(rowIndex, strCorrelation);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelation);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out GmapD.dCorrelatation))
                return false;

            bool bRtn = true;
            try
            {
                LockIgnore();
                uint uKey = 0;
                obj = GManager.GetDataValue(rowIndex, strKey);
                if (DBNull.Value.Equals(obj))
                    bRtn = false;
                if (!uint.TryParse(obj.ToString(), out uKey))
                    bRtn = false;

                // Only Triangular is re-derived here, from the Max column, so its mode and
                // deviation match the bounds before validation.
                if ( GmapD.nDistribution == 7 )/*Triangular*/
                {
                    OnCellEditingCompleted( rowIndex, 7 );
                }

                DBAdapter db = DBAdapter.GetDocPoint();
                if (db.isConnectDB() == false)
                    bRtn = false;

                if (CheckParameterToOtherRow(uKey, GmapD, true) == true)
                {
                    T_GMAP_CS gmap = new T_GMAP_CS();
                    if (db.attrAdapter.GetGmap(uKey, gmap))
                    {
                        if (db.attrAdapter.ModifyGmap(uKey, GmapD) == false)
                            bRtn = false;
                    }
                    else if (db.attrAdapter.AddGmap(uKey, GmapD) == false)
                        bRtn = false;

                    if (bRtn)
                        Set_Cohecion_Friction_ToOtherRow(uKey, GmapD);
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                UnLockIgnore();
            }

            return bRtn;
        }

        /// <summary>
        /// Reads material, parameter, distribution, mean, deviation, bounds and correlation of a
        /// row into data and leaves the extra parameters alone. It stops with false at the first
        /// empty or unparsable cell, showing the empty-cell message for empty ones.
        /// </summary>
        bool GetRowData(int rowIndex, T_GMAP_CS data)
        {
            int nArySel;

            object objMaterialModel = GManager.GetDataValue(rowIndex, strMaterial);
            if (DBNull.Value.Equals(objMaterialModel))
            {
                EmptyDataErrorMessage(strMaterial);
                return false;
            }
            if (!int.TryParse(objMaterialModel.ToString(), out nArySel))
                return false;
            data.GmatK = _refGmatKList[nArySel];

            object objParam = GManager.GetDataValue(rowIndex, strParameter);
            if (DBNull.Value.Equals(objParam))
            {
                EmptyDataErrorMessage(strParameter);
                return false;
            }
            if (!int.TryParse(objParam.ToString(), out nArySel))
                return false;
            data.nParameter = nArySel;

            object objDistribution = GManager.GetDataValue(rowIndex, strDistribution);
            if (DBNull.Value.Equals(objDistribution))
            {
                EmptyDataErrorMessage(strDistribution);
                return false;
            }
            if (!int.TryParse(objDistribution.ToString(), out nArySel))
                return false;
            data.nDistribution = nArySel;


            
            object obj = GManager.GetDataValue(rowIndex, strMean);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMean);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out data.dMean))
                return false;

            obj = GManager.GetDataValue(rowIndex, strStdDev);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strStdDev);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out data.dStdDev))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMin);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMin);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out data.dMin))
                return false;

            obj = GManager.GetDataValue(rowIndex, strMax);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strMax);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out data.dMax))
                return false;


            obj = GManager.GetDataValue(rowIndex, strCorrelationChk);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelationChk);
                return false;
            }
            data.bCorrelatation = (bool)obj;

            obj = GManager.GetDataValue(rowIndex, strCorrelation);
            if (DBNull.Value.Equals(obj))
            {
                EmptyDataErrorMessage(strCorrelation);
                return false;
            }
            if (!double.TryParse(obj.ToString(), out data.dCorrelatation))
                return false;

            return true;

        }
        /// <summary>
        /// Deletes the stored records for grid rows top to bottom. It stops with false at the first
        /// row whose key cell is empty or not a number, and otherwise returns the result of the
        /// last delete.
        /// </summary>
        bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;
            bool bRtn = false;

            for (int i = top; i <= bottom; i++)
            {
                object obj = GManager.GetDataValue(i, strKey);
                if (DBNull.Value.Equals(obj))
                    return false;

                uint uKey=0;
                if (!uint.TryParse(obj.ToString(), out uKey))
                    return false;

                try
                {
                    // Suppression is keyed to this record and the delete command only, and it is
                    // released even when the delete throws.
                    LockIgnore(uKey, D_CMD.GMAP_DEL);
                    bRtn = db.attrAdapter.DelGmap(uKey);
                }
                finally
                {
                    UnLockIgnore();
                }

            }
            return bRtn;
        }

        /// <summary>
        /// Stores pasted cells. When GManager.IsAddNew() is true, each pasted row becomes a new
        /// record under a fresh key. Otherwise the pasted block overwrites existing rows from
        /// rowIndex and colIndex onward. Either path validates every record first and writes to the
        /// database before touching the grid, and any empty or unparsable value aborts the whole
        /// paste with false.
        /// </summary>
        bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter _DB = DBAdapter.GetDocPoint();
            _DB.isConnectDB();
            List<T_GMAP_CS> aData = new List<T_GMAP_CS>();
            List<uint> aChkKey = new List<uint>();
            object obj;

            int nRow = dt.Rows.Count;
            int nCol = dt.Columns.Count;

            if ( GManager.IsAddNew() )
            {
                if ( nCol < 1 )
                    return false;

                aData.Clear();
                for ( int i = 0; i < nRow; i++ )
                {
                    double dValue = 0;
                    T_GMAP_CS data = new T_GMAP_CS();
                    data.Initialize();
                    // Pasted columns map from table column 0 no matter where the paste started: 0
                    // material position, 1 parameter, 2 distribution, 3 to 6 mean, deviation, min
                    // and max, 7 the check (read as text, so only True or TRUE sets it), 8
                    // coefficient, 9 advanced. Each row starts from Initialize() defaults.
                    for ( int j = nCol - 1; j > -1; j-- )
                    {
                        obj = dt.Rows[i][j];
                        if ( DBNull.Value.Equals( obj ) )
                            return false;

                        int nValue = 0;

                        if ( j == 0 )
                        {
                            if ( !int.TryParse( obj.ToString(), out nValue ) )
                                return false;
                            if ( ( nValue < 0 ) || ( nValue >= _refGmatKList.Length ) )
                                return false;

                            data.GmatK = _refGmatKList[nValue];
                        }
                        else if ( j == 1 )
                        {
                            if ( !int.TryParse( obj.ToString(), out nValue ) )
                                return false;

                            data.nParameter = nValue;
                        }
                        else if ( j == 2 )
                        {
                            if ( !int.TryParse( obj.ToString(), out nValue ) )
                                return false;

                            data.nDistribution = nValue;
                        }
                        else if ( j == 3 )
                        {
                            if ( !double.TryParse( obj.ToString(), out data.dMean ) )
                                return false;
                        }
                        else if ( j == 4 )
                        {
                            if ( !double.TryParse( obj.ToString(), out data.dStdDev ) )
                                return false;
                        }
                        else if ( j == 5 )
                        {
                            if ( !double.TryParse( obj.ToString(), out data.dMin ) )
                                return false;
                        }
                        else if ( j == 6 )
                        {
                            if ( !double.TryParse( obj.ToString(), out data.dMax ) )
                                return false;
                        }
                        else if ( j == 7 )
                        {
                            String strVal = obj.ToString();
                            data.bCorrelatation = (strVal == "TRUE" || strVal == "True") ? true : false;
                        }
                        else if ( j == 8 )
                        {
                            if ( !double.TryParse( obj.ToString(), out data.dCorrelatation ) )
                                return false;
                        }
                        else if ( j == 9 )
                        {
                            if ( !double.TryParse( obj.ToString(), out dValue ) )
                                return false;
                        }
                    }
                    aData.Add( data );
                    // New keys follow on from the next free key: with keys up to 4 stored, the two
                    // pasted rows get keys 5 and 6.
                    uint uNewKey = (uint)( _DB.attrAdapter.GetNewGmapKey() + i );
                    aChkKey.Add( uNewKey );
                }

                if ( !CheckParameterToMultiRow( aChkKey, aData ) )
                    return false;



                // All records are added in one call, and the grid rows are inserted only after
                // that call succeeds.
                if ( _DB.attrAdapter.AddGmap( aChkKey, aData ) == false )
                    return false;

                DataRow dr = null;
                GManager.BeginUpdate();
                for ( int i = 0; i < aData.Count; i++ )
                {
                    // A failed grid insert ends the update and returns false, although the records
                    // are already stored.
                    dr = GManager.GetNewRow();
                    dr[0] = GetGMatComboNum( aData[i].GmatK );
                    dr[1] = aData[i].nParameter;
                    dr[2] = aData[i].nDistribution;
                    dr[3] = aData[i].dMean;
                    dr[4] = aData[i].dStdDev;
                    dr[5] = aData[i].dMin;
                    dr[6] = aData[i].dMax;
                    dr[7] = aData[i].bCorrelatation;
                    dr[8] = aData[i].dCorrelatation;
                    dr[9] = 0.0;
                    dr[10] = aChkKey[i];
                    if ( GManager.InsertRecord( dr ) == false )
                    {
                        GManager.EndUpdate();
                        return false;
                    }
                }
                GManager.EndUpdate();
                GManager.Refresh();
            }
            else
            {
                aData.Clear();
                aChkKey.Clear();
                // Starts from the full current contents of each target row, read through the same
                // column names, so cells outside the pasted block keep their values.
                for ( int i = 0; i < nRow; i++ )
                {
                    T_GMAP_CS data = new T_GMAP_CS();
                    int nValue = 0;
                    uint uValue = 0;
                    uint uStoredKey = 0;
                    if (uint.TryParse(GManager.GetDataValue(rowIndex + i, 11).ToString(), out uStoredKey))
                        _DB.attrAdapter.GetGmap(uStoredKey, data);
                    obj = GManager.GetDataValue(rowIndex + i, strMaterial);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!int.TryParse(obj.ToString(), out nValue))
                        return false;
                    data.GmatK = _refGmatKList[nValue];
            
                    obj = GManager.GetDataValue(rowIndex + i, strParameter);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!int.TryParse(obj.ToString(), out nValue))
                        return false;
                    data.nParameter = nValue;

                    obj = GManager.GetDataValue(rowIndex + i, strDistribution);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!int.TryParse(obj.ToString(), out nValue))
                        return false;
                    data.nDistribution = nValue;
            
                    obj = GManager.GetDataValue(rowIndex + i, strMean);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out data.dMean))
                        return false;
            
                    obj = GManager.GetDataValue(rowIndex + i, strStdDev);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out data.dStdDev))
                        return false;
            
                    obj = GManager.GetDataValue(rowIndex + i, strMin);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out data.dMin))
                        return false;
            
                    obj = GManager.GetDataValue(rowIndex + i, strMax);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out data.dMax))
                        return false;
            

                    obj = GManager.GetDataValue(rowIndex + i, strCorrelationChk);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    data.bCorrelatation = (bool)obj;
            
                    obj = GManager.GetDataValue(rowIndex + i, strCorrelation);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out data.dCorrelatation))
                        return false;

                    // The stored key comes from grid column 11, the hidden key column.
                    obj = GManager.GetDataValue(rowIndex + i, 11);
                    if (DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!uint.TryParse(obj.ToString(), out uValue))
                        return false;

            
            
                    aChkKey.Add(uValue);
                    aData.Add(data);
                }
            

                double dValue = 0;
                // Grid column colIndex + j picks the field to overwrite: 1 material, 2 parameter,
                // 3 distribution, 4 mean, 5 deviation, 6 min, 7 max, 8 check, 9 coefficient.
                // Pasting two cells at column 4 therefore replaces mean and deviation.
                for (int i = 0; i < nRow; i++)
                {
                    for (int j = nCol - 1; j > -1; j--)
                    {
                        obj = dt.Rows[i][j];

                        int nValue = 0;
                        if (colIndex + j == 1)
                        {
                            if (!int.TryParse(obj.ToString(), out nValue))
                                return false;
                            if ((nValue < 0) || (nValue >= _refGmatKList.Length))
                                return false;

                            aData[i].GmatK = _refGmatKList[nValue];
                        }
                        else if (colIndex + j == 2)
                        {
                            if (!int.TryParse(obj.ToString(), out nValue))
                                return false;

                            aData[i].nParameter = nValue;
                        }
                        else if (colIndex + j == 3)
                        {
                            if (!int.TryParse(obj.ToString(), out nValue))
                                return false;

                            aData[i].nDistribution = nValue;
                        }
                        else if (colIndex + j == 4)
                        {
                            if (!double.TryParse(obj.ToString(), out aData[i].dMean))
                                return false;
                        }
                        else if (colIndex + j == 5)
                        {
                            if (!double.TryParse(obj.ToString(), out aData[i].dStdDev))
                                return false;
                        }
                        else if (colIndex + j == 6)
                        {
                            if (!double.TryParse(obj.ToString(), out aData[i].dMin))
                                return false;
                        }
                        else if (colIndex + j == 7)
                        {
                            if (!double.TryParse(obj.ToString(), out aData[i].dMax))
                                return false;
                        }
                        else if (colIndex + j == 8)
                        {
                            // The check arrives as text and is cast straight to string; only
                            // "TRUE" or "True" sets it, so "true" or "1" clears it.
                            String strVal = (String)obj;
                            aData[i].bCorrelatation =
                                (strVal == "TRUE" || strVal == "True") ? true : false;
                        }
                        else if (colIndex + j == 9)
                        {
                            if (!double.TryParse(obj.ToString(), out aData[i].dCorrelatation))
                                return false;
                        }
                        else if (colIndex + j == 10)
                        {
                            if (!double.TryParse(obj.ToString(), out dValue))
                                return false;
                        }
                    }

                }

                if (CheckParameterToMultiRow(aChkKey, aData) == false)
                    return false;

                if (!_DB.attrAdapter.ModifyGmap(aChkKey, aData))
                    return false;

                GManager.BeginUpdate();
                // Unique constraints are locked while raw cells are copied, so rows that briefly
                // repeat values during the copy are accepted.
                GManager.LockUniqueContraints();
                DataTable dtTmp = GManager.GetDataTable();

                for ( int row = 0; row < nRow; row++ )
                {
                    for ( int col = 0; col < nCol && colIndex - 1 + col < dtTmp.Columns.Count; col++ )
                    {
                        // Grid rows and columns are offset by one from the table's, so a paste at
                        // grid row 3, column 4 writes table row 2, column 3, which is the mean.
                        dtTmp.Rows[rowIndex - 1 + row][colIndex - 1 + col] = dt.Rows[row][col];
                    }
                }
                GManager.EndUpdate();
                GManager.UnLockUniqueContraints();
            }

            GManager.Refresh();
            return true;
        }



        void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
         
        }

        /// <summary>
        /// Forwards help requests to the main form when the database is connected and a main form
        /// exists; otherwise they are dropped.
        /// </summary>
        void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return;

            FormMainBase mb = db.CtrlManager.FormMain;
            if (mb != null)
                mb.ExecuteOnlineHelp(sender, hlpevent);
        }

        /// <summary>
        /// Set when the Advanced dialog closes with OK. The next paint of the row whose key equals
        /// kye_Button copies GmapD's mean and deviation into that row and clears the flag.
        /// </summary>
        bool bIsButton = false;
        uint kye_Button = 0;

        /// <summary>
        /// Handles the Advanced button. It is ignored for rows beyond the last and disabled for
        /// Normal, logNormal and Uniform, matching the greyed button drawn by
        /// OnPrepareViewStyleInfo. On OK it writes the dialog's mean and deviation back, derives
        /// bounds for a still-empty row, and stores the record.
        /// </summary>
        void OnGridButtonClicked(int rowIndex, int colIndex)
        {
            int nRowCount = GManager.GetRowCount();
            if (rowIndex >= nRowCount)
            {
                return;
            }

            bool bAdv = true;
            GridModel pGridModel = GManager.GetGridModel();
            object obj = GManager.GetDataValue(rowIndex, strDistribution);
            int nDistributionType = (int)obj;

            if (nDistributionType == 0 || nDistributionType == 1 || nDistributionType == 3)
            {
                bAdv = false;
            }

            int index = NameToModelColIndex(strAdvanced);
            GManager.CurrentCellMoveTo(rowIndex, index);

            // Grid column 10 is Advanced, table column 9 shifted by the header column.
            if (colIndex == 10)  //Advanced
            {

                if (bAdv)
                {

                    DBAdapter db = DBAdapter.GetDocPoint();
                    db.isConnectDB();
                    uint uKey = GetKeybyRow(rowIndex);

                    T_GMAP_CS gmapLoad = new T_GMAP_CS();
                    T_GMAP_CS gmapNew = new T_GMAP_CS();
                    T_GMAP_CS gmapDB = new T_GMAP_CS();
                    
                    // gmapNew goes to the dialog and gmapDB keeps the row as it was, including the
                    // stored extra parameters, so the code can tell afterwards whether the row had
                    // any statistics.
                    GetRowData(rowIndex, gmapNew);
                    GetRowData(rowIndex, gmapDB);

                    bool _bFind = false;
                    if (db.attrAdapter.GetGmap(uKey, gmapLoad))
                    {
                        _bFind = true;

                        // Each pair of extra parameters comes from the stored record unless both
                        // stored values are zero; in that case GmapD's values are used, so
                        // parameters derived during editing but not yet saved still reach the
                        // dialog.
                        gmapNew.dgamma_Expo = gmapLoad.dgamma_Expo == 0 && gmapLoad.da_Expo == 0 ? GmapD.dgamma_Expo : gmapLoad.dgamma_Expo;
                        gmapNew.da_Expo = gmapLoad.dgamma_Expo == 0 && gmapLoad.da_Expo == 0 ? GmapD.da_Expo : gmapLoad.da_Expo;
                        
                        gmapNew.dalpha_Rayl = gmapLoad.dalpha_Rayl == 0 && gmapLoad.da_Rayl == 0 ? GmapD.dalpha_Rayl : gmapLoad.dalpha_Rayl;
                        gmapNew.da_Rayl = gmapLoad.dalpha_Rayl == 0 && gmapLoad.da_Rayl == 0 ? GmapD.da_Rayl : gmapLoad.da_Rayl;
                        
                        gmapNew.dalpha_Gamm = gmapLoad.dalpha_Gamm == 0 && gmapLoad.dbeta_Gamm == 0 ? GmapD.dalpha_Gamm : gmapLoad.dalpha_Gamm;
                        gmapNew.dbeta_Gamm = gmapLoad.dalpha_Gamm == 0 && gmapLoad.dbeta_Gamm == 0 ? GmapD.dbeta_Gamm : gmapLoad.dbeta_Gamm;
                        
                        gmapNew.dalpha_Beta = gmapLoad.dalpha_Beta == 0 && gmapLoad.dbeta_Beta == 0 ? GmapD.dalpha_Beta : gmapLoad.dalpha_Beta;
                        gmapNew.dbeta_Beta = gmapLoad.dalpha_Beta == 0 && gmapLoad.dbeta_Beta == 0 ? GmapD.dbeta_Beta : gmapLoad.dbeta_Beta;

                        gmapNew.dmode_Tri = gmapLoad.dmode_Tri == 0 ? GmapD.dmode_Tri : gmapLoad.dmode_Tri;


                        gmapDB.dgamma_Expo = gmapLoad.dgamma_Expo;
                        gmapDB.da_Expo = gmapLoad.da_Expo;
                        gmapDB.dalpha_Rayl = gmapLoad.dalpha_Rayl;
                        gmapDB.da_Rayl = gmapLoad.da_Rayl;
                        gmapDB.dalpha_Gamm = gmapLoad.dalpha_Gamm;
                        gmapDB.dbeta_Gamm = gmapLoad.dbeta_Gamm;
                        gmapDB.dalpha_Beta = gmapLoad.dalpha_Beta;
                        gmapDB.dbeta_Beta = gmapLoad.dbeta_Beta;
                        gmapDB.dmode_Tri = gmapLoad.dmode_Tri;
                    }

                    bIsButton = false;

                    GroundMaterialStatisticAdvancedParm_Exponential dlg = new GroundMaterialStatisticAdvancedParm_Exponential(uKey, nDistributionType, gmapNew);
                    dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
                    if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        int index2 = NameToModelColIndex(strAdvanced);
                        GManager.CurrentCellMoveTo(rowIndex, index2);

                        // A row whose mean, deviation, min and max were all zero also gets its
                        // bounds derived from the dialog's values; otherwise only mean and
                        // deviation are written and the bounds stay as they are.
                        if (gmapDB.dMean == 0 && gmapDB.dStdDev == 0 && gmapDB.dMin == 0 && gmapDB.dMax == 0)
                        {
                            SetMeanDevValue(rowIndex, colIndex, gmapNew);
                            SetMaxMinValue(rowIndex, colIndex, gmapNew);
                            GmapD = gmapNew;
                        }
                        else
                        {
                            SetMeanDevValue(rowIndex, colIndex, gmapNew);
                            GmapD = gmapNew;
                        }
                        // The flag and key are set before storing, so the next paint of this row
                        // reapplies the dialog's mean and deviation.
                        bIsButton = true;
                        kye_Button = uKey;

                        // Rows already in the database are modified and new ones inserted, each
                        // under the same validation as a normal edit.
                        if ( _bFind == true)
                            OnModifyRecord(rowIndex, null);
                        else
                            OnInsertRecord(rowIndex);
                    }
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Only changes to material, parameter or distribution store anything at once: the record
        /// is modified when the row's key exists, otherwise a partial record is added. Numeric
        /// cells are stored through the editing and record callbacks instead.
        /// </summary>
        void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            T_GMAP_CS data = new T_GMAP_CS();
            DBAdapter _DB = DBAdapter.GetDocPoint();
            _DB.isConnectDB();
            GManager.BeginUpdate();
            uint uKey = GetKeybyRow(rowIndex);
            if (colIndex == NameToModelColIndex(strMaterial) || colIndex == NameToModelColIndex(strParameter) ||
                colIndex == NameToModelColIndex(strDistribution))
            {
                if (_DB.attrAdapter.GetGmap(uKey, data))
                {
                    OnModifyRecord(rowIndex, null);
                }
                else
                {
                    OnInsertPartialRecord(rowIndex, colIndex);
                }
            }
            GManager.EndUpdate();
            GManager.Refresh();
        }

        /// <summary>
        /// Styles each data cell as it is painted, so enabled states follow the row's current
        /// distribution and parameter without being stored anywhere. The header row, out-of-range
        /// rows and the row-header column are skipped.
        /// </summary>
        void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            int nRow = e.RowIndex;
            int nCol = e.ColIndex;
            int nTotalCnt = GManager.GetRowCount();
            if (nRow == 0)
                return;

            if (nRow < 0 || nRow >= nTotalCnt)
                return;

            if (nCol < 1)
                return;

            // Applies the Advanced dialog's mean and deviation once, to the row whose key was
            // recorded on OK.
            if (bIsButton && kye_Button == GetKeybyRow(nRow))
            {
                bIsButton = false;
                GManager.SetDataValue(nRow, strMean, GmapD.dMean);
                GManager.SetDataValue(nRow, strStdDev, GmapD.dStdDev);
            }

            // Uniform derives its mean from the bounds, so the Mean cell is read-only for it.
            if (nCol == NameToModelColIndex(strMean))
            {
                object obj = GManager.GetDataValue(nRow, strDistribution);
                int nDistributionType = (int)obj;
                if (nDistributionType == 3)
                {
                    SetDisable(e.Style);
                }
                else
                {
                    SetEnable(e.Style);
                }
            }
            // Uniform and Triangular compute the deviation themselves, so Std.Dev is read-only for
            // both.
            if (nCol == NameToModelColIndex(strStdDev))
            {
                object obj = GManager.GetDataValue(nRow, strDistribution);
                int nDistributionType = (int)obj;
                if (nDistributionType == 3 || nDistributionType == 7)
                {
                    SetDisable(e.Style);
                }
                else
                {
                    SetEnable(e.Style);
                }
            }
            // The correlation check is usable only on Cohesion and Friction rows, the two
            // parameters that share correlation through Set_Cohecion_Friction_ToOtherRow.
            if (nCol == NameToModelColIndex(strCorrelationChk))
            {
                object obj = GManager.GetDataValue(nRow, strParameter);
                int nParameterType = (int)obj;
                if (nParameterType == 1 ||
                    nParameterType == 2)
                {
                    SetEnable(e.Style);
                }
                else
                {
                    SetDisable(e.Style);
                }
            }

            // The coefficient is editable only on Cohesion or Friction rows whose check is ticked.
            if (nCol == NameToModelColIndex(strCorrelation))
            {
                object obj = GManager.GetDataValue(nRow, strParameter);
                int nParameterType = (int)obj;
                if (nParameterType == 1 ||
                    nParameterType == 2)
                {
                    obj = GManager.GetDataValue(nRow, strCorrelationChk);
                    bool bChkCorrelation = (bool)obj;

                    if (bChkCorrelation == true)
                        SetEnable(e.Style);
                    else
                        SetDisable(e.Style);
                }
                else
                {
                    SetDisable(e.Style);
                }
            }



            if (nCol == NameToModelColIndex(strAdvanced))
            {
                GridModel pGridModel = GManager.GetGridModel();

                object obj = GManager.GetDataValue(nRow, strDistribution);
                int nDistributionType = (int)obj;

                if (nDistributionType == 0 || nDistributionType == 1 || nDistributionType == 3)
                {
                    e.Style.Enabled = false;
                    e.Style.TextColor = Color.Black;
                    e.Style.BackColor = Color.DarkGray;
                    e.Style.CellAppearance = GridCellAppearance.Flat;
                    e.Style.Clickable = false;
                    e.Style.ReadOnly = true;
                }
                else
                {
                    e.Style.Enabled = true;
                    e.Style.TextColor = Color.Black;
                    e.Style.CellAppearance = GridCellAppearance.Raised;
                    e.Style.Clickable = true;
                    e.Style.ReadOnly = false;
                }
            }
        }
        
        /// <summary>
        /// Derives the dependent values of a row after an edit and updates GmapD. It reads the row,
        /// adds GmapD's extra parameters, runs the derivation steps in the order the distribution
        /// needs, then writes the row's key back. For a row without a stored key, GetKeybyRow's
        /// next free key is written into it.
        /// </summary>
        void OnCellEditingCompleted(int rowIndex, int colIndex)
        {
            T_GMAP_CS rowData = new T_GMAP_CS();
            DBAdapter db = DBAdapter.GetDocPoint();
            uint uKey = GetKeybyRow(rowIndex);


            db.isConnectDB();
            GetRowData(rowIndex, rowData);



            // The grid has no cells for the extra parameters, so they come from GmapD, which holds
            // the last derived or loaded set.
            rowData.dgamma_Expo = GmapD.dgamma_Expo;
            rowData.da_Expo = GmapD.da_Expo;

            rowData.dalpha_Rayl = GmapD.dalpha_Rayl;
            rowData.da_Rayl = GmapD.da_Rayl;

            rowData.dalpha_Gamm = GmapD.dalpha_Gamm;
            rowData.dbeta_Gamm = GmapD.dbeta_Gamm;

            rowData.dalpha_Beta = GmapD.dalpha_Beta;
            rowData.dbeta_Beta = GmapD.dbeta_Beta;

            rowData.dmode_Tri = GmapD.dmode_Tri;

            // Triangular sets bounds first, then the mode from mean and bounds, and only then the
            // deviation, because its deviation formula uses the mode.
            if ( rowData.nDistribution == 7 )
            {
                SetMaxMinValue( rowIndex, colIndex, rowData );
                SetAdvancedValue( rowIndex, colIndex, rowData );
                SetDevValue( rowIndex, colIndex, rowData );
            }
            else
            {
                // An empty distribution cell stops everything here, before any other value is
                // derived.
                if ( SetDevValue( rowIndex, colIndex, rowData ) == false )
                    return;

                if ( rowData.nDistribution == 3 )
                {
                    SetMeanValue( rowIndex, colIndex, rowData );
                }
                else if ( rowData.nDistribution == 6 )
                {
                    // Beta needs its bounds before its shape parameters, because both α and β are
                    // computed from min and max.
                    SetMaxMinValue( rowIndex, colIndex, rowData );
                    SetAdvancedValue( rowIndex, colIndex, rowData );
                }
                else
                {
                    // Exponential and Rayleigh bounds are built from their shift and scale, so the
                    // extra parameters must be derived before the bounds.
                    SetAdvancedValue( rowIndex, colIndex, rowData );
                    SetMaxMinValue( rowIndex, colIndex, rowData );
                }
            }

            // The row's derived record becomes the shared record that the insert, modify and
            // button paths read next.
            GmapD = rowData;
            GManager.SetDataValue(rowIndex, strKey, uKey);

        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer container if one was created; the grid itself is a child control
        /// and is disposed with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid control, its base styles and the control's size, and wires the Load
        /// event that fills the grid. The 52 designer column and row size entries are replaced at
        /// run time by the widths and header height set in InitializeTable.
        /// </summary>
        private void InitializeComponent()
        {
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.ProbGrid = new MIDASGridPreComponent();
            this.SuspendLayout();
            // 
            // ProbGrid
            // 
            this.ProbGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "NORBEVIA Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            this.ProbGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.ProbGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ProbGrid.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
            new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 36)});
            this.ProbGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.ProbGrid.HScrollBehavior = GridScrollbarMode.Automatic;
            this.ProbGrid.Location = new System.Drawing.Point(2, 3);
            this.ProbGrid.Name = "ProbGrid";
            this.ProbGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
            new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21)});
            this.ProbGrid.Size = new System.Drawing.Size(728, 461);
            this.ProbGrid.TabIndex = 11;
            this.ProbGrid.VScrollBehavior = GridScrollbarMode.Automatic;
            // 
            // GroundMaterialStatisticProbPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ProbGrid);
            this.Name = "GroundMaterialStatisticProbPage";
            this.Size = new System.Drawing.Size(734, 470);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
