/*
 * The SoliFluk ground-material dialog (see GmatModelDialog): the SoliFluk model and its parameters.
 * The soil-design module edits them on SGMCommonParamGrid (the liquefaction values its property
 * table also reads); the SoliFluk module on the SGroundMaterial_SLFK page (liquefied layer or not,
 * elastic modulus, residual strength, unit weights).
 */
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Implements the model hooks of GmatModelDialog for the SoliFluk model, and sends each one to
    /// the parameter control that the constructor chose.
    /// </summary>
    public class SGroundMaterial : GmatModelDialog
    {
        readonly SGMCommonParamGrid GridCommon;
        readonly SGroundMaterial_SLFK PageSlfk;

        /// <summary>
        /// The project module is read once, when the dialog is built. A SoliFluk project gets the
        /// SGroundMaterial_SLFK page; any other module, or a failed module query, gets the common
        /// grid. The cast to Control gives both branches of the conditional one type.
        /// </summary>
        public SGroundMaterial() : this(IsSoliFluk() ? (Control)new SGroundMaterial_SLFK() : new SGMCommonParamGrid()) { }
        SGroundMaterial(Control param) : base("IDS_SWX_COMM_DEFINE_GROUND_MATERIAL", param)
        {
            // Exactly one of these two fields is non-null. ShowModel and SaveModel test PageSlfk
            // to decide which control to use.
            GridCommon = param as SGMCommonParamGrid;
            PageSlfk = param as SGroundMaterial_SLFK;
            if (GridCommon != null) GridCommon.InitParent(this);
        }

        static bool IsSoliFluk()
        {
            uint module = 0, type = 0;
            return DBAdapter.GetDocPoint().mainAdapter.GetCurProjModule(ref module, ref type) && module == (uint)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SOLI;
        }

        /// <summary>
        /// Only _SLFK gets a model object; any other model kind yields null.
        /// </summary>
        protected override object NewModel(D_GMAT_MODEL m) { return m == D_GMAT_MODEL._SLFK ? new T_GMAT_MODEL_SOLIFLUK_CS() : null; }

        /// <summary>
        /// Each hook casts m to the SoliFluk model, so a non-null model object of another type
        /// throws here.
        /// </summary>
        protected override bool GetModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.GetGmatSoliFluk(key, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }
        protected override bool AddModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.AddGmatSoliFluk(key, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }
        protected override bool ModifyModel(DBAdapter db, uint oldKey, uint newKey, T_GMAT_BASE_CS b, object m) { return db.attrAdapter.ModifyGmatSoliFluk(oldKey, newKey, b, (T_GMAT_MODEL_SOLIFLUK_CS)m); }

        protected override void ShowModel(D_GMAT_MODEL m)
        {
            // A ref argument needs a variable, so the cast result is held in a local before it is
            // passed.
            T_GMAT_MODEL_SOLIFLUK_CS d = (T_GMAT_MODEL_SOLIFLUK_CS)_model;
            if (PageSlfk != null) PageSlfk.Data2Dlg(ref _baseGmat, ref d);
            else GridCommon.Initialize(_baseGmat, m, _model);
        }

        protected override bool SaveModel(D_GMAT_MODEL m)
        {
            T_GMAT_MODEL_SOLIFLUK_CS d = (T_GMAT_MODEL_SOLIFLUK_CS)_model;
            if (PageSlfk != null) return PageSlfk.Dlg2Data(ref _baseGmat, ref d);
            // A cell still in edit mode is committed first. If that commit fails, the save stops
            // with false and nothing is copied.
            if (GridCommon.GridManager.IsEditing() && !GridCommon.GridManager.SaveCurrentEditing()) return false;
            return GridCommon.SaveData_SoliFluk(ref _baseGmat, ref d);
        }
    }
}
