/*
 * Runs a page with two editable tables and a chart. One table pairs water content or saturation
 * with pressure head (P), the other pairs the same quantity with a permeability ratio (K).
 * Data2Dlg loads _uspfD into the combos and grids, and falls back to preset lists from _pkData
 * when no rows are stored; Dlg2Data reads the grids back into a T_USPF_CS. Every accepted insert,
 * edit, delete or paste moves the matching combo to the _strGu entry and calls ChartRedraw, which
 * rebuilds both series with K on a right-hand axis fixed at 0 to 1. isDataChanging and the two
 * NotChange flags stop combo events from overwriting grid rows.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;

using MLib;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;


namespace CymeVio
{
    public partial class PKPage : System.Windows.Forms.UserControl, GTS2D_adp.ObserverLanguage
    {
        #region GUI Label
        /// <summary>
        /// Right-hand axis for the K series. ChartRedraw adds it to the chart's axes only while
        /// _initChart is true, and reuses the same object on every later redraw.
        /// </summary>
        private ChartAxis secYAxis = new ChartAxis();
        private string _gTitleT = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_GT");
        private string _gTitleSr = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_GSR");
        /// <summary>
        /// Header of the P column and also the DataTable column name used to read P values back. A
        /// second line holds the length unit of the current unit system.
        /// </summary>
        private string _gTitleP = string.Format(GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_GP") + "\n({0})",
            gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH));
        private string _gTitleK = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_GK");

        /// <summary>
        /// Name of the first column of both tables: _gTitleT for function type 1, _gTitleSr
        /// otherwise. Data2Dlg chooses it before the tables are built, and every read by column
        /// name uses it, so it must not change between SetTableData and those reads.
        /// </summary>
        private string _gCurTitleX = string.Empty;
        private string _cTitleK = string.Empty;
        private string _cTitleP = string.Empty;

        /// <summary>
        /// Short labels that GetChartTitle and ChartRedraw use for legend and axis titles, as
        /// opposed to the grid headers above.
        /// </summary>
        private string _strT = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_CT");
        private string _strK = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_CK");
        private string _strSr = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_CSR");
        private string _strP = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_CP");

        #endregion
        #region Member variables
        /// <summary>
        /// Axis ranges kept between redraws. ChartRedraw overwrites X and Y with the data bounds,
        /// while Y2 holds 0 to 1 in steps of 0.1 for the K ratio.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY2 = new MinMaxInfo(0, 1, 0.1);
        /// <summary>
        /// _series holds the P series and then the K series, in that order, so ChtManager[1] is the
        /// K series. _PrimaryYAxixseries holds only the P series, so a log Y scale on the primary
        /// axis applies to P alone.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        private List<ChartSeries> _PrimaryYAxixseries = new List<ChartSeries>();

        /// <summary>
        /// Stays true until a redraw reaches its last step, and decides whether secYAxis still has
        /// to be added to the chart.
        /// </summary>
        private bool _initChart = true;

        /// <summary>
        /// Preset lists keyed by combo text (TPDic, TKDic, SrPDic, SrKDic), plus the display
        /// strings in _aStr that fill the combos.
        /// </summary>
        private PKGroundData _pkData = new PKGroundData();
        /// <summary>
        /// Stored settings. nFuncType picks the function type, nPType and nKType are combo keys,
        /// and aPData/aKData hold rows; when these lists are empty, Data2Dlg shows the preset for
        /// the selected combo entry instead.
        /// </summary>
        internal T_USPF_CS _uspfD = new T_USPF_CS();
        private string[] _aGData = new string[6];
        /// <summary>
        /// Combo keys, paired by index with _pkData._aStr; the constructor fills it with 0 to 5.
        /// </summary>
        private List<uint> _aKey = new List<uint>();

        private GridPreManager GPManager, GKManager;
        private ChartManager ChtManager;

        /// <summary>
        /// Starts true, so combo events raised while the page is built or reloaded are ignored.
        /// Only the end of Data2Dlg clears it.
        /// </summary>
        private bool isDataChanging = true;

        /// <summary>
        /// Log-scale switches set from outside this class. ChartRedraw, OnChangeXLog and
        /// OnChangeYLog read them.
        /// </summary>
        internal bool _bXLog = false;
        internal bool _bYLog = false;
        /// <summary>
        /// Copy of _uspfD.nFuncType taken in Data2Dlg. ChartRedraw and GetChartTitle choose titles
        /// from it, and a value other than 1 or 2 sets no titles.
        /// </summary>
        int _Type;

        /// <summary>
        /// Set by CheckPKUserDefine just before it moves a combo to the _strGu entry. The next
        /// SelectedIndexChanged of that combo then clears the flag and returns at once, keeping the
        /// edited rows instead of loading a preset.
        /// </summary>
        bool _bPGridNotChange = false;
        bool _bKGridNotChange = false;
        #endregion

        public PKPage()
        {
            // ApplyLanguage runs after InitializeComponent because it writes into the designer's
            // controls. The grid and chart managers are cached here, and every later method
            // assumes these fields are set.
            InitializeComponent();
            ApplyLanguage();
            this.GPManager = this.PGrid.GridManager;
            this.GKManager = this.KGrid.GridManager;
            ChtManager = chtPK.GetManager();

            chtPK.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            this.chtPK.ChartArea.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            this.chtPK.PrimaryXAxis.ForeColor = Color.Black;
            this.chtPK.PrimaryXAxis.LineType.ForeColor = Color.Black;
            this.chtPK.PrimaryYAxis.ForeColor = Color.Black;
            this.chtPK.PrimaryYAxis.LineType.ForeColor = Color.Black;

            // The six keys follow the order of _pkData._aStr. SetComboRelaPK skips some indices
            // per function type but keeps each text paired with its own key.
            _aKey.Add(0);
            _aKey.Add(1);
            _aKey.Add(2);
            _aKey.Add(3);
            _aKey.Add(4);
            _aKey.Add(5);
        }

        #region ApplyLanguage
        /// <summary>
        /// Rewrites the fixed label texts by key. For function type 2, SetComboRelaPK later
        /// replaces the two relation labels again.
        /// </summary>
        public void ApplyLanguage()
        {
            this.grpGroundType.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_GMAT_TYPE");      // 지반종류
            this.lblRelaK.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_TK");       // T-K 관계
            this.lblRelaP.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_TP");       // T-P 관계
        }
        /// <summary>
        /// Entry point of GTS2D_adp.ObserverLanguage. It is reached once OnHandleCreated has
        /// attached this page to TM.
        /// </summary>
        public void LangUpdate()
        {
            this.ApplyLanguage();
        }
        #endregion

        /// <summary>
        /// Rebuilds both combo lists for the current nFuncType. For type 1 the P combo offers
        /// indices 0, 1, 3, 4 and 5, and the K combo offers 0, 1, 4 and 5. For type 2 the P combo
        /// offers 0, 2, 3, 4 and 5, and the K combo again offers 0, 1, 4 and 5. Any other type
        /// leaves both combos empty after ResetItem.
        /// </summary>
        internal void SetComboRelaPK()
        {
            this.cmbRelaP.ResetItem();
            this.cmbRelaK.ResetItem();

            switch (_uspfD.nFuncType)
            {
                case 1:            //! 체적파편
                    {
                        this.lblRelaP.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_TP");

                        for (int i = 0; i < _aKey.Count; i++)
                        {
                            if (i != 2)
                                cmbRelaP.AddItem(_aKey[i], this._pkData._aStr[i]);
                        }

                        this.lblRelaK.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_TK");

                        for (int i = 0; i < _aKey.Count; i++)
                        {
                            if (i != 2 && i != 3)
                                cmbRelaK.AddItem(_aKey[i], this._pkData._aStr[i]);
                        }
                    }
                    break;

                case 2:            //!포화도
                    {
                        this.lblRelaP.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_SRP");

                        for (int i = 0; i < _aKey.Count; i++)
                        {
                            if (i != 1)
                                cmbRelaP.AddItem(_aKey[i], this._pkData._aStr[i]);
                        }

                        this.lblRelaK.Text = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_RELA_SRK");

                        for (int i = 0; i < _aKey.Count; i++)
                        {
                            if (i != 2 && i != 3)
                                cmbRelaK.AddItem(_aKey[i], this._pkData._aStr[i]);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads _uspfD into the page, and the order of steps matters. isDataChanging blocks combo
        /// events first, then the combos are refilled. _gCurTitleX is chosen before InitializeTable
        /// names the table columns with it, and the saved keys are selected before their texts are
        /// used to look up presets.
        /// </summary>
        internal void Data2Dlg()
        {
            this.isDataChanging = true;

            SetComboRelaPK();

            this._Type = _uspfD.nFuncType;

            if (this._uspfD.nFuncType == 1)
                this._gCurTitleX = this._gTitleT;
            else this._gCurTitleX = this._gTitleSr;

            InitializeTable();

            cmbRelaP.SetCurrentSelByKey((uint)this._uspfD.nPType);       // T-P 관계
            cmbRelaK.SetCurrentSelByKey((uint)this._uspfD.nKType);       // T-K 관계

            // Stored rows win. Only an empty aPData falls back to the preset list found by the
            // selected combo text in TPDic or SrPDic. InitPGrid only reads the list and copies its
            // values into new DataRows.
            List<T_USPF_BASE_P_CS> pStr = new List<T_USPF_BASE_P_CS>();
            if (this._uspfD.aPData.Count == 0)
            {
                if (_uspfD.nFuncType == 1)
                    pStr = this._pkData.TPDic[this.cmbRelaP.GetCurSelStr()];
                else
                    pStr = this._pkData.SrPDic[this.cmbRelaP.GetCurSelStr()];
            }
            else pStr = this._uspfD.aPData;

            List<T_USPF_BASE_K_CS> kStr = new List<T_USPF_BASE_K_CS>();
            if (this._uspfD.aKData.Count == 0)
            {
                if (_uspfD.nFuncType == 1)
                    kStr = this._pkData.TKDic[this.cmbRelaK.GetCurSelStr()];
                else
                    kStr = this._pkData.SrKDic[this.cmbRelaK.GetCurSelStr()];
            }
            else kStr = this._uspfD.aKData;

            InitPGrid(ref pStr);
            InitKGrid(ref kStr);

            // The redraw happens while isDataChanging is still true; the flag is cleared last, so
            // no combo event from this load replaces the rows.
            ChartRedraw();

            this.isDataChanging = false;
        }


        /// <summary>
        /// Copies the page back into data and returns false at the first unusable cell. An open
        /// cell edit is saved first so its value is in the table before reading. Both lists are
        /// cleared before reading, so after a failure data holds only the rows read so far. Grid
        /// row 0 is the header, so reading starts at row 1.
        /// </summary>
        internal bool Dlg2Data(ref T_USPF_CS data)
        {
            if (this.GPManager.IsEditing())
                if (!this.GPManager.SaveCurrentEditing()) return false;
            if (this.GKManager.IsEditing())
                if (!this.GKManager.SaveCurrentEditing()) return false;

            data.nPType = (int)cmbRelaP.GetCurSelKey();
            data.nKType = (int)cmbRelaK.GetCurSelKey();
            data.aPData.Clear();
            data.aKData.Clear();


            for (int i = 1; i < GPManager.GetRowCount(); i++)
            {
                T_USPF_BASE_P_CS pStr = new T_USPF_BASE_P_CS();
                // Values are read by column name and reparsed with Double.TryParse, which follows
                // the current culture. A DBNull or unparsable value ends the copy.
                object value = GPManager.GetDataValue(i, this._gCurTitleX);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out pStr.dT_Sr)) return false;

                value = GPManager.GetDataValue(i, this._gTitleP);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out pStr.dPHead)) return false;

                data.aPData.Add(pStr);
            }

            for (int i = 1; i < GKManager.GetRowCount(); i++)
            {
                T_USPF_BASE_K_CS kStr = new T_USPF_BASE_K_CS();
                object value = GKManager.GetDataValue(i, this._gCurTitleX);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out kStr.dT_Sr)) return false;

                value = GKManager.GetDataValue(i, this._gTitleK);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out kStr.dKRatio)) return false;

                data.aKData.Add(kStr);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds both grids each time Data2Dlg runs. The handler delegates are assigned with =,
        /// not added with +=, so repeated calls do not stack handlers. The same style, width and
        /// height lists go to both grids, so their columns line up.
        /// </summary>
        private void InitializeTable()
        {

            this.GPManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(this.OnPValidateError);
            this.GPManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(this.OnPInsertRecord);
            this.GPManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(this.OnPModifyRecord);
            this.GPManager.RowDeleted = new MAF.UI.Forms.Grid.GridPreManager._DRowDeleted(this.OnPRowDeleted);
            this.GPManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(this.OnPPasteClipboard);

            this.GKManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(this.OnKValidateError);
            this.GKManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(this.OnKInsertRecord);
            this.GKManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(this.OnKModifyRecord);
            this.GKManager.RowDeleted = new MAF.UI.Forms.Grid.GridPreManager._DRowDeleted(this.OnKRowDeleted);
            this.GKManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(this.OnKPasteClipboard);

            this.GPManager.AllowDragSelectedCols(false);
            this.GPManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            this.GKManager.AllowDragSelectedCols(false);
            this.GKManager.ResizeColsBehavior(GridResizeCellsBehavior.None);


            SetTableData();		// table에 grid, chart 묶이는 부분

            List<GridRangeStyle> styleList = new List<GridRangeStyle>();

            GridRangeStyle style;	// 마지막 col이 우측정렬
            // Columns 1 and 2, the two value columns next to the 30-pixel column 0, become
            // right-aligned text boxes typed as double.
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 2), typeof(double));
            styleList.Add(style);

            this.GPManager.SetGridRangeStyles(styleList);
            this.GKManager.SetGridRangeStyles(styleList);

            List<GridColWidth> widthList = new List<GridColWidth>();
            widthList.Add(new GridColWidth(0, 30));
            widthList.Add(new GridColWidth(1, 90));
            widthList.Add(new GridColWidth(2, 113));

            this.GPManager.SetColWidthInfo(widthList);
            this.GKManager.SetColWidthInfo(widthList);

            List<GridRowHeight> heightList = new List<GridRowHeight>();
            // Only row 0, the header row, is set to 50 pixels, which gives room for the two-line P
            // header.
            heightList.Add(new GridRowHeight(0, 50));
            this.GPManager.SetRowHeightInfo(heightList);
            this.GKManager.SetRowHeightInfo(heightList);

            // Both value columns in each grid are displayed with six decimals (F6).
            this.GPManager.SetColumnCellFormat(1, "F6");      // T
            this.GPManager.SetColumnCellFormat(2, "F6");      // P
            this.GKManager.SetColumnCellFormat(1, "F6");      // T
            this.GKManager.SetColumnCellFormat(2, "F6");      // K
            this.GPManager.SetPreOrderList(1, 0);
            this.GPManager.InitializeHeaderDataForSort();

            this.GKManager.SetPreOrderList(1, 0);
            this.GKManager.InitializeHeaderDataForSort();
        }

        /// <summary>
        /// Builds the DataTables, whose column names are the same titles that GetDataValue uses
        /// later. The first column of each table is Unique and non-null, so a given T or Sr value
        /// can appear only once per table. The K table also defaults both columns to 0.0, while the
        /// P table has no defaults.
        /// </summary>
        private void SetTableData()
        {
            DataTable dtP = new DataTable("PGrid");
            DataColumn col0 = dtP.Columns.Add(this._gCurTitleX);
            col0.DataType = typeof(double);
            col0.AllowDBNull = false;
            col0.Unique = true;

            DataColumn col1 = dtP.Columns.Add(this._gTitleP);
            col1.DataType = typeof(double);
            col1.AllowDBNull = false;

            this.GPManager.SetDataTable(dtP);



            DataTable dtK = new DataTable("KGrid");
            DataColumn col2 = dtK.Columns.Add(this._gCurTitleX);
            col2.DataType = typeof(double);
            col2.DefaultValue = 0.0;
            col2.AllowDBNull = false;
            col2.Unique = true;

            DataColumn col3 = dtK.Columns.Add(this._gTitleK);
            col3.DataType = typeof(double);
            col3.DefaultValue = 0.0;
            col3.AllowDBNull = false;

            this.GKManager.SetDataTable(dtK);
        }

        /// <summary>
        /// Replaces every row of the P table with the given list inside BeginUpdate/EndUpdate, then
        /// moves the current cell to row 1, column 1, the first data cell. An empty list leaves the
        /// table empty, and the list itself is not changed.
        /// </summary>
        private void InitPGrid(ref List<T_USPF_BASE_P_CS> uspfPL)
        {
            DataTable dt = this.GPManager.GetDataTable();

            this.GPManager.BeginUpdate();
            dt.Clear();
            for (int i = 0; i < uspfPL.Count; ++i)
            {
                DataRow dRow = dt.NewRow();
                dRow[0] = uspfPL[i].dT_Sr;
                dRow[1] = uspfPL[i].dPHead;
                dt.Rows.Add(dRow);
            }
            this.GPManager.EndUpdate();
            
            this.GPManager.Refresh();
            this.GPManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Does the same as InitPGrid for the K table, filling the first column and the K ratio.
        /// </summary>
        private void InitKGrid(ref List<T_USPF_BASE_K_CS> uspfKL)
        {
            DataTable dt = this.GKManager.GetDataTable();

            this.GKManager.BeginUpdate();
            dt.Clear();
            for (int i = 0; i < uspfKL.Count; ++i)
            {
                DataRow dRow = dt.NewRow();
                dRow[0] = uspfKL[i].dT_Sr;
                dRow[1] = uspfKL[i].dKRatio;
                dt.Rows.Add(dRow);
            }
            this.GKManager.EndUpdate();
            
            this.GKManager.Refresh();
            this.GKManager.CurrentCellMoveTo(1, 1);
        }


        /// <summary>
        /// Builds the two legend names. For the Korean nation codes it uses fixed short forms such
        /// as "T - P"; otherwise it joins the short labels with a hyphen. When _Type is neither 1
        /// nor 2, both refs keep the caller's values, which ChartRedraw passes in as empty strings.
        /// </summary>
        private void GetChartTitle(ref string strTemp1, ref string strTemp2)
        {
            bool isKorean = false;
            GTS2D_adp.EN_NATION_CODE nationCode = GTS2D_adp.DBAdapter.GetNationCode();
            if (nationCode == GTS2D_adp.EN_NATION_CODE.KR_KO ||
                nationCode == GTS2D_adp.EN_NATION_CODE.KR_EN)
                isKorean = true;

            if (_Type == 1)
            {
                strTemp1 = isKorean ? "T - P" : _strT + "-" + _strP;
                strTemp2 = isKorean ? "T - K" : _strT + "-" + _strK;
            }
            else if (_Type == 2)
            {
                strTemp1 = isKorean ? "Sr - P" : _strSr + "-" + _strP;
                strTemp2 = isKorean ? "Sr - K" : _strSr + "-" + _strK;
            }
        }


        /// <summary>
        /// Rebuilds the chart from the current grid contents and returns false when it stops early.
        /// GetRowCount includes the header row, so the first test passes only when at least one
        /// grid has a data row; a grid holding rows 0 to 2 gives 3 and plots two points. A DBNull
        /// or unparsable cell, or a rejected SetSeriesData, ends the redraw before the axes are
        /// updated.
        /// </summary>
        internal bool ChartRedraw()
        {
            if (this.GPManager.GetRowCount() < 2 && this.GKManager.GetRowCount() < 2)
                return false;

            this.ChtManager.SetChartTitleName("");
            this.ChtManager.EnableAutoPlotPoint(false);
            this.ChtManager.SetShowSymbol(false);
            this.ChtManager.SetEnableToolbar(false);
            this.ChtManager.ShowLegend(true);
            this.ChtManager.SetLegendAlignment(MAF.UI.Forms.Chart.MAFChartAlignment.Center);
            this.ChtManager.SetLegendPosition(MAF.UI.Forms.Chart.MAFChartDock.Outside);
            this.ChtManager.EnableTooltip(false);
            this.ChtManager.EnableContextMenu(false);
            this.ChtManager.EnableZoom(true);
            this.ChtManager.EnableEffectAutoHighlight(false);
            this.ChtManager.SetLegendRepresentationType(MAF.UI.Forms.Chart.MAFChartLegendRepresentationType.Line);
            System.Drawing.Size symbolSize = new System.Drawing.Size(16, 16);
            this.ChtManager.SetLegendRepresentationSize(symbolSize);
            // These first axis calls see the range objects as the previous redraw left them, or
            // all zero on the first call. The same objects are updated further down and passed
            // again once the log switches are applied.
            this.ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoX);
            this.ChtManager.SetPrimaryYAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoY);
            
            secYAxis.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            secYAxis.DrawMinorGrid = false;
            secYAxis.Range = this._chtMinMaxInfoY2;

            Syncfusion.Windows.Forms.Chart.ChartAxis pXAxis = ChtManager.GetPrimaryXAxis();
            string faceNameFont = pXAxis.Font.FontFamily.ToString();
            System.Drawing.Font chartFont = GTS2D_adp.CommonParam.chartFont;
            pXAxis.Font = chartFont;

            pXAxis = ChtManager.GetPrimaryYAxis();
            faceNameFont = pXAxis.Font.FontFamily.ToString();
            chartFont = GTS2D_adp.CommonParam.chartFont;
            pXAxis.Font = chartFont;

            // Both series lists are cleared, so each redraw starts from the current rows only.
            this._series.Clear();
            this._PrimaryYAxixseries.Clear();

            ChtManager.SetXAxisPlotPoint(4);
            ChtManager.SetYAxisPlotPoint(4);

            int maxIndex;
            // dXMin and dXMax collect the spread of the first column of both grids, while dPMax
            // tracks only P values. The K ratio never changes the axis ranges.
            double dXTemp = 0.0, dXMax = double.MinValue, dXMin = double.MaxValue;
            double dYTemp = 0.0;
            double dPTemp = 0.0, dPMax = double.MinValue;
            double dKTemp = 0.0;

            maxIndex = this.GPManager.GetRowCount();

            string strT = string.Empty, strK = string.Empty;

            GetChartTitle(ref strT, ref strK);

            //! P
            ChartSeries series = new ChartSeries(strT);
            series.Text = series.Name;
            series.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            series.Style.Border.Color = Color.Red;
            series.Style.Border.Width = 2;
            series.Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLine;

            ChartSeries series1 = new ChartSeries(strK);
            series1.Text = series1.Name;

            series1.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            series1.Style.Border.Width = 2;
            series1.Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLineBlue;

            // Row 0 is the header, so data starts at index 1.
            for (int pointCount = 1; pointCount < maxIndex; pointCount++)
            {
                double dXPointTemp = 0.0, dYPointTemp = 0.0;

                object value = GPManager.GetDataValue(pointCount, this._gCurTitleX);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out dXPointTemp)) return false;
                if (dXPointTemp != 0.0)
                    dXTemp = dXPointTemp;


                value = GPManager.GetDataValue(pointCount, this._gTitleP);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out dYPointTemp)) return false;

                dXTemp = dXPointTemp;
                dPTemp = dYPointTemp;

                dXMax = Math.Max(dXMax, dXTemp);
                dXMin = Math.Min(dXMin, dXTemp);
                dPMax = Math.Max(dPMax, dPTemp);

                series.Points.Add(dXTemp, dPTemp);
            }
            // P is added first so it stays at index 0, which leaves K at index 1 for ChtManager[1]
            // below.
            this._series.Add(series);		// P
            this._PrimaryYAxixseries.Add(series);


            //! K
            maxIndex = this.GKManager.GetRowCount();
            // K rows feed the same X bounds, so an X value found only in K still widens the
            // horizontal axis.
            for (int pointCount = 1; pointCount < maxIndex; pointCount++)
            {
                Double dXPointTemp = 0.0, dYPointTemp = 0.0;

                object value = GKManager.GetDataValue(pointCount, this._gCurTitleX);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out dXPointTemp)) return false;
                if (dXPointTemp != 0.0)
                    dYTemp = dXPointTemp;

                value = GKManager.GetDataValue(pointCount, this._gTitleK);
                if (System.DBNull.Value.Equals(value)) return false;
                if (!Double.TryParse(value.ToString(), out dYPointTemp)) return false;

                dYTemp = dXPointTemp;
                dKTemp = dYPointTemp;

                dXMax = Math.Max(dXMax, dYTemp);
                dXMin = Math.Min(dXMin, dYTemp);

                series1.Points.Add(dYTemp, dKTemp);
            }

            this._series.Add(series1);		// K

            // Existing series are cleared before the new pair is set.
            this.ChtManager.ChartSeriesClear();

            if (_Type == 1)
                this.ChtManager.SetChartAxisTitleName(_strT, _strP);
            else if (_Type == 2)
                this.ChtManager.SetChartAxisTitleName(_strSr, _strP);

            if (!this.ChtManager.SetSeriesData(this._series))			// 원래 series
                return false;			// error

            // Worked example: X values from 0.05 to 0.45 and P up to 100 give an X axis from 0.05
            // to 0.45 with interval 0.045, and a Y axis from 0 to 100 with interval 10. Y always
            // starts at 0, and both intervals are a tenth of the maximum.
            _chtMinMaxInfoX.Min = dXMin;
            _chtMinMaxInfoX.Max = dXMax;
            _chtMinMaxInfoY.Min = 0.0f;
            if (dPMax != double.MinValue) _chtMinMaxInfoY.Max = dPMax;
            _chtMinMaxInfoX.Interval = dXMax / 10;
            if (dPMax != double.MinValue) _chtMinMaxInfoY.Interval = dPMax / 10;

            this.ChtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            // The right-hand axis is fixed to 0 to 1 in steps of 0.1, whatever the K values are.
            _chtMinMaxInfoY2.Interval = 0.1;

            secYAxis.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            // secYAxis gets a fresh 0 to 1 range object here. The linear branch below later
            // reassigns it to _chtMinMaxInfoY2.
            secYAxis.Range = new MinMaxInfo(0, 1, 0.1);
            secYAxis.DrawGrid = false;
            secYAxis.LocationType = Syncfusion.Windows.Forms.Chart.ChartAxisLocationType.Auto;
            secYAxis.OpposedPosition = true;			// Right position
            secYAxis.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Vertical;
            secYAxis.Font = GTS2D_adp.CommonParam.chartFont;
            secYAxis.ForeColor = Color.Black;

            secYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            secYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.GridLineType.Width = 0.5F;
            secYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            secYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            if (_initChart)
                secYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            secYAxis.Title = _strK;

            // The axis is added only on the first full redraw, so later redraws do not add
            // secYAxis to the collection again.
            if (_initChart)
           		this.ChtManager.GetAxes().Add(secYAxis);

            // Index 1 is the K series because of the order of _series.
            ChtManager[1].Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLineBlue;
            ChtManager[1].YAxis.Font = GTS2D_adp.CommonParam.chartFont;

            // RangeType Set keeps the K axis on the given 0 to 1 range instead of sizing it to the
            // data.
            ChtManager[1].YAxis.RangeType = ChartAxisRangeType.Set;
            this.ChtManager[1].YAxis.SetRange(_chtMinMaxInfoY2);

            this.ChtManager.SetYAxesLayoutMode(MAF.UI.Forms.Chart.MAFChartAxesLayoutMode.OPPOSED);
            // The log switches are applied after the new bounds are stored, so the change of value
            // type uses the current ranges.
            if (_bXLog)
                this.ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoX);
            else
                this.ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoX);

            if (_bYLog)
            {
                // A log Y scale switches both the primary axis, for the series in
                // _PrimaryYAxixseries only, and the right-hand axis.
                this.ChtManager.SetPrimaryYAxisValueType(this._PrimaryYAxixseries, MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoY);
                this.ChtManager.SetSecondYAxisValueType(this.secYAxis, ChtManager[1], MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoY2);
            }
            else
            {
                this.ChtManager.SetPrimaryYAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoY);
                this.ChtManager.SetSecondYAxisValueType(this.secYAxis, ChtManager[1], MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoY2);

                // A linear Y scale puts the right-hand axis back to 0 to 1 in steps of 0.1.
                _chtMinMaxInfoY2.Interval = 0.1;
                secYAxis.Range = _chtMinMaxInfoY2;
            }

            ChtManager.GetPrimaryXAxis().DrawMinorGrid = false;
            ChtManager.GetPrimaryYAxis().DrawMinorGrid = false;

            // The K series is bound to secYAxis last, after all value-type calls, so it ends on
            // the right-hand axis.
            ChtManager[1].YAxis = secYAxis;

            // The flag is cleared only here, so a redraw that returned early still adds the axis
            // the next time.
            this._initChart = false;
            return true;
        }

        //! 언어
        protected override void OnHandleCreated(EventArgs e)
        {
            // Attaches to TM once a handle exists and detaches when the handle is destroyed, so a
            // recreated handle attaches again.
            base.OnHandleCreated(e);
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
        }

        /// <summary>
        /// Reapplies the X scale after _bXLog changes without rebuilding the series, then rebinds
        /// the K series to secYAxis. It relies on ChartRedraw having put the K series at index 1.
        /// </summary>
        internal void OnChangeXLog()
        {
            if (this._bXLog)
                this.ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoX);
            else
                this.ChtManager.SetPrimaryXAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoX);

            ChtManager.GetPrimaryXAxis().DrawMinorGrid = false;
            this.ChtManager[1].YAxis = this.secYAxis;
        }

        /// <summary>
        /// Y counterpart of OnChangeXLog. The linear branch sets secYAxis directly back to Double
        /// values and the 0 to 1 range instead of calling SetSecondYAxisValueType.
        /// </summary>
        internal void OnChangeYLog()
        {
            if (this._bYLog)
            {
                this.ChtManager.SetPrimaryYAxisValueType(this._PrimaryYAxixseries, MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoY);
                this.ChtManager.SetSecondYAxisValueType(this.secYAxis, ChtManager[1], MAF.UI.Forms.Chart.MAFChartValueType.LOG10, this._chtMinMaxInfoY2);
            }
            else
            {
                this.ChtManager.SetPrimaryYAxisValueType(MAF.UI.Forms.Chart.MAFChartValueType.Double, this._chtMinMaxInfoY);
                this.secYAxis.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
                this.secYAxis.DrawMinorGrid = false;
                this.secYAxis.Range = this._chtMinMaxInfoY2;
            }
            this.ChtManager[1].YAxis = this.secYAxis;
        }

        //! Event
        private void cmbRelaP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during Data2Dlg, and once after CheckPKUserDefine has moved the selection,
            // so edited rows are not replaced.
            if (this.isDataChanging) return;
            if (_bPGridNotChange)
            {
                _bPGridNotChange = false;
                return;
            }

            List<T_USPF_BASE_P_CS> pStr = new List<T_USPF_BASE_P_CS>();
            // Choosing the _strGu entry empties the P grid. Any other entry loads its preset from
            // the dictionary for the current function type, and the chart follows.
            if (this.cmbRelaP.GetCurSelStr() == _pkData._strGu)
                pStr.Clear();
            else if (_uspfD.nFuncType == 1)
                pStr = this._pkData.TPDic[this.cmbRelaP.GetCurSelStr()];
            else
                pStr = this._pkData.SrPDic[this.cmbRelaP.GetCurSelStr()];

            InitPGrid(ref pStr);
            ChartRedraw();
        }
        private void cmbRelaK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isDataChanging) return;
            if (_bKGridNotChange)
            {
                _bKGridNotChange = false;
                return;
            }
            List<T_USPF_BASE_K_CS> kStr = new List<T_USPF_BASE_K_CS>();
            if (this.cmbRelaK.GetCurSelStr() == _pkData._strGu)
                kStr.Clear();
            else if (_uspfD.nFuncType == 1)
                kStr = this._pkData.TKDic[this.cmbRelaK.GetCurSelStr()];
            else
                kStr = this._pkData.SrKDic[this.cmbRelaK.GetCurSelStr()];

            InitKGrid(ref kStr);
            ChartRedraw();
        }

        /// <summary>
        /// Marks a table as user-edited by moving its combo to the _strGu entry. The matching flag
        /// is set before the move so the SelectedIndexChanged it raises does not load a preset over
        /// the edited rows. If the combo already shows _strGu, nothing changes.
        /// </summary>
        void CheckPKUserDefine(MComboBoxStrNData cmb)
        {
            if (cmb.GetCurSelStr() != _pkData._strGu)
            {
                if (cmb == cmbRelaP)
                    _bPGridNotChange = true;
                else if (cmb == cmbRelaK)
                    _bKGridNotChange = true;
                cmb.SetCurrentSelByStr(_pkData._strGu);
            }
        }

        #region grid event
        /// <summary>
        /// Shows the grid's validation error through PreGridMsg for the P grid.
        /// </summary>
        private void OnPValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GPManager);
        }

        private void OnKValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GKManager);
        }

        /// <summary>
        /// Checks the row first; ErrorCode -1 means the row passed. A failing row shows the message
        /// and returns false. An accepted row marks the combo as user-defined and returns
        /// ChartRedraw's result.
        /// </summary>
        private bool OnPInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = this.GPManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GPManager);
                return false;
            }

            CheckPKUserDefine(this.cmbRelaP);

            return ChartRedraw();
        }

        /// <summary>
        /// K counterpart of OnPInsertRecord.
        /// </summary>
        private bool OnKInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = this.GKManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GKManager);
                return false;
            }

            CheckPKUserDefine(this.cmbRelaK);

            return ChartRedraw();
        }

        /// <summary>
        /// Follows the same steps as OnPInsertRecord for an edited P row.
        /// </summary>
        private bool OnPModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = this.GPManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GPManager);
                return false;
            }

            CheckPKUserDefine(this.cmbRelaP);

            return ChartRedraw();
        }

        private bool OnKModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = this.GKManager.ValidateRowValues(rowIndex);

            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GKManager);
                return false;
            }

            CheckPKUserDefine(this.cmbRelaK);

            return ChartRedraw();
        }

        /// <summary>
        /// A deletion needs no check. The combo still moves to _strGu, and the chart is redrawn
        /// from the rows that remain.
        /// </summary>
        private void OnPRowDeleted(int rowIndex)
        {
            CheckPKUserDefine(this.cmbRelaP);
            ChartRedraw();
        }

        private void OnKRowDeleted(int rowIndex)
        {
            CheckPKUserDefine(this.cmbRelaK);
            ChartRedraw();
        }

        /// <summary>
        /// Checks the whole pasted block before writing, so a bad value found by the checks rejects
        /// the paste before any cell is written. In add-new mode each pasted row becomes a new
        /// record; otherwise the block overwrites existing rows starting at the target cell.
        /// </summary>
        private bool OnPPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object value;
            double dt1;

            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;

            if (this.GPManager.IsAddNew())
            {
                // New rows need their T value, so the paste has to begin in the first value
                // column.
                if (colIndex != 1)		// T가 제일 첫번째 col이 아닌경우
                    return false;

                for (int i = 0; i < rowCount; i++)
                {
                    value = dt.Rows[i][0];
                    if (System.DBNull.Value.Equals(value)) return false;
                    if (!Double.TryParse(value.ToString(), out dt1)) return false;

                    // A T value already in the grid rejects the paste, in line with the Unique
                    // rule on that column.
                    if (this.GPManager.Contains(this._gCurTitleX, value) > -1)	// Unique 체크
                        return false;

                    // With two pasted columns the second must parse as well. A DBNull turns into
                    // an empty string and fails TryParse.
                    if (colCount == 2)
                    {
                        value = dt.Rows[i][1];
                        if (!Double.TryParse(value.ToString(), out dt1)) return false;
                    }
                }

                DataRow newRow = null;
                this.GPManager.BeginUpdate();
                // Rows are inserted between LockUniqueContraints and UnLockUniqueContraints,
                // inside BeginUpdate/EndUpdate.
                this.GPManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; i++)
                {
                    newRow = this.GPManager.GetNewRow();
                    for (int j = 0; j < colCount && j < newRow.Table.Columns.Count; j++)
                    {
                        newRow[j] = dt.Rows[i][j];
                    }
                    if (!this.GPManager.InsertRecord(newRow))
                    {
                        this.GPManager.UnLockUniqueContraints();
                        this.GPManager.EndUpdate();
                        return false;
                    }
                }

                this.GPManager.UnLockUniqueContraints();
                this.GPManager.EndUpdate();
            }
            else
            {
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        value = dt.Rows[i][j];
                        // The check follows the target column, not the pasted one. With colIndex
                        // 2, pasted column 0 lands in the P column, so only TryParse applies.
                        if ((colIndex + j) == 1)		// T Column, Not Allow DBNull
                        {
                            if (System.DBNull.Value.Equals(value)) return false;
                            if (!Double.TryParse(value.ToString(), out dt1)) return false;
                        }
                        else if ((colIndex + j) == 2)	// P Column
                        {
                            if (!Double.TryParse(value.ToString(), out dt1)) return false;
                        }
                    }
                }

                // In overwrite mode the values go straight into the DataTable rather than through
                // InsertRecord.
                this.GPManager.BeginUpdate();
                this.GPManager.LockUniqueContraints();

                DataTable dtCurrent = this.GPManager.GetDataTable();

                for (int i = 0; i < rowCount && (rowIndex - 1) + i < dtCurrent.Rows.Count; i++)
                {
                    for (int j = 0; j < colCount && (colIndex - 1) + j < dtCurrent.Columns.Count; j++)
                    {
                        // Grid indices count from 1 after the header row and row header, while
                        // table indices count from 0. Pasting 2 rows by 2 columns at grid row 3,
                        // column 1 writes table rows 2 and 3, columns 0 and 1.
                        dtCurrent.Rows[(rowIndex - 1) + i][(colIndex - 1) + j] = dt.Rows[i][j];
                    }
                }

                this.GPManager.UnLockUniqueContraints();
                this.GPManager.EndUpdate();
            }

            this.GPManager.Refresh();

            // EndEdit closes the grid's edit state after the table has been written directly.
            this.GPManager.EndEdit();

            // Pasted data counts as a user edit, so the combo moves to _strGu before the redraw.
            CheckPKUserDefine(this.cmbRelaP);

            return ChartRedraw();
        }

        /// <summary>
        /// Mirrors OnPPasteClipboard on the K grid, with the K ratio as the second column.
        /// </summary>
        private bool OnKPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object value;
            double dt1;

            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;

            if (this.GKManager.IsAddNew())
            {
                if (colIndex != 1)		// T가 제일 첫번째 col이 아닌경우
                    return false;

                for (int i = 0; i < rowCount; i++)
                {
                    value = dt.Rows[i][0];
                    if (System.DBNull.Value.Equals(value)) return false;
                    if (!Double.TryParse(value.ToString(), out dt1)) return false;

                    if (this.GKManager.Contains(this._gCurTitleX, value) > -1)	// Unique 체크
                        return false;

                    if (colCount == 2)
                    {
                        value = dt.Rows[i][1];
                        if (!Double.TryParse(value.ToString(), out dt1)) return false;
                    }
                }

                DataRow newRow = null;
                this.GKManager.BeginUpdate();
                this.GKManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; i++)
                {
                    newRow = this.GKManager.GetNewRow();
                    for (int j = 0; j < colCount && j < newRow.Table.Columns.Count; j++)
                    {
                        newRow[j] = dt.Rows[i][j];
                    }
                    if (!this.GKManager.InsertRecord(newRow))
                    {
                        this.GKManager.UnLockUniqueContraints();
                        this.GKManager.EndUpdate();
                        return false;
                    }
                }

                this.GKManager.UnLockUniqueContraints();
                this.GKManager.EndUpdate();
            }
            else
            {
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        value = dt.Rows[i][j];
                        if ((colIndex + j) == 1)		// T Column, Not Allow DBNull
                        {
                            if (System.DBNull.Value.Equals(value)) return false;
                            if (!Double.TryParse(value.ToString(), out dt1)) return false;
                        }
                        else if ((colIndex + j) == 2)	// K Column
                        {
                            if (!Double.TryParse(value.ToString(), out dt1)) return false;
                        }
                    }
                }

                this.GKManager.BeginUpdate();
                this.GKManager.LockUniqueContraints();

                DataTable dtCurrent = this.GKManager.GetDataTable();

                for (int i = 0; i < rowCount && (rowIndex - 1) + i < dtCurrent.Rows.Count; i++)
                {
                    for (int j = 0; j < colCount && (colIndex - 1) + j < dtCurrent.Columns.Count; j++)
                    {
                        dtCurrent.Rows[(rowIndex - 1) + i][(colIndex - 1) + j] = dt.Rows[i][j];
                    }
                }

                this.GKManager.UnLockUniqueContraints();
                this.GKManager.EndUpdate();
            }

            this.GKManager.Refresh();

            this.GKManager.EndEdit();

            CheckPKUserDefine(this.cmbRelaK);

            return ChartRedraw();
        }
        #endregion
    }
}
