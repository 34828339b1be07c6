/*
 * Edits per-material strength values of the Newmark analysis in a grid whose columns come from the
 * field groups each subclass passes in; a subclass supplies only those groups and a title. The
 * constructor keeps a reference to the page's list and flattens the groups into _cols, and
 * InitCtrls then loads the Mohr-Coulomb material keys and lays out the grid. Data2Dlg depends on
 * those keys and that grid: it writes one row per material, taking the saved entry when there is
 * one. Dlg2Data reads every row back, refills the shared list in place and assigns it to the
 * parent's ACTL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Strength parameters of the Newmark analysis, one row per Mohr-Coulomb ground material, edited in
    /// the list the AnalCtrlSNewPage holds (its _dataL, written back to ACTL.aSnewGmat). Row 0 is hidden,
    /// rows 1-2 are the group and column captions, column 1 is the material number; each strength
    /// setting names its column groups. The base (peak) strength of the material is shown read-only.
    /// </summary>
    public abstract class StrengthParamForm : SFormBase
    {
        /// <summary>
        /// The order matters: the column-width test f &gt;= Field.V gives the narrow width to V, K,
        /// N and D50, so a new field must be placed with that comparison in mind.
        /// </summary>
        protected enum Field { BaseCoh, BasePhi, Coh_Ra, Phi_Ra, Coh_R, Phi_R, Coh_P2, Phi_P2, V, K, N, D50 }

        protected class Group
        {
            public string Title;
            public Field[] Fields;
            public Group(string title, params Field[] fields) { Title = title; Fields = fields; }
        }

        /// <summary>
        /// First data row: row 0 is the zero-height header, and rows 1 and 2 hold the group and
        /// field captions.
        /// </summary>
        const int ROWSTART = 3;
        readonly AnalCtrlSNewPage _parent;
        readonly List<T_SNEW_GMAT_CS> _dataL;
        readonly Group[] _groups;
        readonly List<Field> _cols = new List<Field>();
        /// <summary>
        /// Material keys in row order. The array stays empty when no database is connected or when
        /// the query hands back null, so Data2Dlg can always loop over it.
        /// </summary>
        uint[] _aGmatK = new uint[0];
        /// <summary>
        /// Set first from the key query and used to size the grid; Data2Dlg later resets it to the
        /// number of rows actually written.
        /// </summary>
        int _nRow;
        GridEditManager GridManager;
        MIDASGridEditComponent editGrid;
        Button btnOK, btnClose;

        protected static string Remain { get { return TM._LS("IDS_CMD_NEWMARK_REMAIN"); } }
        protected static string Peak { get { return TM._LS("IDS_CMD_NEWMARK_PEAK"); } }
        protected static string Param { get { return TM._LS("IDS_FLIP_SPRO_PARAM"); } }
        protected static string Nexco { get { return TM._LS("IDS_CMD_ANAL_SNEW_NEXCO"); } }

        protected StrengthParamForm(AnalCtrlSNewPage parent, Group[] groups)
        {
            _parent = parent;
            // The page's own list: what this dialog writes is what the page saves.
            _dataL = parent._dataL;
            _groups = groups;
            // Grid column c + 2 holds _cols[c], and both Data2Dlg and Dlg2Data map cells to fields
            // through this list.
            foreach (Group g in groups) _cols.AddRange(g.Fields);
            // InitializeComponent sizes the form from _cols.Count, so _cols must be filled before
            // it runs, and InitCtrls needs the editGrid that it creates.
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
        }

        protected abstract string Title { get; }

        protected override void ApplyLanguage()
        {
            Text = Title;
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");
        }

        public override void InitCtrls()
        {
            GridManager = editGrid.GridManager;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB())
                _nRow = db.attrAdapter.GetGmatMohrCoulombKeyList(out _aGmatK);
            if (_aGmatK == null) _aGmatK = new uint[0];
            InitializeTable();
        }

        static bool IsBase(Field f) { return f == Field.BaseCoh || f == Field.BasePhi; }

        static string Caption(Field f)
        {
            switch (f)
            {
                case Field.BaseCoh: case Field.Coh_Ra: case Field.Coh_R: case Field.Coh_P2:
                    return string.Format("{0}\n({1})", TM._LS("IDS_SWX_LIQCA_SPRO_C"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
                case Field.BasePhi: case Field.Phi_Ra: case Field.Phi_R: case Field.Phi_P2:
                    return string.Format("{0}\n{1} {2}", TM._LS("IDS_CMD_DPRO_ANGLE"), TM._LS("IDS_PHI"), cAdapter.GetUnitSystem(D_UNITSYS._DEGREE));
                case Field.V: return "V";
                case Field.K: return "k";
                case Field.N: return "n";
                default: return "D50\n(mm)";
            }
        }

        /// <summary>
        /// The two base fields read the material's own record b, and every other field reads the
        /// entry d; the default branch returns D50.
        /// </summary>
        static double Get(T_SNEW_GMAT_CS d, T_GMAT_BASE_CS b, Field f)
        {
            switch (f)
            {
                case Field.BaseCoh: return b.dCohesion;
                case Field.BasePhi: return b.dFrictionAngle;
                case Field.Coh_Ra: return d.dCoh_Ra;
                case Field.Phi_Ra: return d.dPhi_Ra;
                case Field.Coh_R: return d.dCoh_R;
                case Field.Phi_R: return d.dPhi_R;
                case Field.Coh_P2: return d.dCoh_P2;
                case Field.Phi_P2: return d.dPhi_P2;
                case Field.V: return d.dV;
                case Field.K: return d.dK;
                case Field.N: return d.dN;
                default: return d.dD50;
            }
        }

        /// <summary>
        /// The base fields have no case here, so the peak columns can never be written into the
        /// entry.
        /// </summary>
        static void Set(T_SNEW_GMAT_CS d, Field f, double v)
        {
            switch (f)
            {
                case Field.Coh_Ra: d.dCoh_Ra = v; break;
                case Field.Phi_Ra: d.dPhi_Ra = v; break;
                case Field.Coh_R: d.dCoh_R = v; break;
                case Field.Phi_R: d.dPhi_R = v; break;
                case Field.Coh_P2: d.dCoh_P2 = v; break;
                case Field.Phi_P2: d.dPhi_P2 = v; break;
                case Field.V: d.dV = v; break;
                case Field.K: d.dK = v; break;
                case Field.N: d.dN = v; break;
                case Field.D50: d.dD50 = v; break;
            }
        }

        static GridRangeStyle Caption(GridRangeInfo range, string text)
        {
            GridRangeStyle s = new GridRangeStyle();
            s.Range = range;
            s.StyleInfo.CellType = "Static";
            s.StyleInfo.Text = text;
            s.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            s.StyleInfo.BackColor = SystemColors.Control;
            s.StyleInfo.ReadOnly = true;
            return s;
        }

        void InitializeTable()
        {
            GridStyleInfo table = GridManager.GetTableStyleInfo();
            table.HorizontalAlignment = GridHorizontalAlignment.Right;
            table.VerticalAlignment = GridVerticalAlignment.Middle;
            table.CellValueType = typeof(double);
            GridManager.AllowDeleteOnHeader(false);

            GridParam p = new GridParam();
            p.m_nRowHeaderCount = 1;
            p.m_nColHeaderCount = 1;
            // For StrengthParam_Remain with 5 materials, this gives 1 + 2 + 5 = 8 rows and 1 + 1 +
            // 4 = 6 columns.
            p.m_nRowCount = p.m_nRowHeaderCount + 2 + _nRow;
            p.m_nColumnCount = p.m_nColHeaderCount + 1 + _cols.Count;
            p.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            p.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            p.m_aRowHeightInfo.Add(new GridRowHeight(1, 20));
            p.m_aRowHeightInfo.Add(new GridRowHeight(2, 40));
            p.m_aColWidthInfo.Add(new GridColWidth(1, 70));

            // The material-number caption covers both caption rows.
            p.m_aCoveredRangeInfo.Add(GridRangeInfo.Cells(1, 1, 2, 1));
            p.m_aGridRangeStyles.Add(Caption(GridRangeInfo.Cell(1, 1),
                string.Format("{0}\n{1}", TM._LS("IDS_GMAT"), TM._LS("IDS_SWX_COMM_NUMBER"))));
            GridRangeStyle number = new GridRangeStyle();
            number.Range = GridRangeInfo.Col(1);
            number.StyleInfo.BackColor = SystemColors.Control;
            number.StyleInfo.ReadOnly = true;
            number.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            p.m_aGridRangeStyles.Add(number);

            int col = 2;
            foreach (Group g in _groups)
            {
                // Each group title spans that group's columns in row 1, and a one-field group
                // needs no covered range. For StrengthParam_Moment the groups start at columns 2,
                // 4, 6 and 8.
                int last = col + g.Fields.Length - 1;
                if (last > col) p.m_aCoveredRangeInfo.Add(GridRangeInfo.Cells(1, col, 1, last));
                p.m_aGridRangeStyles.Add(Caption(GridRangeInfo.Cell(1, col), g.Title));
                foreach (Field f in g.Fields)
                {
                    p.m_aColWidthInfo.Add(new GridColWidth(col, f >= Field.V ? 66 : 76));
                    p.m_aGridRangeStyles.Add(Caption(GridRangeInfo.Cell(2, col), Caption(f)));
                    if (IsBase(f))
                    {
                        // The material's own strength: shown, never saved here.
                        GridRangeStyle ro = new GridRangeStyle();
                        ro.Range = GridRangeInfo.Col(col);
                        ro.StyleInfo.BackColor = SystemColors.Control;
                        ro.StyleInfo.ReadOnly = true;
                        p.m_aGridRangeStyles.Add(ro);
                    }
                    col++;
                }
            }
            GridRangeStyle bold = new GridRangeStyle();
            bold.Range = GridRangeInfo.Rows(1, 2);
            bold.StyleInfo.Font.Bold = true;
            p.m_aGridRangeStyles.Add(bold);

            GridManager.SetImportGridParam(p);
            GridManager.AllowClipboardPaste(true);
        }

        /// <summary>One row per material: the saved entry of that material, else values seeded from its base strength.</summary>
        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            int row = ROWSTART;
            T_GMAT_BASE_CS baseD = new T_GMAT_BASE_CS();
            foreach (uint gmatK in _aGmatK)
            {
                // Materials whose base record cannot be read get no row, so the written rows stay
                // contiguous.
                if (!db.attrAdapter.GetGmatBase(gmatK, baseD)) continue;
                T_SNEW_GMAT_CS d = _dataL.Find(x => x.GmatK == gmatK);
                // A material with no saved entry starts with its residual and second-peak
                // strengths equal to its base cohesion and friction angle, while V, K, N and D50
                // keep the values a new T_SNEW_GMAT_CS has.
                if (d == null)
                {
                    d = new T_SNEW_GMAT_CS();
                    d.dCoh_R = d.dCoh_Ra = d.dCoh_P2 = baseD.dCohesion;
                    d.dPhi_R = d.dPhi_Ra = d.dPhi_P2 = baseD.dFrictionAngle;
                }
                GridManager.SetDataValue(row, 1, gmatK);
                for (int i = 0; i < _cols.Count; i++)
                    GridManager.SetDataValue(row, i + 2, Get(d, baseD, _cols[i]));
                row++;
            }
            // Dlg2Data reads only these rows, so the trailing rows left by skipped materials are
            // never read.
            _nRow = row - ROWSTART;
        }

        /// <summary>Reads every row back; an empty or unreadable cell stops it with false.</summary>
        public override bool Dlg2Data()
        {
            // Rows collect in a separate list, so a failure part way through returns false and
            // leaves _dataL as it was.
            List<T_SNEW_GMAT_CS> rows = new List<T_SNEW_GMAT_CS>();
            for (int i = 0; i < _nRow; i++)
            {
                object v = GridManager.GetDataValue(ROWSTART + i, 1);
                uint gmatK;
                if (v == null || DBNull.Value.Equals(v) || !uint.TryParse(v.ToString(), out gmatK)) return false;
                T_SNEW_GMAT_CS d = new T_SNEW_GMAT_CS();
                d.GmatK = gmatK;
                for (int c = 0; c < _cols.Count; c++)
                {
                    // The base columns are read-only and belong to no field of the entry.
                    if (IsBase(_cols[c])) continue;
                    v = GridManager.GetDataValue(ROWSTART + i, c + 2);
                    double val;
                    if (v == null || DBNull.Value.Equals(v) || !double.TryParse(v.ToString(), out val)) return false;
                    Set(d, _cols[c], val);
                }
                rows.Add(d);
            }
            // Clear and AddRange keep the very list object the page holds, so the page sees the
            // edit, and the parent's ACTL is then pointed at that same list. Entries follow grid
            // row order.
            _dataL.Clear();
            _dataL.AddRange(rows);
            _parent.ACTL.aSnewGmat = _dataL;
            return true;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The width grows by 76 per field column and is clamped to 360..1000: 4 columns give 70 +
        /// 304 + 24 = 398, and the 8 columns of StrengthParam_Moment give 702.
        /// </summary>
        void InitializeComponent()
        {
            int width = Math.Max(360, Math.Min(1000, 70 + 76 * _cols.Count + 24));
            editGrid = new MIDASGridEditComponent();
            btnOK = new Button();
            btnClose = new Button();
            SuspendLayout();
            editGrid.Location = new Point(12, 12);
            editGrid.Size = new Size(width - 24, 233);
            editGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            editGrid.Name = "editGrid";
            editGrid.TabIndex = 1;
            btnOK.Location = new Point(width - 174, 251);
            btnOK.Size = new Size(75, 23);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 2;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            btnClose.Location = new Point(width - 93, 251);
            btnClose.Size = new Size(75, 23);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Name = "btnClose";
            btnClose.TabIndex = 3;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnCancel_Click);
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(width, 286);
            Controls.Add(editGrid);
            Controls.Add(btnOK);
            Controls.Add(btnClose);
            Name = GetType().Name;
            ResumeLayout(false);
        }
    }

    /// <summary>NEXCO method without strength reduction: the NEXCO parameters only.</summary>
    public class StrengthParam_Nexco_None : StrengthParamForm
    {
        /// <summary>
        /// Six field columns: the two read-only peak columns, then the four NEXCO parameters.
        /// </summary>
        public StrengthParam_Nexco_None(AnalCtrlSNewPage parent)
            : base(parent, new[] {
                new Group(Peak, Field.BaseCoh, Field.BasePhi),
                new Group(Param, Field.V, Field.K, Field.N, Field.D50) }) { }

        protected override string Title
        {
            get { return string.Format("{0}({1})", TM._LS("IDS_CMD_NEWMARK_STRENGTH_PARAM"), Nexco); }
        }
    }

    /// <summary>Residual strength with the NEXCO parameters.</summary>
    public class StrengthParam_Nexco_Remain : StrengthParamForm
    {
        /// <summary>
        /// Eight field columns: residual, peak, then the four parameters.
        /// </summary>
        public StrengthParam_Nexco_Remain(AnalCtrlSNewPage parent)
            : base(parent, new[] {
                new Group(Remain, Field.Coh_R, Field.Phi_R),
                new Group(Peak, Field.BaseCoh, Field.BasePhi),
                new Group(Param, Field.V, Field.K, Field.N, Field.D50) }) { }

        protected override string Title
        {
            get { return string.Format("{0}({1})", TM._LS("IDS_CMD_NEWMARK_REMAIN2"), Nexco); }
        }
    }

    /// <summary>Residual strength: the strength the material falls to once it slides.</summary>
    public class StrengthParam_Remain : StrengthParamForm
    {
        public StrengthParam_Remain(AnalCtrlSNewPage parent)
            : base(parent, new[] {
                new Group(Remain, Field.Coh_R, Field.Phi_R),
                new Group(Peak, Field.BaseCoh, Field.BasePhi) }) { }

        protected override string Title { get { return TM._LS("IDS_CMD_NEWMARK_REMAIN2"); } }
    }

    /// <summary>Temporary strength reduction: residual (a)/(b) and peak (a) (the material's own)/(b).</summary>
    public class StrengthParam_Moment : StrengthParamForm
    {
        /// <summary>
        /// Peak (a) is the material's read-only base strength, while peak (b) is the editable
        /// second peak stored in Coh_P2 and Phi_P2.
        /// </summary>
        public StrengthParam_Moment(AnalCtrlSNewPage parent)
            : base(parent, new[] {
                new Group(Remain + "(a)", Field.Coh_Ra, Field.Phi_Ra),
                new Group(Remain + "(b)", Field.Coh_R, Field.Phi_R),
                new Group(Peak + "(a)", Field.BaseCoh, Field.BasePhi),
                new Group(Peak + "(b)", Field.Coh_P2, Field.Phi_P2) }) { }

        protected override string Title { get { return TM._LS("IDS_CMD_ANAL_SNEW_MOMENT"); } }
    }
}
