using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GTS2D_adp
{
    /// <summary>
    /// The side of an element edge picked with a select button of type EDGE. An edge is typed on the
    /// command line as element key × 10 + side number (e.g. 1203 = side 3 of element 120).
    /// </summary>
    public class EdgeSide
    {
        public const uint SideFactor = 10;

        public uint ElemKey;
        public int Side;

        public EdgeSide(uint elemKey, int side) { ElemKey = elemKey; Side = side; }

        public static EdgeSide FromEdgeKey(uint edgeKey) { return new EdgeSide(edgeKey / SideFactor, (int)(edgeKey % SideFactor)); }

        /// <summary>For each key found in the edge dictionary, adds its element key and side.</summary>
        public static void GetMatchedKeySideArray(List<uint> keys, Dictionary<uint, EdgeSide> edges, List<uint> elemKeys, List<int> sides)
        {
            if (keys == null || edges == null) return;
            foreach (uint k in keys)
            {
                EdgeSide e;
                if (!edges.TryGetValue(k, out e) || e == null) continue;
                elemKeys.Add(e.ElemKey);
                sides.Add(e.Side);
            }
        }
    }

    /// <summary>
    /// The model view's point input. While the main window is in a CAD mode (e.g. "1point"), each
    /// point entered (typed "x,z" on the command line) is handed to the GetPoints listeners; the end
    /// of the CAD mode is told to the CadModeEnded listeners. The main window calls SendPoints and
    /// SendCadModeEnded.
    /// </summary>
    public class ViewCtrl
    {
        public delegate void DelegateGetPoints(double[] aValueType);
        public delegate void DelegateCadModeEnded();

        static readonly ViewCtrl s_instance = new ViewCtrl();
        public static ViewCtrl Instance { get { return s_instance; } }

        public event DelegateGetPoints GetPoints;
        public event DelegateCadModeEnded CadModeEnded;

        public bool HasPointListener { get { return GetPoints != null; } }

        readonly List<uint> _elemNodes = new List<uint>();

        /// <summary>
        /// A point of CREATEELEMENT's drawing modes L, T and Q: the node there (found, else made) is a corner;
        /// 2, 3 or 4 corners make one element of the type, attribute and mesh set the dialog handed to mainAdapter.
        /// </summary>
        public void SendElementPoint(string mode, double x, double z)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            MeshAdapter mesh = db.meshAdapter;
            _elemNodes.Add(mesh.NodeAt(mesh.NodeTable.Keys().ToList(), x, z, 1e-9));
            if (_elemNodes.Count < (mode == "L" ? 2 : mode == "T" ? 3 : 4)) return;
            MainAdapter opt = db.mainAdapter;
            mesh.MakeElem(opt.CreateDialog1DElemType, _elemNodes, opt.CreateDialogAttrKey, mesh.MeshKeyOf(opt.CreateDialogMeshName));
            _elemNodes.Clear();
        }

        public void SendPoints(double[] values)
        {
            DelegateGetPoints h = GetPoints;
            if (h != null) h(values);
        }

        public void SendCadModeEnded()
        {
            _elemNodes.Clear();
            DelegateCadModeEnded h = CadModeEnded;
            if (h != null) h();
        }
    }

    /// <summary>
    /// A toggle button that picks model objects of its SelectType. While it is checked it is the
    /// active picker: keys typed on the command line (and selections added by the program) go into its
    /// key list; a cleared selection empties it. Checking one button of a group (GroupControl, else
    /// the whole form) unchecks the others. With MultiSelectionMode off it keeps only the last key.
    /// </summary>
    public class SelectButton : CheckBox, ObserverSelect
    {
        public delegate void SelectedKeyListChangedEventHandler(object sender, EventArgs e);
        public event SelectedKeyListChangedEventHandler SelectedKeyListChanged;

        readonly List<uint> _keys = new List<uint>();
        Form _form;
        bool _picking;

        public SelectButton()
        {
            Appearance = Appearance.Button;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            SelectMode = true;
            GroupMode = true;
            InActiveForm = true;
            MultiSelectionMode = true;
        }

        SelectType _selectType;
        /// <summary>The kind of keys picked; a change while picking goes on with the new kind.</summary>
        public SelectType SelectType { get { return _selectType; } set { _selectType = value; if (_picking && ReferenceEquals(Sel.PickOwner, this)) Sel.BeginPick(this, value, OnPicked); } }
        /// <summary>The caption without the count of picked keys.</summary>
        public string OrgText { get; set; }
        public bool MultiSelectionMode { get; set; }
        /// <summary>Checking the button starts picking.</summary>
        public bool SelectMode { get; set; }
        /// <summary>Checking unchecks the other select buttons of the group.</summary>
        public bool GroupMode { get; set; }
        /// <summary>The control whose select buttons form the group; null = the whole form.</summary>
        public Control GroupControl { get; set; }
        /// <summary>A checked button takes the picks again whenever its form is activated.</summary>
        public bool InActiveForm { get; set; }

        static SelectCtrl Sel { get { return DBAdapter.GetDocPoint().SelectControl; } }

        /// <summary>
        /// Checking by code picks as a click does, also when the button was checked already (by the designer
        /// or before another button took the picks): the dialogs check a button to have picking go on there.
        /// </summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (value && base.Checked && !ReferenceEquals(Sel.PickOwner, this)) { if (GroupMode) UncheckOthers(); StartPick(); }
                base.Checked = value;
            }
        }

        public List<uint> GetSelectedKeyList() { return new List<uint>(_keys); }

        public bool GetSelectedKey(out uint key)
        {
            key = _keys.Count > 0 ? _keys[0] : 0;
            return _keys.Count > 0;
        }

        public void SetSelectedKeyList(IEnumerable<uint> keys)
        {
            _keys.Clear();
            if (keys != null) foreach (uint k in keys) AddKey(k);
            KeysChanged();
        }

        /// <summary>Makes key the only picked key.</summary>
        public void SetSelectedKey(uint key) { SetSelectedKeyList(new uint[] { key }); }

        /// <summary>Shows the caption in the current language: OrgText with the count of picked keys, else "Select".</summary>
        public void UpdateText()
        {
            if (string.IsNullOrEmpty(OrgText)) Text = TM._LS("IDS_ADP_SELECBTN_SELC_NAME_");
            else Text = _keys.Count > 0 ? OrgText + " (" + _keys.Count + ")" : OrgText;
        }

        public void DeselectSelectedKeys()
        {
            if (_keys.Count > 0) Sel.Deselect(this, _keys, SelectType);
            _keys.Clear();
            KeysChanged();
        }

        /// <summary>The picked edges by edge key (see EdgeSide).</summary>
        public Dictionary<uint, EdgeSide> GetSelectedEdgeDictionary()
        {
            Dictionary<uint, EdgeSide> d = new Dictionary<uint, EdgeSide>();
            foreach (uint k in _keys) d[k] = EdgeSide.FromEdgeKey(k);
            return d;
        }

        /// <summary>Activates a form and gives the picks to its checked select button.</summary>
        public static void OnForcibleActivateForm(Form form)
        {
            if (form == null || form.IsDisposed) return;
            if (form.Visible) form.Activate();
            SelectButton b = FindChecked(form);
            if (b != null) b.StartPick();
        }

        static SelectButton FindChecked(Control c)
        {
            foreach (Control ch in c.Controls)
            {
                SelectButton b = ch as SelectButton;
                if (b != null && b.Checked && b.Enabled && b.SelectMode) return b;
                b = FindChecked(ch);
                if (b != null) return b;
            }
            return null;
        }

        void AddKey(uint k)
        {
            if (k == 0 || _keys.Contains(k)) return;
            if (!MultiSelectionMode) _keys.Clear();
            _keys.Add(k);
        }

        void KeysChanged()
        {
            if (!string.IsNullOrEmpty(OrgText))
                Text = _keys.Count > 0 ? OrgText + " (" + _keys.Count + ")" : OrgText;
            SelectedKeyListChangedEventHandler h = SelectedKeyListChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        void OnPicked(uint[] keys)
        {
            foreach (uint k in keys) AddKey(k);
            KeysChanged();
        }

        void ObserverSelect.notify(SelectionNotify n)
        {
            if (!_picking || n == null) return;
            if (n.Cleared)
            {
                if (_keys.Count == 0) return;
                _keys.Clear();
                KeysChanged();
            }
            else if (n.Type == SelectType && n.Keys != null && n.Keys.Length > 0) OnPicked(n.Keys);
        }

        void StartPick()
        {
            if (!SelectMode || !Enabled) return;
            SelectCtrl s = Sel;
            SelectButton prev = s.PickOwner as SelectButton;
            if (prev != null && prev != this) prev.StopPick();
            s.BeginPick(this, SelectType, OnPicked);
            s.AttachObserver(this);
            _picking = true;
            MLib.MCommandLine cl = DBAdapter.GetDocPoint().CtrlManager.GetCommandLine();
            if (cl != null) cl.PromptText = (string.IsNullOrEmpty(OrgText) ? Text : OrgText) + " - keys: ";
        }

        void StopPick()
        {
            if (!_picking) return;
            _picking = false;
            SelectCtrl s = Sel;
            s.DettachObserver(this);
            bool mine = ReferenceEquals(s.PickOwner, this);
            s.EndPick(this);
            MLib.MCommandLine cl = DBAdapter.GetDocPoint().CtrlManager.GetCommandLine();
            if (mine && cl != null) cl.PromptText = "Command: ";
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked)
            {
                if (GroupMode) UncheckOthers();
                StartPick();
            }
            else StopPick();
            base.OnCheckedChanged(e);
        }

        void UncheckOthers()
        {
            Control root = GroupControl ?? (Control)FindForm() ?? Parent;
            if (root != null) UncheckIn(root);
        }

        void UncheckIn(Control c)
        {
            foreach (Control ch in c.Controls)
            {
                SelectButton b = ch as SelectButton;
                if (b != null && b != this && b.GroupMode && b.Checked) b.Checked = false;
                UncheckIn(ch);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled) StopPick();
            else if (Checked) StartPick();
            base.OnEnabledChanged(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A caption left as the designer's text key is shown in the current language.
            if (Text.StartsWith("IDS_")) Text = TM._LS(Text);
            Form f = FindForm();
            if (f == _form) return;
            if (_form != null) _form.Activated -= Form_Activated;
            _form = f;
            if (_form != null) _form.Activated += Form_Activated;
            // A button checked before it was on its form could not release the others of its group.
            if (Checked && GroupMode) UncheckOthers();
        }

        void Form_Activated(object sender, EventArgs e)
        {
            if (InActiveForm && Checked && !ReferenceEquals(Sel.PickOwner, this)) StartPick();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            StopPick();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopPick();
                if (_form != null) _form.Activated -= Form_Activated;
                _form = null;
            }
            base.Dispose(disposing);
        }
    }
}
