namespace CymeVio
{
	using System;
	using System.Drawing;
	using System.DirectoryServices;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using Syncfusion.Windows.Forms.Grid;
	using MAF.UI.Forms.Grid;
	using MAF.UI.Misc;
	using MAF.UI.Class;
	using db = gdbAdapter;
	using GTS2D_adp;
	using CymeVio;
	
	#region class SLFKDesignPostGrid
	/// <summary>
	/// Layout: row 0 and column 0 are hidden zero-size headers, then _iHeaderNum header rows, then
	/// _iRowNum data rows; data columns start at column 1. Data accessors take indices relative to
	/// the first data cell, while style and merge helpers take absolute grid indices.
	/// </summary>
	public class SLFKDesignPostGrid : MIDASGridEditComponent, DBUpdateConnector
	{
		protected System.ComponentModel.IContainer components;
		protected MAF.UI.Forms.Grid.GridParam _GridParam;

		// 테이블의 행
		protected int _iRowNum;
		// 테이블의 열
		protected int _iColNum;
		/// <summary>
		/// Number of header rows below hidden row 0; the last of them holds the header text.
		/// </summary>
		protected int _iHeaderNum;
		// 테이블의 셀의 높이
		protected int _iCellHeight;
		protected int _iCellHeadHeight;
		// 테이블의 셀의 너비
		protected int _iCellWidth;
		// 테이블의 높이 - SetWidthAndHeight()내에서 변환
		protected int _iHeight;
		// 너비
		protected int _iWidth;
		// 생성된 테이블의 마진
		protected int _iMarginHeight;
		protected int _iMarginWidth;
		// 결과 값 출력시 사용
		protected db.T_SDGN_BASE_CS _SdgnD;
		protected db.T_SDGN_BASE_CS ah { get { return _SdgnD; } }
		#region Header 리스트-ResetTableHedaerList에서 주로 사용
		private List<string> _listStrHeader;
		private List<int> _listUnit;
		#endregion

		#region Dispose
		/// <summary>
		/// 사용중인 모든 자원을 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 자원이 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		protected void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SLFK_Design_Post_Grid
			// 
			this.AutoScroll = false;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.AutoSize = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region 테이블 셀의 너비 설정
		/// <summary>
		/// 사용자 설정
		/// </summary>
		public int CellWidth
		{
			// Read only by SetWidthAndHeight, so it takes effect at the next InitTable.
			set { _iCellWidth = value; }
		}
		#endregion

		#region Constructor

		/// <summary>
		/// 기본 생성자 - 결과 값이 행으로 출력되는 표
		/// 설계구분을 바꿀 시 수정해야 하는 항목은 행의 수, 셀의 높이이다.
		/// 행의 수 iRowNum는 결과로 출력되는 행의 개수
		/// </summary>
		/// <param name="iHeaderNum">짝수</param>
		/// <param name="iColNum">사용하려는 열의 수</param>
		/// <param name="iRowNum">결과로 출력되는 행의 수</param>
		/// <param name="SdgnD">설계 데이터</param>
		public SLFKDesignPostGrid(int iHeaderNum, int iColNum, int iRowNum, db.T_SDGN_BASE_CS SdgnD)
		{
			// 생성자 설정
			_SdgnD = SdgnD;

			// 멤버변수들 설정
			this._GridParam = new MAF.UI.Forms.Grid.GridParam();

			// set에서 주로 설정되는 항목
			this._iRowNum = iRowNum;
			this._iColNum = iColNum;
			this._iHeaderNum = iHeaderNum;

			// 설계구분에 맞춰 변경되는 고정 값
			// Cell이 높이와 너비를 설정해줄 수 있다.
			// 결과로 출력되는 행이 적으면 셀높이 늘리기
			this._iCellHeight = 20;
			this._iCellHeadHeight = 40;
			this._iCellWidth = 100;

			// 테이블의 마진 값
			this._iMarginHeight = 10;
			this._iMarginWidth = 220;

			// 테이블의 높이는 ResetHeightAndWidth()을 통해 계산된다.
			// 동일한 형식의 테이블이면 아래의 리스트를 새로 만들 필요가 없다.
			// 여러가지 HeaderName만 추가해주면 된다. Table내에 출력되는 Header순서이다.
			this._listStrHeader = new List<string>();
			this._listUnit = new List<int>();

			InitializeComponent();
		}

