/*
 * Presents combined load sets as grid rows and pushes the user's grid edits to the database. Each
 * row holds a hidden key column, a name column and one double factor column per base load set;
 * each factor column is named by that set's key as text. Callers keep the grid in sync with
 * AddRowToGrid, ModRowOnGrid, DelRowFromGrid and the column methods. User edits come back through
 * the GridPreManager callbacks wired in InitializeDelegates, which build a T_LSET_CS and call
 * AddLset, ModifyLset or DelLset on loadAdapter. Which factor columns are read, and which header
 * texts are shown, depends on the nation-specific DicSpreadSheetColName map chosen in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class CombinedLoadSetSpreadSheetForm : System.Windows.Forms.UserControl
    {

		private string STR_KEY		= "key";
		/// <summary>
		/// The localized load-set text is both the data column's name and its header text, so
		/// OnPrepareViewStyleInfo recognises that header by comparing against it.
		/// </summary>
		private string STR_LOAD_SET	= TM._LS( "IDS_LOAD_SET" );
		private string STR_TYPE		= TM._LS( "IDS_KIND" );
		private string STR_FACTOR	= TM._LS( "IDS_FACTOR" );

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpLoadCombination2;
        private BCGSoft.Controls.Shared.PanelEx panelExLCom2;
	    private MIDASGridPreComponent preLCom2Grid;

        /// <summary>
        /// Copied into every T_LSET_CS built from a grid edit.
        /// </summary>
        private uint _nCase;
        /// <summary>
        /// Static, so it is shared by every instance; it is raised only for the duration of each
        /// loadAdapter write in this class.
        /// </summary>
        public static bool IgnoreNotify = false;
        /// <summary>
        /// Fixed at construction; it selects CombinedLoadSet_CH or CombinedLoadSet for both factor
        /// gathering and header text.
        /// </summary>
        private bool _isCH;

        public CombinedLoadSetSpreadSheetForm(uint nCase)
        {
            _nCase = nCase;

            _isCH = (DBAdapter.GetNationCode() == EN_NATION_CODE.EN_NATION_CHINA);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeTable must precede InitializeStyle, which sets the width of the load-set
            // column by its name and so needs that column to exist.
            InitializeTable();
            InitializeStyle();
            InitializeDelegates();

            // Replaces the designer's literal group box caption with the localized one.
            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            grpLoadCombination2.Text    = TM._LS( "IDS_CMD_COMBLSET_COMBLOAD" );
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.grpLoadCombination2 = new System.Windows.Forms.GroupBox();
            this.panelExLCom2 = new BCGSoft.Controls.Shared.PanelEx();
            this.preLCom2Grid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.grpLoadCombination2.SuspendLayout();
            this.panelExLCom2.SuspendLayout();
            this.SuspendLayout();
            //
            // grpLoadCombination2
            //
            this.grpLoadCombination2.BackColor = System.Drawing.SystemColors.Window;
            this.grpLoadCombination2.Controls.Add(this.panelExLCom2);
            this.grpLoadCombination2.Location = new System.Drawing.Point(4, 4);
            this.grpLoadCombination2.Margin = new System.Windows.Forms.Padding(5);
            this.grpLoadCombination2.Name = "grpLoadCombination2";
            this.grpLoadCombination2.Padding = new System.Windows.Forms.Padding(5);
            this.grpLoadCombination2.Size = new System.Drawing.Size(700, 355);
            this.grpLoadCombination2.TabIndex = 0;
            this.grpLoadCombination2.TabStop = false;
            this.grpLoadCombination2.Text = "조합하중";
            //
            // panelExLCom2
            //
            this.panelExLCom2.Controls.Add(this.preLCom2Grid);
            this.panelExLCom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExLCom2.Location = new System.Drawing.Point(5, 19);
            this.panelExLCom2.Name = "panelExLCom2";
            this.panelExLCom2.Size = new System.Drawing.Size(690, 331);
            this.panelExLCom2.TabIndex = 0;
            //
            // preLCom2Grid
            //
            this.preLCom2Grid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(System.Windows.Forms.HorizontalAlignment.Center));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(System.Windows.Forms.HorizontalAlignment.Center));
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
            gridBaseStyle5.StyleInfo.VerticalAlignment = ((Syncfusion.Windows.Forms.Grid.GridVerticalAlignment)(System.Drawing.StringAlignment.Center));
            this.preLCom2Grid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.preLCom2Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preLCom2Grid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.preLCom2Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preLCom2Grid.HScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)((Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared)));
            this.preLCom2Grid.Location = new System.Drawing.Point(0, 0);
            this.preLCom2Grid.Name = "preLCom2Grid";
            this.preLCom2Grid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.preLCom2Grid.Size = new System.Drawing.Size(690, 331);
            this.preLCom2Grid.TabIndex = 2;
            this.preLCom2Grid.VScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)((Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared)));
            this.preLCom2Grid.Leave += new System.EventHandler(this.preLCom2Grid_Leave);
            //
            // CombinedLoadSetSpreadSheetForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grpLoadCombination2);
            this.Name = "CombinedLoadSetSpreadSheetForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(707, 363);
            this.grpLoadCombination2.ResumeLayout(false);
            this.panelExLCom2.ResumeLayout(false);
            this.panelExLCom2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region 초기화 코드

        /// <summary>
        /// *.pre Temporary file을 이용해 style 지정함
        /// </summary>
        private void InitializeStyle()
        {
            GridManager.GetGridModel().ColWidths[STR_LOAD_SET]	= 100;

            // Doubles row 0's current height; with the designer's 21 px entry it becomes 42.
            GridManager.GetGridModel().RowHeights[0] *= 2;
		}

        public GridPreManager GridManager
        {
            // All table, style and callback work in this control goes through this manager.
            get { return this.preLCom2Grid.GridManager; }
        }
        public void InitializeTable()
        {
            // Only the key and name columns are created here; factor columns are appended later by
            // AddColumnToGrid.
            System.Data.DataTable dataTable = new DataTable();

            dataTable.Columns.Add ( STR_KEY, 	    typeof(UInt32) );
            dataTable.Columns.Add ( STR_LOAD_SET,	typeof(string) );

            GridManager.SetDataTable(dataTable);
            // The key is the primary key, so GetDataRowWithPK and DeleteRecordWithPK can locate
            // rows by database key.
            GridManager.SetPrimaryKeyCol(STR_KEY);
            GridManager.SetPreOrderList(STR_KEY, 0);

            GridManager.ShowHideCol(STR_KEY, false);
            GridManager.SetAllowNull(STR_KEY, false);
            GridManager.SetAllowNull(STR_LOAD_SET, false);

            GridManager.AllowDragSelectedCols(false);


        }

        private void  InitializeDelegates()
        {
            // 기존 ValidateCellInfo
            GridManager.ValidateError       = new GridPreManager._DValidateError(OnValidateError);
            // Insert, modify and delete are added with +=, while ValidateError and PasteClipboard
            // are assigned with =, replacing any earlier handler.
            GridManager.INSRecord           += new GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord           += new GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord           += new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PrepareViewStyleInfo+= new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GridManager.PasteClipboard      = new GridPreManager._DPasteClipboard(OnPasteClipboard);
        }

        #endregion 초기화 코드

        #region 외부에서 Scroll-Sheet에 데이터 설정, Grid에 정보를 Update 하는 부분

        public void AddRowToGrid( uint nKey, T_LSET_CS lsetData )
		{
            DBAdapter db = DBAdapter.GetDocPoint();
            // Does nothing when no database is connected.
            if ( !db.isConnectDB() ) return;

			DataRow dataRow = GridManager.GetNewRow();

			dataRow[STR_KEY]		= nKey;
            dataRow[STR_LOAD_SET]	= lsetData.strName;

			var lComBase = lsetData.aBase;
			foreach ( T_LCOM_BASE_CS base_ in lComBase )
            {
                // The target column is the base set's key as text, as created by AddColumnToGrid.
                // For example, LsetK 7 writes dFactor into column "7". The DataRow indexer throws
                // if that column does not exist.
                dataRow[base_.LsetK.ToString()] = base_.dFactor;
			}

            GridManager.InsertRecord(dataRow);
        }

        public void ModRowOnGrid(uint nKey, T_LSET_CS lsetData)
        {
            DataRow dataRow = GridManager.GetDataRowWithPK(nKey);
            // Returns silently when no row carries this key.
            if (dataRow == null) return;
            dataRow[STR_LOAD_SET] = lsetData.strName;

            DataColumnCollection columns = dataRow.Table.Columns;
            int KeyIndex     = columns.IndexOf(STR_KEY);
            int LoadSetIndex = columns.IndexOf(STR_LOAD_SET);

            // Every factor column is set to DBNull before the new factors are written, so factors
            // dropped from lsetData do not linger. The key and name columns are skipped.
            for (int i = 0; i < columns.Count; ++i)
            {
                if (i == KeyIndex || i == LoadSetIndex) continue;
                dataRow[i] = DBNull.Value;
            }

            var lComBase = lsetData.aBase;
            foreach (T_LCOM_BASE_CS base_ in lComBase)
            {
                dataRow[base_.LsetK.ToString()] = base_.dFactor;
            }
        }

        public void DelRowFromGrid(uint nKey)
        {
            GridManager.DeleteRecordWithPK(nKey);
        }

        public void AddColumnToGrid(uint nKey, T_LSET_CS lsetData)
		{
            DataTable dataTable = GridManager.GetDataTable();
			
            // The column is typed double, so DBNull in a cell means no factor for that base set.
            DataColumn dataColumn = new DataColumn(nKey.ToString(), typeof(double));
            dataTable.Columns.Add(dataColumn);

            // The width is fitted to the load set's display name, not to the numeric key used as
            // the column name.
            ResizeColWidthToFit(dataColumn, lsetData.strName);
        }

        public void ModColumnToGrid(uint nKey, T_LSET_CS lsetData)
        {
            DataTable dataTable = GridManager.GetDataTable();

            DataColumn dataColumn = dataTable.Columns[nKey.ToString()];
			dataColumn.ColumnName = nKey.ToString();

            // Refits the width after the set's name may have changed.
            ResizeColWidthToFit(dataColumn, lsetData.strName);
        }

        /// <summary>
        /// ResizeToFit with IncludeHeaders measures the header, so the column is briefly renamed to
        /// the display name, fitted, then renamed back to its key. Twenty pixels are then added; a
        /// fitted 60 becomes 80. If another column already has that name, the rename throws
        /// DuplicateNameException. In that case the text is measured with GDI+ in the column's
        /// font, 20 is added, and the larger of that value and the current width is kept. nColIndex
        /// is read before the rename because the lookup is by name.
        /// </summary>
        private void ResizeColWidthToFit(DataColumn dc, string strColName)
        {
			string strKey		= dc.ColumnName;
            int nColIndex       = this.GridManager.ColNameToColIndex(dc.ColumnName);
			
			try
			{
				dc.ColumnName	= strColName;
				this.GridManager.GetGridModel().ColWidths.ResizeToFit( GridRangeInfo.Col(nColIndex), GridResizeToFitOptions.IncludeHeaders );
				dc.ColumnName	= strKey;
				this.GridManager.GetGridModel().ColWidths[strKey] = this.GridManager.GetGridModel().ColWidths[strKey] + 20;
			}
			catch( DuplicateNameException )
			{
				Graphics g = preLCom2Grid.CreateGraphics();
				int nWidth = (int) g.MeasureString( strColName, GridManager.GetInternalColumnStyleInfo( strKey ).Font.GdipFont ).Width + 20;
				g.Dispose();
				this.GridManager.GetGridModel().ColWidths[strKey] = Max(this.GridManager.GetGridModel().ColWidths[strKey], nWidth);
			}
        }

        private int Max(int a, int b)
        {
            if (a > b) return a;
            else       return b;
        }

        public void DelColumnFromGrid(uint nKey)
        {
            DataTable dataTable = GridManager.GetDataTable();

            // DataColumnCollection.Remove(string) throws ArgumentException when no column has this
            // name.
            dataTable.Columns.Remove(nKey.ToString());
        }

        #endregion 외부에서 Scroll-Sheet에 데이터 설정, Grid에 정보를 Update 하는 부분

        #region Validate Data -

        void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

		#endregion Validate Data -

        #region Process Notification - virtual BOOL OnCanChange( long nRow, unsigned nCol, const CString& strValue );

        // 이것은 DataBase에 Record 추가부분
        private bool OnInsertRecord(int rowIndex)
        {
            // Returns false to reject the new row. Every false return either shows a message or
            // comes from a parse failure, which shows none.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            object value = this.GridManager.GetDataValue(rowIndex, this.STR_LOAD_SET);
            // A load-set name is required.
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(this.STR_LOAD_SET);
                return false;
            }
            string strLSetName = value.ToString();

            T_LSET_CS lsetData = new T_LSET_CS();
            lsetData.strName = strLSetName;
            lsetData.nCase = this._nCase;

            Dictionary<string, string>.KeyCollection dictionaryValues;
            if( _isCH )
            {
                dictionaryValues = CombinedLoadSet_CH.DicSpreadSheetColName.Keys;
            }
            else
            {
                dictionaryValues = CombinedLoadSet.DicSpreadSheetColName.Keys;
            }

            // Only columns whose names are keys of the nation map are read; other grid columns are
            // ignored.
            foreach (string key in dictionaryValues)
            {
                T_LCOM_BASE_CS theData = new T_LCOM_BASE_CS();
                value = this.GridManager.GetDataValue(rowIndex, key);
                if (value != DBNull.Value)
                {
                    // The column name must parse as a uint key and the cell as a double; either
                    // failure returns false with no message.
                    if (!uint.TryParse(key, out theData.LsetK))  return false;// Column 명이 하중 ID
                    if (!double.TryParse(value.ToString(), out theData.dFactor)) return false;
                    lsetData.aBase.Add(theData);
                }
            }

            // At least one non-null factor is required.
            if (lsetData.aBase.Count == 0)
            {
                EmptyFactorErrorMessage();
                return false;
            }

            uint nKey = 0;
            bool bResult;
            IgnoreNotify = true;
			// On success, AddLset fills nKey through ref.
			bResult = db.loadAdapter.AddLset( lsetData, ref nKey );
            IgnoreNotify = false;
			if( !bResult )
			{
				EmptyDataErrorMessage(STR_LOAD_SET);
				return false;
			}

            // Writing the new database key into the hidden column lets later modify and delete
            // calls find this row's record.
            GridManager.SetDataValue(rowIndex, STR_KEY, nKey);

            return true;
        }

        #region EmptyDataErrorMessage() - 데이터 입력하라고 메시지 표시 함수

        private void EmptyDataErrorMessage(string dataName)
        {
            // The localized template receives the data name as its format argument.
            MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        #endregion EmptyDataErrorMessage() - 데이터 입력하라고 메시지 표시 함수

        #region EmptyFactorErrorMessage() - 조합계수 입력하세요. 메시지 표시 함수

        private void EmptyFactorErrorMessage()
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_ONE_MORE"), DBAdapter.GetProductName());
        }

        #endregion EmptyFactorErrorMessage() - 조합계수 입력하세요. 메시지 표시 함수

        #region 하중조합 를 Command 앤진에 삭제할 수 있는지 표시하는 함수

        private void DeleteErrorMessage()
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_DEL"), DBAdapter.GetProductName());
        }

        #endregion 하중조합 를 Command 앤진에 삭제할 수 있는지 표시하는 함수

        //int iRow = 수정될 하중의 INDEX, int DBKeyPrevious = 수정될 하중의 KEY값
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            T_LSET_CS lsetData = new T_LSET_CS();

            // The hidden key must already be set, which OnInsertRecord does after a successful
            // insert.
            object value = this.GridManager.GetDataValue(rowIndex, this.STR_KEY);
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(this.STR_KEY);
                return false;
            }

            uint nKey = 0;
            // A key that is not a uint fails silently.
            if (!uint.TryParse(value.ToString(), out nKey))
                return false;

            value = this.GridManager.GetDataValue(rowIndex, this.STR_LOAD_SET);
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(this.STR_LOAD_SET);
                return false;
            }
            string strLSetName = value.ToString();

            lsetData.strName = strLSetName;
            lsetData.nCase = this._nCase;


            // Factors are gathered the same way as in OnInsertRecord.
            Dictionary<string, string>.KeyCollection dictionaryValues;
            if( _isCH )
            {
                dictionaryValues = CombinedLoadSet_CH.DicSpreadSheetColName.Keys;
            }
            else
            {
                dictionaryValues = CombinedLoadSet.DicSpreadSheetColName.Keys;
            }
            foreach (string key in dictionaryValues)
            {
                T_LCOM_BASE_CS theData = new T_LCOM_BASE_CS();
                value = this.GridManager.GetDataValue(rowIndex, key);
                if (value != DBNull.Value)
                {
                    if (!uint.TryParse(key, out theData.LsetK))  return false;// Column 명이 하중 ID
                    if (!double.TryParse(value.ToString(), out theData.dFactor)) return false;
                    lsetData.aBase.Add(theData);
                }
            }

            if (lsetData.aBase.Count == 0)
            {
                EmptyFactorErrorMessage();
                return false;
            }

            bool bResult;
            IgnoreNotify = true;
            // Replaces the stored set under nKey with the rebuilt name, case and factor list.
            bResult = db.loadAdapter.ModifyLset(nKey, lsetData);
            IgnoreNotify = false;

			if( !bResult )
            {
				EmptyDataErrorMessage(STR_LOAD_SET);
				return false;
            }

            return true;
        }

        /// <summary>
        /// The range is inclusive; top 3 and bottom 5 visits rows 3, 4 and 5.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            for (int i = top; i < bottom + 1; i++)
            {
                object value = this.GridManager.GetDataValue(i, this.STR_KEY);
                // Stops at the first row without a key, such as one never saved, and returns true;
                // later rows in the range are not visited.
                if (value == DBNull.Value) return true;

                uint nKey = 0;
                if (!uint.TryParse(value.ToString(), out nKey)) return false;

                IgnoreNotify = true;
                bool bResult = db.loadAdapter.DelLset(nKey);
                IgnoreNotify = false;

                // On a failed DelLset, rows earlier in the range have already been deleted in the
                // database.
                if (!bResult)
                {
					DeleteErrorMessage();
                    return false;
                }
            }
            return true;
        }

        private bool OnPasteClipboard( int rowIndex, int colIndex, System.Data.DataTable dt )
        {
            // Every paste only shows this message and returns true; the rows in dt are not applied
            // here.
            MessageBox.Show( TM._LS( "IDS_CMD_COMBLSET_ERR_PASTE" ), DBAdapter.GetProductName() );
            return true;
        }

        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns, such as the key column, keep their text.
            if (this.GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            int rowHeaderStartIndex = this.GridManager.GetRowHeaderCount();
            // Rows below GetRowHeaderCount are header rows, where a factor column's key text is
            // swapped for its display name.
            if (e.RowIndex < rowHeaderStartIndex)
            {
                if (e.Style.Text == string.Empty)
				{
                    return;
				}

                if (e.Style.Text == this.STR_LOAD_SET)
                {
                    return;
                }

                if (_isCH)
                {
                    // The dictionary indexer throws KeyNotFoundException if the header text is not
                    // a key of the map.
                    e.Style.Text = CombinedLoadSet_CH.DicSpreadSheetColName[e.Style.Text];
                }
                else
                {
                    e.Style.Text = CombinedLoadSet.DicSpreadSheetColName[e.Style.Text];
                }
            }
            return;
        }

        #endregion Process Notification - virtual BOOL OnCanChange( long nRow, unsigned nCol, const CString& strValue );

        /// <summary>
        /// Calls CancelEdit on the grid's manager whenever focus leaves the grid.
        /// </summary>
        private void preLCom2Grid_Leave(object sender, EventArgs e)
        {
            (sender as MIDASGridPreComponent).GridManager.CancelEdit();
        }
    }
}
