/*
 * Table of embedded soil layers for a design post, with one row per layer flagged as embedded. The
 * constructor counts those layers, picks the single- or multi-layer form, then runs the base
 * InitTable, which calls back into the header list, custom style and data overrides. With one
 * embedded layer or none, each row gets its own O/X from L against Lmin. With two or more, an
 * extra sum row holds Σ L×β, and one merged O/X cell compares that sum with the total length.
 */
namespace CymeVio
{
	using MAF.UI.Forms.Grid;
	using MAF.UI.Misc;
	using MAF.UI.Class;
	using db = gdbAdapter;
	using GTS2D_adp;

	#region class SLFKLengthGrid

	public class SLFKLengthGrid : SLFKDesignPostGrid
	{
		/// <summary>
		/// Data column indexes for the multi-layer form. NUM is five, the same column count as the
		/// single-layer form, so the base column count fits both.
		/// </summary>
		protected enum MULTI_LAYR_HEADER : int
		{
			OK = 0,
			GMATNAME,
			L,
			BETA,
			L_MULTI_BETA,
			NUM,
		}
		protected enum SINGLE_LAYR_HEADER : int
		{
			OK = 0,
			GMATNAME,
			L,
			LMIN,
			BETA,
			NUM,
		}
		#region 멤버 변수

		gdbAdapter.T_SDGN_STEL_CS _StelD;
		bool _bMultiLayer;

		#endregion
		#region 생성자
		public SLFKLengthGrid(db.T_SDGN_BASE_CS SdgnD, db.T_SDGN_STEL_CS StelD) : base(1, (int)SINGLE_LAYR_HEADER.NUM, SdgnD)
		{
			_StelD = StelD;

			//내재된 부분에 대해서 표를 출력해야 하기 때문에 내재되어있는 부분에 대해서 계산 필요
			_iRowNum = 0;
			for (int i = 0, max = SdgnD.aLayr.Count; i < max; i++)
			{
				if (SdgnD.aLayr[i].bEmbedded)
				{
					_iRowNum++;
				}
			}
			//내재되어 있으면서 층이 두개 이상인 경우 행을 하나 더 만들고 그 자리에 내용을 출력
			if (_iRowNum > 1)
			{
				_bMultiLayer = true;
				// The extra row holds the sum: two embedded layers give three rows, data rows 0
				// and 1 for the layers and row 2 for Σ L×β.
				_iRowNum++;
			}
			else _bMultiLayer = false;

			// Must run last, since the header override reads _bMultiLayer and the data rows depend
			// on the row count.
			InitTable();
		}
		#endregion

		#region 오버라이딩
		protected override void ResetTableHedaerList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();

			AddHeader(TM._LS("IDS_POST_JUDGE"), (int)db::D_UNITSYS._STRING);
			AddHeader(TM._LS("IDS_SOLI_RESULT_EMEBEDED_LAYR"), (int)db::D_UNITSYS._STRING);
			AddHeader(TM._LS("IDS_SOLI_RESULT_TYPE_LENGTH"), (int)db::D_UNITSYS._LENGTH);
			if (_bMultiLayer)
			{
				AddHeader("β", (int)db::D_UNITSYS._PERLENGTH);
				AddHeader("L*β", (int)db::D_UNITSYS._NONE);
			}
			else
			{
				AddHeader("Lmin", (int)db::D_UNITSYS._LENGTH);
				AddHeader("β", (int)db::D_UNITSYS._PERLENGTH);
			}
			
		}

