/*
 * Edits the ground acceleration records of one analysis. The dynamic form and its FLIP and LIQCA
 * subclasses differ only in AnalType, which decides three things: which records are listed, which
 * time history functions are offered, and whether a load case row exists at all. GetKeys, GetName,
 * RecordToDlg, ResetBody, DlgToRecord and DeleteRecord override DynaListForm hooks and read or
 * write through the DBAdapter passed in. InitCtrls fills the combos from DynaLists once a
 * connection exists. ShowData copies a record into the controls and DlgToRecord rebuilds it from
 * them, where key 0 adds a record and any other key modifies one.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dyna
{
    /// <summary>
    /// Ground accelerations (T_FTGA_CS, named): time history functions applied at the base in X and Z
    /// with their scale factors and the arrival time. The general dynamic analysis ties each one to a
    /// time history load case; the pore-pressure twins choose the input waves of their method.
    /// </summary>
    public class GoundAccelerationForm : DynaListForm
    {
        /// <summary>
        /// Time history load case; it is only added to the form, shown and saved when UsesLoadCase
        /// holds.
        /// </summary>
        protected readonly KeyComboBox cmbThlc = new KeyComboBox();
        protected readonly KeyComboBox cmbFuncX = new KeyComboBox();
        protected readonly UnitText txtScaleX;
        protected readonly KeyComboBox cmbFuncZ = new KeyComboBox();
        protected readonly UnitText txtScaleZ;
        protected readonly UnitText txtArrival;

        public GoundAccelerationForm()
        {
            // AnalType is virtual, and C# dispatches it to the most derived override even inside
            // this base constructor, so the FLIP and LIQCA forms never get the load case row.
            if (UsesLoadCase) AddRow(TM._LS("IDS_CMD_THLOADSET"), cmbThlc);
            AddRow(TM._LS("IDS_FUNCTION") + " (X)", cmbFuncX);
            txtScaleX = AddRow(TM._LS("IDS_SCALE_FACTOR") + " (X)", NewNumber());
            AddRow(TM._LS("IDS_FUNCTION") + " (Z)", cmbFuncZ);
            txtScaleZ = AddRow(TM._LS("IDS_SCALE_FACTOR") + " (Z)", NewNumber());
            txtArrival = AddRow(TM._LS("IDS_START_TIME"), NewNumber());
        }

        /// <summary>The analysis whose input waves are offered: 0 dynamic, else METHOD_TYPE.</summary>
        protected virtual int AnalType { get { return 0; } }
        protected bool UsesLoadCase { get { return AnalType == 0; } }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_DYNA_GROUNDACCEL");
        }

        public override void InitCtrls()
        {
            DBAdapter db = Connected();
            if (db == null) return;
            // Without a connection the combos stay empty. Both function combos get the same list,
            // filtered to functions whose nAnalType equals this form's AnalType.
            if (UsesLoadCase) cmbThlc.Fill(DynaLists.Thlc(db), false);
            cmbFuncX.Fill(DynaLists.Thfc(db, AnalType), true);
            cmbFuncZ.Fill(DynaLists.Thfc(db, AnalType), true);
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            uint[] keys;
            db.dynaAdapter.GetFtgaKeyList(out keys);
            // each analysis lists the ground accelerations made of its own functions
            System.Collections.Generic.List<uint> mine = new System.Collections.Generic.List<uint>();
            // A key whose record can't be read is dropped, and so is a record of another analysis;
            // for example, a FLIP record never shows in the dynamic form.
            foreach (uint k in keys)
            {
                string name = string.Empty;
                T_FTGA_CS d = new T_FTGA_CS();
                if (db.dynaAdapter.GetFtga(k, ref name, d) && d.nAnalType == AnalType) mine.Add(k);
            }
            return mine.ToArray();
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            string name = string.Empty;
            // The read result is ignored, so a failed read gives an empty name.
            db.dynaAdapter.GetFtga(key, ref name, new T_FTGA_CS());
            return name;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            string name = string.Empty;
            T_FTGA_CS d = new T_FTGA_CS();
            if (db.dynaAdapter.GetFtga(key, ref name, d)) ShowData(d);
        }

        void ShowData(T_FTGA_CS d)
        {
            // The load case combo is left alone for FLIP and LIQCA, where it isn't on the form.
            if (UsesLoadCase) cmbThlc.SelectedKey = d.ThlcK;
            cmbFuncX.SelectedKey = d.FuncXK;
            txtScaleX.SetValue(d.dScaleX);
            cmbFuncZ.SelectedKey = d.FuncZK;
            txtScaleZ.SetValue(d.dScaleZ);
            txtArrival.SetValue(d.dArrivalTime);
        }

        /// <summary>
        /// Clears the body by showing a default-constructed record.
        /// </summary>
        protected override void ResetBody() { ShowData(new T_FTGA_CS()); }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            T_FTGA_CS d = new T_FTGA_CS();
            d.nAnalType = AnalType;
            // Forms without a load case store 0 here.
            d.ThlcK = UsesLoadCase ? cmbThlc.SelectedKey : 0;
            d.FuncXK = cmbFuncX.SelectedKey;
            d.dScaleX = txtScaleX.GetValue();
            d.FuncZK = cmbFuncZ.SelectedKey;
            d.dScaleZ = txtScaleZ.GetValue();
            d.dArrivalTime = txtArrival.GetValue();
            // A dynamic record needs a load case, and every record needs at least one direction
            // function. So an X function with Z empty (key 0) is accepted, but both empty is
            // refused.
            if (UsesLoadCase && d.ThlcK == 0)
            {
                Error(TM._LS("IDS_CMD_ERR_SELECT_THLOADSET"));
                return false;
            }
            if (d.FuncXK == 0 && d.FuncZK == 0)
            {
                Error(TM._LS("IDS_CMD_ERR_SELECT_FUNCTION"));
                return false;
            }
            // Key 0 marks a new record, and newKey receives the key it was stored under; the name
            // goes to the adapter beside the data rather than inside it.
            if (key == 0) return db.dynaAdapter.AddFtga(name, d, ref newKey);
            return db.dynaAdapter.ModifyFtga(key, name, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.dynaAdapter.DelFtga(key); }
    }

    /// <summary>Ground accelerations of the FLIP analysis.</summary>
    public class FLIPGoundAccelerationForm : GoundAccelerationForm
    {
        protected override int AnalType { get { return (int)METHOD_TYPE.FLIP; } }
    }

    /// <summary>Ground accelerations of the LIQCA analysis.</summary>
    public class GoundAccelerationLiqcaForm : GoundAccelerationForm
    {
        protected override int AnalType { get { return (int)METHOD_TYPE.LIQCA; } }
    }
}
