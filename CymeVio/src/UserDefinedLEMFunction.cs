/*
 * Shows the stored user-defined LEM functions in a list and edits one at a time. One of four
 * parameter pages is hosted in panelValue, and the result is plotted on the chart. The form keeps
 * a single working record, _UlfcD. Data2Dlg pushes it into the name box, the combo and the active
 * page. Dlg2Data rebuilds it from them, and each page calls back UpdateData on edits so the chart
 * follows. Add, modify and delete go to the database adapter, and the list is refreshed only when
 * the change comes back through notifyUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;

using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

using MLib;

using BCGSoft.Controls.Shared;

namespace CymeVio
{
    public partial class UserDefinedLEMFunction : SFormBase, DBUpdateConnector
    {
        // 함수 종류
        private MComboBoxStrNData cmbFuncType;
        private Label lblFuncType;

        // 버튼 추가, 닫기, 수정
        private Button btnAdd;
        private Button btnClose;
        private Button btnModify;
        private Button btnDelete;

        //차트
        private MIDASChartComponent chtFunc;

        // 이름 Label
        private Label lblName;

        // Panel
        private PanelEx panelEx1;

        // List View
        private ListView lstFunction;
        private ColumnHeader columnHeader;

        // textbox
        private TextBox txtName;

        // panelvalue
        private PanelEx panelValue;

        HalfSinePage _pageHalfSine;
        ClippedSinePage _pageClippedSine;
        TrapezoidPage _pageTrapezoid;
        UserDefinedPage _pageUserDefined;

        /// <summary>
        /// Database key of the function being edited; zero on load means a new, unsaved function
        /// with a generated name.
        /// </summary>
        uint _curKey;
        private GridPreManager _gridManager;
        private ChartManager _chtManager;

        /// <summary>
        /// Set by InsertItem so that lstFunction_SelectedIndexChanged skips the one selection
        /// change it causes, because the working record already holds the new function.
        /// </summary>
        private bool bFunctionChanging = false;
        /// <summary>
        /// Number of slices used to sample the generated sine curves; the database value replaces
        /// this in InitCtrls.
        /// </summary>
        private int DEFAULT_SLICE_NUM = 30;

        private bool _InitializingData = false;
        private bool _InitializingDlg = false;

        #region override method

        /// <summary>
        /// Set before the form loads to open it on an existing function; OnLoadForm reads it only
        /// when it is greater than zero.
        /// </summary>
        public UInt32 CurKey
        {
            set { _curKey = value; }
            get { return _curKey; }
        }

        /// <summary>
        /// True while the form is loading or pushing data into controls, so combo events raised by
        /// that code do not reset the working record.
        /// </summary>
        private bool IsChangingData
        {
            get { return (_InitializingData || _InitializingDlg); }
        }

        /// <summary>
        /// Working record shared by every page, the chart and the database calls; Dlg2Data
        /// re-initializes it on every save or redraw.
        /// </summary>
        private T_ULFC_CS _UlfcD = new T_ULFC_CS();
        /// <summary>
        /// Both axes are fixed to the range 0 to 1 with a 0.1 interval, applied after every redraw.
        /// </summary>
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoX = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 1, 0.1) ;
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoY = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 1, 0.1) ;

        /// <summary>
        /// The chart manager is fetched last, and InitCtrls uses it, so InitCtrls must not run
        /// before the constructor finishes; OnLoadForm calls it.
        /// </summary>
        public UserDefinedLEMFunction()
        {
            InitializeComponent();
            CustomComponent();
            InitHandler();

            ApplyLanguage();

            _chtManager = chtFunc.GetManager();
        }

        /// <summary>
        /// Detaches the handlers that InitHandler attached.
        /// </summary>
        ~UserDefinedLEMFunction()
        {
            FreeHandler();
        }

        #endregion

        #region method

        /// <summary>
        /// Creates the function-type combo in code rather than in the designer. It also builds the
        /// four pages once and wires each page's edit callback to UpdateData, so a page edit saves
        /// the dialog into _UlfcD and redraws.
        /// </summary>
        protected void CustomComponent()
        {
            //
            // cmbFuncType
            //
            this.cmbFuncType = new MComboBoxStrNData();
            this.cmbFuncType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are shown by their string and identified by a uint key equal to a T_ULFC_PAGE
            // value, which is also what gets stored as nFuncType.
            this.cmbFuncType.DisplayMember = "strValue";
            this.cmbFuncType.FormattingEnabled = true;
            this.cmbFuncType.IsMeasuring = true;
            this.cmbFuncType.Location = new Point(470, 13);
            this.cmbFuncType.Name = "cmbFuncType";
            this.cmbFuncType.Size = new Size(121, 20);
            this.cmbFuncType.TabIndex = 0;
            this.cmbFuncType.ValueMember = "Key";
            this.Controls.Add(this.cmbFuncType);
            
            //
            // _pageHalfSine
            //
            _pageHalfSine = new HalfSinePage();
            _pageHalfSine.CallUpdateData = UpdateData;

            //
            // _pageClippedSine
            //
            _pageClippedSine = new ClippedSinePage();
            _pageClippedSine.CallUpdateData = UpdateData;

            //
            // _pageTrapezoid
            //
            _pageTrapezoid = new TrapezoidPage();
            _pageTrapezoid.CallUpdateData = UpdateData;

            //
            // _pageUserDefined
            //
            _pageUserDefined = new UserDefinedPage();
            _pageUserDefined.CallUpdateData = UpdateData;
        }

        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");
            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.lblFuncType.Text = TM._LS("IDS_SWX_USING_FUNCTION");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.Text = TM._LS("IDS_SWX_LEM_USER_DEFINED_FUNCTION");
        }


        /// <summary>
        /// Reads the slice count from the database, fills the combo with the four function types
        /// selecting half sine, and styles the chart and its axes.
        /// </summary>
        public override void  InitCtrls()
        {
 	        DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            DEFAULT_SLICE_NUM = pDBP.stagAdapter.GetUlfcDefaultSliceNum();

            cmbFuncType.ResetItem();
	        cmbFuncType.AddItem((uint)T_ULFC_PAGE._PAGE_HALF_SINE, TM._STR("Half sine"));
	        cmbFuncType.AddItem((uint)T_ULFC_PAGE._PAGE_CLIPPED_SINE, TM._STR("Clipped sine"));
	        cmbFuncType.AddItem((uint)T_ULFC_PAGE._PAGE_TRAPEZOID, TM._STR("Trapezoid"));
	        cmbFuncType.AddItem((uint)T_ULFC_PAGE._PAGE_USER_DEFINED, TM._STR("User defined"));
	        cmbFuncType.SetCurrentSelByKey((uint)T_ULFC_PAGE._PAGE_HALF_SINE);

            _chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);//랜덤 색깔
            _chtManager.SetShowSymbol(false);//포인트 모양
            _chtManager.SetEnableToolbar(false);//차트 우클릭
            _chtManager.ShowLegend(false);//레전드
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);

            //	XAxis, YAxis 글꼴 설정
            Syncfusion.Windows.Forms.Chart.ChartAxis pAxis = _chtManager.GetPrimaryXAxis();
            Font font = CommonParam.chartFont;
            pAxis.Font = font;

            pAxis = _chtManager.GetPrimaryYAxis();
            font = CommonParam.chartFont;
            pAxis.Font = font;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            Color color = System.Drawing.Color.Black;
            this.chtFunc.PrimaryXAxis.ForeColor = color;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = color;
            this.chtFunc.PrimaryYAxis.ForeColor = color;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = color;

            _chtManager.SetChartAxisTitleName(TM._LS("IDS_SWX_RELATIVE_DISTANCE"), TM._LS("IDS_VALUE"));
        }

        /// <summary>
        /// _InitializingData suppresses the combo handler's reset while the stored type is
        /// selected, so the page shown still matches the record being loaded. Only the page for the
        /// current type receives the record.
        /// </summary>
        public override void Data2Dlg()
        {
            _InitializingData = true;

            txtName.Text = _UlfcD.strName;
            cmbFuncType.SetCurrentSelByKey((uint)_UlfcD.nFuncType);

            T_ULFC_PAGE nPageType = (T_ULFC_PAGE)cmbFuncType.GetCurSelKey();

            switch(nPageType)
            {
                case T_ULFC_PAGE._PAGE_HALF_SINE:
                    _pageHalfSine.Data2Dlg(_UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_CLIPPED_SINE:
                    _pageClippedSine.Data2Dlg(_UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_TRAPEZOID:
                    _pageTrapezoid.Data2Dlg(_UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_USER_DEFINED:
                    _pageUserDefined.Data2Dlg(_UlfcD);
                    break;
            }

            _InitializingData = false;
        }

        /// <summary>
        /// Returns false, leaving the caller to stop, when the name is empty or the active page
        /// rejects its values. The record is cleared before the page fills it, so it holds only the
        /// name, the type and what that page writes.
        /// </summary>
        public override bool Dlg2Data()
        {
            if(txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            _UlfcD.Initialize();

            _UlfcD.strName = txtName.Text;
            _UlfcD.nFuncType = (int)cmbFuncType.GetCurSelKey();

            T_ULFC_PAGE nPageType = (T_ULFC_PAGE)cmbFuncType.GetCurSelKey();

            // A page that refuses its values (a bad cell, a point outside the span) refuses the save.
            bool ok = true;
            switch (nPageType)
            {
                case T_ULFC_PAGE._PAGE_HALF_SINE:
                    ok = _pageHalfSine.Dlg2Data(ref _UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_CLIPPED_SINE:
                    ok = _pageClippedSine.Dlg2Data(ref _UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_TRAPEZOID:
                    ok = _pageTrapezoid.Dlg2Data(ref _UlfcD);
                    break;
                case T_ULFC_PAGE._PAGE_USER_DEFINED:
                    ok = _pageUserDefined.Dlg2Data(ref _UlfcD);
                    break;
            }
            return ok;
        }

        #endregion

        #region event method

        private void  InitHandler()
        {
            Load += new EventHandler(OnLoadForm);
            this.cmbFuncType.SelectedValueChanged += new System.EventHandler(this.cmbFuncType_SelectedValueChanged);
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        }

        private void FreeHandler()
        {
            Load -= new EventHandler(OnLoadForm);
            this.cmbFuncType.SelectedValueChanged -= new System.EventHandler(this.cmbFuncType_SelectedValueChanged);
            this.lstFunction.SelectedIndexChanged -= new System.EventHandler(this.lstFunction_SelectedIndexChanged);
            this.btnAdd.Click -= new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click -= new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click -= new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click -= new System.EventHandler(this.btnClose_Click);
        }

        
        /// <summary>
        /// Adds one list row per stored function, showing only its name; later code finds a
        /// function's key again from that name text.
        /// </summary>
        private void InitList()
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();
            UInt32[] pKeyList;
            pDBP.stagAdapter.GetUlfcKeyList(out pKeyList);
            T_ULFC_CS pUlfcD = new T_ULFC_CS();

            ListViewItem item = new ListViewItem(); 

            foreach ( UInt32 unKey in pKeyList )
            {
                // One record object is reused for every key, so it is reset before each read.
                pUlfcD.Initialize();
                pDBP.stagAdapter.GetUlfc(unKey, pUlfcD);

                item = new ListViewItem();
                item.Text = pUlfcD.strName;

                lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Pages call this on edits. The chart is redrawn only when the dialog values were
        /// accepted.
        /// </summary>
        private bool UpdateData()
        {
            if (Dlg2Data() == false) return false;
            return ChartRedraw();
        }

        /// <summary>
        /// Plots _UlfcD as a single line. The half-sine and clipped-sine points are generated here
        /// from DEFAULT_SLICE_NUM, while trapezoid and user-defined points are plotted as the page
        /// stored them.
        /// </summary>
        private bool ChartRedraw()
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            T_ULFC_PAGE nPageType = (T_ULFC_PAGE)cmbFuncType.GetCurSelKey();
            if(nPageType == T_ULFC_PAGE._PAGE_HALF_SINE)
		    {
                pDBP.stagAdapter.CalcHalfSine(DEFAULT_SLICE_NUM, _UlfcD.aXValue, _UlfcD.aYValue);
		    }
            else if(nPageType == T_ULFC_PAGE._PAGE_CLIPPED_SINE)
		    {
                // For a clipped sine the page leaves the lower and upper clip levels in the first
                // two Y entries. They are read out before the calculation refills the X and Y
                // arrays with the curve.
                Double dLowerY = _UlfcD.aYValue[0];
                Double dUpperY = _UlfcD.aYValue[1];
                pDBP.stagAdapter.CalcClippedSine(DEFAULT_SLICE_NUM, dLowerY, dUpperY, _UlfcD.aXValue, _UlfcD.aYValue);
		    }

	        // The X count drives the loop, so each X value is paired with the Y value at the same
	        // index.
	        int nSize = _UlfcD.aXValue.Count;

            List<Syncfusion.Windows.Forms.Chart.ChartSeries> aSeries = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
        	aSeries.Clear();

            Syncfusion.Windows.Forms.Chart.ChartSeries series1 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
	        series1.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            series1.Style.Border.Width = 2;
            series1.Style.Interior = CommonParam.syncBrushChartLine;

	        for(int i=0; i<nSize; i++)
		    {
                series1.Points.Add(_UlfcD.aXValue[i], _UlfcD.aYValue[i]);
		    }
	        aSeries.Add(series1);

	        _chtManager.ChartSeriesClear();
	        if(_chtManager.SetSeriesData(aSeries) == false) return false;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

	        return true;
        }

        /// <summary>
        /// Saves the dialog as a new function. The list row appears only when the adapter reports
        /// the add back through notifyUpdate.
        /// </summary>
        private bool AddBaseFunction()
        {
            if(Dlg2Data() == false) return false;

            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            return pDBP.stagAdapter.AddUlfc(_UlfcD);
        }

        /// <summary>
        /// The selected row's name is looked up to find the key, so this updates the function that
        /// is selected, even if the name box now holds a new name.
        /// </summary>
        private bool ModifyBaseFunction()
        {
            if(lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName()); 
                return false;
            }

            if(Dlg2Data() == false) return false;

            DBAdapter pDBP = DBAdapter.GetDocPoint();
            // Unlike the other database calls here, this one stops on a failed connection.
            if (pDBP.isConnectDB() == false) return false;

            ListViewItem item = lstFunction.SelectedItems[0];
            UInt32 unKey = pDBP.stagAdapter.GetUlfcKey(item.Text);

            return pDBP.stagAdapter.ModifyUlfc(unKey, _UlfcD);
        }

        /// <summary>
        /// Callers must make sure a row is selected; btnDelete_Click checks this before calling.
        /// </summary>
        private bool DeleteBaseFunction()
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            ListViewItem item = lstFunction.SelectedItems[0];
            UInt32 unKey = pDBP.stagAdapter.GetUlfcKey(item.Text);

            return pDBP.stagAdapter.DelUlfc(unKey);
        }

        /// <summary>
        /// The panel hosts at most one page, so removing the control at index 0 takes out the
        /// previous page before the new one is docked in.
        /// </summary>
        private void ChangePage(T_ULFC_PAGE pageType)
        {
            panelValue.SuspendLayout();
            if (panelValue.Controls.Count > 0) panelValue.Controls.RemoveAt(0);

            bool bEnableBtnAdd = true;

            switch (pageType)
            {
                case T_ULFC_PAGE._PAGE_HALF_SINE:
                    panelValue.Controls.Add(_pageHalfSine);
                    _pageHalfSine.Dock = DockStyle.Fill;
                    // Half sine turns off add, modify and delete; the other three types turn them
                    // back on.
                    bEnableBtnAdd = false;
                    break;
                case T_ULFC_PAGE._PAGE_CLIPPED_SINE:
                    panelValue.Controls.Add(_pageClippedSine);
                    _pageClippedSine.Dock = DockStyle.Fill;
                    break;
                case T_ULFC_PAGE._PAGE_TRAPEZOID:
                    panelValue.Controls.Add(_pageTrapezoid);
                    _pageTrapezoid.Dock = DockStyle.Fill;
                    break;
                case T_ULFC_PAGE._PAGE_USER_DEFINED:
                    panelValue.Controls.Add(_pageUserDefined);
                    _pageUserDefined.Dock = DockStyle.Fill;
                    break;
            }
            panelValue.ResumeLayout();
            btnAdd.Enabled = btnModify.Enabled = btnDelete.Enabled = bEnableBtnAdd;
        }

        #endregion

        #region notify method

        /// <summary>
        /// Only the buffer-after hint is handled; the other parameters are ignored.
        /// </summary>
        public void notifyUpdate(System.Int32 lHint, System.Int32 nDBID, System.Int32 nCMD, Boolean bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
            }
        }

        /// <summary>
        /// Replays each buffered database command in order. Adds use the buffered key, while
        /// deletes and modifies act on the list's current selection.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            if (pDBP == null) return;

            if (pDBP.NCurrentBufferSize < 1) return;

            UInt32 unKey = 0;

            for (int i = 0; i < pDBP.NCurrentBufferSize; i++)
            {
                int nCommand = pDBP.UpdateCommand[i];
                unKey = (uint)pDBP.UpdateKey[i];

                if (nCommand == D_CMD.ULFC_ADD)
                {
                    InsertItem(unKey);
                }
                else if (nCommand == D_CMD.ULFC_DEL)
                {
                    DeleteItem();
                }
                else if (nCommand == D_CMD.ULFC_MFS)
                {
                    ModifyItem();
                }
            }
        }

        /// <summary>
        /// Reads the new function by key and appends its name as the last row. All rows are
        /// deselected before the new row is selected, which is why bFunctionChanging is set just
        /// before the final selection.
        /// </summary>
        private void InsertItem(UInt32 key)
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            if (pDBP.isConnectDB() == false) return;

            T_ULFC_CS pUlfcD = new T_ULFC_CS();

            if (!pDBP.stagAdapter.GetUlfc(key, pUlfcD)) return;

            ListViewItem item = new ListViewItem();

            item.Text = pUlfcD.strName;

            lstFunction.Items.Add(item);

            foreach (ListViewItem lvi in lstFunction.Items)
            {
                lvi.Selected = false;
            }

            int newIndex = lstFunction.Items.Count - 1;

            // Without this flag, selecting the row would reload the function from the database
            // over the record that was just saved.
            bFunctionChanging = true;
            lstFunction.Items[newIndex].Selected = true;
            lstFunction.EnsureVisible(newIndex);
        }

        /// <summary>
        /// Removes the selected row. If rows remain, selecting the first one loads it through
        /// lstFunction_SelectedIndexChanged. If none remain and a grid manager exists, its table is
        /// cleared.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);

            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
                lstFunction.EnsureVisible(0);
            }
            else if (_gridManager != null)
            {
                System.Data.DataTable pTable = _gridManager.GetDataTable();
                pTable.Clear();
            }
        }

        /// <summary>
        /// Renames the selected row to the name box text, which is the name ModifyBaseFunction just
        /// saved.
        /// </summary>
        private void ModifyItem()
        {
            ListViewItem item = lstFunction.SelectedItems[0];

            item.Text = txtName.Text;

            item.Selected = true;
        }
        #endregion

        #region Event
        // overriding 
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Registers the form for database update notifications while its window handle exists;
            // OnHandleDestroyed removes it.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }
        /// <summary>
        /// _InitializingDlg stays set through the whole load, so combo events raised by InitCtrls
        /// and Data2Dlg do not reset the record. The record starts as a new function with a
        /// generated name and half-sine defaults, and is replaced by the stored function when
        /// _curKey is set. UpdateData then saves the dialog back and draws the first plot.
        /// </summary>
        private void OnLoadForm(System.Object sender, System.EventArgs e)
        {
            _InitializingDlg = true;
            InitCtrls();
            
            this.InitList();

            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            _UlfcD.Initialize();
            _UlfcD.strName = pDBP.stagAdapter.GetNewUlfcName();
            _UlfcD.SetFuncTypeData((int)cmbFuncType.GetCurSelKey());
            if (_curKey > 0)
            {
                pDBP.stagAdapter.GetUlfc(_curKey, _UlfcD);

                ListViewRows.SelectByText(lstFunction, _UlfcD.strName);
            }
            Data2Dlg();
            UpdateData();

            _InitializingDlg = false;
        }

        /// <summary>
        /// The page swap happens on every change, but the reset runs only for a user's choice. In
        /// that case the record gets the new type's default data and keeps the typed name, then is
        /// pushed to the page and plotted.
        /// </summary>
        private void cmbFuncType_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            ChangePage ( (T_ULFC_PAGE)cmbFuncType.GetCurSelKey() );

            if (IsChangingData == true) return;

            _UlfcD.Initialize();
            _UlfcD.strName = this.txtName.Text;
            _UlfcD.SetFuncTypeData((int)cmbFuncType.GetCurSelKey());

            this.Data2Dlg(); 
            this.UpdateData();
        }

        /// <summary>
        /// ModifyBaseFunction itself reports when no row is selected.
        /// </summary>
        private void btnModify_Click(System.Object sender, System.EventArgs e)
        {
            if (lstFunction.SelectedItems == null) return;

            ModifyBaseFunction();
        }

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAdd_Click(System.Object sender, System.EventArgs e)
        {
            AddBaseFunction();
        }

        private void btnDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (lstFunction.SelectedItems == null || lstFunction.SelectedItems.Count == 0) return;

            DeleteBaseFunction();
        }

        /// <summary>
        /// Loads the newly selected function by the key found from its row name and keeps that key
        /// in _curKey. An empty selection, for example between a deselect and a select, is ignored.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (bFunctionChanging)
            {
                bFunctionChanging = false;
                return;
            }

            if (lstFunction.SelectedItems.Count == 0) return;
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            pDBP.isConnectDB();

            ListViewItem item = lstFunction.SelectedItems[0];
            _curKey = pDBP.stagAdapter.GetUlfcKey(item.Text);
            pDBP.stagAdapter.GetUlfc( _curKey, _UlfcD);
            this.txtName.Text = _UlfcD.strName;

            Data2Dlg();
            this.UpdateData();
        }
        #endregion

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDBP = DBAdapter.GetDocPoint();
            if (pDBP.isConnectDB())
            {
                FormMainBase pMain = pDBP.CtrlManager.FormMain;
                if (pMain != null) pMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        /// <summary>
        /// Values are the combo item keys and the stored nFuncType codes.
        /// </summary>
        private enum T_ULFC_PAGE : int
        {
            _PAGE_HALF_SINE = 0,
            _PAGE_CLIPPED_SINE = 1,
            _PAGE_TRAPEZOID = 2,
            _PAGE_USER_DEFINED = 3,
        }
    }
}
