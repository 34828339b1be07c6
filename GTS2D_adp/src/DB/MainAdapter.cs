using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Project-wide state: the module, the unit system, preferences, initial parameters, display
    /// options, and the state of the model view (labels, visibility, previews). The view itself is a
    /// renderer that is not rebuilt, so the view calls keep their state only.
    /// </summary>
    public partial class MainAdapter
    {
        uint _module, _type;
        T_INIP_CS _inip = new T_INIP_CS();
        T_DISP_OPT_CS _dispOpt = new T_DISP_OPT_CS();
        T_PREFERENCE_CS _pref = new T_PREFERENCE_CS();
        string _dbPath;
        static string s_liqcaRecentPath = string.Empty;
        static uint s_propTextSize = 10;

        // view state
        readonly Dictionary<Tuple<int, uint, int>, T_LABELINFO_CS> _labels = new Dictionary<Tuple<int, uint, int>, T_LABELINFO_CS>();
        readonly HashSet<uint> _hiddenMesh = new HashSet<uint>();
        readonly HashSet<uint> _hiddenLayr = new HashSet<uint>();
        readonly Dictionary<string, HashSet<uint>> _idOn = new Dictionary<string, HashSet<uint>>();
        readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();
        readonly Dictionary<int, bool> _preview = new Dictionary<int, bool>();
        readonly List<T_IMGCAP_CS> _imgCap = new List<T_IMGCAP_CS>();
        double _alpha = 1.0;

        /// <summary>Number of Redraw calls (the view is a stand-in; tests and the status line may read it).</summary>
        public int RedrawCount { get; private set; }
        public int PartialFactorKey { get; private set; }
        public int MPointType { get; private set; }
        public int CreateDialog1DElemType { get; private set; }
        public uint CreateDialogAttrKey { get; private set; }
        public string CreateDialogMeshName { get; private set; }
        public double PolygonAlpha { get { return _alpha; } }
        /// <summary>True while the program shows results (post mode) instead of the model.</summary>
        public bool PostMode { get; set; }
        /// <summary>True when results are loaded, so post mode can be entered (set by the result import).</summary>
        public bool PostEnabled { get; set; }
        /// <summary>Last point of the view cursor in model coordinates (set by whoever stands in for the view).</summary>
        public double MouseX, MouseY, MouseZ;

        /// <summary>Opens the element-detail window; the start sets it (the window lives in CymeVio).</summary>
        public Action SeeElementDetailHandler;
        /// <summary>Opens the time-history graph window; the start sets it (the window lives in GTS2D_dyna).</summary>
        public Action TimeHistoryGraphHandler;
        /// <summary>Hands a written solver input file to the solver stand-in (program, input file).</summary>
        public Action<string, string> RunSolverHandler;
        /// <summary>Opens the design result panes of the cases given (the post tree's job); the start sets it (the panes live in CymeVio).</summary>
        public Action<List<uint>> DesignResultHandler;

        partial void OnResetProject()
        {
            _module = _type = 0;
            cAdapter.SetCurUnitIndex(new D_UNIT_INDEX(true));
            _inip = new T_INIP_CS();
            _dispOpt = new T_DISP_OPT_CS();
            _pref = new T_PREFERENCE_CS();
            _labels.Clear(); _hiddenMesh.Clear(); _hiddenLayr.Clear(); _idOn.Clear(); _flags.Clear(); _preview.Clear();
            _imgCap.Clear(); _alpha = 1.0; PartialFactorKey = 0; MPointType = 0;
            PostMode = false; PostEnabled = false;
            ResetCreateDialogOption();
        }

        // ---- project --------------------------------------------------------------------------

        internal void SetCurProjModule(uint module, uint type) { _module = module; _type = type; }

        /// <summary>module = D_PGM_MODULE_TYPE bit, type = sub-module; false when no project is open.</summary>
        public bool GetCurProjModule(ref uint module, ref uint type)
        {
            if (!DB.isConnectDB()) return false;
            module = _module; type = _type;
            return true;
        }

        /// <summary>Sets the project folder (where solver input and reports go).</summary>
        public void SetDBPath(string folder) { _dbPath = folder; }

        string ProjectFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), "GTS2D", "project");
            if (string.IsNullOrEmpty(_dbPath)) _dbPath = home;
            Directory.CreateDirectory(_dbPath);
            if (_dbPath == home) ShipLibraries(_dbPath);
            return _dbPath;
        }

        // The program's ground-material libraries (data/*.gdb, embedded) go to the project folder, where the
        // ground-material database dialog (gdb.grid.cs) reads them; a library already there is kept.
        static void ShipLibraries(string folder)
        {
            System.Reflection.Assembly a = typeof(MainAdapter).Assembly;
            foreach (string r in a.GetManifestResourceNames())
            {
                string file = Path.Combine(folder, r.Substring(r.IndexOf('.') + 1));
                if (!r.EndsWith(".gdb") || File.Exists(file)) continue;
                try { using (Stream s = a.GetManifestResourceStream(r)) using (FileStream f = new FileStream(file, FileMode.CreateNew)) s.CopyTo(f); }
                catch (IOException) { }   // another running copy of the program wrote it meanwhile
            }
        }

        /// <summary>The project folder, ending with a directory separator.</summary>
        public bool GetDBPath(ref string path)
        {
            if (!DB.isConnectDB()) return false;
            path = ProjectFolder().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return true;
        }

        /// <summary>The project folder (no trailing separator).</summary>
        public bool GetPathName(ref string path)
        {
            if (!DB.isConnectDB()) return false;
            path = ProjectFolder().TrimEnd(Path.DirectorySeparatorChar);
            return true;
        }

        /// <summary>Asks the user for a model file; false when cancelled.</summary>
        public bool GetFilePathNameFromFileBrowser(ref string path)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "All files (*.*)|*.*";
                if (!string.IsNullOrEmpty(path)) dlg.FileName = path;
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                path = dlg.FileName;
                return true;
            }
        }

        public void GetRegLiqcaResFileRecentPath(ref string path) { path = s_liqcaRecentPath; }
        public void SetRegLiqcaResFileRecentPath(string path) { s_liqcaRecentPath = path ?? string.Empty; }

        /// <summary>No licence is installed: every licence option is refused.</summary>
        public bool isAllowCommand(D_OPTN_ID option) { return false; }

        public bool IsPostMode() { return PostMode; }
        public bool IsPostEnable() { return PostEnabled; }

        // ---- units ----------------------------------------------------------------------------

        // The current unit system is kept by gdbAdapter.cAdapter (unit names and conversions); the
        // model stores every value in the internal system kN, m, sec (D_UNIT_INDEX(true)).

        public bool GetUnitIndexCurrent(ref D_UNIT_INDEX index)
        {
            index = cAdapter.GetCurUnitIndex();
            return true;
        }

        /// <summary>Makes index the current unit system (unset parts are kept); bUpdate tells open dialogs (D_UPDATE._UNIT).</summary>
        public void SetUnitIndexCurrent(D_UNIT_INDEX index, bool bUpdate)
        {
            cAdapter.SetCurUnitIndex(index);
            if (bUpdate) NotifyCtrl.Broadcast(D_UPDATE._UNIT, 0, 0, false);
        }

        /// <summary>A value given in the system tgt, in the current system.</summary>
        public double ConvertTgtUnitData2CurUnit(D_UNIT_INDEX tgt, int kind, double value)
        {
            return cAdapter.ConvValueTgtUnit2CurUnit(tgt, kind, value);
        }

        /// <summary>A value in the current system, in the system tgt.</summary>
        public double ConvertCurUnitData2TgtUnit(D_UNIT_INDEX tgt, int kind, double value)
        {
            return cAdapter.ConvValueCurUnit2TgtUnit(tgt, kind, value);
        }

        /// <summary>A stored value (internal kN, m, sec) in the current system.</summary>
        public double ConvertUnitDataPrevious(int kind, double value)
        {
            return cAdapter.ConvValueTgtUnit2CurUnit(new D_UNIT_INDEX(true), kind, value);
        }

        /// <summary>A value in the current system, in the stored internal system.</summary>
        public double ConvertUnitDataIn(int kind, double value)
        {
            return cAdapter.ConvValueCurUnit2TgtUnit(new D_UNIT_INDEX(true), kind, value);
        }

        /// <summary>A stored length (m) in the current length unit.</summary>
        public double ConvertUnitLengthOut(double value) { return ConvertUnitDataPrevious(D_UNITSYS._LENGTH, value); }

        /// <summary>A length picked in the view (model coordinates, m) in the current length unit.</summary>
        public double ConvertUnitLengthCADOut(double value) { return ConvertUnitDataPrevious(D_UNITSYS._LENGTH, value); }

        // ---- preferences, initial parameters, display options -----------------------------

        public void GetPreference(T_PREFERENCE_CS pref) { RecordCopy.CopyInto(_pref, pref); }
        public void SetPreference(T_PREFERENCE_CS pref, bool bSave) { _pref = RecordCopy.Clone(pref); }

        public bool AddInip(T_INIP_CS inip)
        {
            if (inip == null || !DB.isConnectDB()) return false;
            _inip = RecordCopy.Clone(inip);
            return true;
        }

        public bool GetInip(T_INIP_CS inip)
        {
            if (inip == null || !DB.isConnectDB()) return false;
            RecordCopy.CopyInto(_inip, inip);
            return true;
        }

        public void GetDisplayOption(T_DISP_OPT_CS opt) { RecordCopy.CopyInto(_dispOpt, opt); }
        public void SetDisplayOption(T_DISP_OPT_CS opt, bool bRedraw)
        {
            _dispOpt = RecordCopy.Clone(opt);
            if (bRedraw) Redraw();
        }

        public decimal ReadPropTextSize() { return s_propTextSize; }
        public void WritePropTextSize(uint size) { s_propTextSize = size; }

        // ---- view: redraw, labels, visibility ---------------------------------------------

        public void Redraw() { RedrawCount++; }
        public void FlushShowHideEntity() { Redraw(); }

        static int KindOfLabel(int cmd, int type)
        {
            if (cmd == D_CMD.NODE_CMD)
            {
                if (type == D_LABEL._CORD) return (int)D_LABELKIND._LCX;
                if (type == D_LABEL._NODE_ID) return (int)D_LABELKIND._TXT;
            }
            else if (cmd == D_CMD.ELEM_CMD)
            {
                if (type == D_LABEL._ECRD) return (int)D_LABELKIND._LCX;
                if (type == D_LABEL._ELEM_ID) return (int)D_LABELKIND._TXT;
            }
            return (int)D_LABELKIND._IMG;
        }

        /// <summary>Shows or hides one label (type, command, key) as the record says.</summary>
        public void SetLabelInfo(T_LABELINFO_CS info)
        {
            if (info == null) return;
            _labels[Tuple.Create(info.nCmd, info.nKey, info.nType)] = RecordCopy.Clone(info);
            if (info.nCmd == D_CMD.MESH_CMD && KindOfLabel(info.nCmd, info.nType) == (int)D_LABELKIND._IMG)
                SetVisibleMesh(info.nKey, info.bShow, false);
            if (info.nCmd == D_CMD.LAYR_CMD && KindOfLabel(info.nCmd, info.nType) == (int)D_LABELKIND._IMG)
                SetVisibleLayr(info.nKey, info.bShow, false);
        }

        /// <summary>As SetLabelInfo, and redraws when the record asks for it.</summary>
        public void UpdateLabel(T_LABELINFO_CS info)
        {
            SetLabelInfo(info);
            if (info != null && info.bRedraw) Redraw();
        }

        /// <summary>
        /// True when a label of the given kind (D_LABELKIND) is shown for the object (command, key).
        /// For a mesh or layer, the _IMG kind is the object's visibility.
        /// </summary>
        public bool GetLabelInfo(int category, uint key, uint cmd, uint kind)
        {
            if (cmd == (uint)D_CMD.MESH_CMD && kind == (uint)D_LABELKIND._IMG) return !_hiddenMesh.Contains(key);
            if (cmd == (uint)D_CMD.LAYR_CMD && kind == (uint)D_LABELKIND._IMG) return !_hiddenLayr.Contains(key);
            foreach (T_LABELINFO_CS l in _labels.Values)
                if (l.bShow && (uint)l.nCmd == cmd && l.nKey == key && (uint)KindOfLabel(l.nCmd, l.nType) == kind) return true;
            return false;
        }

        /// <summary>The shown labels (for the view stand-in and tests).</summary>
        public List<T_LABELINFO_CS> GetShownLabels()
        {
            List<T_LABELINFO_CS> r = new List<T_LABELINFO_CS>();
            foreach (T_LABELINFO_CS l in _labels.Values) if (l.bShow) r.Add(RecordCopy.Clone(l));
            return r;
        }

        public void UpdateLabelDataAll(bool bRedraw) { if (bRedraw) Redraw(); }

        public void SetVisibleMesh(uint key, bool show, bool bRedraw)
        {
            if (show) _hiddenMesh.Remove(key); else _hiddenMesh.Add(key);
            if (bRedraw) Redraw();
        }

        public void SetVisibleMeshAll(bool show, bool bRedraw)
        {
            _hiddenMesh.Clear();
            if (!show) { uint[] k; DB.meshAdapter.GetMeshKeyList(out k); _hiddenMesh.UnionWith(k); }
            if (bRedraw) Redraw();
        }

        public void SetVisibleMesh(List<uint> keys, bool show, bool bRedraw)
        {
            if (keys != null) foreach (uint k in keys) SetVisibleMesh(k, show, false);
            if (bRedraw) Redraw();
        }

        public bool IsVisibleMesh(uint key) { return !_hiddenMesh.Contains(key); }

        public void SetVisibleLayr(uint key, bool show, bool bRedraw)
        {
            if (show) _hiddenLayr.Remove(key); else _hiddenLayr.Add(key);
            if (bRedraw) Redraw();
        }

        public void SetVisibleLayrAll(bool show, bool bRedraw)
        {
            _hiddenLayr.Clear();
            if (!show) { uint[] k; DB.geomAdapter.GetLayrKeyList(out k); _hiddenLayr.UnionWith(k); }
            if (bRedraw) Redraw();
        }

        public void SetVisibleLayr(List<uint> keys, bool show, bool bRedraw)
        {
            if (keys != null) foreach (uint k in keys) SetVisibleLayr(k, show, false);
            if (bRedraw) Redraw();
        }

        public bool IsVisibleLayr(uint key) { return !_hiddenLayr.Contains(key); }

        // ID labels of ground materials (Gmat), structural properties (Spro) and drain properties (Dpro)
        HashSet<uint> Ids(string kind)
        {
            HashSet<uint> s;
            if (!_idOn.TryGetValue(kind, out s)) _idOn[kind] = s = new HashSet<uint>();
            return s;
        }

        bool Flag(string name) { bool b; return _flags.TryGetValue(name, out b) && b; }

        void SetId(string kind, uint key, bool on, bool bRedraw)
        {
            if (on) Ids(kind).Add(key); else Ids(kind).Remove(key);
            if (bRedraw) Redraw();
        }

        void ResetIds(string kind, List<uint> keys, List<uint> changedKeys, bool on, bool bRedraw)
        {
            Ids(kind).Clear();
            Ids(kind + ".changed").Clear();
            if (on && keys != null) Ids(kind).UnionWith(keys);
            if (changedKeys != null) Ids(kind + ".changed").UnionWith(changedKeys);
            if (bRedraw) Redraw();
        }

        void SetFlag(string name, bool on, bool bRedraw) { _flags[name] = on; if (bRedraw) Redraw(); }

        public bool GetGmatIDOnOff(uint key) { return Ids("gmat").Contains(key); }
        public void SetGmatIDOnOff(uint key, bool on, bool bRedraw) { SetId("gmat", key, on, bRedraw); }
        public void ReSetGmatIDKeyList(List<uint> keys, List<uint> changedKeys, bool on, bool bRedraw) { ResetIds("gmat", keys, changedKeys, on, bRedraw); }
        public void SetGmatIDLabelOnOff(bool on, bool byElem, bool bRedraw) { _flags["gmat.byElem"] = byElem; SetFlag("gmat.label", on, bRedraw); }
        public void SetGmatIDChangeAttrOnOff(bool on, bool bRedraw) { SetFlag("gmat.changed", on, bRedraw); }

        public bool GetSproIDOnOff(uint key) { return Ids("spro").Contains(key); }
        public void SetSproIDOnOff(uint key, bool on, bool bRedraw) { SetId("spro", key, on, bRedraw); }
        public void ReSetSproIDKeyList(List<uint> keys, List<uint> changedKeys, bool on, bool bRedraw) { ResetIds("spro", keys, changedKeys, on, bRedraw); }
        public void SetSproIDLabelOnOff(bool on, bool byElem, bool bRedraw) { _flags["spro.byElem"] = byElem; SetFlag("spro.label", on, bRedraw); }
        public void SetSproIDChangeAttrOnOff(bool on, bool bRedraw) { SetFlag("spro.changed", on, bRedraw); }

        public bool GetDproIDOnOff(uint key) { return Ids("dpro").Contains(key); }
        public void SetDproIDOnOff(uint key, bool on, bool bRedraw) { SetId("dpro", key, on, bRedraw); }
        public void ReSetDproIDKeyList(List<uint> keys, List<uint> changedKeys, bool on, bool bRedraw) { ResetIds("dpro", keys, changedKeys, on, bRedraw); }
        public void SetDproIDLabelOnOff(bool on, bool bRedraw) { SetFlag("dpro.label", on, bRedraw); }
        public void SetDproIDChangeAttrOnOff(bool on, bool bRedraw) { SetFlag("dpro.changed", on, bRedraw); }

        /// <summary>True while the ID labels of the kind ("gmat", "spro", "dpro") are switched on.</summary>
        public bool IsIDLabelOn(string kind) { return Flag(kind + ".label"); }

        public void SetPolygonAlphaColor(double alpha) { _alpha = alpha; Redraw(); }
        public void ReSetPolygonAlphaColor() { _alpha = 1.0; Redraw(); }

        /// <summary>Switches the preview of a label type (D_LABEL) in the view.</summary>
        public void SetPreViewData(int labelType, bool on) { _preview[labelType] = on; Redraw(); }
        public bool IsPreViewData(int labelType) { bool b; return _preview.TryGetValue(labelType, out b) && b; }

        public void SetPartialFactorKey(uint key) { PartialFactorKey = (int)key; }
        public void SetMPointType(int type) { MPointType = type; }

        public void ResetCreateDialogOption() { CreateDialog1DElemType = 0; CreateDialogAttrKey = 0; CreateDialogMeshName = null; }
        public void SetCreateDialogOption_1DElemType(int type) { CreateDialog1DElemType = type; }
        public void SetCreateDialogOption_AttrKey(uint key) { CreateDialogAttrKey = key; }
        public void SetCreateDialogOption_MeshName(string name) { CreateDialogMeshName = name; }

        public void GetCurMousePos_Real(ref double x, ref double y, ref double z) { x = MouseX; y = MouseY; z = MouseZ; }

        /// <summary>Puts keys into the selection as the given select type (the int value of SelectType).</summary>
        public void AddSelectionList(List<uint> keys, List<int> subEntities, int selectType)
        {
            DB.SelectControl.AddSelect(null, keys, (SelectType)selectType);
        }

        // ---- image capture (no drawn view: the queue is kept and emptied) -----------------

        public void InitializeImgCap() { _imgCap.Clear(); }
        public void AddImgCapData(T_IMGCAP_CS data) { if (data != null) _imgCap.Add(RecordCopy.Clone(data)); }
        /// <summary>Images queued by AddImgCapData and not yet captured.</summary>
        public int ImgCapCount { get { return _imgCap.Count; } }

        /// <summary>Writes each queued image as a blank picture of the asked size (there is no drawn view).</summary>
        public void PerformAllImgCapture()
        {
            foreach (T_IMGCAP_CS d in _imgCap)
            {
                if (string.IsNullOrEmpty(d.strFilePathName)) continue;
                try
                {
                    string dir = Path.GetDirectoryName(d.strFilePathName);
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(Math.Max(1, d.nImageWidth), Math.Max(1, d.nImageHeight)))
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b)) g.Clear(System.Drawing.Color.White);
                        b.Save(d.strFilePathName, System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            _imgCap.Clear();
        }

        // ---- windows that live outside this assembly ------------------------------------

        public void SeeElementDetailDlg() { SeeElementDetailHandler?.Invoke(); }
        public void TimeHistoryGraphDlg() { TimeHistoryGraphHandler?.Invoke(); }
    }
}
