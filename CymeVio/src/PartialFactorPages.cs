/*
 * The property and load tabs of the partial factor page (PartialFactorPage): each shows what the
 * factors being edited make of the model - the design strength of every ground material
 * (c/gc, atan(tan(phi)/gphi), undrained c/gcu, unit weight x gw) and the design factors that the
 * permanent and variable actions put on every load set. They follow the factors the page carries
 * between its tabs; the factors themselves are edited on the definition tab, so these tabs accept
 * any input.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Base of the read-only tabs. Data2Dlg stores the factors it is given and rebuilds the list
    /// from the open model through the subclass's Fill. Dlg2Data writes nothing back. The control
    /// listens for language changes only while its window handle exists.
    /// </summary>
    public abstract class PartialFactorViewPage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// The one list that fills the tab. Its columns are created lazily by ApplyLanguage, not
        /// here.
        /// </summary>
        protected readonly ListView lst = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill, HideSelection = false };
        /// <summary>
        /// Holds the factors from the last Data2Dlg, which Fill reads. It starts as a default
        /// instance so Fill never reads null.
        /// </summary>
        protected T_PAFT_D_CS _paft = new T_PAFT_D_CS();

        protected PartialFactorViewPage()
        {
            Controls.Add(lst);
            Size = new System.Drawing.Size(455, 380);
        }

        /// <summary>
        /// One string resource key per column, with the name column first. The array length sets
        /// the column count.
        /// </summary>
        protected abstract string[] ColumnKeys { get; }
        protected abstract void Fill(DBAdapter db);

        public void ApplyLanguage()
        {
            string[] keys = ColumnKeys;
            // Columns are rebuilt only when the count changes, so a language change just retitles
            // them. The first column is 120 wide and left-aligned; the numeric columns are 80 wide
            // and right-aligned.
            if (lst.Columns.Count != keys.Length)
            {
                lst.Columns.Clear();
                for (int i = 0; i < keys.Length; i++) lst.Columns.Add("", i == 0 ? 120 : 80, i == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right);
            }
            for (int i = 0; i < keys.Length; i++) lst.Columns[i].Text = TM._LS(keys[i]);
        }

        /// <summary>
        /// Gives at most five significant digits in the user's culture, e.g. 12.345678 shows as
        /// "12.346".
        /// </summary>
        protected static string F(double v) { return v.ToString("G5", CultureInfo.CurrentCulture); }
        /// <summary>
        /// A zero factor counts as no factor and the value passes through unchanged. So 10 with
        /// factor 0 shows 10, not infinity; 10 with 1.25 shows 8.
        /// </summary>
        protected static double Div(double v, double f) { return f == 0 ? v : v / f; }

        public void Data2Dlg(ref T_PAFT_D_CS PaftD)
        {
            // A null from the caller is replaced by defaults so Fill can read the fields.
            _paft = PaftD ?? new T_PAFT_D_CS();
            ApplyLanguage();
            // Repainting is suspended while rows are cleared and refilled. With no model
            // connected, the list is left empty.
            lst.BeginUpdate();
            lst.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB()) Fill(db);
            lst.EndUpdate();
        }

        /// <summary>
        /// Always accepts and leaves the factors untouched, because these tabs only display values.
        /// </summary>
        public bool Dlg2Data(ref T_PAFT_D_CS PaftD) { return true; }

        public void LangUpdate() { ApplyLanguage(); }
        /// <summary>
        /// Attaching on handle creation and detaching on destruction ties the language registration
        /// to the window's lifetime.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { TM.INSTANCE.LangAttach(this); base.OnHandleCreated(e); }
        protected override void OnHandleDestroyed(EventArgs e) { TM.INSTANCE.LangDetach(this); base.OnHandleDestroyed(e); }
    }

    public class PartialFactorPropPage : PartialFactorViewPage
    {
        /// <summary>
        /// Builds the headers at once, so they show before the first Data2Dlg.
        /// </summary>
        public PartialFactorPropPage() { ApplyLanguage(); }

        protected override string[] ColumnKeys
        {
            get { return new[] { "IDS_NAME", "IDS_CMD_GMAT_COH", "IDS_CMD_PAFT_DESIGN_COH", "IDS_CMD_GMAT_INTERFRICT", "IDS_CMD_PAFT_DESIGN_ANG", "IDS_CMD_PAFT_SU", "IDS_CMD_SPRO_UNIT_WEIGHT" }; }
        }

        protected override void Fill(DBAdapter db)
        {
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            // One buffer is reused for every material. Each row copies its values out as strings
            // before the next read, and a material that fails to read is skipped.
            T_GMAT_BASE_CS b = new T_GMAT_BASE_CS();
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.attrAdapter.GetGmatBase(k, b)) continue;
                // Angles are in degrees. Design angle = atan(tan(phi)/gphi), e.g. 30° with factor
                // 1.25: 0.5774/1.25 = 0.4619, atan gives 24.79°.
                double tanPhi = Math.Tan(b.dFrictionAngle * Math.PI / 180);
                double phiD = Math.Atan(Div(tanPhi, _paft.dAng)) * 180 / Math.PI;
                // The undrained column also divides the cohesion, but by dDrainCoh. Unit weight is
                // multiplied by dMatlW, and a zero factor keeps the raw density, e.g. 18 x 1.1 =
                // 19.8.
                lst.Items.Add(new ListViewItem(new[] {
                    b.strName, F(b.dCohesion), F(Div(b.dCohesion, _paft.dCoh)), F(b.dFrictionAngle), F(phiD),
                    F(Div(b.dCohesion, _paft.dDrainCoh)), F(_paft.dMatlW == 0 ? b.dWeightDensity : b.dWeightDensity * _paft.dMatlW) }));
            }
        }
    }

    public class PartialFactorLoadPage : PartialFactorViewPage
    {
        public PartialFactorLoadPage() { ApplyLanguage(); }

        protected override string[] ColumnKeys
        {
            get { return new[] { "IDS_CMD_LSET_NAME", "IDS_CMD_PAFT_PERM_UNFAV", "IDS_CMD_PAFT_PERM_FAV", "IDS_CMD_PAFT_VAR_UNFAV", "IDS_CMD_PAFT_VAR_FAV" }; }
        }

        protected override void Fill(DBAdapter db)
        {
            uint[] keys;
            // Each readable load set gets one row. The factors come from the page, not from the
            // load set, so every row shows the same four values.
            db.loadAdapter.GetLsetKeyList(out keys);
            T_LSET_CS l = new T_LSET_CS();
            foreach (uint k in keys ?? new uint[0])
                if (db.loadAdapter.GetLset(k, l))
                    lst.Items.Add(new ListViewItem(new[] { l.strName, F(_paft.Permanent.dUnFav), F(_paft.Permanent.dFav), F(_paft.Variable.dUnFav), F(_paft.Variable.dFav) }));
        }
    }
}
