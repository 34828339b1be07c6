/*
 * Fills a grid with one record of activity force results read from ConsD.ActivityD. It has eight
 * columns, and their order is set by the HEADER enum. ResetTableHedaerList supplies the column
 * titles and AddData writes the cell values by the same enum indices, so the two must list columns
 * in the same order.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
  public class SLFKActivityFSGrid : SLFKDesignPostGrid
  {

    /// <summary>
    /// Construction data that AddData reads. It is assigned before InitTable is called.
    /// </summary>
    private T_SDGN_CONS_CS _ConsD;
    public SLFKActivityFSGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD)
      : base(1, (int)HEADER.NUM, 1, SdgnD)
    {
      this._ConsD = ConsD;
      this.InitTable();
    }
    /// <summary>
    /// Titles must be added in HEADER order: Fs, PPH, FRT, FRU, FR, H, HE, PAH.
    /// </summary>
    protected override void ResetTableHedaerList()
    {
      this.AddHeader("Fs", D_UNITSYS._UNITLOAD);
      this.AddHeader("PPH", D_UNITSYS._UNITLOAD);
      this.AddHeader("FRT", D_UNITSYS._UNITLOAD);
      this.AddHeader("FRU", D_UNITSYS._UNITLOAD);
      this.AddHeader("FR", D_UNITSYS._UNITLOAD);
      this.AddHeader("H", D_UNITSYS._UNITLOAD);
      this.AddHeader("HE", D_UNITSYS._UNITLOAD);
      this.AddHeader("PAH", D_UNITSYS._UNITLOAD);
    }

    protected override void AddData()
    {
      // The row index is used only as the target row, so every row gets the same ActivityD values.
      for (int i = 0; i < this._iRowNum; i++)
      {
        int idx = (int)HEADER.FS;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dFs);

        idx = (int)HEADER.PPH;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dPPH, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.FRT;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dFRT, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.FRU;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dFRU, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.FR;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dFR, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.H;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dH, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.HE;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dHE, D_UNITSYS._UNITLOAD);

        idx = (int)HEADER.PAH;
        this.SetCellData(i, idx, this._ConsD.ActivityD.dPAH, D_UNITSYS._UNITLOAD);
      }
    }

    /// <summary>
    /// Column positions 0 to 7. NUM (8) is the column count passed to the base constructor.
    /// </summary>
    protected enum HEADER : int
    {
      FS = 0,
      PPH,
      FRT,
      FRU,
      FR,
      H,
      HE,
      PAH,
      NUM
    }
  }
}
