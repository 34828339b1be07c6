/*
 * The ground-material dialogs of the FLIP pore-pressure module (FGroundMaterial: multi-spring,
 * linear plane, cocktail glass and fluid models on FGMCommonParamGrid) and of SoliFluk
 * (SGroundMaterial: the SoliFluk model on SGMCommonParamGrid), in the shape of GroundMaterialLiqca:
 * the stored materials listed on the left, the shown one edited on the right (ID, name, colour,
 * model type, the model's parameter grid), Add / Modify / Delete / Close below. GMatKey picks the
 * material shown first. Add, Modify and Delete write through the attribute adapter; the list
 * follows the model through notifyUpdate.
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
    /// Base of the material dialogs: each subclass supplies the model record, the parameter grid
    /// and the store calls through the abstract members, and this class keeps the list, the common
    /// fields and the buttons working over them.
    /// </summary>
    public abstract class GmatModelDialog : SFormBase, DBUpdateConnector
    {
        /// <summary>Material shown first; 0 prepares a new one with the next free key.</summary>
        public uint GMatKey { get; set; }
        /// <summary>
        /// Common record of the shown material, shared by every path: Data2Dlg fills it, ShowModel
        /// and SaveModel read and write it, Dlg2Data finishes it, and Add/Modify pass it to the
        /// store.
        /// </summary>
        protected T_GMAT_BASE_CS _baseGmat = new T_GMAT_BASE_CS();
        /// <summary>
        /// Model-specific record whose type only the subclass knows; it is null when NewModel gives
        /// nothing for the type, and Dlg2Data then refuses to save.
        /// </summary>
        protected object _model;

        readonly ListView lstAttr = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
        readonly TextBox txtID = new TextBox(), txtName = new TextBox();
        readonly Button btnColor = new Button { FlatStyle = FlatStyle.Flat };
        readonly ComboBox cmbModelType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Label lblID = new Label(), lblName = new Label(), lblColor = new Label(), lblModel = new Label();
        readonly GroupBox grpParam = new GroupBox();
        readonly Button btnAdd = new Button(), btnModify = new Button(), btnDelete = new Button(), btnClose = new Button();
        /// <summary>
        /// Parallel to cmbModelType.Items: combo index i stands for _types[i], so both lists must
        /// be filled and cleared together.
        /// </summary>
        readonly List<D_GMAT_MODEL> _types = new List<D_GMAT_MODEL>();
        readonly string _titleKey;
        /// <summary>
        /// Set while code changes a selection itself, so the combo handler does not replace _model
        /// with defaults and the list handler does not reload the material.
        /// </summary>
        bool _isLoading;

        protected GmatModelDialog(string titleKey, Control grid)
        {
            _titleKey = titleKey;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(680, 600);
            lstAttr.SetBounds(8, 8, 230, 552);
            lstAttr.Columns.Add("", 40);
            lstAttr.Columns.Add("", 170);
            // Rows sit at y = 8, 35, 62 and 89, so the loop leaves y = 116.
            int y = 8;
            foreach (Control[] row in new[] { new Control[] { lblID, txtID }, new Control[] { lblName, txtName }, new Control[] { lblColor, btnColor }, new Control[] { lblModel, cmbModelType } })
            {
                row[0].SetBounds(246, y + 3, 110, 20);
                row[1].SetBounds(360, y, 312, 22);
                y += 27;
            }
            // With y = 116 the parameter group is 444 high and ends at 560, just above the buttons
            // at 568.
            grpParam.SetBounds(246, y, 426, 560 - y);
            grid.SetBounds(6, 18, 414, grpParam.Height - 24);
            grpParam.Controls.Add(grid);
            // x starts at 680 - 288 = 392, so the buttons sit at 392, 464, 536 and 608, the last
            // ending at 674.
            int x = 680 - 4 * 72;
            foreach (Button b in new[] { btnAdd, btnModify, btnDelete, btnClose }) { b.SetBounds(x, 568, 66, 24); x += 72; }
            Controls.AddRange(new Control[] { lstAttr, lblID, txtID, lblName, txtName, lblColor, btnColor, lblModel, cmbModelType, grpParam, btnAdd, btnModify, btnDelete, btnClose });
            CancelButton = btnClose;
            btnColor.Click += (s, e) =>
            {
                using (ColorDialog dlg = new ColorDialog { Color = btnColor.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK) btnColor.BackColor = dlg.Color;
            };
            cmbModelType.SelectedIndexChanged += (s, e) =>
            {
                // A new model type starts from that type's defaults.
                if (_isLoading || cmbModelType.SelectedIndex < 0) return;
                // The previous model's parameters are dropped here; the grid is then shown from
                // the fresh defaults.
                _baseGmat.nModel = (uint)CurModel;
                _model = NewModel(CurModel);
                ShowModel(CurModel);
            };
            lstAttr.SelectedIndexChanged += (s, e) =>
            {
                if (_isLoading || lstAttr.SelectedItems.Count == 0) return;
                // Tag holds the boxed uint key set in InitList, so this unboxing cast must match
                // that type.
                GMatKey = (uint)lstAttr.SelectedItems[0].Tag;
                Data2Dlg();
            };
            btnAdd.Click += (s, e) => Save(false);
            btnModify.Click += (s, e) => Save(true);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            // Types come first because InitList filters by _types and Data2Dlg picks defaults from
            // it; the flag stays set so the list selection made in InitList does not trigger an
            // early Data2Dlg.
            Load += (s, e) =>
            {
                _isLoading = true;
                InitializeTypeCombo();
                InitList();
                _isLoading = false;
                Data2Dlg();
            };
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS(_titleKey);
            lstAttr.Columns[0].Text = TM._LS("ID", "IDS_ID");
            lstAttr.Columns[1].Text = TM._LS("IDS_NAME");
            lblID.Text = TM._LS("ID", "IDS_ID");
            lblName.Text = TM._LS("IDS_NAME");
            lblColor.Text = TM._LS("IDS_COLOR");
            lblModel.Text = TM._LS("IDS_SWX_COMM_TYPE_MODEL");
            grpParam.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        /// <summary>The model record of a type with its defaults.</summary>
        protected abstract object NewModel(D_GMAT_MODEL m);
        protected abstract bool GetModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m);
        protected abstract bool AddModel(DBAdapter db, uint key, T_GMAT_BASE_CS b, object m);
        protected abstract bool ModifyModel(DBAdapter db, uint oldKey, uint newKey, T_GMAT_BASE_CS b, object m);
        /// <summary>Shows _baseGmat and _model in the grid.</summary>
        protected abstract void ShowModel(D_GMAT_MODEL m);
        /// <summary>Reads the grid into _baseGmat and _model; false when a value is refused.</summary>
        protected abstract bool SaveModel(D_GMAT_MODEL m);

        /// <summary>
        /// Falls back to the record's stored type when the combo has no selection, as when that
        /// type is not among _types.
        /// </summary>
        protected D_GMAT_MODEL CurModel { get { return cmbModelType.SelectedIndex < 0 ? (D_GMAT_MODEL)_baseGmat.nModel : _types[cmbModelType.SelectedIndex]; } }

        void InitializeTypeCombo()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            List<int> typeList = new List<int>();
            db.attrAdapter.GetGmatTypeListByModule(typeList);
            _types.Clear();
            cmbModelType.Items.Clear();
            foreach (int t in typeList)
            {
                // Types the subclass has no record for are skipped, which keeps _types and the
                // combo items aligned.
                if (NewModel((D_GMAT_MODEL)t) == null) continue;
                _types.Add((D_GMAT_MODEL)t);
                cmbModelType.Items.Add(CAttrAdapter.GetGmatType(t));
            }
        }

        void InitList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // The flag is restored rather than cleared, because Load calls this with the flag
            // already set.
            bool loading = _isLoading;
            _isLoading = true;
            lstAttr.Items.Clear();
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            T_GMAT_BASE_CS b = new T_GMAT_BASE_CS();
            // keys and models are parallel arrays from the adapter; a null key array lists
            // nothing.
            for (int i = 0; keys != null && i < keys.Length; i++)
            {
                // Only the materials of this dialog's models are listed.
                if (!_types.Contains((D_GMAT_MODEL)models[i]) || !db.attrAdapter.GetGmatBase(keys[i], b)) continue;
                ListViewItem it = new ListViewItem(new[] { keys[i].ToString(), b.strName }) { Tag = keys[i] };
                lstAttr.Items.Add(it);
                // Reselects the shown material; the flag keeps this from reloading it.
                if (keys[i] == GMatKey) { it.Selected = true; it.EnsureVisible(); }
            }
            _isLoading = loading;
        }

        /// <summary>Shows GMatKey, or a new material (next free key, the first model type) when the key is 0 or not stored.</summary>
        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // A material counts as stored only if its key is positive, its base record reads, and
            // its model belongs to this dialog; otherwise a new material is prepared.
            bool stored = GMatKey > 0 && db.attrAdapter.GetGmatBase(GMatKey, _baseGmat) && _types.Contains((D_GMAT_MODEL)_baseGmat.nModel);
            if (!stored)
            {
                GMatKey = 0;
                _baseGmat.Initialize();
                // With no types available, nModel keeps its initialized value and _model may come
                // back null.
                if (_types.Count > 0) _baseGmat.nModel = (uint)_types[0];
            }
            D_GMAT_MODEL model = (D_GMAT_MODEL)_baseGmat.nModel;
            _model = NewModel(model);
            if (stored && _model != null) GetModel(db, GMatKey, _baseGmat, _model);
            // For a new material the box shows the next free key while GMatKey stays 0 until a
            // save.
            txtID.Text = (stored ? GMatKey : db.attrAdapter.GetGMatNewKey()).ToString();
            txtName.Text = _baseGmat.strName;
            btnColor.BackColor = DBAdapter.ConvertColor(_baseGmat.crColor);
            bool loading = _isLoading;
            _isLoading = true;
            // IndexOf gives -1 for a type not in _types, which clears the selection; the flag
            // keeps the handler from resetting _model.
            cmbModelType.SelectedIndex = _types.IndexOf(model);
            _isLoading = loading;
            if (_model != null) ShowModel(model);
        }

        public override bool Dlg2Data()
        {
            uint id;
            // The ID must parse as a positive uint: "0", "-3" and "abc" are all refused.
            if (!uint.TryParse(txtID.Text.Trim(), out id) || id == 0) return Error("IDS_ERR_INVALID_ID", txtID);
            if (txtName.Text.Trim().Length == 0) return Error("IDS_ERROR_NONAME", txtName);
            if (_model == null) return Error("IDS_SWX_COMM_TYPE_MODEL", cmbModelType);
            // Name, colour and model type are written into _baseGmat only after every check has
            // passed.
            if (!SaveModel(CurModel)) return Error("IDS_ERR_INVALID_VALUE", grpParam);
            _baseGmat.strName = txtName.Text.Trim();
            _baseGmat.crColor = DBAdapter.ConvertColor(btnColor.BackColor);
            _baseGmat.nModel = (uint)CurModel;
            return true;
        }

        /// <summary>
        /// Always returns false, so callers can refuse with a single return Error(...).
        /// </summary>
        bool Error(string key, Control focus)
        {
            MessageBox.Show(TM._LS(key), DBAdapter.GetProductName());
            focus.Focus();
            return false;
        }

        void Save(bool modify)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // 0 stands for no selection.
            uint selKey = lstAttr.SelectedItems.Count > 0 ? (uint)lstAttr.SelectedItems[0].Tag : 0;
            if (modify && selKey == 0) { Error("IDS_CMD_ERR_SELECT_ITEM", lstAttr); return; }
            if (!Dlg2Data()) return;
            // Dlg2Data returned true only after TryParse succeeded on this same text, so the parse
            // here cannot fail.
            uint id = uint.Parse(txtID.Text.Trim());
            // Add checks every ID; Modify checks only a changed one. Modifying key 5 and keeping 5
            // skips the check, while renumbering 5 to 7 is refused if 7 exists.
            if ((id != selKey || !modify) && db.attrAdapter.ExistGmat(id)) { Error("IDS_ERR_SAME_ID", txtID); return; }
            bool ok = modify ? ModifyModel(db, selKey, id, _baseGmat, _model) : AddModel(db, id, _baseGmat, _model);
            if (!ok) { Error(modify ? "IDS_CMD_ERR_MODIFY" : "IDS_CMD_ERR_ADD", txtName); return; }
            // The saved ID becomes GMatKey so the rebuilt list reselects it and Data2Dlg reloads
            // it from the store.
            GMatKey = id;
            InitList();
            Data2Dlg();
        }

        void DeleteSelected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (lstAttr.SelectedItems.Count == 0) { Error("IDS_CMD_ERR_SELECT_ITEM", lstAttr); return; }
            List<uint> keys = new List<uint>();
            // All selected materials are collected, since the list allows multiple selection.
            foreach (ListViewItem it in lstAttr.SelectedItems) keys.Add((uint)it.Tag);
            // A material that elements or stages use stays.
            List<uint> used = new List<uint>();
            db.attrAdapter.GetUsedGmatKeyList(used);
            // If any one of them is in use, none of them is deleted.
            if (keys.Exists(used.Contains)) { Error("IDS_CMD_ERR_USED_GMAT", lstAttr); return; }
            db.attrAdapter.DelGmat(keys.ToArray());
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer hint rebuilds the list; if the shown material has gone, a new
            // one is prepared in its place.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            DBAdapter db = DBAdapter.GetDocPoint();
            InitList();
            if (GMatKey != 0 && !db.attrAdapter.ExistGmat(GMatKey)) { GMatKey = 0; Data2Dlg(); }
        }

        /// <summary>
        /// Subscribes to change notifications while the window handle exists and unsubscribes when
        /// it is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { base.OnHandleDestroyed(e); NotifyCtrl.disconnect(this); }
    }
}
