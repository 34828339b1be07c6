/*
 * The countermeasure (prevention set) dialogs: the stored sets listed by name on the left, the
 * shown set edited on the right (name, method, the method's panel and a sketch of the improved
 * zone), Add / Modify / Delete / Close below. PreventionDesign is the design module's dialog
 * (compaction, consolidation and steel-pile panels); Prevention is the SoilFluk dialog (sand
 * panel, with the improved soil's strength or stiffness in Slfk). The panels read and write Prev
 * (and Slfk) and call Dlg2Data + UpdatePreview on each edit; the sets go to the model through
 * attrAdapter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Holds the shared list and editor and the Add, Modify and Delete flow; subclasses supply the
    /// method names, the panels and how a set is read and written. Prev is the single record that
    /// the editor shows and the panels edit, and SelKey is the key of the shown set, which for an
    /// unsaved set is the next free key.
    /// </summary>
    public abstract class PreventionFormBase : SFormBase
    {
        private T_PREV_CS _prev = new T_PREV_CS();
        public T_PREV_CS Prev { get { return _prev; } set { _prev = value; } }
        /// <summary>
        /// When SelKey is 0 nothing is chosen, and LoadSelected then starts a new set under
        /// GetPrevNewKey.
        /// </summary>
        public uint SelKey { get; set; }

        /// <summary>
        /// MultiSelect lets Delete remove several sets at once, while editing follows only the
        /// first selected row; each row's Tag holds its key as a boxed uint.
        /// </summary>
        protected readonly ListView lstPrev = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
        protected readonly Label lblName = new Label(), lblType = new Label();
        protected readonly TextBox txtName = new TextBox();
        protected readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        protected readonly Panel panelPrev = new Panel();
        protected readonly Panel pnlPreview = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
        protected readonly Button btnAdd = new Button(), btnModify = new Button(), btnDelete = new Button(), btnClose = new Button();
        /// <summary>
        /// Set while the code itself fills the list or the combo, so the change handlers do not
        /// take that for a user edit, which would reset the panel or reload a set.
        /// </summary>
        protected bool _bIsChanging;

        protected PreventionFormBase()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(760, 470);
            lstPrev.SetBounds(8, 8, 180, 422);
            lstPrev.Columns.Add("", 40);
            lstPrev.Columns.Add("", 130);
            lblName.SetBounds(196, 11, 90, 20);
            txtName.SetBounds(290, 8, 270, 21);
            lblType.SetBounds(196, 38, 90, 20);
            cmbType.SetBounds(290, 35, 270, 21);
            panelPrev.SetBounds(196, 62, 364, 380);
            pnlPreview.SetBounds(568, 8, 184, 422);
            // Four 64-pixel buttons on a 70-pixel pitch, right-aligned: x starts at 760 - 280 =
            // 480, so they sit at 480, 550, 620 and 690, and the last one ends at 754.
            int x = 760 - 4 * 70;
            foreach (Button b in new[] { btnAdd, btnModify, btnDelete, btnClose }) { b.SetBounds(x, 440, 64, 24); x += 70; }
            Controls.AddRange(new Control[] { lstPrev, lblName, txtName, lblType, cmbType, panelPrev, pnlPreview, btnAdd, btnModify, btnDelete, btnClose });
            pnlPreview.Paint += OnPaintPreview;
            // When the user picks a method, it is stored in Prev at once and its panel is shown
            // with reset. The sketch is redrawn because IsWall may depend on the type.
            cmbType.SelectedIndexChanged += (s, e) =>
            {
                if (_bIsChanging) return;
                Prev.iPrevType = cmbType.SelectedIndex;
                ShowPanel(true);
                UpdatePreview();
            };
            lstPrev.SelectedIndexChanged += (s, e) =>
            {
                // A click on empty space leaves no row selected; the set already in the editor is
                // then kept instead of cleared.
                if (_bIsChanging || lstPrev.SelectedItems.Count == 0) return;
                SelKey = (uint)lstPrev.SelectedItems[0].Tag;
                LoadSelected();
            };
            btnAdd.Click += (s, e) => Save(false);
            btnModify.Click += (s, e) => Save(true);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;
            // The panels are built in Load rather than in the constructor. FillList marks SelKey's
            // row, and LoadSelected then shows that set, or a new one when it is not stored.
            Load += (s, e) => { InitCtrls(); ApplyLanguage(); FillList(); LoadSelected(); };
        }

        /// <summary>
        /// Localisation keys of the methods in iPrevType order, so combo index 0 is type 0.
        /// </summary>
        protected abstract string[] TypeKeys { get; }
        /// <summary>Shows the panel of Prev.iPrevType; reset = a method the user just picked.</summary>
        protected abstract void ShowPanel(bool reset);
        /// <summary>True when the zone is a wall line at offset D0 instead of a width B from BUE.</summary>
        protected virtual bool IsWall { get { return false; } }
        protected abstract void PanelData2Dlg();
        protected abstract void PanelDlg2Data();
        /// <summary>
        /// Read fills Prev, plus any subclass record, from the set stored under key and returns
        /// false if it cannot. Write adds under newKey, or modifies using oldKey and newKey.
        /// </summary>
        protected abstract bool Read(DBAdapter db, uint key);
        protected abstract bool Write(DBAdapter db, uint oldKey, uint newKey, bool modify);
        protected virtual void ResetData() { Prev.Initialize(); }

        protected override void ApplyLanguage()
        {
            lstPrev.Columns[0].Text = TM._LS("IDS_NO");
            lstPrev.Columns[1].Text = TM._LS("IDS_NAME");
            lblName.Text = TM._LS("IDS_SOLI_PREVENTION_NAME");
            lblType.Text = TM._LS("IDS_SOLI_PREVENTION_TYPE");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            _bIsChanging = true;
            // Clearing the items loses the combo's selection, so the old index is kept and put
            // back, clamped to the new count; on the first call -1 becomes Max(0, Min(-1, 2)) = 0.
            // The guard stops this from writing iPrevType or resetting the panel.
            int sel = cmbType.SelectedIndex;
            cmbType.Items.Clear();
            foreach (string k in TypeKeys) cmbType.Items.Add(TM._LS(k));
            cmbType.SelectedIndex = Math.Max(0, Math.Min(sel, cmbType.Items.Count - 1));
            _bIsChanging = false;
        }

        private void FillList()
        {
            _bIsChanging = true;
            lstPrev.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            // A failed or empty key query leaves the list empty, and keys whose record cannot be
            // read are skipped.
            if (db.isConnectDB() && db.attrAdapter.GetPrevKeyList(out keys) > 0)
            {
                // One record is reused as a buffer for every key; only its name is copied into the
                // row.
                T_PREV_CS d = new T_PREV_CS();
                foreach (uint k in keys)
                {
                    if (!db.attrAdapter.GetPrev(k, d)) continue;
                    ListViewItem it = new ListViewItem(k.ToString()) { Tag = k };
                    it.SubItems.Add(d.strPrevSet);
                    // SelKey's row comes back selected, so after a Save or Delete the list still
                    // points at the set in the editor; the guard keeps this from reloading it.
                    it.Selected = k == SelKey;
                    lstPrev.Items.Add(it);
                }
            }
            _bIsChanging = false;
        }

        /// <summary>Shows SelKey's set, or defaults for a new set when SelKey is not stored.</summary>
        private void LoadSelected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // A key of 0 and a key that is no longer stored both fall back to defaults under the
            // next free key, so the editor holds either a stored set or a new one ready to Add.
            if (SelKey == 0 || !Read(db, SelKey))
            {
                ResetData();
                SelKey = db.attrAdapter.GetPrevNewKey();
            }
            Data2Dlg();
        }

        public override void Data2Dlg()
        {
            _bIsChanging = true;
            txtName.Text = Prev.strPrevSet;
            // The guard keeps a loaded type from counting as a user pick; a type out of range is
            // clamped, so type 5 with three entries shows index 2.
            if (cmbType.Items.Count > 0) cmbType.SelectedIndex = Math.Max(0, Math.Min(Prev.iPrevType, cmbType.Items.Count - 1));
            _bIsChanging = false;
            // Without reset the panel keeps the loaded values, which PanelData2Dlg then fills in.
            ShowPanel(false);
            PanelData2Dlg();
            UpdatePreview();
        }

        public override bool Dlg2Data()
        {
            Prev.strPrevSet = txtName.Text;
            // A combo with no selection (-1) is stored as type 0.
            Prev.iPrevType = Math.Max(0, cmbType.SelectedIndex);
            PanelDlg2Data();
            return true;
        }

        private void Save(bool modify)
        {
            // The name is checked before anything is written; the message names the field using
            // the label's current text.
            if (txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), lblName.Text), DBAdapter.GetProductName());
                return;
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || !Dlg2Data()) return;
            uint oldKey = SelKey;
            // Add writes under a fresh key, while Modify keeps the key that is shown.
            uint newKey = modify ? SelKey : db.attrAdapter.GetPrevNewKey();
            // With a row selected, Modify passes that row's key as oldKey and SelKey as newKey;
            // with no row selected both are SelKey.
            if (modify && lstPrev.SelectedItems.Count > 0) oldKey = (uint)lstPrev.SelectedItems[0].Tag;
            if (!Write(db, oldKey, newKey, modify)) return;
            // After an Add, SelKey moves to the next free key, which has no row, and the editor is
            // reset for another new set. After a Modify the same set stays shown.
            SelKey = modify ? newKey : db.attrAdapter.GetPrevNewKey();
            FillList();
            if (!modify) { ResetData(); Data2Dlg(); }
        }

        private void DeleteSelected()
        {
            if (lstPrev.SelectedItems.Count == 0) return;
            // Every selected row's key is collected, so one DelPrev call removes them all.
            uint[] keys = new uint[lstPrev.SelectedItems.Count];
            for (int i = 0; i < keys.Length; i++) keys[i] = (uint)lstPrev.SelectedItems[i].Tag;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || !db.attrAdapter.DelPrev(keys)) return;
            // The shown set may be among those deleted, so SelKey 0 makes LoadSelected start a new
            // set with defaults.
            SelKey = 0;
            FillList();
            LoadSelected();
        }

        /// <summary>Redraws the sketch of the improved zone from the values now in Prev.</summary>
        public void UpdatePreview() { pnlPreview.Invalidate(); }

        /// <summary>
        /// Sketch in section: the ground surface at the top, the slope toe at the centre line, the
        /// zone from the horizontal offset (D0, or BUE to BUE + B) and from Dw1 down to Dw1 + D.
        /// Distances keep their sign (negative = left of the toe); the drawing is scaled to fit.
        /// </summary>
        private void OnPaintPreview(object sender, PaintEventArgs e)
        {
            T_PREV_CS p = Prev;
            double x0, x1;
            // A wall is a line, so both edges sit at D0, and its zero width is widened to 2 pixels
            // when drawn.
            if (IsWall) { x0 = p.dD0; x1 = p.dD0; }
            else { x0 = p.dBUE; x1 = p.dBUE + p.dB; }
            // The range always includes 0, so the toe line stays on the panel even when the zone
            // lies wholly to one side.
            double left = Math.Min(0, Math.Min(x0, x1)), right = Math.Max(0, Math.Max(x0, x1));
            // The floor stops the scale from dividing by zero when Dw1 + D is 0 or negative.
            double depth = Math.Max(p.dDw1 + p.dD, 1e-9);
            Size sz = pnlPreview.ClientSize;
            // The drawn width is at least half the depth, so a narrow zone is not blown up
            // sideways; BUE 0, B 0 and depth 10 give a span of 5.
            double span = Math.Max(right - left, depth * 0.5);
            if (span <= 0) span = 1;
            // Both axes use one scale, the smaller of the two fits with margins of 40 pixels
            // across and 60 down. A span of 10 and a depth of 20 in a 180 by 420 area give Min(14,
            // 18) = 14.
            double sc = Math.Min((sz.Width - 40) / span, (sz.Height - 60) / depth);
            // Centres the x range in the drawable width and shifts it by -left so the toe (x = 0)
            // lands at ox. For example, left -2, right 8, sc 14 and width 180 give 20 + 0 + 28 =
            // 48. The ground line sits 30 pixels down.
            float ox = (float)(20 + (sz.Width - 40 - (right - left) * sc) / 2 - left * sc), oy = 30;
            Graphics g = e.Graphics;
            g.DrawLine(Pens.SaddleBrown, 0, oy, sz.Width, oy);
            using (Pen toe = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                g.DrawLine(toe, ox, 0, ox, sz.Height);
            float zx = (float)(ox + Math.Min(x0, x1) * sc), zy = (float)(oy + p.dDw1 * sc);
            // A 2-pixel minimum keeps a wall or a zone of zero depth visible.
            float zw = Math.Max(2f, (float)(Math.Abs(x1 - x0) * sc)), zh = Math.Max(2f, (float)(p.dD * sc));
            using (Brush fill = new SolidBrush(Color.FromArgb(120, Color.SteelBlue)))
                g.FillRectangle(fill, zx, zy, zw, zh);
            g.DrawRectangle(Pens.Navy, zx, zy, zw, zh);
            // The values are printed in the lower-left corner, 14 pixels apart, with up to three
            // decimals.
            g.DrawString("Dw1 " + p.dDw1.ToString("0.###"), Font, Brushes.Black, 4, sz.Height - 44);
            g.DrawString("D " + p.dD.ToString("0.###"), Font, Brushes.Black, 4, sz.Height - 30);
            g.DrawString(IsWall ? "D0 " + p.dD0.ToString("0.###") : "B " + p.dB.ToString("0.###"), Font, Brushes.Black, 4, sz.Height - 16);
        }
    }

    /// <summary>
    /// Three methods, each with its own panel; type 2 is drawn as a wall at D0.
    /// </summary>
    public class PreventionDesign : PreventionFormBase
    {
        private CompactPanel _compactPanel;
        private ConsolidationPanel _consPanel;
        private StealPanel _stealPanel;

        public PreventionDesign() { ApplyLanguage(); }

        protected override string[] TypeKeys
        {
            get { return new[] { "IDS_SOLI_PREVENTION_TYPE_COMPACT", "IDS_SOLI_PREVENTION_TYPE_CONSOLIDATION", "IDS_SOLI_PREVENTION_TYPE_STEAL" }; }
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_SOLI_PREVENTION");
        }

        /// <summary>
        /// The panels are only built here; ShowPanel puts the current one into panelPrev.
        /// </summary>
        public override void InitCtrls()
        {
            _compactPanel = new CompactPanel(this);
            _consPanel = new ConsolidationPanel(this);
            _stealPanel = new StealPanel(this);
        }

        /// <summary>
        /// Any type other than 0 or 1, including one out of range, gets the third panel.
        /// </summary>
        private Control CurPanel()
        {
            switch (Prev.iPrevType)
            {
                case 0: return _compactPanel;
                case 1: return _consPanel;
                default: return _stealPanel;
            }
        }

        protected override bool IsWall { get { return Prev.iPrevType == 2; } }

        protected override void ShowPanel(bool reset)
        {
            Control c = CurPanel();
            if (c == null) return;
            // panelPrev holds one panel at a time: a switch clears the old one and adds the new
            // one, and showing the same panel again leaves it in place.
            if (!panelPrev.Controls.Contains(c))
            {
                panelPrev.Controls.Clear();
                panelPrev.Controls.Add(c);
            }
            if (!reset) return;
            // A method picked by the user starts from the first property of that method.
            if (c == _compactPanel) _compactPanel.ResetAttrControls();
            else if (c == _consPanel) _consPanel.ResetAttrControls();
            else _stealPanel.ResetAttrControls();
        }

        protected override void PanelData2Dlg()
        {
            // Before InitCtrls the panels do not exist; checking one covers all three, since
            // InitCtrls creates them together.
            if (_compactPanel == null) return;
            if (Prev.iPrevType == 0) _compactPanel.Data2Dlg();
            else if (Prev.iPrevType == 1) _consPanel.Data2Dlg();
            else _stealPanel.Data2Dlg();
        }

        protected override void PanelDlg2Data()
        {
            if (_compactPanel == null) return;
            if (Prev.iPrevType == 0) _compactPanel.Dlg2Data();
            else if (Prev.iPrevType == 1) _consPanel.Dlg2Data();
            else _stealPanel.Dlg2Data();
        }

        protected override bool Read(DBAdapter db, uint key) { return db.attrAdapter.GetPrev(key, Prev); }

        /// <summary>
        /// Modify gets both the old and the new key, while Add gets only the new one.
        /// </summary>
        protected override bool Write(DBAdapter db, uint oldKey, uint newKey, bool modify)
        {
            return modify ? db.attrAdapter.ModifyPrev(oldKey, newKey, Prev) : db.attrAdapter.AddPrev(newKey, Prev);
        }
    }

    /// <summary>
    /// SoilFluk countermeasure: a sand zone whose improved soil is given by its residual strength
    /// (compaction, type 0) or its shear modulus (consolidation, type 1), kept in Slfk.
    /// </summary>
    public class Prevention : PreventionFormBase
    {
        /// <summary>
        /// Second record, read and written together with Prev in one call; ResetData resets both.
        /// </summary>
        private T_PREV_SLFK_CS _slfk = new T_PREV_SLFK_CS();
        public T_PREV_SLFK_CS Slfk { get { return _slfk; } set { _slfk = value; } }
        private SandPanel _sandPanel;

        public Prevention() { ApplyLanguage(); }

        protected override string[] TypeKeys
        {
            get { return new[] { "IDS_SOLI_PREVENTION_TYPE_COMPACT", "IDS_SOLI_PREVENTION_TYPE_CONSOLIDATION" }; }
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_SOLI_PREVENTION");
        }

        /// <summary>
        /// One panel serves both methods, so it is added here once and never swapped.
        /// </summary>
        public override void InitCtrls()
        {
            _sandPanel = new SandPanel(this);
            panelPrev.Controls.Add(_sandPanel);
        }

        protected override void ResetData() { base.ResetData(); Slfk.Initialize(); }

        /// <summary>
        /// With a single panel, showing a method only refills it from the data, so reset makes no
        /// difference here.
        /// </summary>
        protected override void ShowPanel(bool reset) { if (_sandPanel != null) _sandPanel.Data2Dlg(); }

        protected override void PanelData2Dlg() { if (_sandPanel != null) _sandPanel.Data2Dlg(); }

        protected override void PanelDlg2Data() { if (_sandPanel != null) _sandPanel.Dlg2Data(); }

        protected override bool Read(DBAdapter db, uint key) { return db.attrAdapter.GetPrevSlfk(key, Prev, Slfk); }

        protected override bool Write(DBAdapter db, uint oldKey, uint newKey, bool modify)
        {
            return modify ? db.attrAdapter.ModifyPrevSlfk(oldKey, newKey, Prev, Slfk) : db.attrAdapter.AddPrevSlfk(newKey, Prev, Slfk);
        }
    }
}
