/*
 * The ground-material dialog of the modules without their own (tunnel, slope, seepage, consolidation,
 * foundation, dynamic): the stored materials listed on the left, the shown one edited on the right -
 * ID, name, colour, model type, the common parameters (GMCommonParamGrid, on the base record) and the
 * model's own parameters (GMFEMParamGrid, on the model record); in the seepage and consolidation modules
 * also the seepage parameters (GMSeepageParamGrid, on the base record), in the seepage module in place of
 * the model's own, which GMFEMParamGrid does not lay out there. One model record per model type is
 * kept in the _xxxGmat fields, which the FEM grid and its GridDHelper classes read and fill. Add,
 * Modify and Delete write through the attribute adapter; the list follows the model through
 * notifyUpdate, as in GroundMaterialLiqca.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Runs a dialog for browsing the stored ground materials and editing one at a time. On Load it
    /// fills the model-type combo and the material list, then shows GMatKey through Data2Dlg.
    /// Picking a list row sets GMatKey and reloads the editor. Add and Modify validate through
    /// Dlg2Data, write the base record and the current model record, then rebuild the list and
    /// reload. Delete only writes, and the list catches up when notifyUpdate reports the change.
    /// The _isLoading flag is raised whenever code moves the list selection or the combo index, so
    /// their handlers do not reload or reset the records mid-update.
    /// </summary>
    public class GroundMaterial : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Zero means the editor holds a material that is not stored yet; Data2Dlg also falls back
        /// to zero when the key is no longer stored.
        /// </summary>
        private uint _gMatKey;
        /// <summary>Material shown first; 0 prepares a new one with the next free key.</summary>
        public uint GMatKey { get { return _gMatKey; } set { _gMatKey = value; } }

        /// <summary>
        /// A single base record is reused for every material shown: GetGmatBase fills it in place,
        /// Initialize resets it, and the grids save into it by ref.
        /// </summary>
        internal T_GMAT_BASE_CS _baseGmat = new T_GMAT_BASE_CS();
        /// <summary>
        /// Model records stay null until ModelRecord first asks for one, and a reset replaces the
        /// instance with a fresh one; the FEM grid edits whichever instance it was last given.
        /// </summary>
        internal T_GMAT_MODEL_ELAST_CS _elastGmat;
        internal T_GMAT_MODEL_TRESC_CS _trescGmat;
        /// <summary>
        /// This uses the same record type as _trescGmat but keeps its own instance, so both models
        /// hold separate values.
        /// </summary>
        internal T_GMAT_MODEL_TRESC_CS _mieseGmat;
        internal T_GMAT_MODEL_DRUCK_CS _druckGmat;
        internal T_GMAT_MODEL_MOHRC_CS _mohrcGmat;
        internal T_GMAT_MODEL_HOEKB_CS _hoekbGmat;
        internal T_GMAT_MODEL_HYPBC_CS _hypbcGmat;
        internal T_GMAT_MODEL_CCLAY_CS _cclayGmat;
        internal T_GMAT_MODEL_MCLAY_CS _mclayGmat;
        internal T_GMAT_MODEL_MODMH_CS _modmhGmat;
        internal T_GMAT_MODEL_D_MIN_CS _dminGmat;
        /// <summary>
        /// One record serves both _SOHTA and _SOHTP.
        /// </summary>
        internal T_GMAT_MODEL_SOHTA_CS _sohtGmat;
        /// <summary>
        /// One record serves all five _P_ model types.
        /// </summary>
        internal T_GMAT_MODEL_PLPRM_CS _plprmGmat;
        internal T_GMAT_MODEL_EQLN_CS _eqlnGmat;
        internal T_GMAT_MODEL_LEMMC_CS _lemmcGmat;
        internal T_GMAT_MODEL_LEMHB_CS _lemhbGmat;
        internal T_GMAT_MODEL_LEMSP_CS _lemspGmat;
        internal T_GMAT_MODEL_CSLEK_CS _cslekGmat;
        internal T_GMAT_MODEL_CSLSN_CS _cslsnGmat;
        internal T_GMAT_MODEL_CSLCL_CS _cslclGmat;

        /// <summary>
        /// MultiSelect lets Delete remove several rows at once; editing always uses the first
        /// selected row, and each row's Tag holds its uint key.
        /// </summary>
        private readonly ListView lstAttr = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
        private readonly TextBox txtID = new TextBox(), txtName = new TextBox();
        private readonly Button btnColor = new Button { FlatStyle = FlatStyle.Flat };
        private readonly ComboBox cmbModelType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly GMCommonParamGrid GridCommon = new GMCommonParamGrid();
        private readonly GMFEMParamGrid GridFEM = new GMFEMParamGrid();
        private readonly GMSeepageParamGrid GridSeepage = new GMSeepageParamGrid();
        private readonly Label lblID = new Label(), lblName = new Label(), lblColor = new Label(), lblModel = new Label();
        private readonly GroupBox grpCommon = new GroupBox(), grpFEM = new GroupBox(), grpSeepage = new GroupBox();
        private readonly Button btnAdd = new Button(), btnModify = new Button(), btnDelete = new Button(), btnClose = new Button(), btnDB = new Button();
        /// <summary>
        /// Holds the same types as cmbModelType.Items, index for index; CurModel and Data2Dlg map
        /// between the two by position.
        /// </summary>
        private readonly List<D_GMAT_MODEL> _types = new List<D_GMAT_MODEL>();
        private bool _isLoading;
        /// <summary>
        /// Read once in the constructor; it keeps its default of 0 when no database is connected.
        /// </summary>
        private readonly uint _module;

        public GroundMaterial()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            DBAdapter db = DBAdapter.GetDocPoint();
            uint subModule = 0;
            if (db.isConnectDB()) db.mainAdapter.GetCurProjModule(ref _module, ref subModule);
            // The consolidation module shows the seepage parameters below the model's own.
            int more = _module == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION ? 160 : 0;
            // The height grows by the seepage band; in consolidation, more is 160, so the client
            // area is 640 by 760 and the list is 712 tall.
            ClientSize = new Size(640, 600 + more);
            lstAttr.SetBounds(8, 8, 230, 552 + more);
            lstAttr.Columns.Add("", 40);
            lstAttr.Columns.Add("", 170);
            int y = 8;
            // Lays out four label and field rows on a 27-pixel pitch starting at 8, which leaves y
            // at 8 + 4 * 27 = 116 for the groups below.
            foreach (Control[] row in new[] { new Control[] { lblID, txtID }, new Control[] { lblName, txtName }, new Control[] { lblColor, btnColor }, new Control[] { lblModel, cmbModelType } })
            {
                row[0].SetBounds(246, y + 3, 110, 20);
                row[1].SetBounds(360, y, 272, 22);
                y += 27;
            }
            grpCommon.SetBounds(246, y, 386, 230);
            GridCommon.SetBounds(6, 18, 374, 206);
            grpCommon.Controls.Add(GridCommon);
            // The FEM group starts 234 below the common group and ends at 560; with y = 116 it
            // sits at 350 and is 210 tall.
            grpFEM.SetBounds(246, y + 234, 386, 560 - y - 234);
            GridFEM.SetBounds(6, 18, 374, grpFEM.Height - 24);
            grpFEM.Controls.Add(GridFEM);
            // In consolidation the seepage group fills the extra band at 560 (156 tall); otherwise
            // it takes the FEM group's exact bounds. It is only visible in seepage, where the FEM
            // group is hidden, so the two never show on top of each other.
            grpSeepage.SetBounds(246, more > 0 ? 560 : grpFEM.Top, 386, more > 0 ? more - 4 : grpFEM.Height);
            GridSeepage.SetBounds(6, 18, 374, grpSeepage.Height - 24);
            grpSeepage.Controls.Add(GridSeepage);
            grpSeepage.Visible = SeepageShown;
            grpFEM.Visible = _module != (uint)D_PGM_MODULE_TYPE._SEEPAGE;
            // Right-aligns the four buttons: x starts at 640 - 288 = 352 and steps by 72, so the
            // last 66-wide button ends at 634.
            int x = 640 - 4 * 72;
            foreach (Button b in new[] { btnAdd, btnModify, btnDelete, btnClose }) { b.SetBounds(x, 568 + more, 66, 24); x += 72; }
            btnDB.SetBounds(8, 568 + more, 230, 24);
            Controls.AddRange(new Control[] { lstAttr, lblID, txtID, lblName, txtName, lblColor, btnColor, lblModel, cmbModelType, grpCommon, grpFEM, grpSeepage, btnAdd, btnModify, btnDelete, btnClose, btnDB });
            // Esc clicks the close button.
            CancelButton = btnClose;

            // Only the button colour changes here; Dlg2Data copies it into the base record.
            btnColor.Click += (s, e) =>
            {
                using (ColorDialog dlg = new ColorDialog { Color = btnColor.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK) btnColor.BackColor = dlg.Color;
            };
            cmbModelType.SelectedIndexChanged += OnModelTypeChanged;
            lstAttr.SelectedIndexChanged += (s, e) =>
            {
                // Skips programmatic selection changes and any change that leaves nothing
                // selected.
                if (_isLoading || lstAttr.SelectedItems.Count == 0) return;
                // Tag is set as a uint key in InitList.
                GMatKey = (uint)lstAttr.SelectedItems[0].Tag;
                Data2Dlg();
            };
            btnAdd.Click += (s, e) => Save(false);
            btnModify.Click += (s, e) => Save(true);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            // The ground-property database: its checked rows become materials of the chosen model (the list follows through notifyUpdate).
            btnDB.Click += (s, e) => { using (GroundMaterialDB dlg = new GroundMaterialDB()) { dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false); dlg.ShowDialog(this); } };
            Load += (s, e) =>
            {
                // InitList selects GMatKey's row while the flag is up, so the selection handler
                // does not call Data2Dlg; Data2Dlg then runs once after the flag drops.
                _isLoading = true;
                InitializeTypeCombo();
                InitList();
                _isLoading = false;
                Data2Dlg();
            };
            // Only the common and FEM grids get this dialog as their parent; the seepage grid gets
            // none.
            GridCommon.InitParent(this);
            GridFEM.InitParent(this);
            // Runs after the list columns exist, because it indexes Columns[0] and Columns[1].
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_SWX_COMM_DEFINE_GROUND_MATERIAL");
            lstAttr.Columns[0].Text = TM._LS("IDS_ID");
            lstAttr.Columns[1].Text = TM._LS("IDS_NAME");
            lblID.Text = TM._LS("IDS_ID");
            lblName.Text = TM._LS("IDS_NAME");
            lblColor.Text = TM._LS("IDS_COLOR");
            lblModel.Text = TM._LS("IDS_SWX_COMM_TYPE_MODEL");
            grpCommon.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            grpFEM.Text = TM._LS("IDS_SWX_COMM_PARAMETER_ADD");
            grpSeepage.Text = TM._LS("IDS_SWX_COMM_PARAMETER_SEEPAGE");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnDB.Text = TM._LS("IDS_CMD_GROUNDMATERIAL_DATABASE");
        }

        #region Called by the parameter grids
        /// <summary>The friction angle typed in the common grid (the FEM rows that follow it read it).</summary>
        public double GetFrictionAngle() { return GridCommon.GetFrictionAngle(); }

        /// <summary>A new friction angle updates the FEM rows derived from it (dilatancy, ultimate values).</summary>
        public void UpdateByFrictionAngle(double dFrictionAngle) { GridFEM.SetUltimate(dFrictionAngle); }

        /// <summary>An anisotropy function replaces the common cohesion: it is editable only without one.</summary>
        public void UpdateByNonCondition(bool bEnable) { GridCommon.EnableCohesion(bEnable); }

        /// <summary>A non-linear function replaces the common friction angle: it is editable only without one.</summary>
        public void UpdateByNonLiear(bool bEnable) { GridCommon.EnableFrictionAngle(bEnable); }
        #endregion

        /// <summary>
        /// Creates the record on first use or when reset is set, and returns the field's own
        /// instance, so the caller works on the stored object.
        /// </summary>
        static T Rec<T>(ref T field, bool reset) where T : class, new()
        {
            if (field == null || reset) field = new T();
            return field;
        }

        /// <summary>The model record of a type (created on first use, fresh when reset); null for types without one.</summary>
        private object ModelRecord(D_GMAT_MODEL m, bool reset)
        {
            // With reset false, the existing instance comes back with its edits intact, which is
            // how Save writes what the FEM grid filled in. Any type without a case returns null,
            // so it has no model record.
            switch (m)
            {
                case D_GMAT_MODEL._ELAST: return Rec(ref _elastGmat, reset);
                case D_GMAT_MODEL._TRESC: return Rec(ref _trescGmat, reset);
                case D_GMAT_MODEL._MIESE: return Rec(ref _mieseGmat, reset);
                case D_GMAT_MODEL._DRUCK: return Rec(ref _druckGmat, reset);
                case D_GMAT_MODEL._MOHRC: return Rec(ref _mohrcGmat, reset);
                case D_GMAT_MODEL._HSOIL: return Rec(ref _hoekbGmat, reset);
                case D_GMAT_MODEL._HYPBC: return Rec(ref _hypbcGmat, reset);
                case D_GMAT_MODEL._CCLAY: return Rec(ref _cclayGmat, reset);
                case D_GMAT_MODEL._MCLAY: return Rec(ref _mclayGmat, reset);
                case D_GMAT_MODEL._MODMH: return Rec(ref _modmhGmat, reset);
                case D_GMAT_MODEL._D_MIN: return Rec(ref _dminGmat, reset);
                case D_GMAT_MODEL._SOHTA:
                case D_GMAT_MODEL._SOHTP: return Rec(ref _sohtGmat, reset);
                case D_GMAT_MODEL._P_LSAND:
                case D_GMAT_MODEL._P_STIFF:
                case D_GMAT_MODEL._P_SILT:
                case D_GMAT_MODEL._P_WEAKR:
                case D_GMAT_MODEL._P_VUGGY1: return Rec(ref _plprmGmat, reset);
                case D_GMAT_MODEL._EQLN: return Rec(ref _eqlnGmat, reset);
                case D_GMAT_MODEL._LEMMC: return Rec(ref _lemmcGmat, reset);
                case D_GMAT_MODEL._LEMHB: return Rec(ref _lemhbGmat, reset);
                case D_GMAT_MODEL._LEMSP: return Rec(ref _lemspGmat, reset);
                case D_GMAT_MODEL._CSLEK: return Rec(ref _cslekGmat, reset);
                case D_GMAT_MODEL._CSLSN: return Rec(ref _cslsnGmat, reset);
                case D_GMAT_MODEL._CSLCL: return Rec(ref _cslclGmat, reset);
                default: return null;
            }
        }

        /// <summary>
        /// Lists only the types the current module offers, keeping _types and the combo items
        /// aligned.
        /// </summary>
        private void InitializeTypeCombo()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            List<int> typeList = new List<int>();
            db.attrAdapter.GetGmatTypeListByModule(typeList);
            _types.Clear();
            cmbModelType.Items.Clear();
            foreach (int t in typeList)
            {
                // A type is kept only if it has a model record or is _SEEPG, which has none. The
                // check itself creates an empty record for each kept type.
                if (ModelRecord((D_GMAT_MODEL)t, false) == null && t != (int)D_GMAT_MODEL._SEEPG) continue; // no FEM grid layout for this type
                _types.Add((D_GMAT_MODEL)t);
                cmbModelType.Items.Add(CAttrAdapter.GetGmatType(t));
            }
        }

        private bool SeepageShown { get { return _module == (uint)D_PGM_MODULE_TYPE._SEEPAGE || _module == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION; } }

        /// <summary>
        /// Falls back on the base record's model when nothing is selected, which happens when
        /// Data2Dlg sets the index to -1 for a model not in _types.
        /// </summary>
        private D_GMAT_MODEL CurModel { get { return cmbModelType.SelectedIndex < 0 ? (D_GMAT_MODEL)_baseGmat.nModel : _types[cmbModelType.SelectedIndex]; } }

        private void InitList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // Saves the caller's flag and restores it at the end, so the call from Load keeps
            // _isLoading true throughout.
            bool loading = _isLoading;
            _isLoading = true;
            lstAttr.Items.Clear();
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            // One scratch record is refilled for each key; any key whose base record cannot be
            // read is left out of the list.
            T_GMAT_BASE_CS b = new T_GMAT_BASE_CS();
            // A null key array counts as an empty list.
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.attrAdapter.GetGmatBase(k, b)) continue;
                ListViewItem it = new ListViewItem(new[] { k.ToString(), b.strName }) { Tag = k };
                lstAttr.Items.Add(it);
                if (k == GMatKey) { it.Selected = true; it.EnsureVisible(); }
            }
            _isLoading = loading;
        }

        /// <summary>
        /// Shows GMatKey, or a new material (next free key, the module's first model type) when the key
        /// is 0 or no longer stored.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // Short-circuits, so key 0 is never looked up.
            bool stored = GMatKey > 0 && db.attrAdapter.GetGmatBase(GMatKey, _baseGmat);
            if (!stored)
            {
                GMatKey = 0;
                _baseGmat.Initialize();
                // A new material switches to the first offered type when its initialized model is
                // not offered by this module.
                if (_types.Count > 0 && !_types.Contains((D_GMAT_MODEL)_baseGmat.nModel)) _baseGmat.nModel = (uint)_types[0];
            }
            D_GMAT_MODEL model = (D_GMAT_MODEL)_baseGmat.nModel;
            // A fresh record keeps the previous material's values from leaking in; for a stored
            // material, GetGmatModel then fills it.
            object rec = ModelRecord(model, true);
            if (stored && rec != null) db.attrAdapter.GetGmatModel(GMatKey, _baseGmat, rec);
            // An unstored material shows the adapter's next free key.
            txtID.Text = (stored ? GMatKey : db.attrAdapter.GetGMatNewKey()).ToString();
            txtName.Text = _baseGmat.strName;
            btnColor.BackColor = DBAdapter.ConvertColor(_baseGmat.crColor);
            bool loading = _isLoading;
            // The flag stops OnModelTypeChanged from replacing the record that was just loaded.
            _isLoading = true;
            cmbModelType.SelectedIndex = _types.IndexOf(model);
            _isLoading = loading;
            GridCommon.Initialize(_baseGmat);
            GridFEM.Initialize(model, rec);
            if (SeepageShown) GridSeepage.Initialize(_baseGmat);
        }

        /// <summary>A new model type starts from that type's defaults.</summary>
        private void OnModelTypeChanged(object sender, EventArgs e)
        {
            // Ignores programmatic changes and a cleared selection.
            if (_isLoading || cmbModelType.SelectedIndex < 0) return;
            // Saves the common values first, so what was typed carries over when the common grid
            // is laid out again for the new model.
            GridCommon.SaveData(ref _baseGmat);
            _baseGmat.nModel = (uint)CurModel;
            GridCommon.Initialize(_baseGmat);
            // The new type gets a fresh record; values typed for the previous type's record are
            // dropped.
            GridFEM.Initialize(CurModel, ModelRecord(CurModel, true));
        }

        /// <summary>Checks the ID and name and takes both grids into the base and model records.</summary>
        public override bool Dlg2Data()
        {
            uint id;
            // The ID must parse as a nonzero uint: "0", "-3" and "abc" are all rejected.
            if (!uint.TryParse(txtID.Text.Trim(), out id) || id == 0)
                return Error("IDS_ERR_INVALID_ID", txtID);
            if (txtName.Text.Trim().Length == 0)
                return Error("IDS_ERROR_NONAME", txtName);
            // Commits a cell still being edited in each grid; if a commit fails, nothing is taken
            // into the records.
            if (GridCommon.GridManager.IsEditing() && !GridCommon.GridManager.SaveCurrentEditing()) return false;
            if (GridFEM.GridManager.IsEditing() && !GridFEM.GridManager.SaveCurrentEditing()) return false;
            if (GridSeepage.GridManager.IsEditing() && !GridSeepage.GridManager.SaveCurrentEditing()) return false;
            GridCommon.SaveData(ref _baseGmat);
            // Seepage values are taken only in seepage and consolidation, where that grid is
            // shown.
            if (SeepageShown) GridSeepage.SaveData(ref _baseGmat);
            _baseGmat.strName = txtName.Text.Trim();
            _baseGmat.crColor = DBAdapter.ConvertColor(btnColor.BackColor);
            _baseGmat.nModel = (uint)CurModel;
            // The FEM grid is saved only where it is shown and the type has a record; a null
            // result from SaveData means an invalid value.
            if (_module != (uint)D_PGM_MODULE_TYPE._SEEPAGE && ModelRecord(CurModel, false) != null && GridFEM.SaveData() == null)
                return Error("IDS_ERR_INVALID_VALUE", GridFEM);
            return true;
        }

        /// <summary>
        /// Always returns false, so validators can return its result directly.
        /// </summary>
        private bool Error(string key, Control focus)
        {
            MessageBox.Show(TM._LS(key), DBAdapter.GetProductName());
            focus.Focus();
            return false;
        }

        private void Save(bool modify)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // Modify targets the first selected row; 0 means no row is selected.
            uint selKey = lstAttr.SelectedItems.Count > 0 ? (uint)lstAttr.SelectedItems[0].Tag : 0;
            if (modify && selKey == 0) { Error("IDS_CMD_ERR_SELECT_ITEM", lstAttr); return; }
            if (!Dlg2Data()) return;
            uint id = uint.Parse(txtID.Text.Trim());
            // Add always checks for a duplicate ID; Modify checks only when the ID changes.
            // Modifying key 5 and keeping ID 5 skips the check, while changing it to 7 fails if 7
            // already exists.
            if (id != selKey || !modify)
                if (db.attrAdapter.ExistGmat(id)) { Error("IDS_ERR_SAME_ID", txtID); return; }
            // With reset false this returns the record Dlg2Data just filled from the FEM grid.
            object rec = ModelRecord(CurModel, false);
            bool ok = modify ? db.attrAdapter.ModifyGmatModel(selKey, id, _baseGmat, rec)
                             : db.attrAdapter.AddGmatModel(id, _baseGmat, rec);
            if (!ok) { Error(modify ? "IDS_CMD_ERR_MODIFY" : "IDS_CMD_ERR_ADD", txtName); return; }
            // The saved ID becomes the shown material, so InitList selects its row and Data2Dlg
            // reloads it from storage.
            GMatKey = id;
            InitList();
            Data2Dlg();
        }

        /// <summary>
        /// Nothing is refreshed here; the list updates when notifyUpdate reports the deletion.
        /// </summary>
        private void DeleteSelected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (lstAttr.SelectedItems.Count == 0) { Error("IDS_CMD_ERR_SELECT_ITEM", lstAttr); return; }
            List<uint> keys = new List<uint>();
            foreach (ListViewItem it in lstAttr.SelectedItems) keys.Add((uint)it.Tag);
            // A material that elements or stages use stays.
            List<uint> used = new List<uint>();
            db.attrAdapter.GetUsedGmatKeyList(used);
            // If any selected material is in use, none of them is deleted.
            if (keys.Exists(used.Contains)) { Error("IDS_CMD_ERR_USED_GMAT", lstAttr); return; }
            db.attrAdapter.DelGmat(keys.ToArray());
        }

        /// <summary>
        /// Reacts only to _BUFFER_AFTER: it rebuilds the list and, if the shown material is gone,
        /// switches the editor to a new one.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            DBAdapter db = DBAdapter.GetDocPoint();
            InitList();
            if (GMatKey != 0 && !db.attrAdapter.ExistGmat(GMatKey)) { GMatKey = 0; Data2Dlg(); }
        }

        /// <summary>
        /// The dialog gets notifications only while its window handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { base.OnHandleDestroyed(e); NotifyCtrl.disconnect(this); }
    }
}
