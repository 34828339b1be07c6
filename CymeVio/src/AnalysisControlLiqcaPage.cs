/*
 * Copies liquefaction control values between this page's controls and the parent dialog's ActlData
 * and ActlBaseData in both directions. The main constructor creates the water level function combo
 * box, sets captions and hooks the step grid's callbacks to an empty two-column DataTable. On
 * Load, InitCtrls sets unit and value types, and then Data2Dlg fills the controls, the enable
 * states and the grid rows. Dlg2Data writes everything back and rebuilds the step list from the
 * grid. sbXTitle and sbYTitle are both the column captions and the keys used to read cells, so
 * ApplyLanguage must run before the table is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using MLib;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace CymeVio
{
    public partial class AnalysisControlLiqcaPage : UserControl, GTS2D_adp.ObserverLanguage
    {
        /// <summary>
        /// Leaves _parent null and skips the combo box, grid callbacks and table setup that the
        /// other constructor performs.
        /// </summary>
        public AnalysisControlLiqcaPage() // Constructor
        {
            _parent = null;
           
            InitializeComponent();
            ApplyLanguage();
           
        }

        #region Constructor
        /// <summary>
        /// The order matters. InitCustomCtrl creates cmbWlfc before anything touches it, and
        /// ApplyLanguage fills sbXTitle and sbYTitle before InitializeTable uses them as DataTable
        /// column names.
        /// </summary>
        public AnalysisControlLiqcaPage(AnlaysisControlLiqca parent, uint nAnalType)// Constructor
        {
            _parent = parent;
            _analType = nAnalType;
            InitializeComponent();

            InitCustomCtrl();
            
            ApplyLanguage();
           
            GManager = stepGrid.GridManager;

            InitializeTable();

            // When _analType is _LIQC_STC the check box is only greyed out: Data2Dlg still sets its
            // Checked state from the data, and Dlg2Data still writes that state back.
            if(_analType == (uint)D_ANAL_TYPE._LIQC_STC) chkAfterDyna.Enabled = false;
            else chkAfterDyna.Enabled = true;
            // _LIQC_DYN_SEEP shows the edtWPZ input with its unit label, and every other type shows
            // cmbWlfc instead. The two sit at almost the same spot in grpInitWL, so only one of
            // them is visible, but Dlg2Data reads both either way.
            if(_analType != (uint)D_ANAL_TYPE._LIQC_DYN_SEEP)
            {
                edtWPZ.Hide();
                untWPZ.Hide();

            }
            else
            {                
                cmbWlfc.Hide();
            }
        }
        #endregion Constructor


        #region ObserverLanguage Members
        /// <summary>
        /// Called when the language changes. It re-applies every caption and re-reads the two grid
        /// title strings.
        /// </summary>
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
            // Keep the table's column names in step with the keys used to read cells.
            if (GManager != null && GManager.GetDataTable() != null)
            {
                DataTable langTable = GManager.GetDataTable();
                langTable.Columns[0].ColumnName = sbXTitle;
                langTable.Columns[1].ColumnName = sbYTitle;
                GManager.Refresh();
            }
        }
        #endregion


        /// <summary>
        /// Each caption is looked up by resource key through TM._LS. The output-interval label of
        /// the consolidation block reuses the same key as the dynamic run's output-interval label.
        /// </summary>
        private void ApplyLanguage()
        {
            grpLoop.Text = GTS2D_adp.TM._LS("IDS_TIMELOOP_ANALMETHOD");
            lblIncTime.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_TIME_INC");           
            lblIncResult.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_RESULTTIME");
            lblWaterDensity.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_DENSITY");
            
            chkUseWaterDensity.Text = GTS2D_adp.TM._LS("IDS_GSATURATED_DENSITY_UNDER_WL");
            chkInitWL.Text = GTS2D_adp.TM._LS("IDS_WL_CONDITION");
            lblBeta.Text = GTS2D_adp.TM._LS("IDS_BETA");
            lblIncResultDyna.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_RESULTTIME");
            lblWaterFunc.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_WFUNC");
            chkAfterDyna.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_DYNAFTER");

            grpLoop.Text = GTS2D_adp.TM._LS("IDS_TIMELOOP_ANALMETHOD");
            chkBandW.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_BANDWIDTH");
            grpNewmark.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_TIMEINTEGRAL");
            lblGamma.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_GAMMA");
            grpRayleigh.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_RAYLEIGH");
            lblMass.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_MASSA0");
            lblStiff.Text = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_STIFFA1");

            // These two strings also serve as the names that SetTableData gives the columns and
            // that Dlg2Data uses to read cells.
            sbXTitle = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_STEP");
            sbYTitle = GTS2D_adp.TM._LS("IDS_SWX_LIQCA_ACTL_TIMEINCRE");
        }


        /// <summary>
        /// Writes every control into ActlData whether or not the control is enabled or visible.
        /// Returns false only while checking the step grid. By then ActlData has already been
        /// overwritten, and aStep may hold only the rows read before the failing one.
        /// </summary>
        public bool Dlg2Data()
        {
            _parent.ActlData.dDTI = edtIncTime.GetValue();
            _parent.ActlData.dDTOUT = edtIncResult.GetValue();
            _parent.ActlData.dIntB = edtBeta.GetValue();
            _parent.ActlData.dIntG = edtGamma.GetValue();
            _parent.ActlData.bBandW = chkBandW.Checked;
            _parent.ActlData.dA0 = edtMass.GetValue();
            _parent.ActlData.dA1 = edtStiff.GetValue();
            _parent.ActlData.bAfterDyna = chkAfterDyna.Checked;
            // The edit value is cast to int, so a value of 2.9 is stored as 2.
            _parent.ActlData.nSolOut = (int)edtIncResultDyna.GetValue();
            _parent.ActlData.bInitWL = chkInitWL.Checked;
            _parent.ActlData.WlfcK = cmbWlfc.GetCurSelKey();
            // Submerged weight is kept only while the water level condition is on. If chkInitWL is
            // unchecked, bWaterW becomes false even when chkUseWaterDensity is checked.
            _parent.ActlData.bWaterW = (chkInitWL.Checked) ? chkUseWaterDensity.Checked : false;
            _parent.ActlData.dWaterDensity = edtWaterDensity.GetValue();
            _parent.ActlData.dWPZ = edtWPZ.GetValue();

            // STEP GRID Check
            if (_parent.ActlData.bAfterDyna == true)
            {
                // A cell still being typed into is not yet in the DataTable, so it is committed
                // first. If the commit is refused, the whole save fails.
                if (GManager.IsEditing())
                {
                    if (GManager.SaveCurrentEditing() == false)
                        return false;
                }

                _parent.ActlBaseData.aStep.Clear();
                double dData = 0.0d;
                // Grid row 0 is the header row, so data rows are read from index 1.
                for (int i = 1; i < GManager.GetRowCount(); ++i)
                {
                    T_ACTL_STEP_CS item = new T_ACTL_STEP_CS();
                    object oData;

                    oData = GManager.GetDataValue(i, sbXTitle);
                    // An empty or non-numeric cell aborts the save.
                    if (DBNull.Value.Equals(oData)) return false;
                    if (double.TryParse(oData.ToString(), out dData) == false) return false;
                    item.dTime = dData;

                    oData = GManager.GetDataValue(i, sbYTitle);
                    if (DBNull.Value.Equals(oData)) return false;
                    if (double.TryParse(oData.ToString(), out dData) == false) return false;
                    item.dLoadF = dData;

                    _parent.ActlBaseData.aStep.Add(item);
                }

                // When consolidation after the dynamic run is on, at least one step row is
                // required.
                if (_parent.ActlBaseData.aStep.Count < 1) return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the controls from the parent's data, then updates the enable states, then reloads
        /// the grid. The enable helpers read the check boxes, so they must run after those boxes
        /// are set.
        /// </summary>
        public void Data2Dlg()
        {
            edtIncTime.SetValue(_parent.ActlData.dDTI);
            edtIncResult.SetValue(_parent.ActlData.dDTOUT);
            edtBeta.SetValue(_parent.ActlData.dIntB);
            edtGamma.SetValue(_parent.ActlData.dIntG);
            chkBandW.Checked = _parent.ActlData.bBandW;
            edtMass.SetValue(_parent.ActlData.dA0);
            edtStiff.SetValue(_parent.ActlData.dA1);
            chkAfterDyna.Checked = _parent.ActlData.bAfterDyna;
            edtIncResultDyna.SetValue((double)_parent.ActlData.nSolOut);
            chkInitWL.Checked = _parent.ActlData.bInitWL;
            cmbWlfc.SetCurrentSelByKey(_parent.ActlData.WlfcK);
            chkUseWaterDensity.Checked = _parent.ActlData.bWaterW;
            // The density is passed as a number, so small values keep their full precision.
            edtWaterDensity.SetValue(_parent.ActlData.dWaterDensity); 
          
            edtWPZ.SetValue(_parent.ActlData.dWPZ);

            SetInitRayleighEnableDisable();
            SetInitWLEnableDisable();
            SetInitConSolEnableDisable();

            // STEP GRID
            InitGrid();
        }

        #region Controls
        /// <summary>
        /// Replaces the designer's unit and value types at load time, before Data2Dlg puts values
        /// in. For example, edtIncResult becomes a double field here, and edtWPZ and its label
        /// switch to length units. edtIncResultDyna is not touched, so it keeps its designer
        /// settings.
        /// </summary>
        public void InitCtrls()
        {
            edtIncTime.SetUnitType(D_UNITSYS._NONE);
            edtIncResult.SetUnitType(D_UNITSYS._NONE);
            edtBeta.SetUnitType(D_UNITSYS._NONE);
            edtGamma.SetUnitType(D_UNITSYS._NONE);            
            edtMass.SetUnitType(D_UNITSYS._NONE);
            edtStiff.SetUnitType(D_UNITSYS._NONE);
            edtWaterDensity.SetUnitType(D_UNITSYS._DENSITY);

            edtIncTime.SetValueType(true);
            edtIncResult.SetValueType(true);
            edtBeta.SetValueType(true);
            edtGamma.SetValueType(true);
            edtMass.SetValueType(true);
            edtStiff.SetValueType(true);
            edtWaterDensity.SetValueType(true);
            untWaterDensity.SetUnitType(D_UNITSYS._DENSITY);

            edtWPZ.SetUnitType(D_UNITSYS._LENGTH);
            edtWPZ.SetValueType(true);          
            untWPZ.SetUnitType(D_UNITSYS._LENGTH);
            cmbWlfc.Initialize();
        }
    


        /// <summary>
        /// Builds cmbWlfc in code and places it inside grpInitWL. It is registered with components,
        /// so it is disposed together with the other components. The Suspend/Resume pair keeps
        /// layout from running while its properties are set.
        /// </summary>
        protected void InitCustomCtrl()
        {
            this.cmbWlfc = new GTS2D_adp.WlfcComboBox(this.components);
            grpInitWL.SuspendLayout();
            this.SuspendLayout();
            this.grpInitWL.Controls.Add(this.cmbWlfc);
            this.cmbWlfc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWlfc.FormattingEnabled = true;  
            this.cmbWlfc.IsMeasuring = true;
            this.cmbWlfc.Location = new System.Drawing.Point(156, 21);
            this.cmbWlfc.Name = "cmbWlfc";
            this.cmbWlfc.Size = new System.Drawing.Size(236, 20);
            this.cmbWlfc.TabIndex = 3;           
            
            grpInitWL.ResumeLayout(false);
            grpInitWL.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Controls

        #region GRID Table
        /// <summary>
        /// Wires the grid callbacks, creates the DataTable, and then styles grid columns 1 and 2 as
        /// right-aligned double text boxes. Column 0 is the row header.
        /// </summary>
        private void InitializeTable()
        {
            this.GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            this.GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            this.GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            this.GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            this.GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
            SetTableData();

            this.GManager.AllowDragSelectedCols(false);
            this.GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);
            
            //==========================================
            // Column Style
            //==========================================
            List<GridRangeStyle> rangestyles = new List<GridRangeStyle>();
            GridRangeStyle textStyle;
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out textStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            rangestyles.Add(textStyle);

            GManager.SetGridRangeStyles(rangestyles);

            //==========================================
            // Column width
            //==========================================
            List<GridColWidth> columnWidths = new List<GridColWidth>();
            columnWidths.Add(new GridColWidth(0, 30));
            columnWidths.Add(new GridColWidth(1, 120));
            columnWidths.Add(new GridColWidth(2, 120));
            GManager.SetColWidthInfo(columnWidths);

            //==========================================
            // Row height
            //==========================================
            List<GridRowHeight> rowHeights = new List<GridRowHeight>();
            rowHeights.Add(new GridRowHeight(0, 20));
            GManager.SetRowHeightInfo(rowHeights);

            // These formats apply only to display. The step column shows whole numbers, so a
            // stored 2.6 is shown as "3" while 2.6 stays in the table. The increment column shows
            // four decimals.
            this.GManager.SetColumnCellFormat(1, "0");
            this.GManager.SetColumnCellFormat(2, "0.0000");
        }


        /// <summary>
        /// Replaces all grid rows with ActlBaseData.aStep: dTime goes to table column 0 and dLoadF
        /// to column 1. An empty list leaves an empty grid. The clear and refill are wrapped in
        /// BeginUpdate/EndUpdate so the grid redraws once.
        /// </summary>
        private void InitGrid()
        {
            // set tabledata
            DataTable gridDataTable = _gridManager.GetDataTable();
            GManager.BeginUpdate();

            // 데이터 Clear
            gridDataTable.Clear();

            foreach( T_ACTL_STEP_CS item in _parent.ActlBaseData.aStep)
            {
                DataRow row = gridDataTable.NewRow();

                row[0] = item.dTime;
                row[1] = item.dLoadF;

                gridDataTable.Rows.Add(row);
            }

            GManager.EndUpdate();

            GManager.Refresh();

            // 현재 선택 셀 지정
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Both columns are non-null doubles with a default of 0. The step column is not unique, so
        /// duplicate step values are accepted.
        /// </summary>
        private void SetTableData()
        {
            DataTable aTable = new DataTable("TIME INCREMENT DATA");

            DataColumn TimeColumn = aTable.Columns.Add(sbXTitle);
            TimeColumn.DataType = typeof(double);
            TimeColumn.DefaultValue = 0.0d;
            TimeColumn.AllowDBNull = false;
            TimeColumn.Unique = false;

            DataColumn NormForceColumn = aTable.Columns.Add(sbYTitle);
            NormForceColumn.DataType = typeof(double);
            NormForceColumn.DefaultValue = 0.0d;
            NormForceColumn.AllowDBNull = false;
            
            
            GManager.SetDataTable(aTable);
        }

        #endregion GRID Table

        #region ControlEvents
        /// <summary>
        /// Only chkInitWL decides the state. The function label, combo box, density check box and
        /// WPZ field are all enabled or disabled together.
        /// </summary>
        private void SetInitWLEnableDisable()
        {
            bool bEnable = chkInitWL.Checked;

            lblWaterFunc.Enabled = bEnable;
            cmbWlfc.Enabled = bEnable;
            chkUseWaterDensity.Enabled = bEnable;
            edtWPZ.Enabled = bEnable;
            untWPZ.Enabled = bEnable;
        }

        /// <summary>
        /// Also switches grid editing on or off, so step rows can be edited only while
        /// consolidation after the dynamic run is checked.
        /// </summary>
        private void SetInitConSolEnableDisable()
        {
            lblIncResultDyna.Enabled = edtIncResultDyna.Enabled = chkAfterDyna.Checked;
            GManager.EnableEdit(chkAfterDyna.Checked);
        }

        /// <summary>
        /// Always enables all four Rayleigh controls, whatever the data holds.
        /// </summary>
        private void SetInitRayleighEnableDisable()
        {
            lblMass.Enabled = edtMass.Enabled = true;
            lblStiff.Enabled = edtStiff.Enabled = true;

        }
        #endregion ControlEvents

        #region Events
        private void OnClickedChkInitWL(object sender, EventArgs e)
        {
            SetInitWLEnableDisable();
        }

        /// <summary>
        /// Re-runs the same helper, which depends only on chkInitWL, so toggling this box changes
        /// no enable state.
        /// </summary>
        private void OnClickedChkUseWaterDensity(object sender, EventArgs e)
        {
            SetInitWLEnableDisable();
        }

        private void chkAfterDyna_CheckedChanged(object sender, EventArgs e)
        {
            SetInitConSolEnableDisable();
        }

        /// <summary>
        /// Units are set before values so that SetValue formats them in the right unit system. The
        /// consolidation enable state is applied once more after Data2Dlg has applied it.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
            SetInitConSolEnableDisable();
        }

        #endregion Events


        #region Table GRID Event
        /// <summary>
        /// rowIndex and colIndex are 1-based grid coordinates of the paste target, and dt holds the
        /// clipboard block. In new-row mode the rows are inserted as records, but only when the
        /// paste starts in column 1. Otherwise existing rows are overwritten in place. Both paths
        /// check every value first and return false before changing anything.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, System.Data.DataTable dt)
        {
            object aRecord;
            double dData;

            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;
     
            if (GManager.IsAddNew())
            {
                if (colIndex != 1) return false;

                // 데이터 검사
                for (int i = 0; i < rowCount; ++i)// 행
                {
                    for (int j = 0; j < colCount; ++j)// 열
                    {
                        aRecord = dt.Rows[i][j];

                        // colIndex + j maps clipboard column j to its grid column: 1 is the step
                        // column and 2 is the increment column.
                        if (colIndex + j == 1)// step
                        {
                            if (DBNull.Value.Equals(aRecord)) return false;
                            if (double.TryParse(aRecord.ToString(), out dData) == false) return false;
                        }
                        if (colIndex + j == 2)// force
                        {
                            // In this branch colIndex is 1, so this case only occurs for j == 1,
                            // and dt.Rows[i][1] is the same cell as aRecord. An empty cell's text
                            // does not parse, so nulls are rejected here too.
                            aRecord = dt.Rows[i][1];
                            if (double.TryParse(aRecord.ToString(), out dData) == false) return false;
                        }
                    }
                }
                DataRow newRow = null;
                GManager.BeginUpdate();
                // Unique checks on the grid are held off while the block is inserted and restored
                // afterwards.
                GManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; ++i)
                {
                    newRow = GManager.GetNewRow();

                    for (int j = 0; j < colCount && j < newRow.Table.Columns.Count; ++j)
                    {
                        // Because the paste starts at grid column 1, clipboard column j goes
                        // straight into table column j.
                        newRow[j] = dt.Rows[i][j];
                    }

                    // The first rejected insert stops the paste, and the rows inserted before it
                    // stay in the table.
                    if (GManager.InsertRecord(newRow) == false)
                    {
                        GManager.UnLockUniqueContraints();
                        GManager.EndUpdate();
                        return false;
                    }

                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }
            else
            {
                // 데이터 검사
                for (int i = 0; i < rowCount; ++i)// 행
                {
                    for (int j = 0; j < colCount; ++j)// 열
                    {
                        aRecord = dt.Rows[i][j];

                        if (colIndex + j == 1)// step
                        {
                            if (DBNull.Value.Equals(aRecord)) return false;
                            if (double.TryParse(aRecord.ToString(), out dData) == false) return false;
                        }
                        if (colIndex + j == 2)// Force
                        {
                            if (double.TryParse(aRecord.ToString(), out dData) == false) return false;
                        }
                    }
                }

                //데이터 이동
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();
                // Paste
                DataTable gridTable = GManager.GetDataTable();

                for (int i = 0; i < rowCount && rowIndex - 1 + i < gridTable.Rows.Count; ++i)// 행
                {
                    for (int j = 0; j < colCount && colIndex - 1 + j < gridTable.Columns.Count; ++j)// 열
                    {
                        // Grid coordinates are one ahead of table indexes. For example, a two-row
                        // block pasted at grid row 3, column 2 writes gridTable.Rows[2][1] and
                        // Rows[3][1].
                        gridTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();

              
            }

            // Runs after both paths so the grid shows the new values and leaves edit mode.
            GManager.Refresh();
            GManager.EndEdit();

            return true;
        }

        /// <summary>
        /// Deleting a row needs no extra work here, because the step list is rebuilt from the grid
        /// only when Dlg2Data runs.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {

        }

        /// <summary>
        /// ValidateRowValues reports ErrorCode -1 when the row is valid. Any other code shows the
        /// error and rejects the edit.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // Checking Grid Row Values
            GridValidateErrorInfo vInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)vInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(vInfo, GManager);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Errors raised by the grid itself are shown through the same message singleton as the row
        /// checks.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// A new row is accepted only if ValidateRowValues returns ErrorCode -1. Otherwise the
        /// error is shown and the insert is refused.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            // Checking Grid Row Values
            GridValidateErrorInfo vInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)vInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(vInfo, GManager);
                return false;
            }

            return true;
        }
        #endregion Table GRID Event
    }
}
