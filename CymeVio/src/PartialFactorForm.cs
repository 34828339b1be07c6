/*
 * The partial factor sets of the construction stages (T_STAG_D_CS.PaftK), a named-record dialog
 * (RecordForm) whose record is edited in PartialFactorPage (definition, property and load tabs).
 * CurKey picks the set shown first. The sets are kept by the attribute adapter (GetPaftKeyList /
 * GetPaft / AddPaft / ModifyPaft / DelPaft, the name beside the record).
 */
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>A partial factor set with the name the adapter keeps beside it.</summary>
    public class PaftRecord
    {
        public string strName = "";
        public T_PAFT_D_CS Data = new T_PAFT_D_CS();
    }

    public class PartialFactorForm : RecordForm<PaftRecord>
    {
        readonly PartialFactorPage page;

        public PartialFactorForm() : this(new PartialFactorPage()) { }
        PartialFactorForm(PartialFactorPage page) : base("IDS_CMD_PAFT", page, 690, 480) { this.page = page; }

        protected override int KeyList(DBAdapter db, out uint[] keys) { return db.attrAdapter.GetPaftKeyList(out keys); }
        protected override bool Get(DBAdapter db, uint key, PaftRecord d) { return db.attrAdapter.GetPaft(key, ref d.strName, d.Data); }
        protected override bool Add(DBAdapter db, PaftRecord d) { return db.attrAdapter.AddPaft(db.attrAdapter.GetNewPaftKey(), d.strName, d.Data); }
        protected override bool Modify(DBAdapter db, uint key, PaftRecord d) { return db.attrAdapter.ModifyPaft(key, d.strName, d.Data); }
        protected override bool Delete(DBAdapter db, uint[] keys)
        {
            foreach (uint k in keys) db.attrAdapter.DelPaft(k);
            return true;
        }

        /// <summary>A new set starts with every factor 1 (the page refuses a zero factor).</summary>
        protected override void Reset(PaftRecord d)
        {
            d.strName = "";
            d.Data = new T_PAFT_D_CS();
            d.Data.dAng = d.Data.dCoh = d.Data.dDrainCoh = d.Data.dMatlW = d.Data.dReinf = d.Data.dSlidingR = 1;
            d.Data.Permanent.dFav = d.Data.Permanent.dUnFav = d.Data.Variable.dFav = d.Data.Variable.dUnFav = 1;
        }

        protected override void ShowRecord(PaftRecord d) { page.Data2Dlg(ref d.Data); }
        protected override bool KeepRecord(PaftRecord d) { return page.Dlg2Data(ref d.Data); }
    }
}