		/// <summary>
		/// Header 다음부터 Grid 끝까지 모두 설정 값이다.
		/// 1 Row 2 Col의 Header가 필요한 Table에 적합합니다.
		/// (SLFK Study pt. load의 header와 내용을 쓰지만 3행 2열이 아닌 3행 1열의 표에 적합)
		/// </summary>
		/// <param name="iHeaderNum"></param>
		/// <param name="iColNum"></param>
		/// <param name="SdgnD"></param>
		public SLFKDesignPostGrid(int iHeaderNum, int iColNum, db.T_SDGN_BASE_CS SdgnD)
		{
			// 생성자 설정
			_SdgnD = SdgnD;

			// 멤버변수들 설정
			this._GridParam = new MAF.UI.Forms.Grid.GridParam();

			// set -1, 사용시 AddHeader를 통해 값을 넣어줌
			this._iRowNum = -1;
			// _iRowNum stays -1 until the subclass sets it; it must be set before InitTable, since
			// the row count and UpdateData use it.
			this._iColNum = iColNum;
			this._iHeaderNum = iHeaderNum;

			// 설계구분에 맞춰 변경되는 고정 값
			// Cell이 높이와 너비를 설정해줄 수 있다.
			// 결과로 출력되는 행이 적으면 셀높이 늘리기
			this._iCellHeight = 20;
			this._iCellHeadHeight = 40;
			this._iCellWidth = 100;

			// 테이블의 마진 값
			this._iMarginHeight = 10;
			this._iMarginWidth = 220;

			// 테이블의 높이는 ResetHeightAndWidth()을 통해 계산된다.
			this._listStrHeader = new List<string>();
			this._listUnit = new List<int>();

			InitializeComponent();
		}

		#endregion

		#region InitTable()내에서 진행되는 과정
		/// <summary>
		/// ResetGrid()를 제외한 Table의 초기화 과정 수행
		/// </summary>
		public void InitTable()
		{
			// 테이블 데이터 초기화
			InitGridManager();
			// 테이블 행과 높이 재설정
			ResetTableHedaerList();
			// Row count, heights and column styles depend on the headers just added and on
			// _iRowNum being final. AddData may still add merges to _GridParam, which AdjustGrid
			// imports again at the end.
			SetWidthAndHeight();
			SetGridStyle();
			SetHeaderData();
			// 커스텀 스타일(병합, 셀삭제 등을 위한 스타일)
			SetCustomStyle();
			AddData();
			AdjustGrid();
		}

		private void InitGridManager()
		{
			this.GridManager.BeginUpdate();
			this.GridManager.ClearGrid();
			this.GridManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

			// Only the header lists are reset; subclasses refill them on every InitTable.
			_listStrHeader.Clear();
			_listUnit.Clear();
		}
		/// <summary>
		/// 높이와 너비는 0이 기준이고, 그에 해당하는 Cell 값을 추가한다.
		/// </summary>
		private void SetWidthAndHeight()
		{
			_iHeight = 0;
			_iWidth = 0;
			// 높이 설정
			// 1 Row 1 Col을 가진 Header만 사용하는 경우

			_GridParam.m_nRowHeaderCount = 1;
			_GridParam.m_nColHeaderCount = 1;

			_GridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));
			_GridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
			
			// Example: one header row and 4 data rows give 1 + 1 + 4 = 6 grid rows.
			_GridParam.m_nRowCount = _GridParam.m_nRowHeaderCount + _iHeaderNum+ _iRowNum;
			_GridParam.m_nColumnCount = _GridParam.m_nColHeaderCount +_iColNum;

			int iStartRow = _GridParam.m_nRowHeaderCount;
			int iStartCol = _GridParam.m_nColHeaderCount;

			for (int i = iStartRow; i < _GridParam.m_nRowCount; i++)
			{
				// With one hidden row, row _iHeaderNum is the last header row and gets the taller
				// head height; one header row and 3 data rows give 40 + 3 × 20 = 100.
				if (i == _iHeaderNum)
				{
					_GridParam.m_aRowHeightInfo.Add(new GridRowHeight(i, this._iCellHeadHeight));
					_iHeight += _iCellHeadHeight;
				}
				else
				{
					_GridParam.m_aRowHeightInfo.Add(new GridRowHeight(i, this._iCellHeight));
					_iHeight += _iCellHeight;
				}
			}

