/*
 * Dialog for editing load distribution factors through a grid bound to a DataTable, where each
 * factor pairs a stage number with a share. The LDF list is the exchange point: whatever it holds
 * when the form loads is copied into the table by SetTableData, and Dlg2Data rebuilds it from the
 * grid rows when OK is pressed. The insert, modify, delete and paste callbacks end in UpdateSum
 * after an accepted change. UpdateSum totals the shares and disables OK unless they add up to 1
 * within a small tolerance. The two localized column captions are used both as DataTable column
 * names and as the keys for reading cells.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using GTS2D_adp;


namespace CymeVio
{
    public class LoadDistributionFactor : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Null until InitCtrls takes the grid's manager; the other methods here go through it and
        /// assume the form has loaded.
        /// </summary>
        private GridPreManager _gridManager = null;
        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        /// <summary>
        /// 하중분담율 저장 컨테이너
        /// </summary>
        List<gdbAdapter.T_STAG_LDF_CS> _aLDF = new List<gdbAdapter.T_STAG_LDF_CS>();
        /// <summary>
        /// Dlg2Data clears and refills this same list instance rather than assigning a new one.
        /// </summary>
        public List<gdbAdapter.T_STAG_LDF_CS> LDF
        {
            get { return _aLDF; }
            set { _aLDF = value; }
        }

        /// <summary>
        /// Read once when the form is constructed and used both as column names in SetTableData and
        /// as keys in GetDataValue, so the two uses always match.
        /// </summary>
        string strTableColumn1 = TM._LS("IDS_CMD_LOADDISTFACT_AFTER_STAG");
        string strTableColumn2 = TM._LS("IDS_CMD_LOADDISTFACT_PERCENT");

        public LoadDistributionFactor()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            lblSummation.Text = TM._LS("IDS_CMD_TOTAL");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_CMD_LOADDISTFACT");
        }

        public override void InitCtrls()
        {
            // The manager must be assigned before InitializeTable, which uses it throughout.
            GManager = edgLDFGrid.GridManager;
            InitializeTable();
        }

        public override void Data2Dlg()
        {
            // With no stored factors, the empty table built during InitCtrls stays as it is.
            if (LDF.Count < 1)
            {
                return;
            }

            SetTableData();
        }

        public override bool Dlg2Data()
        {
            //데이터
            if ( GManager.IsEditing() &&  !GManager.SaveCurrentEditing())
            {
                // Reached when a pending cell edit could not be committed, so the grid is not read
                // at all.
                return false;
            }

            // Emptied before reading, so a row that fails below leaves LDF holding only the rows
            // accepted before it.
            LDF.Clear();
            object value;
            // Data rows start at grid index 1; the paste handler uses the same offset as rowIndex
            // - 1.
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                gdbAdapter.T_STAG_LDF_CS _tStgLDF = new gdbAdapter.T_STAG_LDF_CS();
                value = GManager.GetDataValue(i, strTableColumn1);
                if (System.DBNull.Value.Equals(value))
                {
                    EmptyDataErrorMessage(strTableColumn1);
                    return false;
                }
                // A value that is present but not a uint returns false without a message, unlike
                // an empty cell.
                if (!uint.TryParse(value.ToString(), out _tStgLDF.nAfterCurStag))
                {
                    return false;
                }

                value = GManager.GetDataValue(i, strTableColumn2);
                if (System.DBNull.Value.Equals(value))
                {
                    EmptyDataErrorMessage(strTableColumn2);
                    return false;
                }
                if (!double.TryParse(value.ToString(), out _tStgLDF.dFactor))
                {
                    return false;
                }
                LDF.Add(_tStgLDF);
            }

            return true;
        }

        /// <summary>
        /// 테이블 초기화
        /// </summary>
        void InitializeTable()
        {
            // Callbacks are wired before the table is loaded so the grid reports edits, deletions
            // and pastes back to this form.
            GManager.ValidateError = OnValidateError;
            GManager.INSRecord = OnInsertRecord;
            GManager.RowDeleted = OnRowDeleted;
            GManager.MODRecord = OnModifyRecord;
            GManager.PasteClipboard = OnPasteClipboard;

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> ar = 
                new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();

            Syncfusion.Windows.Forms.Grid.GridRangeStyle rs;
            GridStyleHelper.MakeTextBoxCellType_Right(out rs, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 1), typeof(double));
            ar.Add(rs);

            Syncfusion.Windows.Forms.Grid.GridRangeStyle rs1;
            GridStyleHelper.MakeTextBoxCellType_Right(out rs1, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(2, 2), typeof(double));
            ar.Add(rs1);


            GManager.SetGridRangeStyles(ar);

            List<Syncfusion.Windows.Forms.Grid.GridColWidth> ar_ColWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
            // Column 0 is the row header; columns 1 and 2 hold the stage and the share.
            ar_ColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            ar_ColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 107));
            ar_ColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 108));
            GManager.SetColWidthInfo(ar_ColWidth);

            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> ar_RowHei = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
            // Row 0 is the header row and is made taller to hold the captions.
            ar_RowHei.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(ar_RowHei);

            GManager.SetPreOrderList(1, 0);
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }


        void SetTableData()
        {
            DataTable table = new DataTable("LoadDist");
            // The stage column is typed uint and unique, so the DataTable rejects a second row
            // with the same stage number.
            DataColumn m_StageNum = table.Columns.Add(strTableColumn1);
            m_StageNum.DataType = typeof(uint);
            m_StageNum.Unique = true;
            DataColumn m_StageNum1 = table.Columns.Add(strTableColumn2);
            // New rows get a share of 0 until it is edited.
            m_StageNum1.DefaultValue = 0;
            m_StageNum1.DataType = typeof(double);
           
            foreach (gdbAdapter.T_STAG_LDF_CS ldf in LDF)
            {
                DataRow row = table.NewRow();
                row[strTableColumn1] = ldf.nAfterCurStag;
                row[strTableColumn2] = ldf.dFactor;
                table.Rows.Add(row);
            }

            // A fresh table replaces whatever the grid showed before.
            GManager.SetDataTable(table);
        }

        void EmptyDataErrorMessage(string dataName)
        {
            // The localized template receives the column caption, and the box is titled with the
            // product name.
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName),
                            GTS2D_adp.DBAdapter.GetProductName());
        }

        /// <summary>
        /// 확률의 합계 찾아서 화면에 결과 출력
        /// </summary>
        private void UpdateSum()
        {
            // Sums the share column over every data row. An empty or non-numeric cell stops the
            // method before the label changes, so the total, its styling and the OK button keep
            // their previous state. Example: shares 0.25, 0.25 and 0.5 total 1 and leave OK
            // enabled; shares 0.3 and 0.6 total 0.9, off by 0.1, so OK is disabled.
            double dSum = 0.0;
            //정확도
            double dEpsilon = 0.0000001;
            double damgImpactRatio = 0.0;
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                object value = GManager.GetDataValue(i, strTableColumn2);
                if (System.DBNull.Value.Equals(value))
                {
                    return;
                }

                if (!double.TryParse(value.ToString(), out damgImpactRatio))
                {
                    return;
                }
                dSum += damgImpactRatio;
            }
            lblSumNum.Text = dSum.ToString();
            // A total off by more than the tolerance is shown bold and red, and saving is blocked
            // until it is corrected. The label's previous font is disposed once replaced, unless it
            // is the one inherited from this form.
            bool bOff = System.Math.Abs(dSum - 1.0) > dEpsilon;
            System.Drawing.Font oldFont = lblSumNum.Font;
            lblSumNum.Font = new System.Drawing.Font(oldFont, bOff ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            if (oldFont != Font) oldFont.Dispose();
            lblSumNum.ForeColor = bOff ? Color.Red : Color.Black;
            btnOK.Enabled = !bOff;
        }

        //폼로드
        private void OnLoadForm(object sender, System.EventArgs e)
        {
            this.InitCtrls();
            this.Data2Dlg();
            UpdateSum();
        }

        //Validate Error
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            MAF.UI.Forms.Grid.PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridManager);
        }

        //New Row
        private bool OnInsertRecord(int rowIndex)
        {
            // The row must pass the grid's validation; on failure the error is shown and false is
            // returned, and the total is not recomputed.
            GridValidateErrorInfo err = _gridManager.ValidateRowValues(rowIndex);

            if (err.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(err, _gridManager);
                return false;
            }

            UpdateSum();
            return true;
        }

        //Delete Row
        public void OnRowDeleted(int rowIndex)
        {
            // Any deletion changes the total, so it is always recomputed.
            UpdateSum();
        }

        //Modify Row
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // Same check as on insert, applied to the edited row.
            GridValidateErrorInfo err = GManager.ValidateRowValues(rowIndex);
            if (err.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(err, _gridManager);
                return false;
            }
            UpdateSum();
            return true;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // On failure the form stays open so the grid can be corrected.
            if (!Dlg2Data())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// rowIndex and colIndex are the grid cell where the paste starts, and dt holds the pasted
        /// block.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object value;
            
            double damgImpactRatio;
            uint _nAfterCurStag;
            int paste_rowCnt = dt.Rows.Count;
            int paste_colCnt = dt.Columns.Count;
            
            // When pasting into the new-row line, the paste must start at the stage column and
            // each pasted row is appended. A second column of shares is optional; columns past it
            // are left out.
            if (GManager.IsAddNew())
            {
                // Column 1 is the stage column; a paste starting anywhere else on the new-row line
                // is refused.
                if (colIndex != 1)
                    return false;

                #region Data형식 검사
                // Every row is checked before any is inserted, so one bad value refuses the whole
                // block with nothing added.
                for (int i = 0; i < paste_rowCnt; i++)                                                                     
                {
                    value = dt.Rows[i][0];

                    if (System.DBNull.Value.Equals(value))
                    {
                        return false;
                    }

                    if (!uint.TryParse(value.ToString(), out _nAfterCurStag))
                    {
                        return false;
                    }
                    
                    if (paste_colCnt >= 2)
                    {
                        value = dt.Rows[i][1];
                        // An empty share also fails here, because DBNull converts to an empty
                        // string, which double.TryParse rejects.
                        if (!double.TryParse(value.ToString(), out damgImpactRatio))
                        {
                            return false;
                        }
                    }
                }
              
                #endregion

                #region 복사된 데이터 추가
                DataRow newRow = null;
                // Begin/EndUpdate and the unique-constraint lock bracket the inserts and are
                // released on the failure path as well as on success.
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();
                for (int i = 0; i < paste_rowCnt; i++) 
                {
                    newRow = GManager.GetNewRow();                                                                      
                    // Example: from a three-column block, only the first two columns are copied,
                    // since the table has two.
                    for (int j = 0; j < paste_colCnt && j < newRow.Table.Columns.Count; j++)
                    {
                        newRow[j] = dt.Rows[i][j];
                    }
                    // When an insert fails, this method does not remove rows already inserted from
                    // the same paste.
                    if (!GManager.InsertRecord(newRow))
                    {
                        GManager.UnLockUniqueContraints();
                        GManager.EndUpdate();
                        return false;
                    }
                }
                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
                GManager.Refresh();
                #endregion
            }
            else
            {
                #region Data형식 검사
                // Each cell is checked by the grid column it lands in: column 1 needs a non-empty
                // uint and column 2 a double. Cells beyond column 2 are not checked here, but the
                // bounds test below refuses such blocks.
                for (int i = 0; i < paste_rowCnt; i++)                                                                         
                {
                    for (int j = 0; j < paste_colCnt; j++)
                    {
                        value = dt.Rows[i][j];
                        if (colIndex + j == 1)
                        {
                            if (System.DBNull.Value.Equals(value))
                            {
                                return false;
                            }
                            if (!uint.TryParse(value.ToString(), out _nAfterCurStag))
                            {
                                return false;
                            }
                        }
                        else if (colIndex + j == 2)
                        {
                            if (!double.TryParse(value.ToString(), out damgImpactRatio))
                            {
                                return false;
                            }
                        }

                    }
                }
                
                #endregion

                #region 복사된 데이터 변경
                // Example: with 3 data rows, a 2-row block pasted at grid row 3 needs 3 - 1 + 2 =
                // 4 rows and is refused, while at grid row 2 it overwrites table rows 1 and 2. A
                // 2-column block starting at column 2 is refused the same way.
                if (rowIndex - 1 + paste_rowCnt > GManager.GetDataTable().Rows.Count ||
                    colIndex - 1 + paste_colCnt > GManager.GetDataTable().Columns.Count)
                    return false;
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                DataTable tempTable = GManager.GetDataTable();

                for (int i = 0; i < paste_rowCnt; i++)                                                                     
                {
                    for (int j = 0; j < paste_colCnt; j++)
                    {
                        // Writes straight into the bound DataTable, shifting grid indexes down by
                        // one to get table indexes.
                        tempTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }
                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
                GManager.Refresh();
                #endregion
            }
            // Both paths end here, so the total reflects the pasted values.
            UpdateSum();

            return true;
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter DBC = GTS2D_adp.DBAdapter.GetDocPoint();
            // Help is forwarded to the main form only when the connection check passes and a main
            // form exists.
            if (DBC.isConnectDB())
            {
                if (DBC.CtrlManager.FormMain != null)
                {
                    DBC.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgLDFGrid;
        private System.Windows.Forms.Label lblSummation;
        /// <summary>
        /// Shows the share total; UpdateSum sets its text, weight and colour.
        /// </summary>
        private System.Windows.Forms.Label lblSumNum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.edgLDFGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.lblSummation = new System.Windows.Forms.Label();
            this.lblSumNum = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // edgLDFGrid
            // 
            this.edgLDFGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgLDFGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgLDFGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgLDFGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgLDFGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgLDFGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgLDFGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgLDFGrid.Location = new System.Drawing.Point(0, 0);
            this.edgLDFGrid.Name = "edgLDFGrid";
            this.edgLDFGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgLDFGrid.Size = new System.Drawing.Size(268, 250);
            this.edgLDFGrid.TabIndex = 0;
            this.edgLDFGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // lblSummation
            // 
            this.lblSummation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSummation.Location = new System.Drawing.Point(12, 265);
            this.lblSummation.Name = "lblSummation";
            this.lblSummation.Size = new System.Drawing.Size(131, 23);
            this.lblSummation.TabIndex = 0;
            this.lblSummation.Text = "합계";
            this.lblSummation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSumNum
            // 
            this.lblSumNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSumNum.Location = new System.Drawing.Point(148, 265);
            this.lblSumNum.Name = "lblSumNum";
            this.lblSumNum.Size = new System.Drawing.Size(131, 23);
            this.lblSumNum.TabIndex = 1;
            this.lblSumNum.Text = "1";
            this.lblSumNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(205, 297);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgLDFGrid);
            this.panelEx1.Location = new System.Drawing.Point(12, 12);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(268, 250);
            this.panelEx1.TabIndex = 7;
            // 
            // LoadDistributionFactor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 331);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSumNum);
            this.Controls.Add(this.lblSummation);
            this.Name = "LoadDistributionFactor";
            this.Text = "하중분담율 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
