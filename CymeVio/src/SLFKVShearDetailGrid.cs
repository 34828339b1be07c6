/*
 * Fills a grid with vertical shear results, one row per entry of aVertShear, in six columns
 * ordered by the HEADER enum. The row count comes from SdgnD.aVertShear.Count, and AddData reads
 * the rows through ah.aVertShear[i]. A null SdgnD throws while the base constructor arguments are
 * evaluated.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
  public class SLFKVShearDetailGrid : SLFKDesignPostGrid
  {

    private T_SDGN_CONS_CS _ConsD;
    public SLFKVShearDetailGrid(T_SDGN_BASE_CS SdgnD,T_SDGN_CONS_CS ConsD)
      : base(1, (int)HEADER.NUM, SdgnD.aVertShear.Count, SdgnD)
    {
      this._ConsD = ConsD;
      this.InitTable();
    }
    protected override void ResetTableHedaerList()
    {
      // Titles must be added in HEADER order. Only the first, the width column, is localized.
      this.AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_WIDTH"), D_UNITSYS._LENGTH);
      this.AddHeader("Fs");
      this.AddHeader("τv", D_UNITSYS._ELAST);
      this.AddHeader("QVx", D_UNITSYS._UNITLOAD);
      this.AddHeader("W'x", D_UNITSYS._UNITLOAD);
      this.AddHeader("Wex", D_UNITSYS._UNITLOAD);
    }

    protected override void AddData()
    {
      // Per row, the columns are dDepth, dFs, dTauV, dQvX, dEffWx and dWex. The WX_ column holds
      // dEffWx.
      for (int i = 0; i < this._iRowNum; i++)
      {
        int idx = (int)HEADER.LENGTH;

        this.SetCellData(i, idx, this.ah.aVertShear[i].dDepth, D_UNITSYS._LENGTH);

        idx = (int)HEADER.FS;
        this.SetCellData(i, idx, this.ah.aVertShear[i].dFs);

        idx = (int)HEADER.TAUV;
        this.SetCellData(i, idx, this.ah.aVertShear[i].dTauV, D_UNITSYS._ELAST);

        idx = (int)HEADER.QVX;
        this.SetCellData(i, idx, this.ah.aVertShear[i].dQvX, D_UNITSYS._UNITLOAD);
      
        idx = (int)HEADER.WX_;
        this.SetCellData(i, idx, this.ah.aVertShear[i].dEffWx, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.WEX;
        this.SetCellData(i, idx, this.ah.aVertShear[i].dWex, D_UNITSYS._UNITLOAD);
      }
    }

    /// <summary>
    /// Column positions 0 to 5. NUM (6) is the column count passed to the base constructor.
    /// </summary>
    protected enum HEADER : int
    {
      LENGTH = 0,
      FS,
      TAUV,
      QVX,
      WX_,
      WEX,
      NUM
    }
  }
}
