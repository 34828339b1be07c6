using System;
using System.Collections.Generic;
using System.Drawing;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// The document: one in-memory model database per program run. Every dialog reaches the model
    /// through GetDocPoint() and the adapter objects handed out here; each adapter keeps its records in
    /// KeyedTable tables. A project is open (isConnectDB) after NewProject and until OnClearDocument.
    /// </summary>
    public class DBAdapter
    {
        static DBAdapter s_doc;
        static EN_NATION_CODE s_nation;

        bool _connected;
        readonly List<int> _updCmd = new List<int>();
        readonly List<int> _updKey = new List<int>();
        int _batch;

        public static DBAdapter GetDocPoint()
        {
            if (s_doc == null) new DBAdapter(); // the constructor registers itself first
            return s_doc;
        }

        DBAdapter()
        {
            s_doc = this;
            mainAdapter = new MainAdapter();
            attrAdapter = new AttrAdapter();
            stagAdapter = new StagAdapter();
            meshAdapter = new MeshAdapter();
            bndrAdapter = new BndrAdapter();
            loadAdapter = new LoadAdapter();
            geomAdapter = new GeomAdapter();
            postAdapter = new PostAdapter();
            dynaAdapter = new DynaAdapter();
            fdnAdapter = new FdnAdapter();
            dgnAdapter = new DgnAdapter();
            postViewAdapter = new PostViewAdapter();
            SelectControl = new SelectCtrl();
            CtrlManager = new CtrlManager();
        }

        public MainAdapter mainAdapter { get; private set; }
        public AttrAdapter attrAdapter { get; private set; }
        public StagAdapter stagAdapter { get; private set; }
        public MeshAdapter meshAdapter { get; private set; }
        public BndrAdapter bndrAdapter { get; private set; }
        public LoadAdapter loadAdapter { get; private set; }
        public GeomAdapter geomAdapter { get; private set; }
        public PostAdapter postAdapter { get; private set; }
        public DynaAdapter dynaAdapter { get; private set; }
        public FdnAdapter fdnAdapter { get; private set; }
        public DgnAdapter dgnAdapter { get; private set; }
        public PostViewAdapter postViewAdapter { get; private set; }
        public SelectCtrl SelectControl { get; private set; }
        public CtrlManager CtrlManager { get; private set; }

        IEnumerable<AdapterBase> Adapters()
        {
            return new AdapterBase[] { mainAdapter, attrAdapter, stagAdapter, meshAdapter, bndrAdapter, loadAdapter,
                geomAdapter, postAdapter, dynaAdapter, fdnAdapter, dgnAdapter, postViewAdapter };
        }

        public bool isConnectDB() { return _connected; }

        /// <summary>
        /// Opens a new, empty project for a module (gdbAdapter.D_PGM_MODULE_TYPE bit) and sub-module type:
        /// every table is cleared, each adapter resets its own state, the current module is set, the layer
        /// "Default" is made current, and the
        /// document is connected. Open dialogs get D_UPDATE._AFTER_OPEN_FILE.
        /// </summary>
        public bool NewProject(uint module, uint type)
        {
            Reset();
            mainAdapter.SetCurProjModule(module, type);
            geomAdapter.CreateDefaultLayer();
            _connected = true;
            NotifyCtrl.Broadcast(D_UPDATE._AFTER_OPEN_FILE, 0, 0, false);
            return true;
        }

        /// <summary>Closes the project: dialogs get D_UPDATE._DOC_DESTROYED, the tables are emptied, nothing is connected.</summary>
        public bool OnClearDocument()
        {
            if (_connected) NotifyCtrl.Broadcast(D_UPDATE._DOC_DESTROYED, 0, 0, false);
            Reset();
            _connected = false;
            return true;
        }

        void Reset()
        {
            _updCmd.Clear(); _updKey.Clear(); _batch = 0;
            KeyedTableBase.ClearAll();
            foreach (AdapterBase a in Adapters()) a.ResetProject();
            SelectControl.Reset();
        }

        public static string GetProductName() { return "GTS2D"; }

        /// <summary>The nation setting of this copy; the start may set it (default: the enum's default value).</summary>
        public static EN_NATION_CODE GetNationCode() { return s_nation; }
        public static void SetNationCode(EN_NATION_CODE code) { s_nation = code; }

        // ---- update notices -------------------------------------------------------------------
        // A table change posts (command, key). Outside a batch it is sent at once; inside
        // BeginUpdate/EndUpdate the changes are gathered and sent together when the batch ends.
        // Connected dialogs get notifyUpdate(D_UPDATE._BUFFER_AFTER, ...) and read the buffer below.

        /// <summary>Commands (D_CMD.*) of the buffered changes being announced.</summary>
        public List<int> UpdateCommand { get { return _updCmd; } }
        /// <summary>Keys of the buffered changes, pairwise with UpdateCommand.</summary>
        public List<int> UpdateKey { get { return _updKey; } }
        /// <summary>Number of buffered changes being announced.</summary>
        public int NCurrentBufferSize { get { return _updCmd.Count; } }

        /// <summary>Records one change for the connected dialogs.</summary>
        public void PostUpdate(int cmd, uint key)
        {
            if (!_connected) return; // no project open: nobody to tell
            _updCmd.Add(cmd);
            _updKey.Add((int)key);
            if (_batch == 0) FlushUpdate();
        }

        /// <summary>Starts gathering changes; pair with EndUpdate (nests).</summary>
        public void BeginUpdate() { _batch++; }

        /// <summary>Ends a batch started by BeginUpdate; the outermost end sends the gathered changes.</summary>
        public void EndUpdate()
        {
            if (_batch > 0) _batch--;
            if (_batch == 0) FlushUpdate();
        }

        void FlushUpdate()
        {
            if (_updCmd.Count == 0) return;
            try { NotifyCtrl.Broadcast(D_UPDATE._BUFFER_AFTER, 0, 0, false); }
            finally { _updCmd.Clear(); _updKey.Clear(); }
        }

        // ---- colours: the model stores colours as 0x00BBGGRR -----------------------------------
        public static uint ConvertColor(Color c) { return (uint)(c.R | (c.G << 8) | (c.B << 16)); }
        public static Color ConvertColor(uint c) { return Color.FromArgb((int)(c & 0xFF), (int)((c >> 8) & 0xFF), (int)((c >> 16) & 0xFF)); }
        public static Color ConvertColor(int c) { return ConvertColor((uint)c); }

        /// <summary>The complement of a stored colour (used to draw on top of it).</summary>
        public static Color ConvertComplementaryColor(uint c)
        {
            Color k = ConvertColor(c);
            return Color.FromArgb(255 - k.R, 255 - k.G, 255 - k.B);
        }
        public static Color ConvertComplementaryColor(int c) { return ConvertComplementaryColor((uint)c); }
        public static Color ConvertComplementaryColor(Color c) { return Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B); }
    }
}
