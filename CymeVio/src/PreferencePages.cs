/*
 * Three preference pages follow one pattern. The constructor builds the controls and loads its
 * part of the record through InitializeData. Apply copies the control values back into the record,
 * and returning false stops the save. The tolerance page rejects values that are not positive. The
 * info page shows the program, nation code and project path and writes nothing. The report page
 * keeps its colours in the buttons' backgrounds and the font in a field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Preference page of the tolerances for duplicate points and intersections (in the current length unit).</summary>
    public class PreferenceDataTolerances : UserControl, PreferenceInterface
    {
        private readonly UnitText edtDuplicate, edtIntersect;

        public PreferenceDataTolerances(T_PREFERENCE_CS data)
        {
            DlgLayout l = new DlgLayout(this, 320);
            // Values are in the current length unit; the 0 start value is replaced by
            // InitializeData.
            edtDuplicate = l.Num("IDS_CMD_PREFERENCE_DUPLICATE_TOL", D_UNITSYS._LENGTH, 0);
            edtIntersect = l.Num("IDS_CMD_PREFERENCE_INTERSECT_TOL", D_UNITSYS._LENGTH, 0);
            InitializeData(data.Data);
        }

        public void InitializeData(T_PREFERENCE_DATA_CS data)
        {
            edtDuplicate.SetValue(data.dblDuplicateTolerance);
            edtIntersect.SetValue(data.dblIntersectTolerance);
        }

        public bool Apply(ref T_PREFERENCE_CS preferenceData)
        {
            // Both must be above zero. When either fails, neither is written, so the record stays
            // consistent.
            if (edtDuplicate.GetValue() <= 0 || edtIntersect.GetValue() <= 0) return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
            preferenceData.Data.dblDuplicateTolerance = edtDuplicate.GetValue();
            preferenceData.Data.dblIntersectTolerance = edtIntersect.GetValue();
            return true;
        }
    }

    /// <summary>Preference page with the general information of the program and the open project.</summary>
    public class PreferenceGeneralInfo : UserControl, PreferenceInterface
    {
        private readonly TextBox txtInfo;

        public PreferenceGeneralInfo(T_PREFERENCE_CS data)
        {
            DlgLayout l = new DlgLayout(this, 320);
            txtInfo = l.Full(new TextBox { Multiline = true, ReadOnly = true }, 90);
            InitializeData(data.General);
        }

        public void InitializeData(T_PREFERENCE_GENERAL_CS data)
        {
            string path = string.Empty;
            DBAdapter db = DBAdapter.GetDocPoint();
            // The path stays empty when no model is connected.
            if (db.isConnectDB()) db.mainAdapter.GetDBPath(ref path);
            txtInfo.Text = TM._LS("IDS_PROGRAM") + " : " + DBAdapter.GetProductName() + "\r\n"
                + TM._LS("IDS_LANGUAGE") + " : " + DBAdapter.GetNationCode() + "\r\n"
                + TM._LS("IDS_FILE") + " : " + path;
        }

        /// <summary>
        /// Read-only page that always accepts.
        /// </summary>
        public bool Apply(ref T_PREFERENCE_CS preferenceData) { return true; }
    }

    /// <summary>Preference page of the report format: repeated table header, shading colours and the text font.</summary>
    public class PreferenceReportFormats : UserControl, PreferenceInterface
    {
        private readonly CheckBox chkRepeat;
        private readonly Button btnHeader, btnCell, btnFont;
        /// <summary>
        /// The chosen font. InitializeData sets it before any click, and the font dialog opens on
        /// it.
        /// </summary>
        private Font _font;

        public PreferenceReportFormats(T_PREFERENCE_CS data)
        {
            DlgLayout l = new DlgLayout(this, 320);
            chkRepeat = l.Check("IDS_CMD_PREFERENCE_REPEAT_HEADER");
            btnHeader = l.Row("IDS_CMD_PREFERENCE_HEADER_SHADING", new Button());
            btnCell = l.Row("IDS_CMD_PREFERENCE_CELL_SHADING", new Button());
            btnFont = l.Row("IDS_CMD_PREFERENCE_TEXT_FONT", new Button());
            foreach (Button b in new[] { btnHeader, btnCell })
                b.Click += (s, e) => { using (ColorDialog d = new ColorDialog { Color = ((Button)s).BackColor }) if (d.ShowDialog(this) == DialogResult.OK) ((Button)s).BackColor = d.Color; };
            btnFont.Click += (s, e) => { using (FontDialog d = new FontDialog { Font = _font }) if (d.ShowDialog(this) == DialogResult.OK) SetFont(d.Font); };
            InitializeData(data.Report);
        }

        /// <summary>
        /// The caption truncates the size, e.g. 10.6 pt shows as 10.
        /// </summary>
        private void SetFont(Font f) { _font = f; btnFont.Text = f.Name + ", " + (int)f.SizeInPoints; }

        public void InitializeData(T_PREFER_REPORT_CS data)
        {
            chkRepeat.Checked = data.bRepeatAtTop;
            btnHeader.BackColor = DBAdapter.ConvertColor(data.HeaderShadingColor);
            btnCell.BackColor = DBAdapter.ConvertColor(data.CellShadingColor);
            // A missing font record or empty name falls back to the system default font; a size of
            // 0 or a missing record gives 10 pt.
            string name = data.Text == null || string.IsNullOrEmpty(data.Text.strFontName) ? SystemFonts.DefaultFont.Name : data.Text.strFontName;
            SetFont(new Font(name, data.Text == null || data.Text.nFontSize == 0 ? 10f : data.Text.nFontSize));
        }

        public bool Apply(ref T_PREFERENCE_CS preferenceData)
        {
            T_PREFER_REPORT_CS r = preferenceData.Report;
            r.bRepeatAtTop = chkRepeat.Checked;
            r.HeaderShadingColor = DBAdapter.ConvertColor(btnHeader.BackColor);
            r.CellShadingColor = DBAdapter.ConvertColor(btnCell.BackColor);
            // Creates the font record when absent, so the font can be stored.
            if (r.Text == null) r.Text = new T_PREFER_FONT_CS();
            r.Text.strFontName = _font.Name;
            // The stored size is rounded, so 9.6 pt is saved as 10 while the caption shows 9.
            r.Text.nFontSize = (uint)Math.Round(_font.SizeInPoints);
            return true;
        }
    }
}
