/*
 * Drives a user control that edits two soil functions, a permeability curve and a water-content
 * curve, and plots each one on its own chart. The constructor builds localized column captions,
 * wires the event handlers, and initializes units, combos, placeholder charts and two editable
 * grids. Data2Dlg then loads _curData into the controls, and Dlg2Data copies the controls back
 * into a caller's record. Each combo selection shows either a parameter panel or a table grid in
 * the same spot, and chooses which formula or table feeds the chart. Text, range, combo and grid
 * edits all end in ChartPRedraw or ChartWRedraw, which sample the chosen function, refit the axis
 * MinMaxInfo fields and push the series to the chart managers, while the isDataChanging flag mutes
 * handlers during code-driven updates.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Req = GTS2D_adp.TM;
using gdbAdapter;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;

namespace CymeVio
{
    public partial class PWPage : UserControl, GTS2D_adp.ObserverLanguage
    {
        /// <summary>
        /// Index names for the three-element array from GetChartRangeValue: HEAD is the first
        /// plotted x, FinHEAD is the exclusive end taken from the second range box, and TERM is the
        /// step between samples.
        /// </summary>
        private enum ValType
        {
            HEAD,
            FinHEAD,
            TERM
        }
  
        /// <summary>
        /// Working copy of the permeability (Uspf_pm) and water-content (Uspf_wc) settings.
        /// Data2Dlg, SetPData, SetWData, SetGridP and SetGridW read it, and the text handlers write
        /// typed values back into it as the user edits.
        /// </summary>
        internal gdbAdapter.T_USPF_CS _curData = new gdbAdapter.T_USPF_CS();
        /// <summary>
        /// Grid managers taken from the two table grids in the constructor. Their row data is what
        /// the user-defined curves plot and what Dlg2Data copies out.
        /// </summary>
        private GridPreManager _gridPManager;
        private GridPreManager _gridWManager;
        /// <summary>
        /// Chart managers fetched from the two chart controls in the constructor; every series and
        /// axis change goes through them.
        /// </summary>
        private ChartManager _chartWManager;
        private ChartManager _chartPManager;

        /// <summary>
        /// Axis ranges handed to the chart managers. The X ranges start at 0.01 to 100 with
        /// interval 10, which is exactly what SetChartAxisRange produces for the default range
        /// boxes (min 0.01, max 100, interval 100/10). The Y ranges are placeholders that
        /// InitChartData and every redraw overwrite.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoPX = new MinMaxInfo(0.01, 100, 10);
        private MinMaxInfo _chtMinMaxInfoPY = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoWX = new MinMaxInfo(0.01, 100, 10);
        private MinMaxInfo _chtMinMaxInfoWY = new MinMaxInfo(0, 0, 0);
        /// <summary>
        /// Series lists rebuilt on each redraw; each holds a single series, cleared before the new
        /// curve is added.
        /// </summary>
        private List<ChartSeries> _seriesP = new List<ChartSeries>();
        private List<ChartSeries> _seriesW = new List<ChartSeries>();

        /// <summary>
        /// Unit and caption strings computed once in the constructor. _strGridXAxis, _strGridYAxisP
        /// and _strGridYAxisW also serve as the DataTable column names, so every GetDataValue
        /// lookup by name depends on them staying unchanged after InitGridP and InitGridW.
        /// </summary>
        private string _strCurLengthUnit;
        private string _strCurPresUnit;
        private string _strGridXAxis;
        private string _strGridYAxisP;
        private string _strGridYAxisW;

        /// <summary>
        /// Unit index whose base force and length are set to kN and m in the constructor.
        /// </summary>
        private D_UNIT_INDEX _unitLengthIndex = new D_UNIT_INDEX(true);

        /// <summary>
        /// True while code is filling controls. Every TextChanged and SelectedIndexChanged handler
        /// returns at once while it is set, so programmatic SetValue calls neither trigger redraws
        /// nor write half-loaded values into _curData.
        /// </summary>
        private bool isDataChanging = false;
        /// <summary>
        /// Log-axis switches read at the end of ChartPRedraw and ChartWRedraw. Only the
        /// permeability Y axis starts logarithmic, so the K curve is drawn on a log scale with
        /// exponent labels by default.
        /// </summary>
        internal bool _bWXLog;
        internal bool _bPXLog;
        internal bool _bPYLog = true;
        internal bool _bWYLog;
        /// <summary>
        /// Floor for the plotting start and for the Van Genuchten alpha. A range start below 1e-12
        /// is raised to it, and a permeability alpha below it draws nothing.
        /// </summary>
        private double _dSmallZero = 1e-12;

        /// <summary>
        /// Gardner sampling and drawing, and Frontal sampling and drawing, return early while this
        /// is exactly 0, which is the default value of a double field.
        /// </summary>
        internal double _dScaleFactor;


        /// <summary>
        /// Builds the page in a fixed order: designer layout, language texts and handlers, then
        /// grid panels, managers and unit strings, and finally InitCtrls, which needs the managers
        /// and column captions already in place.
        /// </summary>
        public PWPage()
        {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();

            // The grid panels get no parent in the designer code. Adding them here puts panelPGrid
            // over panelP and panelWGrid inside the water group, so the Set*Func and
            // Set*UserDefine methods can swap which one is visible.
            grpPFuncData.SuspendLayout();
            grpWFuncData.SuspendLayout();
            SuspendLayout();
            grpPFuncData.Controls.Add(panelPGrid);
            grpWFuncData.Controls.Add(panelWGrid);

            grpPFuncData.ResumeLayout(false);
            grpPFuncData.PerformLayout();
            grpWFuncData.ResumeLayout(false);
            grpWFuncData.PerformLayout();
            
            ResumeLayout(false);


            // Managers are fetched after layout and before InitCtrls, because InitCtrls configures
            // the grids and charts through them.
            _gridPManager = preGridP.GridManager;
            _gridWManager = preGridW.GridManager;

            _chartPManager = midasChartPFunc.GetManager();
            _chartWManager = midasChartWFunc.GetManager();

            //UserDll관련 초기화 하는 코드는 여기에 위치해야 한다는 의미임.
            //     public void LangUpdate() 에 쓰지 말고

            isDataChanging = true;
            // Base units are set while handlers are muted.
            _unitLengthIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_KN;
            _unitLengthIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_M;

            // The X caption combines a localized label with the force/length² pressure unit, for
            // example kN/m² when the current units are kN and m. That caption becomes the X column
            // name of both grids.
            _strCurLengthUnit = cAdapter.GetCurLengthString();
            _strCurPresUnit = string.Format("{0}/{1}²", cAdapter.GetCurForceString(), cAdapter.GetCurLengthString());
            _strGridXAxis = string.Format(Req._LS("IDS_CMD_UNSATFUNC_LOAD") + "\n({0})", _strCurPresUnit);
            _strGridYAxisP = Req._LS("IDS_CMD_UNSATFUNC_K");
            _strGridYAxisW = Req._LS("IDS_CMD_UNSATFUNC_FUNC");
            isDataChanging = false;

            // Runs last because InitGridP and InitGridW name their columns with the captions built
            // just above.
            InitCtrls();
        }

        /// <summary>
        /// Finalizer detaches the handlers that InitHandler attached. Removing a freshly created
        /// delegate works because delegates compare equal when their target and method match.
        /// </summary>
        ~PWPage()
        {
            FreeHandler();
        }

        // 언어에 따라 화면효과들 설정
        public void ApplyLanguage()
        {
            // Localizes only the group captions, type labels and range labels; the combo items and
            // grid captions are fixed at construction.
            grpPFuncData.Text = Req._LS("IDS_CMD_UNSATFUNC_PFUNC_DATA");
            lblPFuncType.Text = Req._LS("IDS_CMD_UNSATFUNC_FUNC_TYPE");
            grpWFuncData.Text = Req._LS("IDS_CMD_UNSATFUNC_WFUNC_DATA");
            lblWFuncType.Text = Req._LS("IDS_CMD_UNSATFUNC_FUNC_TYPE");
            lblPFuncFrom.Text = Req._LS("IDS_CMD_USPF_XAXIS_RANGE");
            lblWFuncFrom.Text = Req._LS("IDS_CMD_USPF_XAXIS_RANGE");
        }

        //언어가 바뀌었을 때 발생하는 eventhandler
        public void LangUpdate()
        {
            // Called through the language observer when the UI language changes.
            ApplyLanguage();
        }

        #region 공용 정의/선언

        /// <summary>
        /// Pushes _curData into the controls with handlers muted. The combo keys select the
        /// function types, and the Mv box is filled, enabled by its check state and shown only for
        /// water-content type 1. The Update methods then rebuild the panels, grids and charts for
        /// the chosen types.
        /// </summary>
        internal void Data2Dlg()
        {
            isDataChanging = true;

            // Keys are the function type codes stored in the record, not list positions.
            // Permeability key 2 sits last in the list but is still found by key.
            cmbPFuncType.SetCurrentSelByKey((uint)_curData.Uspf_pm.nFuncType);
            cmbWFuncType.SetCurrentSelByKey((uint)_curData.Uspf_wc.nFuncType);

            chkMv.Checked = _curData.Uspf_wc.IsMv;
            unitTxtMv.SetValue(_curData.Uspf_wc.dMv);
            unitLblMv.Enabled = unitTxtMv.Enabled = chkMv.Checked;
            unitLblMv.Visible = unitTxtMv.Visible = chkMv.Visible = (_curData.Uspf_wc.nFuncType == 1);

            // These redraw directly rather than through the handlers, so the charts are current
            // even though isDataChanging is true.
            UpdatePFuncType();
            UpdateWFuncType();

            isDataChanging = false;
        }

        /// <summary>
        /// Copies the page into uspfD. It returns false without touching uspfD only when a pending
        /// grid cell edit cannot be saved; otherwise both function blocks and their tables are
        /// overwritten and it returns true.
        /// </summary>
        internal bool Dlg2Data(ref T_USPF_CS uspfD)
        {
            // 그리드 편집상태면 현재 그리드 데이트베이스에 셀 데이터값 저장하라
            if (_gridPManager.IsEditing())
                if (!_gridPManager.SaveCurrentEditing())
                    return false;
            // Committing pending edits first makes the cell being typed part of the DataTable
            // before it is read below.
            if (_gridWManager.IsEditing())
                if (!_gridWManager.SaveCurrentEditing())
                    return false;

            // 다이얼로그 상단 투수함수 데이터를 받는다.
            uspfD.Uspf_pm.nFuncType = (int)cmbPFuncType.GetCurSelKey();
            // For Frontal these two boxes hold K and Ho, so dValue1 and dValue2 carry whatever
            // parameters the selected type labels them as.
            uspfD.Uspf_pm.dValue1 = txtPFuncA.GetValue();
            uspfD.Uspf_pm.dValue2 = txtPFuncN.GetValue();
            // Table rows are copied whatever type is selected, so a parametric function still
            // keeps its table in the record.
            uspfD.Uspf_pm.aData.Clear();
            T_USPF_BASE_CS data;
            // Grid rows run from 1 to GetRowCount()-1, the same indexing the grid handlers use.
            // The casts rely on the DataTable columns being typed double with nulls disallowed.
            for (int rowIndex = 1; rowIndex < _gridPManager.GetRowCount(); rowIndex++)
            {
                data = new T_USPF_BASE_CS();
                data.dPHead = (double)_gridPManager.GetDataValue(rowIndex, _strGridXAxis);
                data.dKRatio = (double)_gridPManager.GetDataValue(rowIndex, _strGridYAxisP);
                uspfD.Uspf_pm.aData.Add(data);
            }

            // 다이얼로그 상단 함수비함수 데이터를 받는다.
            uspfD.Uspf_wc.nFuncType = (int)cmbWFuncType.GetCurSelKey();
            uspfD.Uspf_wc.dTheta_r = txtWFuncTR.GetValue();
            uspfD.Uspf_wc.dTheta_s = txtWFuncTS.GetValue();
            uspfD.Uspf_wc.dA = txtWFuncA.GetValue();
            uspfD.Uspf_wc.dN = txtWFuncN.GetValue();
            // m is rederived from n instead of being read from the read-only M box. n = 2 gives 1
            // - 1/2 = 0.5, and n = 0 yields 0 instead of dividing by zero.
            uspfD.Uspf_wc.dM = uspfD.Uspf_wc.dN == 0 ? 0 : 1.0 - 1.0 / uspfD.Uspf_wc.dN;
            uspfD.Uspf_wc.aData.Clear();
            for (int rowIndex = 1; rowIndex < _gridWManager.GetRowCount(); rowIndex++)
            {
                data = new T_USPF_BASE_CS();
                data.dPHead = (double)_gridWManager.GetDataValue(rowIndex, _strGridXAxis);
                data.dKRatio = (double)_gridWManager.GetDataValue(rowIndex, _strGridYAxisW);
                uspfD.Uspf_wc.aData.Add(data);
            }
            // Mv is stored even when its controls are hidden, keeping the last value typed.
            uspfD.Uspf_wc.IsMv = chkMv.Checked;
            uspfD.Uspf_wc.dMv = unitTxtMv.GetValue();

            return true;
        }
        #endregion

        #region 내부 함수
        /// <summary>
        /// Sets up units, combos, charts and grids. The charts get placeholder curves before either
        /// grid exists.
        /// </summary>
        private void InitCtrls()
        {
            isDataChanging = true;

            InitTextUnit();
            InitCombo();
            InitChartOption();
            InitChartData();
            InitGridP();    // 투수함수 그리드
            InitGridW();    // 함수비 함수 그리드

            isDataChanging = false;
        }

        /// <summary>
        /// Assigns a unit kind to every numeric box and label, then seeds the four range boxes.
        /// Without an open document database it returns early, and the designer's 0.01 and 100
        /// stay.
        /// </summary>
        private void InitTextUnit()
        {
            txtPFuncA.SetUnitType(D_UNITSYS._NONE);
            txtPFuncN.SetUnitType(D_UNITSYS._NONE);
            untPFuncA.SetUnitType(D_UNITSYS._PERLENGTH);
            untPFuncHo.SetUnitType(D_UNITSYS._LENGTH);

            txtWFuncTR.SetUnitType(D_UNITSYS._NONE);
            txtWFuncTS.SetUnitType(D_UNITSYS._NONE);
            txtWFuncA.SetUnitType(D_UNITSYS._PERLENGTH);
            untWFuncA.SetUnitType(D_UNITSYS._PERLENGTH);
            txtWFuncN.SetUnitType(D_UNITSYS._NONE);
            txtWFuncM.SetUnitType(D_UNITSYS._NONE);
            unitTxtMv.SetUnitType(D_UNITSYS._RSTRESS);
            unitLblMv.SetUnitType(D_UNITSYS._RSTRESS);

            txtPRange1.SetUnitType(D_UNITSYS._LENGTH);
            txtPRange2.SetUnitType(D_UNITSYS._LENGTH);
            txtWRange1.SetUnitType(D_UNITSYS._LENGTH);
            txtWRange2.SetUnitType(D_UNITSYS._LENGTH);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // The index is metre-based, so the values 0.01 and 100 are given in metres and shown
            // in the current length unit; both charts start from the same range.
            D_UNIT_INDEX index = new D_UNIT_INDEX(true);
            index.Initialize();
            index.nBase_Length = D_UNITSYS_LENGTH._INDEX_M;

            double a1, a2;
            a1 = cAdapter.ConvValueTgtUnit2CurUnit(index, D_UNITSYS._LENGTH, 0.01);
            a2 = cAdapter.ConvValueTgtUnit2CurUnit(index, D_UNITSYS._LENGTH, 100);
            txtPRange1.SetValue(a1);
            txtPRange2.SetValue(a2);
            txtWRange1.SetValue(a1);
            txtWRange2.SetValue(a2);
        }

        /// <summary>
        /// Fills the type combos with fixed keys. The key, not the list position, is what
        /// GetCurSelKey, the switch statements and the stored nFuncType use. Permeability uses 0
        /// Gardner, 1 Frontal, 3 Van Genuchten and 2 user-defined; water content uses 0 Van
        /// Genuchten and 1 user-defined.
        /// </summary>
        private void InitCombo()
        {
            isDataChanging = true;

            cmbPFuncType.BeginUpdate();
            cmbPFuncType.ResetItem();
            cmbPFuncType.AddItem(0, Req._LS("IDS_CMD_UNSATFUNC_GARDNER"));
            cmbPFuncType.AddItem(1, Req._LS("IDS_CMD_UNSATFUNC_FRONTAL"));
            cmbPFuncType.AddItem(3, Req._LS("IDS_CMD_UNSATFUNC_VAN_GENUCHTEN"));
            cmbPFuncType.AddItem(2, Req._LS("IDS_USER_DEFINE"));
            cmbPFuncType.EndUpdate();

            cmbWFuncType.BeginUpdate();
            cmbWFuncType.ResetItem();
            cmbWFuncType.AddItem(0, Req._LS("IDS_CMD_UNSATFUNC_VAN_GENUCHTEN"));
            cmbWFuncType.AddItem(1, Req._LS("IDS_USER_DEFINE"));
            cmbWFuncType.EndUpdate();

            isDataChanging = false;
        }

        /// <summary>
        /// Turns both charts into plain curve views. Automatic point plotting, symbols, toolbar,
        /// legend, tooltip, context menu and highlight are all off, zoom is on, and the backgrounds
        /// and axes are recolored to the shared styles.
        /// </summary>
        private void InitChartOption()
        {
            _chartPManager.EnableAutoPlotPoint(false);
            _chartPManager.SetShowSymbol(false);
            _chartPManager.SetEnableToolbar(false);
            _chartPManager.ShowLegend(false);
            _chartPManager.EnableTooltip(false);
            _chartPManager.EnableContextMenu(false);
            _chartPManager.EnableZoom(true);
            _chartPManager.EnableEffectAutoHighlight(false);

            _chartPManager.GetPrimaryXAxis().EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            _chartPManager.GetPrimaryYAxis().EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;

            _chartWManager.EnableAutoPlotPoint(false);
            _chartWManager.SetShowSymbol(false);
            _chartWManager.SetEnableToolbar(false);
            _chartWManager.ShowLegend(false);
            _chartWManager.EnableTooltip(false);
            _chartWManager.EnableContextMenu(false);
            _chartWManager.EnableZoom(true);
            _chartWManager.EnableEffectAutoHighlight(false);

            _chartWManager.GetPrimaryXAxis().EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            _chartWManager.GetPrimaryYAxis().EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            
            midasChartPFunc.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            midasChartPFunc.ChartArea.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            midasChartPFunc.PrimaryXAxis.ForeColor = Color.Black;
            midasChartPFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            midasChartPFunc.PrimaryYAxis.ForeColor = Color.Black;
            midasChartPFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
            
            midasChartWFunc.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            midasChartWFunc.ChartArea.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            midasChartWFunc.PrimaryXAxis.ForeColor = Color.Black;
            midasChartWFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            midasChartWFunc.PrimaryYAxis.ForeColor = Color.Black;
            midasChartWFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;

        }

        /// <summary>
        /// Shows fixed sample curves before any real data is loaded, so both charts have a shape
        /// and a Y axis from the start.
        /// </summary>
        private void InitChartData()
        {
            // Default투수함수값
            List<ChartSeries> seriesP = new List<ChartSeries>();
            seriesP.Clear();
            // Default함수비함수값
            List<ChartSeries> seriesW = new List<ChartSeries>();
            seriesW.Clear();

            // 투수함수 Default
            ChartSeries seriesPDefault = new ChartSeries();
            seriesPDefault.Type = ChartSeriesType.Spline;
            seriesPDefault.Style.Border.Width = 2;
            seriesPDefault.Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLine;
            double m, m2;
            m = double.MinValue;
            m2 = double.MaxValue;
            seriesPDefault.Points.Add(0.0, 1.0);
            seriesPDefault.Points.Add(1.0, 0.9);
            seriesPDefault.Points.Add(2.0, 0.7);
            seriesPDefault.Points.Add(3.0, 0.5);
            seriesPDefault.Points.Add(4.0, 0.4);
            seriesPDefault.Points.Add(5.0, 0.28);
            seriesPDefault.Points.Add(6.0, 0.23);
            seriesPDefault.Points.Add(7.0, 0.18);
            seriesPDefault.Points.Add(8.0, 0.15);
            seriesPDefault.Points.Add(9.0, 0.12);
            seriesPDefault.Points.Add(10.0, 0.0);
            seriesPDefault.Name = seriesPDefault.Text = "";
            seriesP.Add(seriesPDefault);
            // The Y range is given by hand. Min 0 and max 1 with bCalc and bMaxUp give a gap of 1
            // × 1.1, so the interval is 0.11.
            m = 1;
            m2 = 0;
            SetChartAxisRange(ref _chtMinMaxInfoPY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.


            // 함수비함수 Default
            ChartSeries seriesWDefault = new ChartSeries();
            seriesWDefault.Type = ChartSeriesType.Spline;
            seriesWDefault.Style.Border.Width = 2;
            seriesWDefault.Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLine;
            m = double.MinValue;
            m2 = double.MaxValue;
            seriesWDefault.Points.Add(0.0, 0.6);
            seriesWDefault.Points.Add(1.0, 0.6);
            seriesWDefault.Points.Add(2.0, 0.58);
            seriesWDefault.Points.Add(3.0, 0.56);
            seriesWDefault.Points.Add(4.0, 0.53);
            seriesWDefault.Points.Add(5.0, 0.50);
            seriesWDefault.Points.Add(6.0, 0.46);
            seriesWDefault.Points.Add(7.0, 0.42);
            seriesWDefault.Points.Add(8.0, 0.41);
            seriesWDefault.Points.Add(9.0, 0.39);
            seriesWDefault.Points.Add(10.0, 0.38);
            seriesWDefault.Points.Add(11.0, 0.36);
            seriesWDefault.Points.Add(12.0, 0.35);
            seriesWDefault.Points.Add(13.0, 0.34);
            seriesWDefault.Points.Add(14.0, 0.32);
            seriesWDefault.Name = seriesWDefault.Text = "";
            seriesW.Add(seriesWDefault);
            // The same holds for water content: min 0 and max 0.6 give a gap of 0.6 × 1.1 = 0.66
            // and an interval of 0.066.
            m = 0.6;
            m2 = 0;
            SetChartAxisRange(ref _chtMinMaxInfoWY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.


            _chartPManager.SetChartTitleName("");
            _chartWManager.SetChartTitleName("");
            // If either manager rejects its series, the method stops before any axis range is
            // applied.
            if (!_chartPManager.SetSeriesData(seriesP))
                return;
            if (!_chartWManager.SetSeriesData(seriesW))
                return;
            _chartPManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoPX, _chtMinMaxInfoPY);   // 축 범위 설정
            _chartWManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoWX, _chtMinMaxInfoWY);   // 축 범위 설정
        }

        /// <summary>
        /// Wires the permeability grid callbacks, then binds a two-column double DataTable whose
        /// column names are the captions built in the constructor.
        /// </summary>
        private void InitGridP()
        {
            // INSRecord, MODRecord, RowDeleted and PasteClipboard all end in ChartPRedraw, so any
            // table edit redraws the user-defined curve.
            _gridPManager.ValidateError = new GridPreManager._DValidateError(OnPValidateError);
            _gridPManager.INSRecord = new GridPreManager._DInsertRecord(OnPInsertRecord);
            _gridPManager.MODRecord = new GridPreManager._DModifyRecord(OnPModifyRecord);
            _gridPManager.RowDeleted = new GridPreManager._DRowDeleted(OnPRowDeleted);
            _gridPManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPPasteClipboard);
            _gridPManager.AllowDragSelectedCols(false);

            //grid col info
            var db = new DataTable("Function");
            // Both columns are double, default 0.0 and non-null, which lets Dlg2Data and
            // AddSeriesUserW cast cell values straight to double.
            var dbCol = db.Columns.Add(_strGridXAxis);  // 캡션은 "X축(단위 : 단위명칭)"
            dbCol.DataType = typeof(double);
            dbCol.DefaultValue = 0.0;
            dbCol.AllowDBNull = false;
            dbCol = db.Columns.Add(_strGridYAxisP);      // 캡션은 "Y축"
            dbCol.DataType = typeof(double);
            dbCol.DefaultValue = 0.0;
            dbCol.AllowDBNull = false;

            _gridPManager.SetDataTable(db);

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> styles = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle style;
            // Grid columns 1 and 2 hold the X and Y values. Grid column 0 is the row header, so
            // DataTable column i shows as grid column i+1.
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out style, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 2), typeof(double));
            styles.Add(style);
            _gridPManager.SetGridRangeStyles(styles);

            //set Cell width
            List<Syncfusion.Windows.Forms.Grid.GridColWidth> colWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();    // 선언
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));                                // 수직 이미지 리스트 셀
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 72));                                // X축 셀
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 72));                                // Y축 셀
            _gridPManager.SetColWidthInfo(colWidth);

            // Only the X column gets the four-decimal format here, so 0.123456 shows as 0.1235
            // while Y keeps the default format.
            _gridPManager.SetColumnCellFormat(1, "0.####");
            //set Cell height
            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> rowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();  // 선언
            rowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 50));                              // Cell높이
            _gridPManager.SetRowHeightInfo(rowHeight);                                                           // 설정한 Cell 높이 정보를 적용
            // Sorting is set up after the columns, so it acts on the bound table.
            _gridPManager.SetPreOrderList(1, 0);
            _gridPManager.InitializeHeaderDataForSort();
            _gridPManager.SortAfterCellValueChanged(true);

        }
        /// <summary>
        /// Sets up the water-content grid the same way as InitGridP, with its own callbacks and Y
        /// caption, and formats both columns to four decimals.
        /// </summary>
        private void InitGridW()
        {
            _gridWManager.ValidateError = new GridPreManager._DValidateError(OnWValidateError);
            _gridWManager.INSRecord = new GridPreManager._DInsertRecord(OnWInsertRecord);
            _gridWManager.MODRecord = new GridPreManager._DModifyRecord(OnWModifyRecord);
            _gridWManager.RowDeleted = new GridPreManager._DRowDeleted(OnWRowDeleted);
            _gridWManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnWPasteClipboard);
            _gridWManager.AllowDragSelectedCols(false);

            //grid col info
            var db = new DataTable("Function");
            var dbCol = db.Columns.Add(_strGridXAxis); //캡션은 "X축(단위 : 단위명칭)"
            dbCol.DataType = typeof(double);
            dbCol.DefaultValue = 0.0;
            dbCol.AllowDBNull = false;
            dbCol = db.Columns.Add(_strGridYAxisW);     // 캡션은 "Y축"
            dbCol.DataType = typeof(double);
            dbCol.DefaultValue = 0.0;
            dbCol.AllowDBNull = false;

            _gridWManager.SetDataTable(db);

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> styles = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle style;
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out style, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 2), typeof(double));
            styles.Add(style);
            _gridWManager.SetGridRangeStyles(styles);

            //set Cell width
            List<Syncfusion.Windows.Forms.Grid.GridColWidth> colWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();    // 선언
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));                                // 수직 이미지 리스트 셀
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 72));                                // X축 셀
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 72));                                // Y축 셀
            _gridWManager.SetColWidthInfo(colWidth);

            _gridWManager.SetColumnCellFormat(1, "0.####");
            _gridWManager.SetColumnCellFormat(2, "0.####");

            //set Cell height
            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> rowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();  // 선언
            rowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 50));                              // Cell높이
            _gridWManager.SetRowHeightInfo(rowHeight);                                                           // 설정한 Cell 높이 정보를 적용
            _gridWManager.SetPreOrderList(1, 0);
            _gridWManager.InitializeHeaderDataForSort();
            _gridWManager.SortAfterCellValueChanged(true);

        }

        /// <summary>
        /// Gardner mode shows the parameter panel with a and n and no m row. It sets the chart
        /// captions to pressure head against K, then loads the stored values.
        /// </summary>
        private void SetGardnerFunc()
        {
            //상단 라벨, 편집 컨트럴
            lblPFuncA.Text = "a";
            lblPFuncN.Text = "n";
            lblPFuncM.Hide();
            txtPFuncM.Hide();
            panelP.Show();
            panelPGrid.Hide();

            //투수함수 상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_P_HEAD") + " ({0})", _strCurLengthUnit);
            _chartPManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_K"));

            // SetPData refills the boxes from _curData, so switching types shows the stored
            // dValue1 and dValue2 in the relabelled boxes.
            SetPData();
            return;
        }

        /// <summary>
        /// Frontal mode reuses the a and n boxes for K and Ho, and swaps the unit label beside them
        /// from 1/length to a length unit.
        /// </summary>
        private void SetFrontalFunc()
        {
            //상단 라벨, 편집 콘트럴
            lblPFuncA.Text = Req._LS("IDS_CMD_UNSATFUNC_K");
            lblPFuncN.Text = Req._LS("IDS_CMD_UNSATFUNC_HO");
            untPFuncA.Hide();
            untPFuncHo.Show();
            lblPFuncM.Hide();
            txtPFuncM.Hide();
            panelP.Show();
            panelPGrid.Hide();
            //투수함수 상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_P_HEAD") + "({0})", _strCurLengthUnit);
            _chartPManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_K"));

            SetPData();
            return;
        }

        /// <summary>
        /// Van Genuchten permeability mode shows the read-only m box, because its curve uses m,
        /// which SetPData sets to 1 - 1/n.
        /// </summary>
        private void SetPVenGenuchtenFunc()
        {
            //상단 라벨, 편집 콘트럴
            lblPFuncA.Text = "a";
            lblPFuncN.Text = "n";
            lblPFuncM.Show();
            txtPFuncM.Show();
            panelP.Show();
            panelPGrid.Hide();
            //투수함수 상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_P_HEAD") + "({0})", _strCurLengthUnit);
            _chartPManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_K"));

            SetPData();
            return;
        }

        /// <summary>
        /// Water Van Genuchten mode shows the θr, θs, a, n and m panel over the table and loads the
        /// stored values.
        /// </summary>
        private void SetWVenGenuchtenFunc()
        {
            //상단 라벨, 편집 콘트럴
            panelW.Show();
            panelWGrid.Hide();
            //함수비함수 상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_PRESSURE_HEAD") + "({0})", _strCurLengthUnit);
            _chartWManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_FUNC"));

            SetWData();
            return;
        }

        /// <summary>
        /// User-defined mode hides the parameter panel, shows the table, labels X with the pressure
        /// unit and reloads the table from _curData.
        /// </summary>
        private void SetPUserDefine()
        {
            //상단 라벨, 편집 컨트럴
            panelP.Hide();
            panelPGrid.Show();

            //상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_PRESSURE") + "({0})", _strCurPresUnit);
            _chartPManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_K"));

            SetGridP();
        }
        /// <summary>
        /// Water-content counterpart of SetPUserDefine.
        /// </summary>
        private void SetWUserDefine()
        {
            //상단 라벨, 편집 컨트럴
            panelW.Hide();
            panelWGrid.Show();

            //상단 캡션
            string head = string.Format(Req._LS("IDS_CMD_UNSATFUNC_PRESSURE") + "({0})", _strCurPresUnit);
            _chartWManager.SetChartAxisTitleName(head, Req._LS("IDS_CMD_UNSATFUNC_FUNC"));

            SetGridW();
        }

        /// <summary>
        /// Applies the selected permeability type. The range boxes are disabled for the
        /// user-defined table (key 2), whose X span comes from its data; the per-type setup runs
        /// and the chart is redrawn.
        /// </summary>
        internal void UpdatePFuncType()
        {
            uint funcType = cmbPFuncType.GetCurSelKey();

            // 투수함수
            bool bEnablePRange = (funcType != 2u);
            lblPFuncFrom.Enabled = bEnablePRange;
            lblPFuncTo.Enabled = bEnablePRange;
            txtPRange1.Enabled = bEnablePRange;
            txtPRange2.Enabled = bEnablePRange;

            // Resets the unit labels to the a/n layout before the switch, because only
            // SetFrontalFunc swaps them and the other types rely on this reset.
            untPFuncA.Show();
            untPFuncHo.Hide();

            switch (funcType)
            {
                case 0: // GardnerFunc
                    SetGardnerFunc();
                    break;
                case 1: // Frontal
                    SetFrontalFunc();
                    break;
                case 3: // Van Genuchten
                    SetPVenGenuchtenFunc();
                    break;
                case 2: // 사용자 정의
                    SetPUserDefine();
                    break;
            }

            ChartPRedraw();
        }

        /// <summary>
        /// Same as UpdatePFuncType for water content, where key 1 is the table and disables the
        /// range boxes.
        /// </summary>
        internal void UpdateWFuncType()
        {
            // 함수비함수
            uint funcType = cmbWFuncType.GetCurSelKey();

            bool bEnableWRange = (funcType != 1u);
            lblWFuncFrom.Enabled = bEnableWRange;
            lblWFuncTo.Enabled = bEnableWRange;
            txtWRange1.Enabled = bEnableWRange;
            txtWRange2.Enabled = bEnableWRange;

            switch (funcType)
            {
                case 0: // Van Genuchten
                    SetWVenGenuchtenFunc();
                    break;
                case 1: // 사용자 정의
                    SetWUserDefine();
                    break;
            }

            ChartWRedraw();
        }



        #endregion

        #region chart, grid stuff

        /// <summary>
        /// Redraws the permeability chart. Both axes are first set linear with the current ranges,
        /// then the Add method for the selected type rebuilds the series and refits the ranges, and
        /// finally the log flags decide the axis types. It always returns true, and the grid
        /// callbacks return that value in turn.
        /// </summary>
        internal bool ChartPRedraw()
        {
            _chartPManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoPX);
            _chartPManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoPY);

            switch (cmbPFuncType.GetCurSelKey())
            {
                case 0: // GardnerFunc
                    AddSeriesGardnerFunction();
                    break;
                case 1: // Frontal
                    AddSeriesFrontalFunction();
                    break;
                case 2: // 사용자 정의
                    AddSeriesUserP();
                    break;
                case 3: // Van Genuchten
                    AddSeriesPVenGenuchten();
                    break;
            }

            if (_bPXLog)
                _chartPManager.SetPrimaryXAxisValueType(MAFChartValueType.LOG10, _chtMinMaxInfoPX);
            else
                _chartPManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoPX);

            if (_bPYLog)
            {
                _chartPManager.SetPrimaryYAxisValueType(MAFChartValueType.LOG10, _chtMinMaxInfoPY);
                // E2 shows values in exponent form with two decimals, for example 0.0721 as
                // 7.21E-002.
                _chartPManager.GetPrimaryYAxis().Format = "E2";
            }
            else
                _chartPManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoPY);

            // Minor grid lines are switched off after the axis type change so that they stay off
            // on the final axis.
            _chartPManager.GetPrimaryXAxis().DrawMinorGrid = false;
            _chartPManager.GetPrimaryYAxis().DrawMinorGrid = false;

            return true;
        }


        /// <summary>
        /// Same sequence for the water-content chart. Its Y axis keeps the default number format
        /// even when logarithmic.
        /// </summary>
        internal bool ChartWRedraw()
        {
            _chartWManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoWX);
            _chartWManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoWY);

            switch (cmbWFuncType.GetCurSelKey())
            {
                case 0: // Van Genuchten
                    AddSeriesWVenGenuchten();
                    break;
                case 1: // 사용자 정의
                    AddSeriesUserW();
                    break;

            }

            if (_bWXLog)
                _chartWManager.SetPrimaryXAxisValueType(MAFChartValueType.LOG10, _chtMinMaxInfoWX);
            else
                _chartWManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoWX);

            if (_bWYLog)
                _chartWManager.SetPrimaryYAxisValueType(MAFChartValueType.LOG10, _chtMinMaxInfoWY);
            else
                _chartWManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoWY);

            return true;
        }

        /// <summary>
        /// Fills the four lists with sampled points of both selected functions, using the same
        /// formulas as the charts, without touching the charts.
        /// </summary>
        internal void GetCurData(ref List<double> aPX, ref List<double> aPY, ref List<double> aWX, ref List<double> aWY)
        {
            switch (cmbPFuncType.GetCurSelKey())
            {
                case 0: // GardnerFunc
                    GetGardnerFunction(ref aPX, ref aPY);
                    break;
                case 1: // Frontal
                    GetFrontalFunction(ref aPX, ref aPY);
                    break;
                case 2: // 사용자 정의
                    GetUserDefVal(true, ref aPX, ref aPY);
                    break;
                case 3: // Van Genuchten
                    GetVanFunction_PM(ref aPX, ref aPY);
                    break;
            }

            switch (cmbWFuncType.GetCurSelKey())
            {
                case 0: // Van Genuchten
                    GetVanFunction(ref aWX, ref aWY);
                    break;
                case 1: // 사용자 정의
                    GetUserDefVal(false, ref aWX, ref aWY);
                    break;

            }
        }

        /// <summary>
        /// Samples the Gardner curve y = 1/(1 + a·x^n) from the range start, by the fixed step,
        /// while x stays below the range end. With a = 1 and n = 2, x = 1 gives 1/(1 + 1) = 0.5. A
        /// zero scale factor, a or n leaves both lists empty.
        /// </summary>
        private void GetGardnerFunction(ref List<double> aX, ref List<double> aY)
        {
            ChartSeries series = CreateChartSeries();
            int nDataCnt = series.Points.Count;

            aX.Clear();
            aY.Clear();
            if (CheckZero(_dScaleFactor)) return;

            double dA = txtPFuncA.GetValue();
            if (CheckZero(dA)) return;
            double dN = txtPFuncN.GetValue();
            if (CheckZero(dN)) return;

            double[] chartRange = GetChartRangeValue(true);

            double dy = 0;
            double x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                dy = 1.0 / (1.0 + dA * System.Math.Pow(x, dN));
                aX.Add(x);
                aY.Add(dy);
                x += chartRange[(int)ValType.TERM];
            }
        }

        /// <summary>
        /// Samples the Frontal curve. y is 1 at x ≤ 0, goes linearly from 1 toward K while 0 &lt; x
        /// &lt; Ho, and equals K from Ho on. With K = 0.1 and Ho = 2, x = 1 gives (0.1 - 1)(1/2) +
        /// 1 = 0.55, and Ho = 0 leaves the lists empty.
        /// </summary>
        private void GetFrontalFunction(ref List<double> aX, ref List<double> aY)
        {
            aX.Clear();
            aY.Clear();
            if (CheckZero(_dScaleFactor)) return;

            double dK = txtPFuncA.GetValue();
            double dHo = txtPFuncN.GetValue();
            if (CheckZero(dHo)) return;

            double[] chartRange = GetChartRangeValue(true);

            double dy = 0;
            double x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                if (x <= 0)
                    dy = 1.0;
                else if (x > 0 && x < dHo)
                    dy = (dK - 1) * (x / dHo) + 1;
                else
                    dy = dK;

                aX.Add(x);
                aY.Add(dy);
                x += chartRange[(int)ValType.TERM];
            }

            return;
        }

        /// <summary>
        /// Samples θ = θr + (θs - θr)/(1 + (a·x)^n)^m with m = 1 - 1/n. With θr = 0.3, θs = 0.6, a
        /// = 0.1, n = 2 and x = 10, this gives 0.3 + 0.3/√2 ≈ 0.512.
        /// </summary>
        private void GetVanFunction(ref List<double> aX, ref List<double> aY)
        {
            aX.Clear();
            aY.Clear();

            double dTR = txtWFuncTR.GetValue();
            double dTS = txtWFuncTS.GetValue();
            double dA = txtWFuncA.GetValue();
            double dN = txtWFuncN.GetValue();
            double dM = dN == 0 ? 0 : 1.0 - 1.0 / dN;

            double[] chartRange = GetChartRangeValue(false);



            double x = chartRange[(int)ValType.HEAD];
            double hold = x;
            double y;
            double td;
            int count = 0;
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                td = 1 + System.Math.Pow(x * dA, dN);
                td = System.Math.Pow(td, dM);
                y = (td == 0) ? dTR : dTR + (dTS - dTR) / td;

                aX.Add(x);
                aY.Add(y);
                count++;
                // The x step here is not uniform: after k points x = start + k^(ln k)·1e-8. So k =
                // 1 adds 1e-8, k = 2 about 1.6e-8 and k = 10 about 2.0e-6, and points crowd near
                // the start. AddSeriesWVenGenuchten instead uses the fixed step.
                x = hold + System.Math.Pow(count, System.Math.Log(count)) * 1e-8;
            }

        }

        /// <summary>
        /// Samples the Van Genuchten permeability ratio (1 - (a·x)^(n-1)·(1 + (a·x)^n)^(-m))² / (1
        /// + (a·x)^n)^(m/2), using the m shown in the read-only box. With a = 1, n = 2, m = 0.5 and
        /// x = 1, the terms are 2^-0.5 ≈ 0.7071, (0.2929)² ≈ 0.0858 and 2^0.25 ≈ 1.189, giving
        /// about 0.0721.
        /// </summary>
        private void GetVanFunction_PM(ref List<double> aX, ref List<double> aY)
        {
            aX.Clear();
            aY.Clear();

            double alpha = txtPFuncA.GetValue();
            double N = txtPFuncN.GetValue();
            double M = txtPFuncM.GetValue();

            // An alpha below 1e-12 or an n below 1 returns empty lists.
            if (alpha < _dSmallZero)
                return;
            if (N < 1)
                return;

            double t1 = 0;
            double t2 = 0;
            double t3 = 0;
            double t4 = 0;
            double td = 0;
            double tp = 0;
            double[] chartRange = GetChartRangeValue(true);

            double x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                td = alpha * x;
                t1 = System.Math.Pow(td, N - 1);
                tp = System.Math.Pow(td, N);
                t2 = System.Math.Pow((1.0 + tp), -M);
                tp = 1.0 - t1 * t2;
                t3 = System.Math.Pow(tp, 2);
                tp = 1.0 + System.Math.Pow(td, N);
                t4 = System.Math.Pow(tp, M / 2.0);
                double y = t3 / t4;
                // When y prints as NaN or Infinity the loop exits, and the points collected so far
                // stay in the lists.
                if (y.ToString() == "NaN")
                    break;
                else if (y.ToString() == "Infinity")
                    return;
                aX.Add(x);
                aY.Add(y);
                x += chartRange[(int)ValType.TERM];
            }
        }

        /// <summary>
        /// Reads the permeability table row by row and appends the (x, y) pairs whose cells are
        /// non-null and parse as doubles.
        /// </summary>
        private void GetUserDefVal(bool bPermeability, ref List<double> aX, ref List<double> aY)
        {
            GridPreManager currManager = bPermeability ? _gridPManager : _gridWManager;

            if (bPermeability)
            {
                double x, y;
                bool badded = true;

                for (int i = 1; i < currManager.GetRowCount(); i++)
                {
                    x = 0;
                    y = 0;

                    //파라메타 X값 읽기
                    object value = currManager.GetDataValue(i, _strGridXAxis);
                    if (System.DBNull.Value.Equals(value))
                    {
                        badded = false;
                    }
                    if (!double.TryParse(value.ToString(), out x))
                    {
                        badded = false;
                    }

                    //파라메타 Y값 읽기
                    value = currManager.GetDataValue(i, _strGridYAxisP);
                    if (System.DBNull.Value.Equals(value))
                    {
                        badded = false;
                    }
                    if (!double.TryParse(value.ToString(), out y))
                    {
                        badded = false;
                    }

                    //both not null and convert able
                    if (badded)
                    {
                        aX.Add(x);
                        aY.Add(y);
                    }
                }
            }
        }

        /// <summary>
        /// Tests for exactly 0.0, so a tiny non-zero value passes.
        /// </summary>
        private bool CheckZero(double dValue)
        {
            if (dValue == 0) return true;

            return false;
        }

        /// <summary>
        /// Every plotted curve uses a straight-line series of width 2 with the shared line brush;
        /// only the placeholder curves in InitChartData are splines.
        /// </summary>
        private ChartSeries CreateChartSeries()
        {
            return new ChartSeries()
            {
                Type = ChartSeriesType.Line,
                Style = { Border = { Width = 2 }, Interior = GTS2D_adp.CommonParam.syncBrushChartLine }
            };
        }

        /// <summary>
        /// Returns {start, end, step} for the chosen chart, indexed by ValType. The start is the
        /// first range box raised to at least 1e-12, the end is the second box, and the step is
        /// (end - start)/100. With 0.01 and 100 the step is 0.9999, giving 100 samples that end
        /// near 99.0. An end at or below the start makes the sampling loops add no point.
        /// </summary>
        private double[] GetChartRangeValue(bool isPermeability)
        {
            double dHead = 0.0;
            double dHeadTerm = 0.0;
            double dFinHead = 0.0;

            if (isPermeability)
            {
                dHead = txtPRange1.GetValue();
                dHeadTerm = txtPRange2.GetValue();
            }
            else
            {
                dHead = txtWRange1.GetValue();
                dHeadTerm = txtWRange2.GetValue();
            }


            if (dHead < _dSmallZero)
                dHead = _dSmallZero;
            dFinHead = (dHeadTerm - dHead) / 100;

            return new double[] { dHead, dHeadTerm, dFinHead };
        }

        /// <summary>
        /// Widens the running range by dVal. Callers pass (ref min, ref max) starting at
        /// double.MaxValue and double.MinValue, so the first value sets both.
        /// </summary>
        private void SetMinMax(ref double dMin, ref double dMax, double dVal)
        {
            dMax = System.Math.Max(dMax, dVal);
            dMin = System.Math.Min(dMin, dVal);
        }

        /// <summary>
        /// Writes dMin and dMax as the axis bounds and derives only the tick interval from them.
        /// With bCalc the gap is the largest of |max|, |min| and max - min, otherwise it is max
        /// itself, and bMaxUp adds 10%. For min 0.2 and max 0.9 with both flags, the gap is 0.9 ×
        /// 1.1 = 0.99 and the interval 0.099.
        /// </summary>
        private void SetChartAxisRange(ref MinMaxInfo info, double dMin, double dMax, bool bCalc, bool bMaxUp)
        {
            double dGap = dMax;
            if (bCalc)
            {
                dGap = System.Math.Max(System.Math.Abs(dMax), System.Math.Abs(dMin));
                dGap = System.Math.Max(dGap, dMax - dMin);
            }

            if (bMaxUp)
                dGap *= 1.1;
            info.Min = dMin;
            info.Max = dMax;
            info.Interval = dGap / 10;
        }

        /// <summary>
        /// Draws the Gardner curve the way GetGardnerFunction samples it, tracking the Y range,
        /// then refits both axes and replaces the chart's series. If the scale factor, a or n is
        /// zero it returns before clearing, so the chart keeps its previous curve.
        /// </summary>
        private void AddSeriesGardnerFunction()
        {
            if (CheckZero(_dScaleFactor)) return;
            double dA = txtPFuncA.GetValue();
            if (CheckZero(dA)) return;
            double dN = txtPFuncN.GetValue();
            if (CheckZero(dN)) return;

            double[] chartRange = GetChartRangeValue(true);

            _seriesP.Clear();
            ChartSeries series = CreateChartSeries();

            double m, m2;
            double dy = 0;
            m = double.MinValue;
            m2 = double.MaxValue;

            double x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                dy = 1.0 / (1.0 + dA * System.Math.Pow(x, dN));

                series.Points.Add(x, dy);
                SetMinMax(ref m2, ref m, dy);
                x += chartRange[(int)ValType.TERM];
            }
            _seriesP.Add(series);

            // The X bounds are the range boxes themselves, and the interval is end/10, which is
            // 100/10 = 10 for the defaults.
            SetChartAxisRange(ref _chtMinMaxInfoPX, chartRange[(int)ValType.HEAD], chartRange[(int)ValType.FinHEAD], false, false);
            SetChartAxisRange(ref _chtMinMaxInfoPY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.

            _chartPManager.ChartSeriesClear();
            if (!_chartPManager.SetSeriesData(_seriesP))
                return;
            _chartPManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoPX, _chtMinMaxInfoPY);
        }

        /// <summary>
        /// Draws the Frontal curve with the same sampling as GetFrontalFunction, then refits the
        /// axes as the Gardner drawing does.
        /// </summary>
        private void AddSeriesFrontalFunction()
        {
            if (CheckZero(_dScaleFactor)) return;
            double dK = txtPFuncA.GetValue();
            double dHo = txtPFuncN.GetValue();
            if (CheckZero(dHo)) return;

            double[] chartRange = GetChartRangeValue(true);

            _seriesP.Clear();
            ChartSeries series = CreateChartSeries();

            double m, m2;
            double dy = 0;
            m = double.MinValue;
            m2 = double.MaxValue;

            double x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                if (x <= 0)
                    dy = 1.0;
                else if (x > 0 && x < dHo)
                    dy = (dK - 1) * (x / dHo) + 1;
                else
                    dy = dK;

                series.Points.Add(x, dy);
                SetMinMax(ref m2, ref m, dy);
                x += chartRange[(int)ValType.TERM];
            }
            _seriesP.Add(series);

            SetChartAxisRange(ref _chtMinMaxInfoPX, chartRange[(int)ValType.HEAD], chartRange[(int)ValType.FinHEAD], false, false);
            SetChartAxisRange(ref _chtMinMaxInfoPY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.

            _chartPManager.ChartSeriesClear();
            if (!_chartPManager.SetSeriesData(_seriesP))
                return;
            _chartPManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoPX, _chtMinMaxInfoPY);
        }

        /// <summary>
        /// Van Genuchten permeability drawing. _seriesP is cleared before the parameter checks, but
        /// the chart is only replaced after sampling, so an invalid a or n leaves the old curve on
        /// screen.
        /// </summary>
        private void AddSeriesPVenGenuchten()
        {
            _seriesP.Clear();

            double dAlpha = txtPFuncA.GetValue();
            double dN = txtPFuncN.GetValue();
            double dM = txtPFuncM.GetValue();

            if (dAlpha < _dSmallZero)
                return;
            if (dN < 1)
                return;

            double m, m2;
            m = double.MinValue;
            m2 = double.MaxValue;

            double t1 = 0;
            double t2 = 0;
            double t3 = 0;
            double t4 = 0;
            double td = 0;
            double tp = 0;
            double[] chartRange = GetChartRangeValue(true);

            ChartSeries series = CreateChartSeries();

            double x = chartRange[(int)ValType.HEAD];

            while (x < chartRange[(int)ValType.FinHEAD])
            {
                td = dAlpha * x;
                t1 = System.Math.Pow(td, dN - 1);
                tp = System.Math.Pow(td, dN);
                t2 = System.Math.Pow((1.0 + tp), -dM);
                tp = 1.0 - t1 * t2;
                t3 = System.Math.Pow(tp, 2);
                tp = 1.0 + System.Math.Pow(td, dN);
                t4 = System.Math.Pow(tp, dM / 2.0);
                double y = t3 / t4;

                // NaN or infinity ends sampling here, and the points so far are still plotted.
                if (y.ToString() == "NaN")
                    break;
                if (y.ToString() == "Infinity")
                    break;

                series.Points.Add(x, y);
                SetMinMax(ref m2, ref m, y);
                x += chartRange[(int)ValType.TERM];
            }

            _seriesP.Add(series);

            SetChartAxisRange(ref _chtMinMaxInfoPX, chartRange[(int)ValType.HEAD], chartRange[(int)ValType.FinHEAD], false, false);
            SetChartAxisRange(ref _chtMinMaxInfoPY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.

            _chartPManager.ChartSeriesClear();
            if (!_chartPManager.SetSeriesData(_seriesP))
                return;
            _chartPManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoPX, _chtMinMaxInfoPY);
        }

        /// <summary>
        /// Plots the permeability table. Each row is parsed from its grid cell, tracked for both
        /// axes and added in row order, and the axis titles become the grid column captions.
        /// </summary>
        private void AddSeriesUserP()
        {
            _seriesP.Clear();

            double x = 0;
            double y = 0;

            double MaxX = double.MinValue;
            double MinX = double.MaxValue;
            double MaxY = double.MinValue;
            double MinY = double.MaxValue;

            ChartSeries series = CreateChartSeries();

            //Get Data From Grid
            bool badded = true;
            for (int rowIndex = 1; rowIndex < _gridPManager.GetRowCount(); rowIndex++)
            {
                double dx = 0;
                double dy = 0;

                //파라메타 X값 읽기
                object value = _gridPManager.GetDataValue(rowIndex, _strGridXAxis);
                if (System.DBNull.Value.Equals(value))
                {
                    badded = false;
                }
                if (!double.TryParse(value.ToString(), out dx))
                {
                    badded = false;
                }

                //파라메타 Y값 읽기
                value = _gridPManager.GetDataValue(rowIndex, _strGridYAxisP);
                if (System.DBNull.Value.Equals(value))
                {
                    badded = false;
                }
                if (!double.TryParse(value.ToString(), out dy))
                {
                    badded = false;
                }

                //both not null and convert able
                if (badded)
                {
                    x = dx;
                    y = dy;

                    SetMinMax(ref MinX, ref MaxX, x);   // MaxX 값에 x를, MinX 값에 x를, MaxY 값에 y를, MinY 값에 y를 넣는다.
                    SetMinMax(ref MinY, ref MaxY, y);   // MinY ~ MaxY 사이에 y를 넣는다.

                    series.Points.Add(x, y);
                }
            }
            _seriesP.Add(series);

            _chartPManager.ChartSeriesClear();
            if (!_chartPManager.SetSeriesData(_seriesP))
                return;

            _chartPManager.SetChartAxisTitleName(_strGridXAxis, _strGridYAxisP);
            // Both axes fit the data without the 10% lift; for example, X from 0 to 50 gives an
            // interval of max(50, 0, 50)/10 = 5.
            SetChartAxisRange(ref _chtMinMaxInfoPX, MinX, MaxX, true, false);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.
            SetChartAxisRange(ref _chtMinMaxInfoPY, MinY, MaxY, true, false);

            //update MinMaxInfo
            _chartPManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoPX, _chtMinMaxInfoPY);

        }

        /// <summary>
        /// Draws the water Van Genuchten curve with the fixed step and no parameter checks. n = 0
        /// makes m = 0, so td^0 = 1 and the curve is a flat line at θs.
        /// </summary>
        private void AddSeriesWVenGenuchten()
        {
            double dTR = txtWFuncTR.GetValue();
            double dTS = txtWFuncTS.GetValue();
            double dA = txtWFuncA.GetValue();
            double dN = txtWFuncN.GetValue();
            double dM = dN == 0 ? 0 : 1.0 - 1.0 / dN;

            double[] chartRange = GetChartRangeValue(false);

            _seriesW.Clear();
            ChartSeries series = CreateChartSeries();

            double m, m2, td, x;
            m = double.MinValue;
            m2 = double.MaxValue;

            x = chartRange[(int)ValType.HEAD];
            while (x < chartRange[(int)ValType.FinHEAD])
            {
                td = 1 + System.Math.Pow(x * dA, dN);
                td = System.Math.Pow(td, dM);
                double y = dTR + (dTS - dTR) / td;

                series.Points.Add(x, y);
                SetMinMax(ref m2, ref m, y);
                x += chartRange[(int)ValType.TERM];
            }

            _seriesW.Add(series);
            SetChartAxisRange(ref _chtMinMaxInfoWX, chartRange[(int)ValType.HEAD], chartRange[(int)ValType.FinHEAD], false, false);
            SetChartAxisRange(ref _chtMinMaxInfoWY, m2, m, true, true);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.

            _chartWManager.ChartSeriesClear();
            if (!_chartWManager.SetSeriesData(_seriesW))
                return;
            _chartWManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoWX, _chtMinMaxInfoWY);
        }

        /// <summary>
        /// Plots the water-content table by casting cells directly to double, which holds because
        /// InitGridW types both columns double without nulls. The Y axis keeps the 10% lift here,
        /// unlike in AddSeriesUserP.
        /// </summary>
        private void AddSeriesUserW()
        {
            _seriesW.Clear();
            ChartSeries series = CreateChartSeries();
            double x = 0;
            double y = 0;

            double MaxX = double.MinValue;
            double MinX = double.MaxValue;
            double MaxY = double.MinValue;
            double MinY = double.MaxValue;

            //grid read
            for (int rowIndex = 1; rowIndex < _gridWManager.GetRowCount(); rowIndex++)
            {
                x = (double)_gridWManager.GetDataValue(rowIndex, _strGridXAxis);
                y = (double)_gridWManager.GetDataValue(rowIndex, _strGridYAxisW);

                SetMinMax(ref MinX, ref MaxX, x);
                SetMinMax(ref MinY, ref MaxY, y);

                series.Points.Add(x, y);
            }

            _seriesW.Add(series);

            SetChartAxisRange(ref _chtMinMaxInfoWX, MinX, MaxX, true, false);   // 선데이터(Values)의 전체 데이터 범위(최대, 최소)를 구해서 축 범위를 정해준다.
            SetChartAxisRange(ref _chtMinMaxInfoWY, MinY, MaxY, true, true);

            _chartWManager.ChartSeriesClear();
            if (!_chartWManager.SetSeriesData(_seriesW))
                return;

            _chartWManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoWX, _chtMinMaxInfoWY);
        }

        /// <summary>
        /// Copies the stored permeability parameters into the boxes and shows m = 1 - 1/n beside
        /// them; n = 4 gives 0.75.
        /// </summary>
        private void SetPData()
        {
            txtPFuncA.SetValue(_curData.Uspf_pm.dValue1);
            txtPFuncN.SetValue(_curData.Uspf_pm.dValue2);
            double dH = _curData.Uspf_pm.dValue2;
            double dM = dH == 0 ? 0 : (1.0 - 1.0 / dH);
            txtPFuncM.SetValue(dM);
        }

        /// <summary>
        /// Fills the water boxes from _curData and also stores the derived m back into _curData, so
        /// the record matches the box.
        /// </summary>
        private void SetWData()
        {
            txtWFuncTR.SetValue(_curData.Uspf_wc.dTheta_r);
            txtWFuncTS.SetValue(_curData.Uspf_wc.dTheta_s);
            txtWFuncA.SetValue(_curData.Uspf_wc.dA);
            txtWFuncN.SetValue(_curData.Uspf_wc.dN);

            double dH = _curData.Uspf_wc.dN;
            double dM = dH == 0 ? 0 : (1.0 - 1.0 / dH);
            _curData.Uspf_wc.dM = dM;
            txtWFuncM.SetValue(dM);
        }

        /// <summary>
        /// Rebuilds the bound table from the _curData rows, X into column 0 and Y into column 1,
        /// inside BeginUpdate/EndUpdate so the grid repaints once, then refreshes it.
        /// </summary>
        private void SetGridP()
        {
            var db = _gridPManager.GetDataTable();
            _gridPManager.BeginUpdate();
            db.Clear();

            DataRow drNew;
            for (int i = 0; i < _curData.Uspf_pm.aData.Count; i++)
            {
                drNew = db.NewRow();
                drNew[0] = _curData.Uspf_pm.aData[i].dPHead;
                drNew[1] = _curData.Uspf_pm.aData[i].dKRatio;
                db.Rows.Add(drNew);
            }
            _gridPManager.EndUpdate();

            _gridPManager.Refresh();
        }

        /// <summary>
        /// Water-content counterpart of SetGridP, filled from Uspf_wc.
        /// </summary>
        private void SetGridW()
        {
            var db = _gridWManager.GetDataTable();
            _gridWManager.BeginUpdate();
            db.Clear();

            DataRow drNew;
            for (int i = 0; i < _curData.Uspf_wc.aData.Count; i++)
            {
                drNew = db.NewRow();
                drNew[0] = _curData.Uspf_wc.aData[i].dPHead;
                drNew[1] = _curData.Uspf_wc.aData[i].dKRatio;
                db.Rows.Add(drNew);
            }
            _gridWManager.EndUpdate();

            _gridWManager.Refresh();
        }

        /// <summary>
        /// Recomputes the read-only m box from the n box with the same 1 - 1/n rule, giving 0 when
        /// n is 0.
        /// </summary>
        private void SetDataM()
        {
            double dN = txtPFuncN.GetValue();
            double dM = dN == 0 ? 0 : (1.0 - 1.0 / dN);
            txtPFuncM.SetValue(dM);
        }

        #endregion

        /// <summary>
        /// Attaches all the change handlers. txtPFuncM is left out, so the handler that writes m
        /// does not fire itself, while txtWFuncM is attached.
        /// </summary>
        private void InitHandler()
        {
            chkMv.CheckedChanged += new System.EventHandler(chkMv_CheckedChanged);

            cmbPFuncType.SelectedIndexChanged += new System.EventHandler(cmbPFuncType_SelectedIndexChanged);
            cmbWFuncType.SelectedIndexChanged += new System.EventHandler(cmbWFuncType_SelectedIndexChanged);

            txtPFuncA.TextChanged += new System.EventHandler(txtPFuncData_TextChanged);
            txtPFuncN.TextChanged += new System.EventHandler(txtPFuncData_TextChanged);

            txtWFuncTR.TextChanged += new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncTS.TextChanged += new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncA.TextChanged += new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncN.TextChanged += new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncM.TextChanged += new System.EventHandler(txtWFuncData_TextChanged);

            txtPRange1.TextChanged += new System.EventHandler(txtPRange_TextChanged);
            txtPRange2.TextChanged += new System.EventHandler(txtPRange_TextChanged);

            txtWRange1.TextChanged += new System.EventHandler(txtWRange_TextChanged);
            txtWRange2.TextChanged += new System.EventHandler(txtWRange_TextChanged);

        }
        /// <summary>
        /// Detaches exactly the set that InitHandler attaches.
        /// </summary>
        private void FreeHandler()
        {
            chkMv.CheckedChanged -= new System.EventHandler(chkMv_CheckedChanged);

            cmbPFuncType.SelectedIndexChanged -= new System.EventHandler(cmbPFuncType_SelectedIndexChanged);
            cmbWFuncType.SelectedIndexChanged -= new System.EventHandler(cmbWFuncType_SelectedIndexChanged);

            txtPFuncA.TextChanged -= new System.EventHandler(txtPFuncData_TextChanged);
            txtPFuncN.TextChanged -= new System.EventHandler(txtPFuncData_TextChanged);

            txtWFuncTR.TextChanged -= new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncTS.TextChanged -= new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncA.TextChanged -= new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncN.TextChanged -= new System.EventHandler(txtWFuncData_TextChanged);
            txtWFuncM.TextChanged -= new System.EventHandler(txtWFuncData_TextChanged);

            txtPRange1.TextChanged -= new System.EventHandler(txtPRange_TextChanged);
            txtPRange2.TextChanged -= new System.EventHandler(txtPRange_TextChanged);

            txtWRange1.TextChanged -= new System.EventHandler(txtWRange_TextChanged);
            txtWRange2.TextChanged -= new System.EventHandler(txtWRange_TextChanged);
        }

        // Event Handle Function
        //투수함수 편집박스 변경시
        private void txtPFuncData_TextChanged(object sender, System.EventArgs e)
        {
            // Stores a and n (or K and Ho) into _curData and refreshes the m box, then redraws. m
            // is updated first because AddSeriesPVenGenuchten reads it from that box.
            if (isDataChanging) return;

            _curData.Uspf_pm.dValue1 = txtPFuncA.GetValue();
            _curData.Uspf_pm.dValue2 = txtPFuncN.GetValue();

            //N으로 부터 M계산(=1-1/N)
            double dN = txtPFuncN.GetValue();
            double dM = dN == 0 ? 0 : 1.0 - 1.0 / dN;
            txtPFuncM.SetValue(dM);

            ChartPRedraw();
        }

        //함수비함수 편집박스 변경시
        private void txtWFuncData_TextChanged(object sender, System.EventArgs e)
        {
            // Stores the water parameters and the shown m, then redraws the water chart; the
            // permeability values are copied into _curData as well.
            if (isDataChanging) return;

            _curData.Uspf_wc.dTheta_r = txtWFuncTR.GetValue();
            _curData.Uspf_wc.dTheta_s = txtWFuncTS.GetValue();
            _curData.Uspf_wc.dA = txtWFuncA.GetValue();
            _curData.Uspf_wc.dN = txtWFuncN.GetValue();
            //N으로 부터 M계산(=1-1/N)
            double dN = txtWFuncN.GetValue();
            double dM = dN == 0 ? 0 : 1.0 - 1.0 / dN;
            txtWFuncM.SetValue(dM);

            _curData.Uspf_pm.dValue1 = txtPFuncA.GetValue();
            _curData.Uspf_pm.dValue2 = txtPFuncN.GetValue();

            ChartWRedraw();
        }

        private void cmbPFuncType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Muted while Data2Dlg or initialization sets the selection.
            if (isDataChanging) return;
            UpdatePFuncType();
        }

        private void cmbWFuncType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isDataChanging) return;
            UpdateWFuncType();

            // The Mv controls appear only while the water table is shown, which UpdateWFuncType
            // has just decided.
            unitLblMv.Visible = unitTxtMv.Visible = chkMv.Visible = panelWGrid.Visible;
        }

        private void chkMv_CheckedChanged(object sender, System.EventArgs e)
        {
            // Not guarded by isDataChanging, so a Checked change made in code also enables or
            // disables the Mv box and label.
            unitLblMv.Enabled = unitTxtMv.Enabled = chkMv.Checked;
        }

        #region GridPre 관련 이벤트 핸들러

        private void OnPValidateError(GridValidateErrorInfo errorInfo)
        {
            // Shows the grid's validation error through the shared message helper.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridPManager);
        }

        private bool OnPInsertRecord(int rowIndex)
        {
            // Rejects the new row when validation reports any error code, after showing the
            // message. Otherwise it returns ChartPRedraw's result, which is always true.
            GridValidateErrorInfo errInfo = _gridPManager.ValidateRowValues(rowIndex);
            if (errInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, _gridPManager);
                return false;
            }

            return ChartPRedraw();
        }

        private bool OnPModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // Same validation for an edited row, followed by a redraw.
            GridValidateErrorInfo errInfo = _gridPManager.ValidateRowValues(rowIndex);
            if (errInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, _gridPManager);
                return false;
            }

            return ChartPRedraw();
        }

        private void OnPRowDeleted(int rowIndex)
        {
            // The chart is redrawn from the remaining rows.
            ChartPRedraw();
        }

        /// <summary>
        /// Validates and applies a pasted block. In add-new mode the block must start at column 1
        /// and each row is appended as a new record; otherwise the values are written into existing
        /// cells from the paste anchor. Any value that fails the checks rejects the paste before
        /// anything is written.
        /// </summary>
        private bool OnPPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object value;
            double num;

            int nRowCnt = dt.Rows.Count;
            int nColCnt = dt.Columns.Count;

            if (_gridPManager.IsAddNew())   //추가 된 열일 경우 체크
            {
                // Add New Record 상태에서는 제일 Left Col에서만 Pasting 가능
                if (colIndex != 1)      // colIndex는 선택 단일셀 좌표(Col). 선택 단일셀의 Col이 1이 아니면 false를 반환
                    return false;

                // Every pasted row needs a non-null numeric X, and a second column, if present,
                // must parse too.
                int iRow;
                for (iRow = 0; iRow < nRowCnt; iRow++)
                {
                    value = dt.Rows[iRow][0];
                    if (System.DBNull.Value.Equals(value))
                        return false;

                    // Check Data Type
                    if (!double.TryParse(value.ToString(), out num))
                        return false;

                    if (nColCnt == 2)
                    {
                        value = dt.Rows[iRow][1];
                        if (!double.TryParse(value.ToString(), out num))
                            return false;
                    }
                }

                // Unique constraints are locked while the rows are inserted one by one, and a
                // failed InsertRecord returns false immediately.
                DataRow dr = null;
                _gridPManager.BeginUpdate();
                _gridPManager.LockUniqueContraints();
                for (int iY = 0; iY < nRowCnt; iY++)
                {
                    dr = _gridPManager.GetNewRow(); // 새로운 row를 받아서
                    for (int iX = 0; iX < nColCnt && iX < dr.Table.Columns.Count; iX++)
                    {
                        dr[iX] = dt.Rows[iY][iX];
                    }
                    if (!_gridPManager.InsertRecord(dr))     // DB에 저장
                    {
                        _gridPManager.UnLockUniqueContraints();
                        _gridPManager.EndUpdate();
                        return false;
                    }
                }
                _gridPManager.UnLockUniqueContraints();
                _gridPManager.EndUpdate();
            }
            else //(기존의 셀을 수정할 경우에 대한 체크
            {
                int iRow;
                int iCol;
                for (iRow = 0; iRow < nRowCnt; iRow++)
                {
                    for (iCol = 0; iCol < nColCnt; iCol++)
                    {
                        // colIndex + iCol is the target grid column: 1 is X, which may not be
                        // null, and 2 is Y, which only has to parse.
                        value = dt.Rows[iRow][iCol];

                        // Check Data Type
                        if (colIndex + iCol == 1)
                        {
                            if (System.DBNull.Value.Equals(value))
                                return false;

                            if (!double.TryParse(value.ToString(), out num))
                                return false;
                        }
                        else if (colIndex + iCol == 2)
                        {
                            if (!double.TryParse(value.ToString(), out num))
                                return false;
                        }
                    }
                }

                _gridPManager.BeginUpdate();
                _gridPManager.LockUniqueContraints();
                // Grid rows and columns are 1-based because of the header row and column, while
                // DataTable ones are 0-based. A block anchored at grid row 3, column 2 writes its
                // first cell to dtRef.Rows[2][1].
                DataTable dtRef = _gridPManager.GetDataTable();
                for (int iY = 0; iY < nRowCnt && rowIndex - 1 + iY < dtRef.Rows.Count; iY++)
                {
                    for (int iX = 0; iX < nColCnt && colIndex - 1 + iX < dtRef.Columns.Count; iX++)
                    {
                        dtRef.Rows[rowIndex - 1 + iY][colIndex - 1 + iX] = dt.Rows[iY][iX];
                    }
                }
                _gridPManager.UnLockUniqueContraints();
                _gridPManager.EndUpdate();
            }

            // EndEdit closes the paste edit before the chart reads the table.
            _gridPManager.Refresh();
            _gridPManager.EndEdit();

            return ChartPRedraw();
        }

        #endregion

        #region GridWre 관련 이벤트 핸들러

        private void OnWValidateError(GridValidateErrorInfo errorInfo)
        {
            // Shows the water grid's validation error through the shared message helper.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridWManager);
        }
        private bool OnWInsertRecord(int rowIndex)
        {
            // Same row validation as OnPInsertRecord, applied to the water-content grid.
            GridValidateErrorInfo errInfo = _gridWManager.ValidateRowValues(rowIndex);
            if (errInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, _gridWManager);
                return false;
            }

            return ChartWRedraw();
        }
        private bool OnWModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // Returns true after the redraw once validation passes.
            GridValidateErrorInfo errInfo = _gridWManager.ValidateRowValues(rowIndex);
            if (errInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, _gridWManager);
                return false;
            }

            ChartWRedraw();
            return true;

        }
        private void OnWRowDeleted(int rowIndex)
        {
            // The water chart is redrawn from the remaining rows.
            ChartWRedraw();
        }

        /// <summary>
        /// Same paste rules and index mapping as OnPPasteClipboard, applied to the water-content
        /// grid and chart.
        /// </summary>
        private bool OnWPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object value;
            double num;

            int nRowCnt = dt.Rows.Count;
            int nColCnt = dt.Columns.Count;

            if (_gridWManager.IsAddNew())   //추가 된 열일 경우 체크
            {
                // Add New Record 상태에서는 제일 Left Col에서만 Pasting 가능
                if (colIndex != 1)      // colIndex는 선택 단일셀 좌표(Col). 선택 단일셀의 Col이 1이 아니면 false를 반환
                    return false;

                int iRow;
                for (iRow = 0; iRow < nRowCnt; iRow++)
                {
                    value = dt.Rows[iRow][0];
                    if (System.DBNull.Value.Equals(value))
                        return false;

                    // Check Data Type
                    if (!double.TryParse(value.ToString(), out num))
                        return false;

                    if (nColCnt == 2)
                    {
                        value = dt.Rows[iRow][1];
                        if (!double.TryParse(value.ToString(), out num))
                            return false;
                    }
                }

                DataRow dr = null;
                _gridWManager.BeginUpdate();
                _gridWManager.LockUniqueContraints();
                for (int iY = 0; iY < nRowCnt; iY++)
                {
                    dr = _gridWManager.GetNewRow(); // 새로운 row를 받아서
                    for (int iX = 0; iX < nColCnt && iX < dr.Table.Columns.Count; iX++)
                    {
                        dr[iX] = dt.Rows[iY][iX];
                    }
                    if (!_gridWManager.InsertRecord(dr))     // DB에 저장
                    {
                        _gridWManager.UnLockUniqueContraints();
                        _gridWManager.EndUpdate();
                        return false;
                    }
                }
                _gridWManager.UnLockUniqueContraints();
                _gridWManager.EndUpdate();
            }
            else //(기존의 셀을 수정할 경우에 대한 체크
            {
                int iRow;
                int iCol;
                for (iRow = 0; iRow < nRowCnt; iRow++)
                {
                    for (iCol = 0; iCol < nColCnt; iCol++)
                    {
                        value = dt.Rows[iRow][iCol];

                        // Check Data Type
                        if (colIndex + iCol == 1)
                        {
                            if (System.DBNull.Value.Equals(value))
                                return false;

                            if (!double.TryParse(value.ToString(), out num))
                                return false;
                        }
                        else if (colIndex + iCol == 2)
                        {
                            if (!double.TryParse(value.ToString(), out num))
                                return false;
                        }
                    }
                }

                _gridWManager.BeginUpdate();
                _gridWManager.LockUniqueContraints();
                DataTable dtRef = _gridWManager.GetDataTable();
                for (int iY = 0; iY < nRowCnt && rowIndex - 1 + iY < dtRef.Rows.Count; iY++)
                {
                    for (int iX = 0; iX < nColCnt && colIndex - 1 + iX < dtRef.Columns.Count; iX++)
                    {
                        dtRef.Rows[rowIndex - 1 + iY][colIndex - 1 + iX] = dt.Rows[iY][iX];
                    }
                }
                _gridWManager.UnLockUniqueContraints();
                _gridWManager.EndUpdate();
            }

            _gridWManager.Refresh();
            _gridWManager.EndEdit();

            return ChartWRedraw();
        }
        #endregion

        // 조회 구간 변경시
        private void txtPRange_TextChanged(object sender, System.EventArgs e)
        {
            // Range edits only trigger a redraw; the sampling reads both boxes again through
            // GetChartRangeValue.
            if (isDataChanging) return;
            ChartPRedraw();
        }
        //조회 구간 변경시
        private void txtWRange_TextChanged(object sender, System.EventArgs e)
        {
            // Water-content range edits redraw the water chart the same way.
            if (isDataChanging) return;
            ChartWRedraw();
        }
    }
}
