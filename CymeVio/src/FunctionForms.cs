/*
 * The shear and rotation spring function dialogs, which are the axial spring dialog over their own
 * tables, the anisotropy function dialog, which is the nonlinear function dialog over its own, and
 * the shear-force function dialog, which lists its records and edits one through the shared
 * RecordForm, stored in its own table of the attribute adapter.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Shear spring functions of the FLIP nonlinear springs: the axial spring dialog over their own
    /// table, offering its bilinear, trilinear and user types (the pile-tip types are axial only).
    /// </summary>
    public class ShearSpringFunction : AxialSpringFunction
    {
        public ShearSpringFunction() { AsftD = NewRecord(); }
        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            cmbType.Items.RemoveAt(4);
            cmbType.Items.RemoveAt(3);
            Text = TM._LS("IDS_FLIP_SHEARFUNC_NAME");
        }
        protected override T_ASFT_CS NewRecord() { return new T_SSFT_CS(); }
        protected override int GetKeyList(DBAdapter da, out uint[] keys) { return da.attrAdapter.GetSsftKeyList(out keys); }
        protected override bool GetRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.GetSsft(key, (T_SSFT_CS)d); }
        protected override uint GetRecordKey(DBAdapter da, string name) { return da.attrAdapter.GetSsftKey(name); }
        protected override bool AddRecord(DBAdapter da, T_ASFT_CS d) { return da.attrAdapter.AddSsft((T_SSFT_CS)d); }
        protected override bool ModifyRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.ModifySsft(key, (T_SSFT_CS)d); }
        protected override bool DelRecords(DBAdapter da, uint[] keys) { return da.attrAdapter.DelSsft(keys); }
        protected override int[] Commands { get { return new[] { D_CMD.SSFT_ADD, D_CMD.SSFT_DEL, D_CMD.SSFT_MFS, D_CMD.SSFT_MFD }; } }
    }

    /// <summary>Rotation spring functions of the FLIP nonlinear springs, as the shear ones.</summary>
    public class RotationSpringFunction : AxialSpringFunction
    {
        public RotationSpringFunction() { AsftD = NewRecord(); }
        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            cmbType.Items.RemoveAt(4);
            cmbType.Items.RemoveAt(3);
            Text = TM._LS("IDS_FLIP_ROTATIONFUNC_NAME");
        }
        protected override T_ASFT_CS NewRecord() { return new T_RSFT_CS(); }
        protected override int GetKeyList(DBAdapter da, out uint[] keys) { return da.attrAdapter.GetRsftKeyList(out keys); }
        protected override bool GetRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.GetRsft(key, (T_RSFT_CS)d); }
        protected override uint GetRecordKey(DBAdapter da, string name) { return da.attrAdapter.GetRsftKey(name); }
        protected override bool AddRecord(DBAdapter da, T_ASFT_CS d) { return da.attrAdapter.AddRsft((T_RSFT_CS)d); }
        protected override bool ModifyRecord(DBAdapter da, uint key, T_ASFT_CS d) { return da.attrAdapter.ModifyRsft(key, (T_RSFT_CS)d); }
        protected override bool DelRecords(DBAdapter da, uint[] keys) { return da.attrAdapter.DelRsft(keys); }
        protected override int[] Commands { get { return new[] { D_CMD.RSFT_ADD, D_CMD.RSFT_DEL, D_CMD.RSFT_MFS, D_CMD.RSFT_MFD }; } }
    }

    /// <summary>
    /// Anisotropy functions of the limit-equilibrium Mohr-Coulomb materials (GridDHelperLEMMC): the
    /// factor on the strength at an inclination of the slip surface, a table of (angle, factor)
    /// points edited, drawn and kept as the nonlinear function dialog keeps its (σ, τ) points.
    /// </summary>
    public class AnisotropyFunction : NonLinearFunction
    {
        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_ANFC_TITLE");
        }
        protected override string[] ColumnTitles()
        {
            return new[] { TM._LS("IDS_ANGLE") + "\n" + cAdapter.GetUnitSystem(D_UNITSYS._DEGREE), TM._LS("IDS_FACTOR") };
        }
        protected override int GetKeyList(DBAdapter da, out uint[] keys) { return da.attrAdapter.GetAnfcKeyList(out keys); }
        protected override bool GetRecord(DBAdapter da, uint key, T_NLFC_CS d)
        {
            T_ANFC_CS a = new T_ANFC_CS();
            if (!da.attrAdapter.GetAnfc(key, a)) return false;
            d.strName = a.strName;
            d.aData = a.aData.ConvertAll(p => new T_NLFC_BASE_CS { dSigma = p.dAngle, dTau = p.dFactor });
            return true;
        }
        protected override uint GetRecordKey(DBAdapter da, string name) { return da.attrAdapter.GetAnfcKey(name); }
        protected override bool AddRecord(DBAdapter da, T_NLFC_CS d) { return da.attrAdapter.AddAnfc(ToAnfc(d)); }
        protected override bool ModifyRecord(DBAdapter da, uint key, T_NLFC_CS d) { return da.attrAdapter.ModifyAnfc(key, ToAnfc(d)); }
        protected override bool DelRecords(DBAdapter da, uint[] keys) { return da.attrAdapter.DelAnfc(keys); }
        protected override int[] Commands { get { return new[] { D_CMD.ANFC_ADD, D_CMD.ANFC_DEL, D_CMD.ANFC_MFS }; } }

        /// <summary>A key that names no function selects none, as the empty name it reads would match any.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (CurKey > 0 && !GetRecord(DBAdapter.GetDocPoint(), CurKey, new T_NLFC_CS())) CurKey = 0;
            base.OnLoad(e);
        }

        static T_ANFC_CS ToAnfc(T_NLFC_CS d)
        {
            return new T_ANFC_CS { strName = d.strName, aData = d.aData.ConvertAll(p => new T_ANFC_BASE_CS { dAngle = p.dSigma, dFactor = p.dTau }) };
        }
    }
}

namespace CymeVio.Function
{
    /// <summary>Shear-force functions of the LEM nails and anchors.</summary>
    public class ShearForceFunction : RecordForm<T_SFFC_CS>
    {
        public ShearForceFunction() : base("IDS_CMD_SFFC_TITLE") { }
        protected override int KeyList(DBAdapter db, out uint[] keys) { return db.attrAdapter.GetSffcKeyList(out keys); }
        protected override bool Get(DBAdapter db, uint key, T_SFFC_CS d) { return db.attrAdapter.GetSffc(key, d); }
        protected override bool Add(DBAdapter db, T_SFFC_CS d) { return db.attrAdapter.AddSffc(d); }
        protected override bool Modify(DBAdapter db, uint key, T_SFFC_CS d) { return db.attrAdapter.ModifySffc(key, d); }
        protected override bool Delete(DBAdapter db, uint[] keys) { return db.attrAdapter.DelSffc(keys); }
        protected override void Reset(T_SFFC_CS d) { d.Initialize(); }
    }
}
