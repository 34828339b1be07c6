using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Base of the adapter objects that DBAdapter hands out. Each adapter keeps its records in
    /// KeyedTable fields (cleared by DBAdapter.NewProject); other per-project state is reset in the
    /// adapter's `partial void OnResetProject()` (implement it at most once per adapter, if needed).
    /// </summary>
    public abstract class AdapterBase
    {
        /// <summary>The document (for isConnectDB, PostUpdate/BeginUpdate/EndUpdate and the other adapters).</summary>
        protected static DBAdapter DB { get { return DBAdapter.GetDocPoint(); } }

        internal abstract void ResetProject();
    }

    // Shells of the adapters: their methods live in the adapters' other partial files
    // (MainAdapter, GeomAdapter: src/DB; AttrAdapter: src/Attr; the others: src/Model).

    public partial class MainAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class GeomAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class AttrAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class StagAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class BndrAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class LoadAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class PostAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class DynaAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class FdnAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class DgnAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }
    public partial class PostViewAdapter : AdapterBase { internal override void ResetProject() { OnResetProject(); } partial void OnResetProject(); }

    public partial class MeshAdapter : AdapterBase
    {
        internal override void ResetProject() { OnResetProject(); }
        partial void OnResetProject();

        // The mesh-set table and GetMeshKeyList (CommandManager reads them); the rest of MeshAdapter is in src/Model.
        /// <summary>Mesh sets (T_MESH_CS), announced with D_CMD.MESH_ADD/MFD/MFS/DEL.</summary>
        internal readonly KeyedTable<T_MESH_CS> MeshTable =
            new KeyedTable<T_MESH_CS>(D_CMD.MESH_ADD, D_CMD.MESH_MFD, D_CMD.MESH_MFS, D_CMD.MESH_DEL);

        public int GetMeshKeyList(out uint[] keys) { return MeshTable.GetKeyList(out keys); }
    }
}
