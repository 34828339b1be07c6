/*
 * Function dialogs built on DynaListForm. DynaFunctionForm lays out a description, an optional
 * kind choice, a scale factor and a two-column point grid in the Body, and moves values between
 * that layout and a FunctionData. Its subclasses map FunctionData to and from model records
 * (T_SPFC_CS, T_THFC_CS) through db.dynaAdapter. Showing a record runs GetFunction then
 * ShowFunction, and storing one runs ReadFunction, which checks the input, then PutFunction, where
 * key 0 adds and any other key modifies. RSFunctionForm adds a design-spectrum choice and a
 * DesignSpectrumForm whose OK fills the dialog from an EC8_1996D panel and stores the result.
 * THFunctionForm keeps only the time-history functions whose analysis type matches AnalType, so
 * each subclass lists its own functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GTS2D_dyna
{
    /// <summary>A function as its dialog shows it: name, description, kind, scale and the (x, y) points.</summary>
    public class FunctionData
    {
        public string Name = string.Empty;
        public string Desc = string.Empty;
        public int Kind;
        /// <summary>
        /// Defaults to 1.0, so ResetBody shows a scale of 1 and a generated design spectrum is
        /// stored with scale 1.
        /// </summary>
        public double Scale = 1.0;
        /// <summary>
        /// X and Y are parallel lists, and ShowFunction shows only as many points as the shorter
        /// list holds.
        /// </summary>
        public List<double> X = new List<double>();
        public List<double> Y = new List<double>();
    }

    /// <summary>
    /// Base of the function dialogs (response spectrum, time history): the functions of the model
    /// in a list, and the chosen one's description, kind, scale factor and points in a grid.
    /// </summary>
    public abstract class DynaFunctionForm : DynaListForm
    {
        protected readonly TextBox txtDesc = new TextBox();
        protected readonly KeyComboBox cmbKind;
        protected readonly UnitText txtScale;
        protected readonly MIDASGridPreComponent grdFunc = new MIDASGridPreComponent();
        /// <summary>
        /// Backing table of the grid, with the X column first and the Y column second. ReadFunction
        /// reads the cells by index 0 and 1, so that column order must stay.
        /// </summary>
        readonly DataTable _dt = new DataTable("Function");

        /// <summary>
        /// Rows stack in the order they are added, so rows added by a subclass constructor appear
        /// below the grid. KindNames, XTitle and YTitle are called from this base constructor,
        /// before any subclass constructor body runs, so their overrides must not depend on
        /// subclass fields.
        /// </summary>
        protected DynaFunctionForm()
        {
            string[] kinds = KindNames();
            AddRow(TM._LS("IDS_DESCRIPTION"), txtDesc);
            // cmbKind stays null when KindNames answers null, and every later use checks for null.
            cmbKind = kinds == null ? null : AddRow(TM._LS("IDS_KIND"), NewChoice(kinds));
            txtScale = AddRow(TM._LS("IDS_SCALE_FACTOR"), NewNumber());
            // The grid's column titles are fixed here at construction.
            _dt.Columns.Add(XTitle, typeof(double));
            _dt.Columns.Add(YTitle, typeof(double));
            grdFunc.Height = 200;
            AddRow(null, grdFunc);
            grdFunc.GridManager.SetDataTable(_dt);
            grdFunc.GridManager.SetColWidthInfo(new List<Syncfusion.Windows.Forms.Grid.GridColWidth> {
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 40), new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 140),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 140) });
        }

        protected abstract string XTitle { get; }
        protected abstract string YTitle { get; }
        /// <summary>Names of the kinds of value (null: the function has one kind).</summary>
        protected virtual string[] KindNames() { return null; }
        protected abstract uint[] GetFunctionKeys(DBAdapter db);
        protected abstract bool GetFunction(DBAdapter db, uint key, FunctionData f);
        protected abstract bool PutFunction(DBAdapter db, uint key, FunctionData f, ref uint newKey);
        protected abstract bool DelFunction(DBAdapter db, uint key);

        protected override uint[] GetKeys(DBAdapter db) { return GetFunctionKeys(db); }

        /// <summary>
        /// Reads the whole function only to get its name, and answers an empty name when the read
        /// fails.
        /// </summary>
        protected override string GetName(DBAdapter db, uint key)
        {
            FunctionData f = new FunctionData();
            return GetFunction(db, key, f) ? f.Name : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            FunctionData f = new FunctionData();
            if (GetFunction(db, key, f)) ShowFunction(f);
        }

        /// <summary>
        /// The defaults are those of a new FunctionData: empty description, kind 0, scale 1 and no
        /// points.
        /// </summary>
        protected override void ResetBody() { ShowFunction(new FunctionData()); }

        protected void ShowFunction(FunctionData f)
        {
            txtDesc.Text = f.Desc;
            // If the kind is not one of the choices, the SelectedKey setter leaves the current
            // selection unchanged.
            if (cmbKind != null) cmbKind.SelectedKey = (uint)f.Kind;
            txtScale.SetValue(f.Scale);
            _dt.Rows.Clear();
            // Pairs points up to the shorter list; for example, 5 X values and 4 Y values give 4
            // rows.
            for (int i = 0; i < f.X.Count && i < f.Y.Count; i++) _dt.Rows.Add(f.X[i], f.Y[i]);
            grdFunc.GridManager.Refresh();
        }

        /// <summary>Reads the dialog; false (after a message) when a point lacks a value, the x values
        /// do not rise or the scale factor is not above 0.</summary>
        protected bool ReadFunction(string name, FunctionData f)
        {
            grdFunc.GridManager.SaveCurrentEditing();
            f.Name = name;
            f.Desc = txtDesc.Text;
            f.Kind = cmbKind == null ? 0 : (int)cmbKind.SelectedKey;
            f.Scale = txtScale.GetValue();
            // The scale is checked before the points, so a scale of 0 or less is reported first
            // even when the grid is also wrong.
            if (f.Scale <= 0)
            {
                Error(string.Format("{0} > 0", TM._LS("IDS_SCALE_FACTOR")));
                return false;
            }
            foreach (DataRow dr in _dt.Rows)
            {
                // Deleted rows are skipped, because reading the values of a deleted DataRow
                // throws.
                if (dr.RowState == DataRowState.Deleted) continue;
                // Stops at the first row with an empty cell. The message names the X title when X
                // is empty, and otherwise the Y title.
                if (dr[0] == DBNull.Value || dr[1] == DBNull.Value)
                {
                    Error(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dr[0] == DBNull.Value ? XTitle : YTitle));
                    return false;
                }
                f.X.Add((double)dr[0]);
                f.Y.Add((double)dr[1]);
            }
            // A function needs at least two points.
            if (f.X.Count < 2)
            {
                Error(TM._LS("IDS_ERROR_FUNCTION_POINTS"));
                return false;
            }
            // X must rise strictly. For X = 0, 0.5, 0.5 the check fails at i = 2 with "title: 0.5
            // < 0.5", which uses "<" even when the values are equal.
            for (int i = 1; i < f.X.Count; i++)
                if (f.X[i] <= f.X[i - 1])
                {
                    Error(string.Format("{0}: {1} < {2}", XTitle, f.X[i - 1], f.X[i]));
                    return false;
                }
            return true;
        }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            // A fresh FunctionData is needed because ReadFunction appends to X and Y instead of
            // clearing them.
            FunctionData f = new FunctionData();
            if (!ReadFunction(name, f)) return false;
            return PutFunction(db, key, f, ref newKey);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return DelFunction(db, key); }
    }

    /// <summary>
    /// Response spectrum functions (T_SPFC_CS): periods and spectral accelerations, typed or made by
    /// a design code (EC8 1996, through the EC8_1996D panel).
    /// </summary>
    public class RSFunctionForm : DynaFunctionForm
    {
        /// <summary>
        /// Design-code choice. The item keyed uint.MaxValue stands for a user-typed function, which
        /// lets DesignCode map the D_SPDB value straight to a key.
        /// </summary>
        readonly KeyComboBox cmbSpdb;
        readonly Button btnDesign = new Button();

        public RSFunctionForm()
        {
            cmbSpdb = AddRow(TM._LS("IDS_DESIGN_SPECTRUM"), new KeyComboBox());
            cmbSpdb.Items.Add(new KeyItem(uint.MaxValue, TM._LS("IDS_USER_DEFINE")));
            cmbSpdb.Items.Add(new KeyItem((uint)D_SPDB._EC8_1996D, "EC8 (1996)"));
            cmbSpdb.SelectedIndex = 0;
            btnDesign.Text = TM._LS("IDS_DESIGN_SPECTRUM") + " ...";
            btnDesign.Height = 23;
            AddRow(null, btnDesign);
            btnDesign.Click += (s, e) => OnDesignSpectrum();
            // The design button is enabled only while a design code is chosen. It starts disabled
            // to match the user-defined item selected at index 0.
            cmbSpdb.SelectedIndexChanged += (s, e) => btnDesign.Enabled = cmbSpdb.SelectedKey != uint.MaxValue;
            btnDesign.Enabled = false;
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_RSFUNCTION");
        }

        protected override string XTitle { get { return TM._LS("IDS_PERIOD_SEC"); } }
        protected override string YTitle { get { return TM._LS("IDS_SPECTRAL_ACCELERATION_G"); } }

        /// <summary>The design code of the function shown (-1: typed by the user).</summary>
        public int DesignCode
        {
            // Maps the sentinel to -1 and back; for example, setting -1 selects the uint.MaxValue
            // item.
            get { return cmbSpdb.SelectedKey == uint.MaxValue ? -1 : (int)cmbSpdb.SelectedKey; }
            set { cmbSpdb.SelectedKey = value < 0 ? uint.MaxValue : (uint)value; }
        }

        protected override uint[] GetFunctionKeys(DBAdapter db)
        {
            uint[] keys;
            db.dynaAdapter.GetSpfcKeyList(out keys);
            return keys;
        }

        protected override bool GetFunction(DBAdapter db, uint key, FunctionData f)
        {
            T_SPFC_CS d = new T_SPFC_CS();
            if (!db.dynaAdapter.GetSpfc(key, d)) return false;
            f.Name = d.strName; f.Desc = d.strDesc; f.Scale = d.dScale;
            f.X.AddRange(d.aPeriod); f.Y.AddRange(d.aValue);
            // Kind is filled but not shown here, because this form has no kind combo. The design
            // code reaches the dialog through RecordToDlg instead.
            f.Kind = d.nSpdb;
            return true;
        }

        /// <summary>
        /// Reads the record a second time because ShowFunction does not set cmbSpdb.
        /// </summary>
        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            base.RecordToDlg(db, key);
            T_SPFC_CS d = new T_SPFC_CS();
            if (db.dynaAdapter.GetSpfc(key, d)) DesignCode = d.nSpdb;
        }

        protected override void ResetBody()
        {
            base.ResetBody();
            DesignCode = -1;
        }

        protected override bool PutFunction(DBAdapter db, uint key, FunctionData f, ref uint newKey)
        {
            T_SPFC_CS d = new T_SPFC_CS();
            // nSpdb is taken from the combo, not from f.Kind, so the stored code is whatever the
            // dialog shows.
            d.strName = f.Name; d.strDesc = f.Desc; d.dScale = f.Scale; d.nSpdb = DesignCode;
            d.aPeriod.AddRange(f.X); d.aValue.AddRange(f.Y);
            // For key 0 the adapter fills newKey, which Store then lists and selects.
            if (key == 0) return db.dynaAdapter.AddSpfc(d, ref newKey);
            return db.dynaAdapter.ModifySpfc(key, d);
        }

        protected override bool DelFunction(DBAdapter db, uint key) { return db.dynaAdapter.DelSpfc(key); }

        /// <summary>
        /// Makes the design spectrum of the panel (EC8_1996D.MakeSpectrumData), shows it and stores it
        /// under the panel's function name (replacing a function of that name). False when the panel
        /// refuses its input or the model the function.
        /// </summary>
        public bool ApplyDesignSpectrum(EC8_1996D panel)
        {
            // Fills the dialog from the panel, then stores it through Dlg2Data. Because txtName is
            // set to the panel's name, Dlg2Data modifies the function of that name if one exists
            // and adds one otherwise.
            string name = string.Empty, desc = string.Empty;
            List<double> period = new List<double>(), accel = new List<double>();
            if (!panel.MakeSpectrumData(ref name, ref desc, ref period, ref accel)) return false;
            FunctionData f = new FunctionData();
            // The panel's lists are used directly, not copied.
            f.Name = name; f.Desc = desc; f.X = period; f.Y = accel;
            txtName.Text = name;
            ShowFunction(f);
            // Set before Dlg2Data so the stored record carries the design code.
            DesignCode = (int)D_SPDB._EC8_1996D;
            // Dlg2Data reads the grid again through ReadFunction, so the generated points pass the
            // same checks as typed ones.
            return Dlg2Data();
        }

        void OnDesignSpectrum()
        {
            // Modal; the design dialog stores through this form while it is open.
            using (DesignSpectrumForm dlg = new DesignSpectrumForm(this))
                dlg.ShowDialog(this);
        }
    }

    /// <summary>The input of a design spectrum (EC8_1996D) for RSFunctionForm; OK makes and stores it.</summary>
    public class DesignSpectrumForm : Form
    {
        public readonly EC8_1996D Panel = new EC8_1996D();
        readonly RSFunctionForm _owner;

        public DesignSpectrumForm(RSFunctionForm owner)
        {
            _owner = owner;
            Text = TM._LS("IDS_DESIGN_SPECTRUM");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Panel.Location = new System.Drawing.Point(5, 5);
            Button ok = new Button(), cancel = new Button();
            ok.Text = TM._LS("IDS_OK");
            cancel.Text = TM._LS("IDS_CANCEL");
            // Buttons sit under the panel, and the client size is fitted to the panel plus the
            // button row.
            ok.SetBounds(130, Panel.Bottom + 8, 75, 23);
            cancel.SetBounds(215, Panel.Bottom + 8, 75, 23);
            cancel.DialogResult = DialogResult.Cancel;
            // OK has no DialogResult of its own, so the dialog closes only when the spectrum is
            // stored. A failure leaves it open for correction.
            ok.Click += (s, e) => { if (_owner.ApplyDesignSpectrum(Panel)) { DialogResult = DialogResult.OK; Close(); } };
            CancelButton = cancel;
            Controls.AddRange(new Control[] { Panel, ok, cancel });
            ClientSize = new System.Drawing.Size(Panel.Right + 5, ok.Bottom + 8);
        }
    }

    /// <summary>
    /// Time history functions (T_THFC_CS) of one analysis: the general dynamic analysis here, the
    /// pore-pressure methods in the subclasses (their input waves are accelerations only).
    /// </summary>
    public class THFunctionForm : DynaFunctionForm
    {
        /// <summary>The analysis the functions belong to: 0 dynamic, else METHOD_TYPE (FLIP, LIQCA).</summary>
        protected virtual int AnalType { get { return 0; } }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            // The dynamic analysis (AnalType 0) and the pore-pressure methods get different
            // titles.
            Text = TM._LS(AnalType == 0 ? "IDS_CMD_THFUNCTION" : "IDS_CMD_SEISMICFUNCTION");
        }

        protected override string[] KindNames()
        {
            return new string[] { string.Format(TM._LS("IDS_ACCELERATION_"), "g"), TM._LS("IDS_FORCE"), TM._LS("IDS_NORMALIZE") };
        }

        protected override string XTitle { get { return TM._LS("IDS_DYNA_THFUNCTION_TIME_SEC"); } }
        protected override string YTitle { get { return TM._LS("IDS_VALUE"); } }

        /// <summary>
        /// Reads every time-history function to test its nAnalType, keeping only keys of this
        /// dialog's analysis.
        /// </summary>
        protected override uint[] GetFunctionKeys(DBAdapter db)
        {
            uint[] keys;
            db.dynaAdapter.GetThfcKeyList(out keys);
            List<uint> mine = new List<uint>();
            T_THFC_CS d = new T_THFC_CS();
            foreach (uint k in keys)
                if (db.dynaAdapter.GetThfc(k, d) && d.nAnalType == AnalType) mine.Add(k);
            return mine.ToArray();
        }

        protected override bool GetFunction(DBAdapter db, uint key, FunctionData f)
        {
            T_THFC_CS d = new T_THFC_CS();
            if (!db.dynaAdapter.GetThfc(key, d)) return false;
            f.Name = d.strName; f.Desc = d.strDesc; f.Kind = d.nValueType; f.Scale = d.dScale;
            f.X.AddRange(d.aTime); f.Y.AddRange(d.aValue);
            return true;
        }

        protected override bool PutFunction(DBAdapter db, uint key, FunctionData f, ref uint newKey)
        {
            T_THFC_CS d = new T_THFC_CS();
            // nAnalType is written from AnalType so a stored function appears again in the same
            // dialog's list.
            d.strName = f.Name; d.strDesc = f.Desc; d.nAnalType = AnalType; d.nValueType = f.Kind; d.dScale = f.Scale;
            d.aTime.AddRange(f.X); d.aValue.AddRange(f.Y);
            if (key == 0) return db.dynaAdapter.AddThfc(d, ref newKey);
            return db.dynaAdapter.ModifyThfc(key, d);
        }

        protected override bool DelFunction(DBAdapter db, uint key) { return db.dynaAdapter.DelThfc(key); }
    }

    /// <summary>Input waves of the FLIP analysis (accelerations in gal).</summary>
    public class FLIPTHFunctionForm : THFunctionForm
    {
        protected override int AnalType { get { return (int)METHOD_TYPE.FLIP; } }
        /// <summary>
        /// No kind row, so these dialogs store kind 0.
        /// </summary>
        protected override string[] KindNames() { return null; }
        protected override string YTitle { get { return string.Format(TM._LS("IDS_ACCELERATION_"), "gal"); } }
    }

    /// <summary>Input waves of the LIQCA analysis (accelerations in gal).</summary>
    public class THFunctionLiqcaForm : THFunctionForm
    {
        protected override int AnalType { get { return (int)METHOD_TYPE.LIQCA; } }
        protected override string[] KindNames() { return null; }
        protected override string YTitle { get { return string.Format(TM._LS("IDS_ACCELERATION_"), "gal"); } }
    }
}