		protected override void AddData()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			int nLayerNum = _SdgnD.aLayr.Count;
			if (_bMultiLayer)
			{
				double L_IMBEDED_SUM = 0;
				double L_SUM = 0;
				double dLBeta;

				int i;
				int iRow = 0;
				int iCol;

				for (i = 0; i < nLayerNum; i++)
				{
					if (_SdgnD.aLayr[i].bEmbedded)
					{
						iCol = (int)MULTI_LAYR_HEADER.GMATNAME;
                        db::T_GMAT_BASE_CS GmatD = new db::T_GMAT_BASE_CS();
                        db.attrAdapter.GetGmatBase(_SdgnD.aLayr[i].GmatK, GmatD);
                        SetCellData(iRow, iCol, GmatD.strName);

                        iCol = (int)MULTI_LAYR_HEADER.L;
						SetCellData(iRow, iCol, _SdgnD.aLayr[i].dL, (int)db::D_UNITSYS._LENGTH);
						L_SUM += _SdgnD.aLayr[i].dL;

						iCol = (int)MULTI_LAYR_HEADER.BETA;
						SetCellData(iRow, iCol, _SdgnD.aLayr[i].dBeta, (int)db::D_UNITSYS._PERLENGTH);
						iCol = (int)MULTI_LAYR_HEADER.L_MULTI_BETA;
						dLBeta = _SdgnD.aLayr[i].dBeta * _SdgnD.aLayr[i].dL;
						SetCellData(iRow, iCol, dLBeta, (int)db::D_UNITSYS._NONE);
						L_IMBEDED_SUM += dLBeta;
						
						iRow++;
					}
				}
				// Strictly greater; equal sums give X, as equal lengths do for Lmin.
				if (L_IMBEDED_SUM > L_SUM)
				{
					// These are grid coordinates, not data ones: data row r sits at grid row r + 2
					// and data column c at grid column c + 1. With three rows this merges grid
					// rows 2 to 3 in the OK column, covering only the layer rows.
					MergeCells(2, (int)MULTI_LAYR_HEADER.OK + 1, _iRowNum, (int)MULTI_LAYR_HEADER.OK + 1, "O");
				}
				else
				{
					MergeCells(2, (int)MULTI_LAYR_HEADER.OK + 1, _iRowNum, (int)MULTI_LAYR_HEADER.OK + 1, "X");
				}
				SetCellData(_iRowNum - 1, (int)MULTI_LAYR_HEADER.L_MULTI_BETA, L_IMBEDED_SUM);
			}
			else
			{
				int i;
				int iRow = 0;
				int iCol;
				for (i = 0; i < nLayerNum; i++)
				{
					if (_SdgnD.aLayr[i].bEmbedded)
					{
						iCol = (int)SINGLE_LAYR_HEADER.OK;
						if (_SdgnD.aLayr[i].dL > _SdgnD.aLayr[i].dLmin)
						{
							SetCellData(iRow, iCol, "O");
						}
						else
						{
							SetCellData(iRow, iCol, "X");
						}
						iCol = (int)SINGLE_LAYR_HEADER.GMATNAME;
						db::T_GMAT_BASE_CS GmatD = new db::T_GMAT_BASE_CS();
						db.attrAdapter.GetGmatBase(_SdgnD.aLayr[i].GmatK, GmatD);
						SetCellData(iRow, iCol, GmatD.strName);

						iCol = (int)SINGLE_LAYR_HEADER.L;
						SetCellData(iRow, iCol, _SdgnD.aLayr[i].dL, (int)db::D_UNITSYS._LENGTH);

						iCol = (int)SINGLE_LAYR_HEADER.LMIN;
						SetCellData(iRow, iCol, _SdgnD.aLayr[i].dLmin, (int)db::D_UNITSYS._LENGTH);

						iCol = (int)SINGLE_LAYR_HEADER.BETA;
						SetCellData(iRow, iCol, _SdgnD.aLayr[i].dBeta, (int)db::D_UNITSYS._PERLENGTH);
						
						iRow++;
					}
				}
			}
		}

		protected override void SetCustomStyle()
		{
			if (_bMultiLayer)
			{
				// Raw grid coordinates again. With three rows, grid row 4 is the sum row, and the
				// label lands in grid column 4, the β column, beside the sum. Grid columns 1 to 3
				// on that row are covered.
				SetHeaderStyleData(_iRowNum + 1, (int)MULTI_LAYR_HEADER.L_MULTI_BETA, "Σ L×β");
				RemoveCell(_iRowNum + 1, (int)MULTI_LAYR_HEADER.GMATNAME, _iRowNum + 1, (int)MULTI_LAYR_HEADER.BETA);
			}
		}
		#endregion

	}
	#endregion
}
