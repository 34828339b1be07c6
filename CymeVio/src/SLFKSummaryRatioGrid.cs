/*
 * Shows liquefaction resistance ratio results as a grid with one row for each entry of
 * SdgnD.aCompRatio and twelve columns. ResetTableHedaerList adds the headers, and AddData fills
 * each row in the same column order. The HEADER enum gives the column count and the start index,
 * so the enum, the headers and the fill order must stay aligned. Only depth and σv' carry a unit
 * system.
 */
using System;
using GTS2D_adp;

namespace CymeVio
{
	/// <summary>
	/// Liquefaction resistance ratio 
	/// </summary>
	public class SLFKSummaryRatioGrid : SLFKDesignPostGrid
	{
		#region ENUM DEFINE

		//Number of tanle columns
		private enum HEADER : int
		{
			/// <summary>
			/// The enum order matches the column order, and NUM (12) is the column count passed to
			/// the base class.
			/// </summary>
			DEPTH = 0,
			FS,
			RATIO,
			NO,
			FC,
			SIGV,
			NF,
			DR0,
			E0,
			RC,
			DR1,
			E1,
			NUM
		}

		#endregion


		#region MEMBER VARIABLES
		
		//Resiatance ratio
		private gdbAdapter.T_SDGN_COMP_CS _CompD;
		
		#endregion

		#region PUBLIC INTERFACE

        /// <summary>
        /// The row count comes from SdgnD.aCompRatio.Count, so an empty list gives a grid with no
        /// data rows.
        /// </summary>
        public SLFKSummaryRatioGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_COMP_CS CompD)
            : base(1, (int)HEADER.NUM, SdgnD.aCompRatio.Count, SdgnD)
		{
			_CompD = CompD;

			InitTable();
           
		} 
	
		#endregion

		#region UTILITY
	
		protected override void AddData()
		{
			DBAdapter ap = DBAdapter.GetDocPoint();
			for (int i = 0; i < _iRowNum; i++)
			{
				int j = (int)HEADER.DEPTH;
				// j starts at DEPTH (0) and goes up by one for each field, ending at 11 for e1.
				this.SetCellData(i, j, ah.aCompRatio[i].dDepth, gdbAdapter.D_UNITSYS._LENGTH);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dFs);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dRatio);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dN0);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dFc);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dSigV, gdbAdapter.D_UNITSYS._ELAST);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dNf);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dDr0);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dE0);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dRc);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dDr1);

				++j;
				this.SetCellData(i, j, ah.aCompRatio[i].dE1);
			}
		}

		protected override void ResetTableHedaerList()
		{
			// The headers must be added in the same order that AddData writes the cells.
			this.AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"), gdbAdapter.D_UNITSYS._LENGTH);
			this.AddHeader("Fs");
			this.AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_MIN_FS"));
			this.AddHeader("N0");
			this.AddHeader("Fc");
			this.AddHeader("σv'", gdbAdapter.D_UNITSYS._ELAST);
			this.AddHeader("ΔNf");
			this.AddHeader("Dr0");
			this.AddHeader("e0");
			this.AddHeader("Rc");
			this.AddHeader("Dr1");
			this.AddHeader("e1");
		}
		#endregion
	}
}
