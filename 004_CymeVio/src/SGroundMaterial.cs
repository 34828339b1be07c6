/*
 * The SoliFluk ground-material dialog (see GmatModelDialog): the SoliFluk model, its base and
 * model parameters on SGMCommonParamGrid.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SGroundMaterial : GmatModelDialog
    {
        readonly SGMCommonParamGrid GridCommon;

        public SGroundMaterial() : this(new SGMCommonParamGrid()) { }
        SGroundMaterial(SGMCommonParamGrid grid) : base("IDS_SWX_COMM_DEFINE_GROUND_MATERIAL", grid)
        {
            GridCommon = grid;
            GridCommon.InitParent(this);
        }

        protected override object NewModel(D_GMAT_MODEL m) { return m == D_GMAT_MODEL._SLFK ? new T_GMAT_MODEL_SOLIFLUK_CS() : null; }

        protected override bool GetModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.GetGmatSoliFluk(key, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }
        protected override bool AddModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.AddGmatSoliFluk(key, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }
        protected override bool ModifyModel(DBAdapter db, uint oldKey, uint newKey, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.ModifyGmatSoliFluk(oldKey, newKey, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }

        protected override void ShowModel(D_GMAT_MODEL m) { GridCommon.Initialize(_baseGmat, m, _model); }

        protected override bool SaveModel(D_GMAT_MODEL m)
        {
            if (GridCommon.GridManager.IsEditing() && !GridCommon.GridManager.SaveCurrentEditing()) return false;
            T_GMAT_MODEL_SOLIFLUK_CS d = (T_GMAT_MODEL_SOLIFLUK_CS)_model;
            return GridCommon.SaveData_SoliFluk(ref _baseGmat, ref d);
        }
    }
}
