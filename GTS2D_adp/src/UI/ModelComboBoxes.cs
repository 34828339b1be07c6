/*
 * Lists model records in combo boxes by name while keeping each record's uint key, so callers read
 * and set choices by key. ModelComboBox.Fill builds the list: an optional leading key-0 entry from
 * NoneText, then whatever the subclass's Collect reads when the database is connected. It then
 * replaces the items, with the change event held back, and restores the choice by key, else by
 * typed text, else picks the first item. The box registers with NotifyCtrl while its window handle
 * exists, and after Initialize it refills on buffer, open-file and document-destroyed hints. Each
 * subclass mainly decides which adapter table it reads, with a few extras.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>An item of the model combo boxes: a record's key and its name (DisplayMember "strValue", ValueMember "Key").</summary>
    public class ComboKeyItem
    {
        /// <summary>
        /// A null name becomes an empty string, so ToString and the name comparisons in
        /// GetCurSelKey and IsNewItem never meet null.
        /// </summary>
        public ComboKeyItem(uint key, string value) { Key = key; strValue = value ?? string.Empty; }
        public uint Key { get; set; }
        public string strValue { get; set; }
        public override string ToString() { return strValue; }
    }

    /// <summary>
    /// A combo box listing records of the model by name, keeping their keys. Initialize fills it from
    /// the model; it fills itself again (keeping the chosen key) when the model changes. In an
    /// editable box a typed name that no record has is a new record, drawn in NewItemColor, whose key
    /// is 0.
    /// </summary>
    public abstract class ModelComboBox : ComboBox, DBUpdateConnector
    {
        /// <summary>
        /// Set only by Initialize; until then notifyUpdate ignores model changes, so the box stays
        /// empty until a dialog asks for it.
        /// </summary>
        bool _initialized;
        /// <summary>
        /// True while Items is being replaced; OnSelectedIndexChanged swallows the event then, so
        /// listeners never see the box cleared and refilled item by item.
        /// </summary>
        bool _filling;

        protected ModelComboBox() { DisplayMember = "strValue"; ValueMember = "Key"; NewItemColor = Color.DodgerBlue; }
        /// <summary>
        /// Adding the box to the container lets the container dispose it.
        /// </summary>
        protected ModelComboBox(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>Colour of a typed name that is no record yet.</summary>
        public Color NewItemColor { get; set; }

        /// <summary>Widens the drop-down list to its longest name.</summary>
        public bool IsMeasuring { get; set; }

        /// <summary>Records as (key, name), in the model's order.</summary>
        protected abstract void Collect(DBAdapter db, List<ComboKeyItem> items);

        /// <summary>Text of a leading entry with key 0 (e.g. "None"), or null for none.</summary>
        protected virtual string NoneText { get { return null; } }

        public void Initialize()
        {
            // Set before Fill so later notifications refill the box; Initialize may be called
            // again (ChangeAnalType does) and keeps the chosen key if it still exists.
            _initialized = true;
            Fill(GetCurSelKey(), false);
        }

        /// <summary>
        /// keepKey is the record to choose again; keepText asks an editable box to keep its typed
        /// text when that key is gone or 0.
        /// </summary>
        void Fill(uint keepKey, bool keepText)
        {
            // Read before Items.Clear, which can change Text; only used again when keepText
            // applies.
            string typed = Text;
            List<ComboKeyItem> list = new List<ComboKeyItem>();
            if (NoneText != null) list.Add(new ComboKeyItem(0, NoneText));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a connected database the list holds only the NoneText entry, if the subclass
            // has one.
            if (db.isConnectDB()) Collect(db, list);
            _filling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                foreach (ComboKeyItem it in list) Items.Add(it);
                EndUpdate();
                if (IsMeasuring) Measure();
            }
            finally { _filling = false; }
            // Key 0 is never looked up, as it means the none entry or a new name. Example: keepKey
            // 5 still listed makes it the choice; if record 5 is gone, the next steps run.
            if (keepKey != 0 && SetCurrentSelByKey(keepKey)) return;
            // Only an editable box can show text that is no item, so a typed new name survives a
            // refill there.
            if (keepText && DropDownStyle != ComboBoxStyle.DropDownList) { Text = typed; return; }
            // With NoneText this picks the key-0 entry; an empty list leaves nothing chosen.
            if (Items.Count > 0) SelectedIndex = 0;
        }

        /// <summary>
        /// Drop-down width is the larger of the box width and each name's measured width plus 20
        /// pixels. Example: Width 120 and a name measuring 150.4 give (int)150.4 + 20 = 170.
        /// </summary>
        void Measure()
        {
            int w = Width;
            using (Graphics g = CreateGraphics())
                foreach (object o in Items) w = Math.Max(w, (int)g.MeasureString(GetItemText(o), Font).Width + 20);
            DropDownWidth = w;
        }

        /// <summary>Key of the chosen record; 0 when nothing (or a new name) is chosen.</summary>
        public uint GetCurSelKey()
        {
            ComboKeyItem it = SelectedItem as ComboKeyItem;
            if (it != null) return it.Key;
            // With no item chosen, the typed text is matched exactly (case-sensitive) against the
            // names; with equal names the first wins.
            string t = Text;
            foreach (object o in Items)
            {
                ComboKeyItem k = o as ComboKeyItem;
                if (k != null && k.strValue == t) return k.Key;
            }
            // 0 is returned both for the none entry and for a name no record has; IsNewItem tells
            // these apart.
            return 0;
        }

        public uint GetCurFuncKey() { return GetCurSelKey(); }

        /// <summary>
        /// Linear search for the first item with the key; on false the current choice is left as it
        /// was.
        /// </summary>
        public bool SetCurrentSelByKey(uint key)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                ComboKeyItem k = Items[i] as ComboKeyItem;
                if (k != null && k.Key == key) { SelectedIndex = i; return true; }
            }
            return false;
        }

        /// <summary>
        /// A negative key matches nothing and returns false without casting.
        /// </summary>
        public bool SetCurrentSelByKey(int key) { return key >= 0 && SetCurrentSelByKey((uint)key); }
        public bool SetCurSelByKey(uint key) { return SetCurrentSelByKey(key); }
        public bool SetCurSelByKey(int key) { return SetCurrentSelByKey(key); }

        /// <summary>The typed name is no record of the list.</summary>
        public bool IsNewItem
        {
            get
            {
                // A chosen item or empty text is never new.
                if (SelectedItem != null || string.IsNullOrEmpty(Text)) return false;
                // GetItemText yields strValue through DisplayMember, the same text the user sees.
                foreach (object o in Items) if (GetItemText(o) == Text) return false;
                return true;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!_filling) base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only an editable box recolours, and it does so on every text change, so the colour
            // follows each keystroke.
            if (DropDownStyle != ComboBoxStyle.DropDownList) ForeColor = IsNewItem ? NewItemColor : SystemColors.WindowText;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // WinForms raises MeasureItem only with DrawMode OwnerDrawVariable; items are kept at
            // least as tall as the font plus 2 pixels.
            e.ItemHeight = Math.Max(ItemHeight, Font.Height + 2);
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the edit part of the box has no item; only the background and focus
            // rectangle are drawn then.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                // Selected text uses HighlightText to stand out on the highlight background drawn
                // by DrawBackground.
                Color c = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : SystemColors.WindowText;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, c,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Registering per handle means a recreated handle registers again and notifications come
        /// only while a window exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { NotifyCtrl.disconnect(this); base.OnHandleDestroyed(e); }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Ignored before Initialize and after disposal.
            if (!_initialized || IsDisposed) return;
            // Only these three hints refill; keepText lets an editable box keep a typed new name
            // when its key is not found.
            if (lHint == D_UPDATE._BUFFER_AFTER || lHint == D_UPDATE._AFTER_OPEN_FILE || lHint == D_UPDATE._DOC_DESTROYED)
                Fill(GetCurSelKey(), true);
        }

        // Lists records of one table by their strName.
        protected static void AddAll<T>(List<ComboKeyItem> items, uint[] keys, Func<uint, T, bool> get, Func<T, string> name) where T : new()
        {
            // A null key list adds nothing.
            if (keys == null) return;
            foreach (uint k in keys)
            {
                // A fresh T for each key is filled by get; keys for which get returns false are
                // skipped.
                T d = new T();
                if (get(k, d)) items.Add(new ComboKeyItem(k, name(d)));
            }
        }
    }

    public class LoadSetComboBox : ModelComboBox
    {
        public LoadSetComboBox() { }
        public LoadSetComboBox(IContainer container) : base(container) { }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.loadAdapter.GetLsetKeyList(out keys);
            AddAll<T_LSET_CS>(items, keys, db.loadAdapter.GetLset, d => d.strName);
        }
    }

    public class BndrSetComboBox : ModelComboBox
    {
        public BndrSetComboBox() { }
        public BndrSetComboBox(IContainer container) : base(container) { }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetBsetKeyList(out keys);
            AddAll<T_BSET_CS>(items, keys, db.bndrAdapter.GetBset, d => d.strName);
        }
    }

    /// <summary>Mesh sets. With AllowConnectView, choosing a set selects it in the view.</summary>
    public class MeshSetComboBox : ModelComboBox
    {
        public MeshSetComboBox() { }
        public MeshSetComboBox(IContainer container) : base(container) { }
        /// <summary>
        /// Off by default, so choosing a mesh set changes nothing in the view.
        /// </summary>
        public bool AllowConnectView { get; set; }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.meshAdapter.GetMeshKeyList(out keys);
            AddAll<T_MESH_CS>(items, keys, db.meshAdapter.GetMesh, d => d.strName);
        }
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            uint k = GetCurSelKey();
            // Runs only on a user's committed choice, not on a refill; key 0 (none or a new name)
            // adds nothing to the view selection.
            if (AllowConnectView && k != 0) DBAdapter.GetDocPoint().SelectControl.AddSelect(this, k, SelectType.MESH);
        }
    }

    /// <summary>Analysis cases, optionally only those of some analysis types (ChangeAnalType).</summary>
    public class AcasComboBox : ModelComboBox
    {
        /// <summary>
        /// Null means cases of every analysis type are listed.
        /// </summary>
        List<D_ANAL_TYPE> _types;
        public AcasComboBox() { }
        public AcasComboBox(IContainer container) : base(container) { }

        /// <summary>Lists only cases of the given analysis types (null: all); bReload fills the list again at once.</summary>
        public void ChangeAnalType(List<D_ANAL_TYPE> types, bool bReload)
        {
            // A copy, so later changes to the caller's list do not change the filter.
            _types = types == null ? null : new List<D_ANAL_TYPE>(types);
            // Without bReload the filter takes effect at the next fill, through Initialize or a
            // model notification.
            if (bReload) Initialize();
        }

        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.stagAdapter.GetAcasKeyList(out keys);
            if (keys == null) return;
            foreach (uint k in keys)
            {
                T_ACAS_CS d = new T_ACAS_CS();
                if (!db.stagAdapter.GetAcas(k, d)) continue;
                // The record's nAnalysisType is cast to D_ANAL_TYPE and must be one of the chosen
                // types.
                if (_types != null && !_types.Contains((D_ANAL_TYPE)d.nAnalysisType)) continue;
                items.Add(new ComboKeyItem(k, d.strName));
            }
        }
    }

    public class StageComboBox : ModelComboBox
    {
        public StageComboBox() { }
        public StageComboBox(IContainer container) : base(container) { }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.stagAdapter.GetStagKeyList(out keys);
            AddAll<T_STAG_D_CS>(items, keys, db.stagAdapter.GetStag, d => d.strName);
        }
    }

    /// <summary>Base (time/load) functions.</summary>
    public class FunctionComboBox : ModelComboBox
    {
        public FunctionComboBox() { }
        public FunctionComboBox(IContainer container) : base(container) { }
        /// <summary>
        /// A leading localized entry with key 0 stands for no function.
        /// </summary>
        protected override string NoneText { get { return TM._LS("IDS_NONE"); } }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetFuntKeyList(out keys);
            AddAll<T_FUNT_CS>(items, keys, db.bndrAdapter.GetFunt, d => d.strName);
        }
    }

    /// <summary>Water level functions; the first entry (key 0) means a level typed by the user.</summary>
    public class WlfcComboBox : ModelComboBox
    {
        public WlfcComboBox() { }
        public WlfcComboBox(IContainer container) : base(container) { }
        protected override string NoneText { get { return TM._LS("IDS_USER_DEFINE"); } }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetWlfcKeyList(out keys);
            if (keys == null) return;
            // The names are not read from the records: each key is shown as this localized text, a
            // space and the key, so key 3 gets the text followed by " 3".
            string wl = TM._LS("IDS_CMD_WATER_LEVEL");
            foreach (uint k in keys) items.Add(new ComboKeyItem(k, wl + " " + k));
        }
    }

    /// <summary>Seepage functions (nodal head, surface flux).</summary>
    public class SepfComboBox : ModelComboBox
    {
        public SepfComboBox() { }
        public SepfComboBox(IContainer container) : base(container) { }
        protected override string NoneText { get { return TM._LS("IDS_NONE"); } }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetSefcKeyList(out keys);
            AddAll<T_SEFC_CS>(items, keys, db.bndrAdapter.GetSefc, d => d.strName);
        }
    }

    /// <summary>Review (surface flux) functions.</summary>
    public class SrfcComboBox : ModelComboBox
    {
        public SrfcComboBox() { }
        public SrfcComboBox(IContainer container) : base(container) { }
        protected override string NoneText { get { return TM._LS("IDS_NONE"); } }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetSrfcKeyList(out keys);
            AddAll<T_SRFC_CS>(items, keys, db.bndrAdapter.GetSrfc, d => d.strName);
        }
    }

    public class EarthQComboBox : ModelComboBox
    {
        public EarthQComboBox() { }
        public EarthQComboBox(IContainer container) : base(container) { }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.bndrAdapter.GetEarthQKeyList(out keys);
            AddAll<T_EARTHQ_CS>(items, keys, db.bndrAdapter.GetEarthQ, d => d.strName);
        }
    }

    /// <summary>User-defined LEM load functions.</summary>
    public class UlfcComboBox : ModelComboBox
    {
        public UlfcComboBox() { }
        public UlfcComboBox(IContainer container) : base(container) { }
        protected override string NoneText { get { return TM._LS("IDS_NONE"); } }
        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys; db.stagAdapter.GetUlfcKeyList(out keys);
            AddAll<T_ULFC_CS>(items, keys, db.stagAdapter.GetUlfc, d => d.strName);
        }
    }
}

namespace GTS2D_adp
{
    /// <summary>
    /// Partial factor sets of a construction stage (T_STAG_D_CS.PaftK), after the entry "None" (key 0).
    /// </summary>
    public class PaftComboBox : ModelComboBox
    {
        /// <summary>
        /// DropDownList allows no typed names, so the new-name colouring and the keeping of typed
        /// text never apply here.
        /// </summary>
        public PaftComboBox() { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; }
        public PaftComboBox(System.ComponentModel.IContainer container) : base(container) { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; }
        protected override string NoneText { get { return TM._LS("IDS_NONE"); } }
        protected override void Collect(DBAdapter db, System.Collections.Generic.List<ComboKeyItem> items)
        {
            uint[] keys; db.attrAdapter.GetPaftKeyList(out keys);
            // The same name variable is passed by ref to GetPaft for every key, and it is only
            // read when GetPaft returns true.
            string name = string.Empty;
            // A null key list is treated as empty.
            foreach (uint k in keys ?? new uint[0])
                if (db.attrAdapter.GetPaft(k, ref name, new T_PAFT_D_CS())) items.Add(new ComboKeyItem(k, name));
        }
    }
}
