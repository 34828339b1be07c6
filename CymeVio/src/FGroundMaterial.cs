/*
 * The FLIP ground-material dialog (see GmatModelDialog): multi-spring, linear plane, cocktail
 * glass and fluid models, their parameters on FGMCommonParamGrid.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Ground-material dialog for four FLIP models, where the base dialog picks the model kind and
    /// this class maps each kind to its data class, its database calls and its grid save routine.
    /// </summary>
    public class FGroundMaterial : GmatModelDialog
    {
        /// <summary>
        /// The same grid instance the base dialog received, kept here so that showing and saving
        /// can reach its model-specific methods.
        /// </summary>
        readonly FGMCommonParamGrid GridCommon;

        /// <summary>
        /// Chaining lets one grid be created and handed both to the base constructor and to the
        /// field, since a base call cannot use a local variable.
        /// </summary>
        public FGroundMaterial() : this(new FGMCommonParamGrid()) { }
        FGroundMaterial(FGMCommonParamGrid grid) : base("IDS_SWX_COMM_DEFINE_GROUND_MATERIAL", grid)
        {
            GridCommon = grid;
            GridCommon.InitParent(this);
        }

        /// <summary>
        /// Returns a new, empty data object for each of the four supported kinds, and null for any
        /// other kind.
        /// </summary>
        protected override object NewModel(D_GMAT_MODEL m)
        {
            switch (m)
            {
                case D_GMAT_MODEL._MSPRING: return new T_GMAT_MODEL_FLIP_MSPRING_CS();
                case D_GMAT_MODEL._LPLANE: return new T_GMAT_MODEL_FLIP_LPLANE_CS();
                case D_GMAT_MODEL._CTGLASS: return new T_GMAT_MODEL_FLIP_CTGLASS_CS();
                case D_GMAT_MODEL._FLUID: return new T_GMAT_MODEL_FLIP_FLUID_CS();
                default: return null;
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of m, so m must be an object made by NewModel; anything
        /// other than the first three types falls through to the fluid cast.
        /// </summary>
        protected override bool GetModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m)
        {
            if (m is T_GMAT_MODEL_FLIP_MSPRING_CS) return db.attrAdapter.GetGmatFlipMSpring(key, b, (T_GMAT_MODEL_FLIP_MSPRING_CS)m);
            if (m is T_GMAT_MODEL_FLIP_LPLANE_CS) return db.attrAdapter.GetGmatFlipLPlane(key, b, (T_GMAT_MODEL_FLIP_LPLANE_CS)m);
            if (m is T_GMAT_MODEL_FLIP_CTGLASS_CS) return db.attrAdapter.GetGmatFlipCtGlass(key, b, (T_GMAT_MODEL_FLIP_CTGLASS_CS)m);
            return db.attrAdapter.GetGmatFlipFluid(key, b, (T_GMAT_MODEL_FLIP_FLUID_CS)m);
        }

        /// <summary>
        /// Uses the same type dispatch as GetModel, but calls the add functions of the attribute
        /// adapter.
        /// </summary>
        protected override bool AddModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m)
        {
            if (m is T_GMAT_MODEL_FLIP_MSPRING_CS) return db.attrAdapter.AddGmatFlipMSpring(key, b, (T_GMAT_MODEL_FLIP_MSPRING_CS)m);
            if (m is T_GMAT_MODEL_FLIP_LPLANE_CS) return db.attrAdapter.AddGmatFlipLPlane(key, b, (T_GMAT_MODEL_FLIP_LPLANE_CS)m);
            if (m is T_GMAT_MODEL_FLIP_CTGLASS_CS) return db.attrAdapter.AddGmatFlipCtGlass(key, b, (T_GMAT_MODEL_FLIP_CTGLASS_CS)m);
            return db.attrAdapter.AddGmatFlipFluid(key, b, (T_GMAT_MODEL_FLIP_FLUID_CS)m);
        }

        /// <summary>
        /// Uses the same type dispatch again, passing both keys so the record can be re-keyed while
        /// it is updated.
        /// </summary>
        protected override bool ModifyModel(DBAdapter db, uint oldKey, uint newKey, T_GMAT_BASE_CS b, object m)
        {
            if (m is T_GMAT_MODEL_FLIP_MSPRING_CS) return db.attrAdapter.ModifyGmatFlipMSpring(oldKey, newKey, b, (T_GMAT_MODEL_FLIP_MSPRING_CS)m);
            if (m is T_GMAT_MODEL_FLIP_LPLANE_CS) return db.attrAdapter.ModifyGmatFlipLPlane(oldKey, newKey, b, (T_GMAT_MODEL_FLIP_LPLANE_CS)m);
            if (m is T_GMAT_MODEL_FLIP_CTGLASS_CS) return db.attrAdapter.ModifyGmatFlipCtGlass(oldKey, newKey, b, (T_GMAT_MODEL_FLIP_CTGLASS_CS)m);
            return db.attrAdapter.ModifyGmatFlipFluid(oldKey, newKey, b, (T_GMAT_MODEL_FLIP_FLUID_CS)m);
        }

        /// <summary>
        /// Fills the grid from the model object held by the base dialog, for the selected kind.
        /// </summary>
        protected override void ShowModel(D_GMAT_MODEL m) { GridCommon.Initialize(m, _model); }

        protected override bool SaveModel(D_GMAT_MODEL m)
        {
            // Commits a cell still being edited before reading the grid; if that commit fails, the
            // save stops so a rejected value is not silently dropped.
            if (GridCommon.GridManager.IsEditing() && !GridCommon.GridManager.SaveCurrentEditing()) return false;
            switch (m)
            {
                // The cast goes into a local because a cast expression cannot be passed by ref; if
                // m does not match the type of _model, the cast throws.
                case D_GMAT_MODEL._MSPRING: { T_GMAT_MODEL_FLIP_MSPRING_CS d = (T_GMAT_MODEL_FLIP_MSPRING_CS)_model; return GridCommon.SaveData_MSPRING(ref d); }
                case D_GMAT_MODEL._LPLANE: { T_GMAT_MODEL_FLIP_LPLANE_CS d = (T_GMAT_MODEL_FLIP_LPLANE_CS)_model; return GridCommon.SaveData_LPLANE(ref d); }
                case D_GMAT_MODEL._CTGLASS: { T_GMAT_MODEL_FLIP_CTGLASS_CS d = (T_GMAT_MODEL_FLIP_CTGLASS_CS)_model; return GridCommon.SaveData_CTGLASS(ref d); }
                case D_GMAT_MODEL._FLUID: { T_GMAT_MODEL_FLIP_FLUID_CS d = (T_GMAT_MODEL_FLIP_FLUID_CS)_model; return GridCommon.SaveData_FLUID(ref d); }
                // An unknown kind is reported as a failed save.
                default: return false;
            }
        }
    }
}
