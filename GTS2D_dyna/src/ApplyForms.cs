/*
 * Dialogs that put dynamic-analysis data on objects picked in the model. DynaApplyForm builds a
 * column of labelled rows that always starts with a select button, and lays out OK, Apply and
 * Close under it when the form loads. On load it calls ApplyLanguage, then InitCtrls, then
 * Data2Dlg; subclasses add their rows in their constructors and override these hooks and Dlg2Data.
 * OK and Apply both run Dlg2Data and clear the picks only when it succeeds, and OK then also
 * closes. The nodal-load form sends a T_DNLD_CS for the picked nodes to the dynamics adapter,
 * while the two boundary forms share ReadOption to fill a T_VBOUND_OPT for mesh sets or curves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dyna
{
    /// <summary>
    /// Base of the dialogs that put something on picked objects: the fields (Body) and OK / Apply /
    /// Close. Dlg2Data stores; OK closes after it, Apply keeps the dialog for the next objects.
    /// </summary>
    public abstract class DynaApplyForm : SFormBase
    {
        /// <summary>
        /// Rows are added by each constructor, and Body.NextY sets the dialog height when the form
        /// loads.
        /// </summary>
        protected readonly DynaBody Body = new DynaBody();
        protected readonly SelectButton btnSelect = new SelectButton();
        protected readonly Button btnOK = new Button();
        protected readonly Button btnApply = new Button();
        protected readonly Button btnClose = new Button();
        /// <summary>
        /// Owns the number boxes made by NewNumber, so they are disposed with the form.
        /// </summary>
        protected System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        protected DynaApplyForm(SelectType type)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The height given here is replaced in OnLoad by Body.NextY, after every subclass
            // constructor has added its rows.
            Body.SetBounds(10, 10, 340, 10);
            btnSelect.SelectType = type;
            btnSelect.MultiSelectionMode = true;
            btnSelect.Height = 23;
            // The base constructor runs first, so the select row is above every subclass row.
            Body.AddRow(TM._LS("IDS_SELECT"), btnSelect);
            // Picks are cleared only after Dlg2Data succeeds, so a failed store keeps them and the
            // user can correct a field and press OK again.
            btnOK.Click += (s, e) => { if (Dlg2Data()) { btnSelect.DeselectSelectedKeys(); DialogResult = DialogResult.OK; Close(); } };
            // The dialog stays open and the picks are cleared, so the next objects can be picked
            // and given the same settings.
            btnApply.Click += (s, e) => { if (Dlg2Data()) btnSelect.DeselectSelectedKeys(); };
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            // Esc runs btnClose's Click, which closes with DialogResult.Cancel.
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { Body, btnOK, btnApply, btnClose });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        protected UnitText NewNumber() { return DynaBody.NewNumber(components); }

        /// <summary>
        /// Subclasses call this first and then replace some texts, for example the nodal-load form
        /// replaces the select text with IDS_SELECT_NODE.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnSelect.OrgText = TM._LS("IDS_SELECT");
            btnOK.Text = TM._LS("IDS_OK");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        public override void InitCtrls() { }
        public override void Data2Dlg() { }

        protected override void OnLoad(EventArgs e)
        {
            ApplyLanguage();
            // The buttons sit 4 pixels below the body. For example, NextY 120 gives a bottom of
            // 130, y 134 and a client height of 167 (a 23-pixel button plus a 10-pixel margin).
            // Close ends at x 350, the right edge of the body (10 + 340).
            Body.Height = Body.NextY;
            int y = Body.Bottom + 4;
            btnOK.SetBounds(105, y, 75, 23);
            btnApply.SetBounds(190, y, 75, 23);
            btnClose.SetBounds(275, y, 75, 23);
            ClientSize = new Size(360, y + 33);
            // InitCtrls fills the key lists before Data2Dlg sets values that may select keys in
            // them.
            InitCtrls();
            Data2Dlg();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The picks are cleared on every way of closing, including Close and the title-bar
            // button.
            btnSelect.DeselectSelectedKeys();
            base.OnFormClosed(e);
        }

        protected static void Error(string text) { MessageBox.Show(text, DBAdapter.GetProductName()); }

        /// <summary>The picked keys; false (after a message) when nothing is picked.</summary>
        protected bool Picked(out List<uint> keys)
        {
            // A null list counts as empty, and the caller gets a new list of its own.
            List<uint> k = btnSelect.GetSelectedKeyList();
            keys = k == null ? new List<uint>() : new List<uint>(k);
            if (keys.Count > 0) return true;
            Error(TM._LS("IDS_CMD_ERR_SELECT_OBJ"));
            return false;
        }
    }

    /// <summary>
    /// Dynamic nodal loads (T_DNLD_CS): a time history function put on the picked nodes in a time
    /// history load case, in one direction, scaled, from its arrival time.
    /// </summary>
    public class DynamicNodalLoadForm : DynaApplyForm
    {
        readonly KeyComboBox cmbThlc = new KeyComboBox();
        readonly KeyComboBox cmbFunc = new KeyComboBox();
        readonly KeyComboBox cmbDir = new KeyComboBox();
        readonly UnitText txtScale;
        readonly UnitText txtArrival;

        public DynamicNodalLoadForm() : base(SelectType.NODE)
        {
            Body.AddRow(TM._LS("IDS_CMD_THLOADSET"), cmbThlc);
            Body.AddRow(TM._LS("IDS_FUNCTION"), cmbFunc);
            // The key 0, 1 or 2 is stored as nDir for FX, FZ or MY.
            cmbDir.Items.AddRange(new KeyItem[] { new KeyItem(0, "FX"), new KeyItem(1, "FZ"), new KeyItem(2, "MY") });
            cmbDir.SelectedIndex = 0;
            Body.AddRow(TM._LS("IDS_DIRECTION"), cmbDir);
            txtScale = Body.AddRow(TM._LS("IDS_SCALE_FACTOR"), NewNumber());
            txtArrival = Body.AddRow(TM._LS("IDS_START_TIME"), NewNumber());
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            btnSelect.OrgText = TM._LS("IDS_SELECT_NODE");
            Text = TM._LS("IDS_CMD_DYNAMICNODALLOAD");
        }

        public override void InitCtrls()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // The lists are filled only when a database is connected; otherwise they stay empty
            // and Dlg2Data returns false.
            cmbThlc.Fill(DynaLists.Thlc(db), false);
            cmbFunc.Fill(DynaLists.Thfc(db, 0), false);
        }

        public override void Data2Dlg()
        {
            // The shown defaults come from a new T_DNLD_CS, not from a load stored earlier.
            T_DNLD_CS d = new T_DNLD_CS();
            cmbDir.SelectedKey = (uint)d.nDir;
            txtScale.SetValue(d.dScale);
            txtArrival.SetValue(d.dArrivalTime);
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // Key 0 means nothing is chosen. The checks run in order (load set, then function,
            // then picks), and the first failure shows its message and stops.
            if (cmbThlc.SelectedKey == 0) { Error(TM._LS("IDS_CMD_ERR_SELECT_THLOADSET")); return false; }
            if (cmbFunc.SelectedKey == 0) { Error(TM._LS("IDS_CMD_ERR_SELECT_FUNCTION")); return false; }
            List<uint> nodes;
            if (!Picked(out nodes)) return false;
            T_DNLD_CS d = new T_DNLD_CS();
            d.ThlcK = cmbThlc.SelectedKey;
            d.FuncK = cmbFunc.SelectedKey;
            d.nDir = (int)cmbDir.SelectedKey;
            // GetValue converts to the stored unit while TransValue is on, which is the default. A
            // box that holds no number gives 0 without a message.
            d.dScale = txtScale.GetValue();
            d.dArrivalTime = txtArrival.GetValue();
            // The adapter's result decides whether OK closes the dialog.
            return db.dynaAdapter.AddDnld(nodes, d);
        }
    }

    /// <summary>
    /// Boundary elements made automatically (T_VBOUND_OPT) on the outline of the picked mesh sets:
    /// viscous dashpots or free-field elements on the sides and/or the base, each kept in a new mesh set.
    /// </summary>
    public class AutoBoundaryElemForm : DynaApplyForm
    {
        protected readonly KeyComboBox cmbType = new KeyComboBox();
        protected readonly CheckBox chkSide = new CheckBox();
        protected readonly TextBox txtSideName = new TextBox();
        protected readonly CheckBox chkBase = new CheckBox();
        protected readonly TextBox txtBaseName = new TextBox();

        public AutoBoundaryElemForm() : this(SelectType.MESHSET) { }

        protected AutoBoundaryElemForm(SelectType type) : base(type)
        {
            // The key 0 (viscous boundary) or 1 (free field) is stored as nType.
            cmbType.Items.AddRange(new KeyItem[] { new KeyItem(0, TM._LS("IDS_CMD_VBOUND")), new KeyItem(1, TM._LS("IDS_FREE_FIELD")) });
            cmbType.SelectedIndex = 0;
            Body.AddRow(TM._LS("IDS_KIND"), cmbType);
            Body.AddRow(null, chkSide).Height = 21;
            Body.AddRow(TM._LS("IDS_NAME"), txtSideName);
            // HasBase is virtual and is called here from the constructor, so the 2D subclass's
            // override, which returns false, leaves out the base rows.
            if (HasBase)
            {
                Body.AddRow(null, chkBase).Height = 21;
                Body.AddRow(TM._LS("IDS_NAME"), txtBaseName);
            }
            // Both parts start on, so both name boxes start enabled. The handlers are attached
            // afterwards and keep each name box enabled only while its box is checked.
            chkSide.Checked = chkBase.Checked = true;
            chkSide.CheckedChanged += (s, e) => txtSideName.Enabled = chkSide.Checked;
            chkBase.CheckedChanged += (s, e) => txtBaseName.Enabled = chkBase.Checked;
        }

        /// <summary>False: the boundary lies on the picked lines only (no separate base).</summary>
        protected virtual bool HasBase { get { return true; } }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            btnSelect.OrgText = TM._LS("IDS_SELECT_MESH_SET");
            chkSide.Text = TM._LS("IDS_CMD_SIDE_VBOUND");
            chkBase.Text = TM._LS("IDS_CMD_BASE_VBOUND");
            Text = TM._LS("IDS_CMD_AUTO_CREATE_VISCOUS_BOUNDARY_ELEMENT");
        }

        public override void Data2Dlg()
        {
            txtSideName.Text = TM._LS("IDS_CMD_SIDE_VBOUND");
            txtBaseName.Text = TM._LS("IDS_CMD_BASE_VBOUND");
        }

        /// <summary>
        /// A hidden chkBase is still checked, so bBase also tests HasBase. For example, the 2D form
        /// with the side box unchecked gives bSide and bBase both false and shows
        /// IDS_CMD_ERR_SELECT_BNDR.
        /// </summary>
        protected bool ReadOption(T_VBOUND_OPT opt)
        {
            opt.nType = cmbType.SelectedKey;
            opt.bSide = chkSide.Checked;
            opt.bBase = HasBase && chkBase.Checked;
            opt.strSideName = txtSideName.Text.Trim();
            opt.strBaseName = txtBaseName.Text.Trim();
            if (!opt.bSide && !opt.bBase) { Error(TM._LS("IDS_CMD_ERR_SELECT_BNDR")); return false; }
            // A name is required only for a part that is chosen. Because the text is trimmed, a
            // name of blanks counts as empty.
            if ((opt.bSide && opt.strSideName.Length == 0) || (opt.bBase && opt.strBaseName.Length == 0))
            {
                Error(string.Format(TM._LS("IDS_ERROR_EMPTY_"), TM._LS("IDS_NAME")));
                return false;
            }
            return true;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            T_VBOUND_OPT opt = new T_VBOUND_OPT();
            List<uint> meshSets;
            // The fields are checked before the picks, so a field error is reported even when
            // nothing is picked.
            if (!ReadOption(opt) || !Picked(out meshSets)) return false;
            return db.meshAdapter.AddVBound(meshSets, opt);
        }
    }

    /// <summary>The twin of AutoBoundaryElemForm that puts the boundary elements along picked lines
    /// (curves) of the 2D model.</summary>
    public class AutoBoundaryElem2DLNForm : AutoBoundaryElemForm
    {
        /// <summary>
        /// Picks curves instead of mesh sets, and HasBase false leaves only the side row and its
        /// name.
        /// </summary>
        public AutoBoundaryElem2DLNForm() : base(SelectType.CURVE) { }

        protected override bool HasBase { get { return false; } }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            btnSelect.OrgText = TM._LS("IDS_CMD_SELECT_CURVE");
            chkSide.Text = TM._LS("IDS_BOUNDARY_ELEMENT");
            Text = TM._LS("IDS_CMD_BOUNDARYELEMENT2DLN");
        }

        public override void Data2Dlg()
        {
            // The base method sets both names, and the side name is then replaced with the
            // boundary-element label.
            base.Data2Dlg();
            txtSideName.Text = TM._LS("IDS_BOUNDARY_ELEMENT");
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            T_VBOUND_OPT opt = new T_VBOUND_OPT();
            List<uint> curves;
            if (!ReadOption(opt) || !Picked(out curves)) return false;
            // The same option is filled by ReadOption but sent to AddVBoundOnCurve with the picked
            // curves.
            return db.meshAdapter.AddVBoundOnCurve(curves, opt);
        }
    }
}