			for (int i = iStartCol; i < _GridParam.m_nColumnCount; i++)
			{
				_GridParam.m_aColWidthInfo.Add(new GridColWidth(i, this._iCellWidth));
				_iWidth += _iCellWidth;
			}
		}
		/// <summary>
		/// Column 에 해당하는 스타일 출력
		/// </summary>
		private void SetGridStyle()
		{
			int i;
			int iStartRow = _GridParam.m_nRowHeaderCount;
			int iStartCol = _GridParam.m_nColHeaderCount;
			for (i = iStartCol; i < _GridParam.m_nColumnCount; i++)
			{
				AdjustDataColStyle(i);
			}
			for (i = iStartRow; i < iStartRow + _iHeaderNum; i++)
			{
				AdjustHeaderStyle(i);
			}

			this.GridManager.SetImportGridParam(this._GridParam);
		}
		/// <summary>
		/// 표 데이터 설정
		/// </summary>
		private void SetHeaderData()
		{
			int iStartRow = _GridParam.m_nRowHeaderCount;
			int iStartCol = _GridParam.m_nColHeaderCount;
			// Only the last header row receives header text; earlier header rows are left for
			// SetHeaderStyleData or MergeCells.
			for (int i = iStartRow + _iHeaderNum - 1; i < iStartRow + _iHeaderNum; i++)
			{
				for (int j = iStartCol; j < iStartCol + _listStrHeader.Count; j++)
				{
					SetHeaderData(i, j);
				}
			}
		}
		/// <summary>
		/// SetHeaderData()을 확장한 버전
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		private void SetHeaderData(int iRow, int iCol)
		{
			int iStartCol = _GridParam.m_nColHeaderCount;
			int iHeader = iCol - iStartCol;

			string strHeader = _listStrHeader[iHeader];
			string strUnit = "";
			// NONE and STRING columns show no unit; other columns get the unit name in parentheses
			// on a second line, which is why the last header row is taller.
			if (_listUnit[iHeader] != (int)db.D_UNITSYS._NONE && _listUnit[iHeader] != (int)db.D_UNITSYS._STRING)
			{
				strUnit = "\r\n(" + db.cAdapter.GetUnitSystem(_listUnit[iHeader]) + ")";
			}
			this.GridManager.SetCellText(iRow, iCol, strHeader + strUnit);
		}
		/// <summary>
		/// 최종 마무리 과정
		/// </summary>
		private void AdjustGrid()
		{
			this.GridManager.SetBackGroundColor(Color.White);
			this.GridManager.SetImportGridParam(this._GridParam);
			this.GridManager.EndUpdate();

			//화면 재갱신 필수
			this.GridManager.Refresh();

			// Margins are a tenth of the computed size: 5 columns give 500 wide, margin 50, control
			// width 2050.
			_iMarginWidth = (_iWidth / 10);
			_iMarginHeight = (_iHeight / 10);

			//테이블의 크기가 이전 값보다 다르게 출력되면 10의 자리로 임의로 설정
			// The width is fixed whatever the column count; only the margin follows the columns.
			// _iWidth keeps the computed width, so a later UpdateTable gives the same margin.
			this.Size = new Size(2000 + _iMarginWidth, _iHeight + _iMarginHeight);
		}
		protected void ClearHeader(string strHeader)
		{
			_listStrHeader.Clear();
			_listUnit.Clear();
		}
		/// <summary>
		/// Names and units are kept in parallel lists; the position in them is the data column.
		/// </summary>
		protected void AddHeader(string strHeader)
		{
			_listStrHeader.Add(strHeader);
			_listUnit.Add((int)db.D_UNITSYS._NONE);
		}
		protected void AddHeader(string strHeader, int nUnitIndex)
		{
			_listStrHeader.Add(strHeader);
			_listUnit.Add(nUnitIndex);
		}
		/// <summary>
		/// 문자열을 Get
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		/// <param name="strData"></param>
		/// <returns></returns>
		private bool GetData(int iRow, int iCol, out string strData)
		{
			int iStartRow = _GridParam.m_nRowHeaderCount + _iHeaderNum;
			int iStartCol = _GridParam.m_nColHeaderCount;
			strData = this.GridManager.GetCellText(iStartRow + iRow, iStartCol + iCol);

			return true;
		}
		/// <summary>
		/// 숫자를 Get
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		/// <param name="dData"></param>
		/// <returns></returns>
		private bool GetData(int iRow, int iCol, out double dData)
		{
			int iStartRow = _GridParam.m_nRowHeaderCount + _iHeaderNum;
			int iStartCol = _GridParam.m_nColHeaderCount;

			string strData = this.GridManager.GetCellText(iStartRow + iRow, iStartCol + iCol);

			// Text that does not parse, such as "O", "X" or a layer name, returns false with dData
			// 0.
			if (!double.TryParse(strData, out dData))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// 단위 인덱스를 함께 받는 숫자 대입
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		/// <param name="data"></param>
		/// <param name="nUnitIndex"></param>
		/// <returns></returns>
		protected bool SetCellData(int iRow, int iCol, double data, int nUnitIndex)
		{
			DBAdapter doc = DBAdapter.GetDocPoint();

			int nResultUnitType = _listUnit[iCol];
			return SetCellData(iRow, iCol, data);
		}
		/// <summary>
		/// 구조 해석이 필요없는 경우 / string인 경우에만 튜브에서 수행
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		protected bool SetCellData(int iRow, int iCol, double data)
		{
			// Indices are data-relative: row 0 is the first row below the header rows.
			if (iRow > _iRowNum || iCol > _iColNum)
			{
				return false;
			}

			//보정된 result header 이후부터 데이터 넣기
			int iStartRow = _GridParam.m_nRowHeaderCount + _iHeaderNum;
			int iStartCol = _GridParam.m_nColHeaderCount;

			// Four decimals in the current culture, e.g. 2.5 becomes "2.5000"; GetData parses with
			// the same culture.
			string strData = data.ToString("f4");
			this.GridManager.SetCellText(iStartRow + iRow, iCol + iStartCol, strData);
			return true;
		}
		/// <summary>
		/// 문자열 대입
		/// </summary>
		/// <param name="iRow"></param>
		/// <param name="iCol"></param>
		/// <param name="strData"></param>
		/// <returns></returns>
		protected bool SetCellData(int iRow, int iCol, string strData)
		{
			if (iRow > _iRowNum || iCol > _iColNum)
			{
				return false;
			}

			//보정된 result header 이후부터 데이터 넣기
			int iStartRow = _GridParam.m_nRowHeaderCount + _iHeaderNum;
			int iStartCol = _GridParam.m_nColHeaderCount;

			this.GridManager.SetCellText(iStartRow + iRow, iCol + iStartCol, strData);
			return true;
		}
		#region 헤더 스타일
		/// <summary>
		/// Styles the whole grid row as a disabled header.
		/// </summary>
		private void AdjustHeaderStyle(int iRow)
		{
			var rangeStyle = new GridRangeStyle();
			GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyle,
				GridRangeInfo.Row(iRow), string.Empty);

			rangeStyle.StyleInfo.CellType = "Header";
			rangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			rangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			rangeStyle.StyleInfo.BackColor = Color.AliceBlue;
			rangeStyle.StyleInfo.Enabled = false;
			rangeStyle.StyleInfo.Font.Bold = true;
			rangeStyle.StyleInfo.TextAlign = GridTextAlign.Default;

			_GridParam.m_aGridRangeStyles.Add(rangeStyle);

		}
		#endregion
		#region 셀 병합
		/// <summary>
		/// Coordinates are absolute grid indices. The covered range shows the text set on its
		/// top-left cell.
		/// </summary>
		protected void MergeCells(int top, int left, int bottom, int right, string strCell)
		{
			GridRangeInfo ri;
			var rangeStyle = new GridRangeStyle();

			ri = GridRangeInfo.Cells(top, left, bottom, right);
			_GridParam.m_aCoveredRangeInfo.Add(ri);

			GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyle, GridRangeInfo.Cell(top, left), string.Empty);

			rangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			rangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			rangeStyle.StyleInfo.Text = strCell;
			rangeStyle.StyleInfo.Font.Bold = true;

			_GridParam.m_aGridRangeStyles.Add(rangeStyle);
		}

		#endregion
		#region 데이터 반영이 필요 없는 표 셀의 스타일
		protected void AdjustDataColStyle(int iCol)
		{
			int iStartRow = _GridParam.m_nRowHeaderCount;
			int iStartCol = _GridParam.m_nColHeaderCount;
			var rangeStyle = new GridRangeStyle();
			GridStyleHelper.MakeStaticCellType_CommonFont(out rangeStyle,
				GridRangeInfo.Col(iCol), string.Empty);

			rangeStyle.StyleInfo.Borders.All = new GridBorder(GridBorderStyle.Solid);
			
			// _listUnit is indexed by data column, so the header lists must already hold an entry
			// for every column; InitTable fills them in ResetTableHedaerList before SetGridStyle.
			if(_listUnit[iCol- iStartCol] == (int)db.D_UNITSYS._STRING)
			{ 
				rangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			}
			else
			{
				rangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			}
			rangeStyle.StyleInfo.Enabled = false;
			rangeStyle.StyleInfo.ReadOnly = true;
			rangeStyle.StyleInfo.Clickable = false;
			_GridParam.m_aGridRangeStyles.Add(rangeStyle);

		}
		protected void SetHeaderStyleData(int iRow, int iCol, string strName)
		{
			GridRangeInfo ri;
			var rangeStyle = new GridRangeStyle();

			ri = GridRangeInfo.Cell(iRow, iCol);
			
			GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyle,
				ri, string.Empty);

			rangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			rangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			rangeStyle.StyleInfo.Text = strName;
			rangeStyle.StyleInfo.BackColor = Color.AliceBlue;
			rangeStyle.StyleInfo.Font.Bold = true;
			_GridParam.m_aGridRangeStyles.Add(rangeStyle);
		}
		#endregion
		#region 숨기기
		/// <summary>
		/// Hides a range by covering it and painting its top-left cell in the control's background
		/// colour without left or bottom border.
		/// </summary>
		protected void RemoveCell(int top, int left, int bottom, int right)
		{
			GridRangeInfo ri;
			var rangeStyle = new GridRangeStyle();

			ri = GridRangeInfo.Cells(top, left, bottom, right);
			_GridParam.m_aCoveredRangeInfo.Add(ri);

			GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyle,
				GridRangeInfo.Cell(top, left), string.Empty);
			
			rangeStyle.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
			rangeStyle.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);

			rangeStyle.StyleInfo.BackColor = this.BackColor;
			rangeStyle.StyleInfo.Enabled = false;
			rangeStyle.StyleInfo.ReadOnly = true;
			rangeStyle.StyleInfo.Clickable = false;

			_GridParam.m_aGridRangeStyles.Add(rangeStyle);
		}
		#endregion

		#endregion
		#region 업데이트가 이루어졌을 때

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// connect view control

			DBAdapter db = DBAdapter.GetDocPoint();
			// Registers for update notifications only while a document database is connected;
			// OnHandleDestroyed checks the same condition before disconnecting.
			if (!db.isConnectDB())
				return;



			NotifyCtrl.connect(this);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);

			// disconnect view control
			DBAdapter db = DBAdapter.GetDocPoint();

			if (!db.isConnectDB())
				return;

			NotifyCtrl.disconnect(this);

		}

		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// repaint
			if (lHint == db.D_UPDATE._UNIT)
			{
				UpdateTable();
			}
		}
		public void UpdateTable()
		{
			this.GridManager.BeginUpdate();
			SetHeaderData();
			UpdateData();
			AdjustGrid();
		}
		protected void UpdateData()
		{
			for (int iRow = 0; iRow < _iRowNum; iRow++)
			{
				for (int iCol = 0; iCol < _iColNum; iCol++)
				{
					UpdateData(iRow, iCol);
				}
			}
		}
		protected bool UpdateData(int iRow, int iCol)
		{
			DBAdapter doc = DBAdapter.GetDocPoint();
			double dData;
			if (GetData(iRow, iCol, out dData))
			{
				// The value is read back from the cell text, so each unit change converts the
				// four-decimal display value, not the stored result.
				return SetCellData(iRow, iCol, doc.mainAdapter.ConvertUnitDataPrevious(_listUnit[iCol], dData));
			}
			else
			{
				string strData;
				GetData(iRow, iCol, out strData);
				return SetCellData(iRow, iCol, strData);
			}
		}
		#endregion
		#region 가상 함수
		protected virtual void ResetTableHedaerList()
		{
		}
		protected virtual void AddData() { }
		protected virtual void SetCustomStyle() { }
		#endregion
	}

	#endregion
}
