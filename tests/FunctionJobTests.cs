/*
 * Fills the program's function dialogs through their controls and then reads back what the
 * document database holds, with one xUnit fact per dialog or behaviour. Most facts open a sample
 * project, type a name and grid rows, press Add or Modify, and then fetch the record by name
 * through one of the DBAdapter adapters (bndr, attr or stag) to compare its fields. TypeRows and
 * TypeTable give every table dialog the same two points, so the facts check the same pair of
 * columns each time. Other facts export solver input files and search their lines, probe chart
 * axes, paste through the clipboard, or capture the screen to look for drawn pixels. Each
 * read-back relies on DBAdapter.GetDocPoint returning the document of the project that fact
 * opened.
 */
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>
    /// Holds no state of its own. Each fact starts from the project it opens, and reads results
    /// from the document that DBAdapter.GetDocPoint returns once the dialogs have done their work.
    /// </summary>
    public class FunctionJobTests
    {
        // Types (x, y) pairs into the grid's new-record rows below its header.
        private static void TypeRows(MIDASGridPreComponent grid, params double[][] rows)
        {
            // Data rows begin right after the header rows, so the first pair goes into the row
            // whose index is the header count. With one header row, the pairs land in rows 1 and
            // 2, which is why other facts address the same cells as (1, 2) or (2, 2).
            int r = grid.GridManager.GetRowHeaderCount();
            // Column indexes start at 1, so an (x, y) pair fills columns 1 and 2. The invariant
            // culture makes 3.5 appear as "3.5" on any machine, not "3,5", so the grid parses the
            // same number whatever the locale.
            for (int i = 0; i < rows.Length; i++)
                for (int c = 0; c < rows[i].Length; c++)
                    TypeCell(grid, r + i, c + 1, rows[i][c].ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // The table dialogs: a name, two typed rows (0, 1) and (2, 3.5), Add.
        private static void TypeTable(Form dlg, string name)
        {
            // Sets the name straight into the text box's Text, without keystrokes. The dialog
            // reads it when Add is pressed.
            Find<TextBox>(dlg, "txtName").Text = name;
            // Single throws unless the dialog hosts exactly one grid of this type. The first
            // column therefore receives 0 and 2 and the second 1 and 3.5, and these are the values
            // the facts compare with the stored arrays.
            TypeRows(All<MIDASGridPreComponent>(dlg).Single(), new[] { 0.0, 1.0 }, new[] { 2.0, 3.5 });
            // Add must go through without a message. A refused name or point would make this
            // assertion fail before the record is read back.
            Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
        }

        [Fact]
        public void BaseFunctionStoresTypedPoints()
        {
            // The dialog is filled inside the callback. The database is queried only after Run
            // returns, so the check sees what the dialog stored.
            Run<CymeVio.BaseFunction>("TUNNEL", "FUNCTION", dlg => TypeTable(dlg, "F1"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_FUNT_CS();
            // GetFuntKey finds the record by the typed name, and GetFunt fills d and returns
            // whether it succeeded. A name that was not stored makes this assertion fail.
            Assert.True(db.bndrAdapter.GetFunt(db.bndrAdapter.GetFuntKey("F1"), d));
            // The first typed column becomes aLength and the second aValue, in typed order.
            Assert.Equal(new[] { 0.0, 2.0 }, d.aLength);
            Assert.Equal(new[] { 1.0, 3.5 }, d.aValue);
            // A function made in the dialog with no axis chosen is stored with nXorZ 0.
            // BaseFunctionKeepsTheAxisOfTheSelectedOneOnModify covers the value 1.
            Assert.Equal(0, d.nXorZ);
        }

        [Fact]
        public void SeepageFunctionStoresTypedPoints()
        {
            // Same two points, but this record is read through bndrAdapter's Sefc calls, and its
            // first column is named aTime.
            Run<CymeVio.SeepageFunction>("SEEPAGE", "SEEPAGEFUNCTION", dlg => TypeTable(dlg, "Head"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SEFC_CS();
            Assert.True(db.bndrAdapter.GetSefc(db.bndrAdapter.GetSefcKey("Head"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aTime);
            Assert.Equal(new[] { 1.0, 3.5 }, d.aValue);
        }

        [Fact]
        public void SeepageRateFunctionStoresTypedPoints()
        {
            // The rate function keeps its first column as aAngle, still through bndrAdapter.
            Run<CymeVio.SeepageRateFunction>("SEEPAGE", "SEEPAGERATEFUNCTION", dlg => TypeTable(dlg, "Rate"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SRFC_CS();
            Assert.True(db.bndrAdapter.GetSrfc(db.bndrAdapter.GetSrfcKey("Rate"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aAngle);
            Assert.Equal(new[] { 1.0, 3.5 }, d.aValue);
        }

        [Fact]
        public void NonLinearFunctionStoresTypedPoints()
        {
            // Non-linear functions are read through attrAdapter, and their points come back as
            // records in aData instead of two parallel arrays, so each column is projected with
            // Select before comparing.
            Run<CymeVio.NonLinearFunction>("SLOPE", "NONLINEARFUNCTION", dlg => TypeTable(dlg, "NL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_NLFC_CS();
            Assert.True(db.attrAdapter.GetNlfc(db.attrAdapter.GetNlfcKey("NL"), d));
            // Select yields an IEnumerable, and Assert.Equal compares it element by element with
            // the array.
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dSigma));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dTau));
        }


        [Fact]
        public void NonLinearFunctionListDropsTheDeletedFunctions()
        {
            // Three functions are stored, and then a delete must leave only the first one both in
            // the list and in the database.
            Run<CymeVio.NonLinearFunction>("SLOPE", "NONLINEARFUNCTION", dlg =>
            {
                TypeTable(dlg, "NL1");
                // Only the name changes between these Adds. Each Add must still go through without
                // a message.
                foreach (string name in new[] { "NL2", "NL3" })
                {
                    Find<TextBox>(dlg, "txtName").Text = name;
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                }
                // The list control is read back after Delete, so it must reflect the deletion at
                // once, without reopening the dialog.
                ListView list = Find<ListView>(dlg, "lstFunction");
                list.Items[1].Selected = true; // NL2 and NL3 picked
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnDelete")));
                // The list must hold exactly one item, NL1.
                Assert.Equal(new[] { "NL1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
            // A key of 0 is what the key lookups return for a name with no record, as
            // ModifyRightAfterAdd also relies on. A nonzero key here shows NL1 survived the
            // delete.
            Assert.NotEqual(0u, DBAdapter.GetDocPoint().attrAdapter.GetNlfcKey("NL1"));
        }

        [Fact]
        public void ShearStiffnessFunctionStoresTypedPoints()
        {
            // Shear stiffness points are aData records of dDisplacement and dUnitForce, read
            // through attrAdapter.
            Run<CymeVio.ShearStiffnessFunction>("TUNNEL", "SHEARSTIFFNESSFUNCTION", dlg => TypeTable(dlg, "PD"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_PDFC_CS();
            Assert.True(db.attrAdapter.GetPdfc(db.attrAdapter.GetPdfcKey("PD"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dDisplacement));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dUnitForce));
        }

        [Fact]
        public void TipSpringStiffnessFunctionStoresTypedPoints()
        {
            // The tip spring differs from the shear stiffness one only in its second field,
            // dForce.
            Run<CymeVio.TipSpringStiffnessFunction>("TUNNEL", "TIPSPRINGSTIFFNESSFUNCTION", dlg => TypeTable(dlg, "FD"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_FDFC_CS();
            Assert.True(db.attrAdapter.GetFdfc(db.attrAdapter.GetFdfcKey("FD"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dDisplacement));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dForce));
        }

        [Fact]
        public void HoekBrownFunctionStoresTypedPoints()
        {
            // Hoek-Brown points pair dDepth with dValue.
            Run<CymeVio.HoekBrownFunction>("SLOPE", "HOEKBROWNFUNCTION", dlg => TypeTable(dlg, "HB"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_HBFC_CS();
            Assert.True(db.attrAdapter.GetHbfc(db.attrAdapter.GetHbfcKey("HB"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dDepth));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dValue));
        }

        /// <summary>
        /// The key lookup is passed as a delegate, so the shared check can ask for any of the three
        /// names without knowing the function's table.
        /// </summary>
        [Fact]
        public void NonLinearFunctionModifiesTheFunctionJustAdded() { ModifyRightAfterAdd<CymeVio.NonLinearFunction>("NONLINEARFUNCTION", "NL", (db, n) => db.attrAdapter.GetNlfcKey(n)); }

        /// <summary>
        /// Same sequence as the non-linear case, applied to the Hoek-Brown dialog's own lookup.
        /// </summary>
        [Fact]
        public void HoekBrownFunctionModifiesTheTableJustAdded() { ModifyRightAfterAdd<CymeVio.HoekBrownFunction>("HOEKBROWNFUNCTION", "HB", (db, n) => db.attrAdapter.GetHbfcKey(n)); }

        // Stores <name>1, picks it, adds <name>2 and presses Modify with the name <name>3: the record just added is the one renamed.
        private static void ModifyRightAfterAdd<T>(string tag, string name, System.Func<DBAdapter, string, uint> key) where T : Form
        {
            // Always opens the SLOPE project, so only dialogs reachable from it can be checked
            // this way.
            Run<T>("SLOPE", tag, dlg =>
            {
                TypeTable(dlg, name + "1");
                ListView list = Find<ListView>(dlg, "lstFunction");
                // Clears the selection and then picks the first item, so <name>1 is the only
                // selected record when <name>2 is added.
                list.SelectedItems.Clear();
                list.Items[0].Selected = true;
                Find<TextBox>(dlg, "txtName").Text = name + "2";
                // After this Add the selected item is still <name>1 as far as this code goes. The
                // outcome checked below is that Modify acts on <name>2 anyway.
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                Find<TextBox>(dlg, "txtName").Text = name + "3";
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
            });
            // Expected result with name "NL": NL1 keeps a key, NL2 has key 0 because it was
            // renamed, and NL3 has a key. Modifying <name>1 instead would leave NL2 with a key and
            // NL1 with 0.
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.NotEqual(0u, key(db, name + "1"));
            Assert.Equal(0u, key(db, name + "2"));
            Assert.NotEqual(0u, key(db, name + "3"));
        }

        [Fact]
        public void ShansepFunctionStoresTypedPoints()
        {
            // A Shansep function typed in the dialog is stored with nType 0, with its points in
            // the generic dCol1 and dCol2 fields.
            Run<CymeVio.ShansepFunction>("SLOPE", "SHANSEPFUNCTION", dlg => TypeTable(dlg, "SH"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SHFC_CS();
            Assert.True(db.attrAdapter.GetShfc(db.attrAdapter.GetShfcKey("SH"), d));
            Assert.Equal(0, d.nType);
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dCol1));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dCol2));
        }

        // The points of an anisotropy function shown again in the dialog, once the function is picked.
        private static void AssertAnisotropy(Form dlg, int item, string name, double factor)
        {
            // Clearing the selection first makes item the only selected entry, so the name box and
            // grid show that function alone.
            var list = Find<ListView>(dlg, "lstFunction");
            list.SelectedItems.Clear();
            list.Items[item].Selected = true;
            // Picking the item must load its name into txtName.
            Assert.Equal(name, Find<TextBox>(dlg, "txtName").Text);
            // GetDataTable gives the grid's rows as a DataTable. Each row's two cells are cast to
            // double, which throws if the grid holds them as another type.
            var points = Find<MIDASGridPreComponent>(dlg, "edgFuncGrid").GridManager.GetDataTable();
            // The rows are flattened into x, y pairs. For A2 this gives {0, 1, 2, 0.5}: the first
            // point is shared with A1 and only the second value differs.
            Assert.Equal(new[] { 0.0, 1.0, 2.0, factor }, points.Rows.Cast<System.Data.DataRow>().SelectMany(r => new[] { (double)r[0], (double)r[1] }));
        }

        [Fact]
        public void AnisotropyFunctionKeepsTypedPointsForTheSolver()
        {
            // The project is opened by hand, not through Run, because the main window must stay
            // open for the analysis run after the dialogs.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnisotropyFunction>(() => main.ExecuteCommand("ANISOTROPYFUNCTION"), dlg =>
                {
                    Assert.Equal("Anisotropy Function", dlg.Text);
                    // Stores A1 with (0, 1) and (2, 3.5). The grid keeps those rows for the next
                    // function.
                    TypeTable(dlg, "A1");
                    Find<TextBox>(dlg, "txtName").Text = "A2";
                    // Row 2, column 2 is the second point's value, so A2 is stored as (0, 1) and
                    // (2, 0.5) without retyping the first point.
                    TypeCell(Find<MIDASGridPreComponent>(dlg, "edgFuncGrid"), 2, 2, "0.5");
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                });
                // A second opening of the dialog must show both functions from the database, in
                // the order they were added.
                Driver.WhileOpen<CymeVio.AnisotropyFunction>(() => main.ExecuteCommand("ANISOTROPYFUNCTION"), dlg =>
                {
                    Assert.Equal(new[] { "A1", "A2" }, Find<ListView>(dlg, "lstFunction").Items.Cast<ListViewItem>().Select(i => i.Text));
                    AssertAnisotropy(dlg, 0, "A1", 3.5);
                    AssertAnisotropy(dlg, 1, "A2", 0.5);
                });
                // Adds an analysis case of type _SLEM straight through the adapter, so the run has
                // a case to export.
                Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1", nAnalysisType = (int)D_ANAL_TYPE._SLEM }));
                main.ExecuteCommand("RUNANALYSIS");
                // The run window is looked up by its form name after the command opens it.
                Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
                // finally closes the run window even when PressRun throws, so the failure does not
                // leave a window open.
                try { AnalysisJobTests.PressRun(run); }
                finally { run.Close(); }
            }
            uint[] acas;
            // The case added above is expected to be the only one. Single throws if the project
            // already held another.
            db.stagAdapter.GetAcasKeyList(out acas);
            string folder = "";
            // The solver input file sits in the database folder and is named DALBETEC_ followed by
            // the case key.
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            string[] input = System.IO.File.ReadAllLines(System.IO.Path.Combine(folder, "DALBETEC_" + acas.Single() + ".txt"));
            // The table header line gives the table name and its record count, 2 for A1 and A2.
            Assert.Contains("TABLE T_ANFC_CS 2", input);
            // Each record is written as its index followed by its fields in braces. The points
            // keep the values typed in the dialog.
            Assert.Contains("1 {aData=[{dAngle=0 dFactor=1},{dAngle=2 dFactor=3.5}] strName=\"A1\"}", input);
            Assert.Contains("2 {aData=[{dAngle=0 dFactor=1},{dAngle=2 dFactor=0.5}] strName=\"A2\"}", input);
        }

        // The solver input the FLIP run window exports for a new analysis set.
        private static string[] FlipSolverInput(MainWindow main, DBAdapter db)
        {
            // Adds a static FLIP case named "Init". Its key is picked from the key list below and
            // chosen in the set form.
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Init", nAnalysisType = (int)D_ANAL_TYPE.ANAL_STC_FLIP }));
            uint[] acas;
            db.stagAdapter.GetAcasKeyList(out acas);
            Driver.WhileOpen<CymeVio.FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
            {
                Find<Control>(dlg, "txtName").Text = "Set A";
                Find<RadioButton>(dlg, "rdoLiquefaction").Checked = true;
                Find<RadioButton>(dlg, "rdoStatic").Checked = true;
                // SetCurrentSelByKey returns false when the combo has no entry for the key, which
                // would fail the export set-up.
                Assert.True(Find<AcasComboBox>(dlg, "cmbStcAcas").SetCurrentSelByKey(acas.Single()));
                Find<Button>(dlg, "btnAdd").PerformClick();
                // The new set must be checked in lstAset before Export writes its file.
                Find<ListView>(dlg, "lstAset").Items[0].Checked = true;
                Find<Button>(dlg, "btnExport").PerformClick();
            });
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // The FLIP file is named after the key of the set "Set A", not after the case key.
            return System.IO.File.ReadAllLines(System.IO.Path.Combine(folder, "FLIP_" + db.stagAdapter.GetAsetKey("Set A") + ".txt"));
        }

        // A FLIP spring function dialog (the axial one over its own table): a user function of typed points and a
        // bilinear one of typed stiffnesses and force, each shown again when picked in the reopened dialog, and
        // both written into the solver input.
        private static void TypeSprings(string tag, string table)
        {
            // The spring dialogs are reachable from the FLIP project. The main window is kept so
            // the same session can export the solver input.
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, tag);
                var type = Find<ComboBox>(dlg, "cmbType");
                // The type combo must hold exactly three entries, so index 2 and index 0 below
                // select the user and bilinear types.
                Assert.Equal(3, type.Items.Count); // bilinear, trilinear, user
                Find<TextBox>(dlg, "txtName").Text = "User";
                type.SelectedIndex = 2;
                // The user type takes its points in SpringGrid: (0, 0) and (0.01, 150).
                TypeRows(Find<MIDASGridPreComponent>(dlg, "SpringGrid"), new[] { 0.0, 0.0 }, new[] { 0.01, 150.0 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                Find<TextBox>(dlg, "txtName").Text = "Bi";
                type.SelectedIndex = 0;
                // The bilinear type takes fixed fields in EditGrid instead of points.
                var edit = Find<MIDASGridEditComponent>(dlg, "EditGrid");
                // Row 2 column 1 becomes dStiff1, row 3 column 1 dStiff2 and row 3 column 2
                // dAxial1, as the exported line checked below shows: 100, 20 and 10.
                TypeCell(edit, 2, 1, "100");
                TypeCell(edit, 3, 1, "20");
                TypeCell(edit, 3, 2, "10");
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                // Closing and reopening makes the later checks read the stored records, not what
                // is still typed in the controls.
                dlg.Close();

                dlg = Open(main, tag);
                var list = Find<ListView>(dlg, "lstSpring");
                Assert.Equal(new[] { "User", "Bi" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Selected = true;
                // Selecting the user function must put the type combo back on index 2.
                Assert.Equal(2, Find<ComboBox>(dlg, "cmbType").SelectedIndex);
                var points = Find<MIDASGridPreComponent>(dlg, "SpringGrid").GridManager.GetDataTable();
                Assert.Equal(new[] { 0.0, 0.0, 0.01, 150.0 }, points.Rows.Cast<System.Data.DataRow>().SelectMany(r => new[] { (double)r[0], (double)r[1] }));
                // The first item is deselected before the second is picked, so only "Bi" is shown.
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                Assert.Equal("Bi", Find<TextBox>(dlg, "txtName").Text);
                var grid = Find<MIDASGridEditComponent>(dlg, "EditGrid").GridManager;
                // GetDataValue returns object, so the expected values are boxed doubles in an
                // object array.
                Assert.Equal(new object[] { 100.0, 20.0, 10.0 }, new[] { grid.GetDataValue(2, 1), grid.GetDataValue(3, 1), grid.GetDataValue(3, 2) });
                dlg.Close();
                string[] input = FlipSolverInput(main, db);
                Assert.Contains("TABLE " + table + " 2", input);
                // Record 1 carries the typed points in aData, with nType 2 and its name. Only the
                // start and parts of the line are matched, so other fields may sit in between.
                Assert.Contains(input, l => l.StartsWith("1 {aData=[{dDu=0 dN=0},{dDu=0.01 dN=150}]") && l.Contains("nType=2 strName=\"User\""));
                // The bilinear record has an empty aData, and its stiffnesses and force come from
                // the edit grid.
                Assert.Contains(input, l => l.StartsWith("2 {aData=[] dAxial1=10 ") && l.Contains("dStiff1=100 dStiff2=20") && l.Contains("nType=0 strName=\"Bi\""));
            }
        }

        [Fact]
        public void ShearSpringFunctionKeepsTypedSpringsForTheSolver()
        {
            // The shear spring functions are exported as table T_SSFT_CS.
            TypeSprings("SHEARSPRINGFUNCTION", "T_SSFT_CS");
        }

        [Fact]
        public void RotationSpringFunctionKeepsTypedSpringsForTheSolver()
        {
            // The rotation spring functions are exported as table T_RSFT_CS.
            TypeSprings("ROTATIONSPRINGFUNCTION", "T_RSFT_CS");
        }

        [Fact]
        public void ELogPFunctionStoresTypedPoints()
        {
            // rdoVariable must be ticked before the points are typed, and the stored record then
            // has nUseOpt 1.
            Run<CymeVio.ELogPFunction>("CONSOLIDATION", "ELOGPFUNCTION", dlg => { Find<RadioButton>(dlg, "rdoVariable").Checked = true; TypeTable(dlg, "EP"); });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_EPFC_CS();
            Assert.True(db.attrAdapter.GetEpfc(db.attrAdapter.GetEpfcKey("EP"), d));
            Assert.Equal(1, d.nUseOpt);
            // The e-log p points are records with fields p and x.
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.p));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.x));
        }

        [Fact]
        public void MVLogPFunctionStoresTypedPoints()
        {
            // Same flow as e-log p, stored through the Mpfc calls.
            Run<CymeVio.MVLogPFunction>("CONSOLIDATION", "MVLOGPFUNCTION", dlg => { Find<RadioButton>(dlg, "rdoVariable").Checked = true; TypeTable(dlg, "MV"); });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_MPFC_CS();
            Assert.True(db.attrAdapter.GetMpfc(db.attrAdapter.GetMpfcKey("MV"), d));
            Assert.Equal(1, d.nUseOpt);
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.p));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.x));
        }

        [Fact]
        public void CVLogPFunctionStoresTypedPoints()
        {
            // The Cv function stores its option as the D_CPF_OPT enum, so it is compared with
            // _VARIABLE and not with 1.
            Run<CymeVio.CVLogPFunction>("CONSOLIDATION", "CVLOGPFUNCTION", dlg => { Find<RadioButton>(dlg, "rdoVariable").Checked = true; TypeTable(dlg, "CV"); });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_CPFC_CS();
            Assert.True(db.attrAdapter.GetCpfc(db.attrAdapter.GetCpfcKey("CV"), d));
            Assert.Equal(D_CPF_OPT._VARIABLE, d.nUseOpt);
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.p));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.x));
        }

        [Fact]
        public void UserDefinedLemFunctionStoresTypedPoints()
        {
            // This dialog has no shared table layout, so its name, function type and rows are
            // filled here rather than through TypeTable.
            Run<CymeVio.UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "U1";
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 3; // user defined
                // The points are typed with falling x: (1, 0) and then (0.5, 0.8).
                TypeRows(All<MIDASGridPreComponent>(dlg).Single(), new[] { 1.0, 0.0 }, new[] { 0.5, 0.8 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ULFC_CS();
            Assert.True(db.stagAdapter.GetUlfc(db.stagAdapter.GetUlfcKey("U1"), d));
            Assert.Equal(3, d.nFuncType);
            // Stored x values come out rising, {0.5, 1.0}, and each y moves with its x, giving
            // {0.8, 0.0}. The record is therefore kept ordered by x, not by typing order.
            Assert.Equal(new[] { 0.5, 1.0 }, d.aXValue);
            Assert.Equal(new[] { 0.8, 0.0 }, d.aYValue);
        }

        [Fact]
        public void StrainCompatibleFunctionStoresTypedStiffnessAndDamping()
        {
            // The DYNAMIC project is opened by hand because this dialog is reached through Open on
            // the main window, not through Run.
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "SC1";
                // The stiffness and damping curves have separate grids, each with its own strain
                // column.
                TypeRows(Find<MIDASGridPreComponent>(dlg, "StiffGrid"), new[] { 0.0001, 1.0 }, new[] { 0.01, 0.5 });
                TypeRows(Find<MIDASGridPreComponent>(dlg, "DampGrid"), new[] { 0.0001, 0.02 }, new[] { 0.01, 0.15 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_STCO_CS();
            Assert.True(db.attrAdapter.GetStco(db.attrAdapter.GetStcoKey("SC1"), d));
            // StiffGrid's strains become aShear1 with aStiff, and DampGrid's become aShear2 with
            // aDamp.
            Assert.Equal(new[] { 0.0001, 0.01 }, d.aShear1);
            Assert.Equal(new[] { 1.0, 0.5 }, d.aStiff);
            Assert.Equal(new[] { 0.0001, 0.01 }, d.aShear2);
            Assert.Equal(new[] { 0.02, 0.15 }, d.aDamp);
        }

        [Fact]
        public void AxialSpringFunctionStoresTypedPoints()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AXIALSPRINGFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "AX1";
                // Index 2 selects the table type, so SpringGrid takes the points.
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 2; // a table of points
                TypeRows(Find<MIDASGridPreComponent>(dlg, "SpringGrid"), new[] { 0.0, 0.0 }, new[] { 0.01, 150.0 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ASFT_CS();
            Assert.True(db.attrAdapter.GetAsft(db.attrAdapter.GetAsftKey("AX1"), d));
            // nType is unsigned here, so it is compared with 2u.
            Assert.Equal(2u, d.nType);
            Assert.Equal(new[] { 0.0, 0.01 }, d.aData.Select(p => p.dDu));
            Assert.Equal(new[] { 0.0, 150.0 }, d.aData.Select(p => p.dN));
        }
            // The unsaturated-function dialog: a new name, scale factor and two parameters of its first (PW) page, OK.
        private static void TypeUnsaturated(CymeVio.UnsaturatedPropFunc dlg, string name)
        {
            // Typing a new name into the combo creates a function rather than picking a stored
            // one.
            Find<ComboBox>(dlg, "cmbFuncName").Text = name;
            // The fields are Control lookups, so only Text is used and their concrete type does
            // not matter.
            Find<Control>(dlg, "txtScaleFactor").Text = "2";
            Find<Control>(dlg, "txtPFuncA").Text = "0.5";
            Find<Control>(dlg, "txtWFuncTS").Text = "0.4";
            // btnOk must close the dialog with DialogResult.OK, which the following assertion
            // checks.
            Find<Button>(dlg, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }

        /// <summary>
        /// Reads the function back by name and checks the values TypeUnsaturated typed. The
        /// function type is left at its default and must come back as 0.
        /// </summary>
        private static void AssertUnsaturated(string name)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_USPF_CS();
            Assert.True(db.attrAdapter.GetUspf(db.attrAdapter.GetUspfKey(name), d));
            Assert.Equal(0, d.nFuncType);
            Assert.Equal(2.0, d.dScaleFactor);
            // txtPFuncA is stored in Uspf_pm.dValue1, and txtWFuncTS in Uspf_wc.dTheta_s.
            Assert.Equal(0.5, d.Uspf_pm.dValue1);
            Assert.Equal(0.4, d.Uspf_wc.dTheta_s);
        }

        [Fact]
        public void UnsaturatedPropertyFunctionStoresTypedValues()
        {
            // The callback receives the dialog as UnsaturatedPropFunc, so it can be passed
            // straight to TypeUnsaturated.
            Run<CymeVio.UnsaturatedPropFunc>("SEEPAGE", "UNSATURATEDPROPFUNC", dlg => TypeUnsaturated(dlg, "Silt"));
            AssertUnsaturated("Silt");
        }

        [Fact]
        public void UnsaturatedFunctionListAddsThroughItsDialogAndLists()
        {
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                // The function dialog is opened from the list form's Add button, and the list must
                // show the new entry once it closes.
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnAdd").PerformClick(), dlg => TypeUnsaturated(dlg, "Loam"));
                ListViewItem item = Find<ListView>(list, "lstItem").Items.Cast<ListViewItem>().Single();
                Assert.Equal("Loam", item.Text);
                // The second column shows the localised name of function type 0, looked up with
                // TM._LS.
                Assert.Equal(TM._LS("IDS_CMD_UNSATFUNC_TYPE1"), item.SubItems[1].Text);
            });
            AssertUnsaturated("Loam");
        }

        [Fact]
        public void UnsaturatedFunctionDatabaseAddsTheCheckedSoils()
        {
            // rows is set inside the database dialog and compared afterwards with both the list
            // and the stored keys.
            int rows = 0;
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                Driver.WhileOpen<CymeVio.UnsaturatedPropFuncDB>(() => Find<Button>(list, "btnDatabase").PerformClick(), dlg =>
                {
                    var grid = All<CymeVio.UspfDBGrid>(dlg).Single();
                    // Rows from the first data row to the end are soils. The header rows are
                    // excluded by subtracting GetDataRowFirstIndex.
                    rows = grid.GridManager.GetRowCount() - grid.GridManager.GetDataRowFirstIndex();
                    Assert.True(rows > 0);
                    Assert.Equal("1", grid.GridManager.GetCellText(grid.GridManager.GetDataRowFirstIndex(), 0)); // the first soil is number 1
                    // Apply with no soil checked must raise a message.
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY"))); // nothing checked
                    // Once every soil is checked, Apply must go through without a message.
                    ButtonByText(dlg, "IDS_SELECT_ALL").PerformClick();
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                });
                // Each checked soil becomes one list entry, so the list count equals the number of
                // grid rows.
                Assert.Equal(rows, Find<ListView>(list, "lstItem").Items.Count);
            });
            uint[] keys;
            // GetUspfKeyList returns the count of stored functions, which must match the number of
            // soils applied.
            Assert.Equal(rows, DBAdapter.GetDocPoint().attrAdapter.GetUspfKeyList(out keys));
        }

        [Fact]
        public void UserDefinedLemFunctionRefusesAPointOutsideTheSpan()
        {
            Run<CymeVio.UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "U2";
                // Index 3 is the same user-defined type used in
                // UserDefinedLemFunctionStoresTypedPoints.
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 3;
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                // Typing x = 0.5 must raise no message.
                Assert.False(ExpectingMessage(() => TypeRows(grid, new[] { 0.5, 0.2 })));
                // TypeRows always starts at the first data row, so this types 1.5 over the same
                // cell, and it must raise a message.
                Assert.True(ExpectingMessage(() => TypeRows(grid, new[] { 1.5, 0.2 })));
                // The cell still reads "0.5" after the refused edit.
                Assert.Equal("0.5", grid.GridManager.GetCellText(grid.GridManager.GetRowHeaderCount(), 1)); // the refused point is not kept
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            var d = new T_ULFC_CS();
            Assert.True(DBAdapter.GetDocPoint().stagAdapter.GetUlfc(DBAdapter.GetDocPoint().stagAdapter.GetUlfcKey("U2"), d));
            // Only the accepted point is stored.
            Assert.Equal(new[] { 0.5 }, d.aXValue);
        }

        [Fact]
        public void BaseFunctionRefusesAnEmptyOrTakenNameAndModifiesTheSelectedOne()
        {
            Run<CymeVio.BaseFunction>("TUNNEL", "FUNCTION", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "edgFuncGrid");
                // A single row (0, 1) is typed before any name is set.
                TypeRows(grid, new[] { 0.0, 1.0 });
                Button add = Find<Button>(dlg, "btnAdd");
                // Add with an empty name must raise a message.
                Assert.True(PressExpectingMessage(add)); // no name
                Find<TextBox>(dlg, "txtName").Text = "F1";
                Assert.False(PressExpectingMessage(add));
                // A second Add with the same name raises no message, yet the key count below stays
                // at 1.
                Assert.False(PressExpectingMessage(add)); // taken: the adapter keeps one
                Find<ListView>(dlg, "lstFunction").Items[0].Selected = true;
                Find<TextBox>(dlg, "txtName").Text = "F2";
                // Row 1, column 2 is the only point's value. Changing it to 4 before Modify gives
                // the stored aValue {4}.
                TypeCell(grid, 1, 2, "4");
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            // GetFuntKeyList returns the number of functions. Exactly one must remain, renamed to
            // F2.
            Assert.Equal(1, db.bndrAdapter.GetFuntKeyList(out keys));
            var d = new T_FUNT_CS();
            Assert.True(db.bndrAdapter.GetFunt(keys[0], d));
            Assert.Equal("F2", d.strName);
            Assert.Equal(new[] { 4.0 }, d.aValue);
        }

        [Fact]
        public void BaseFunctionKeepsTheAxisOfTheSelectedOneOnModify()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Adds a function on axis 1 straight into the database. The collection initializers
            // call Add on the lists the new object already holds.
            Assert.True(db.bndrAdapter.AddFunt(new T_FUNT_CS { strName = "Fz", nXorZ = 1, aLength = { 0.0 }, aValue = { 1.0 } }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.BaseFunction>(() => main.ExecuteCommand("FUNCTION"), dlg =>
                {
                    // The dialog's first item is Fz, the only function in the project.
                    Find<ListView>(dlg, "lstFunction").Items[0].Selected = true;
                    Find<TextBox>(dlg, "txtName").Text = "Fz2";
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
                });
            }
            var d = new T_FUNT_CS();
            Assert.True(db.bndrAdapter.GetFunt(db.bndrAdapter.GetFuntKey("Fz2"), d));
            // Renaming through Modify must leave nXorZ at 1.
            Assert.Equal(1, d.nXorZ);
        }

        [Fact]
        public void SpringFunctionRefusesATakenNameAndAWrongNumber()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                // The FLIP project's shear spring dialog is used for both the duplicate name and
                // the bad number checks.
                Form dlg = Open(main, "SHEARSPRINGFUNCTION");
                TextBox name = Find<TextBox>(dlg, "txtName");
                var fields = Find<MIDASGridEditComponent>(dlg, "EditGrid");
                Button add = Find<Button>(dlg, "btnAdd");
                name.Text = "SS1";
                // Row 3, column 2 is the force field, dAxial1 in the exported bilinear record.
                TypeCell(fields, 3, 2, "10");
                Assert.False(PressExpectingMessage(add));
                name.Text = "SS1"; // Add clears the name for the next
                // The second Add with the same name raises no message, and only one record is
                // stored at the end.
                Assert.False(PressExpectingMessage(add));
                Assert.True(ExpectingMessage(() =>
                {
                    // MoveTo must succeed for the edit to start on the force field.
                    Assert.True(fields.CurrentCell.MoveTo(3, 2));
                    fields.CurrentCell.BeginEdit();
                    fields.CurrentCell.Renderer.ControlText = "x";
                    // EndEdit returns false for "x", and the ExpectingMessage wrapper must see a
                    // message.
                    Assert.False(fields.CurrentCell.EndEdit());
                }));
                // The refused text leaves the stored cell value at 10.
                Assert.Equal(10.0, fields.GridManager.GetDataValue(3, 2));
                dlg.Close();
            }
            uint[] keys;
            // One spring function is stored despite the two Adds.
            Assert.Equal(1, DBAdapter.GetDocPoint().attrAdapter.GetSsftKeyList(out keys));
        }

        [Fact]
        public void ShansepFunctionOpenedOnAFunctionKeepsItsTableType()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A stored function with nType 1 and one point (0, 1.5) is the starting state.
            var f = new T_SHFC_CS { strName = "OCR", nType = 1 };
            f.aData.Add(new T_SHFC_BASE_CS { dCol1 = 0, dCol2 = 1.5 });
            Assert.True(db.attrAdapter.AddShfc(f));
            uint key = db.attrAdapter.GetShfcKey("OCR");
            using (var main = new MainWindow())
            {
                main.Show();
                PositionEdit posi = null;
                MEditUnit msg = null;
                // The dialog is opened through the command handler with the function's key, so it
                // starts on that function. posi and msg are passed by ref as null.
                Driver.WhileOpen<CymeVio.ShansepFunction>(() => CymeVio.CommandHandler.OnCommand(main, "SHANSEPFUNCTION", key, null, ref posi, ref msg, System.Drawing.Point.Empty), dlg =>
                {
                    Assert.Equal("OCR", Find<TextBox>(dlg, "txtName").Text);
                    // Typing into the first data row replaces the stored point, so the function
                    // becomes (0, 2).
                    TypeRows(Find<MIDASGridPreComponent>(dlg, "edgFuncGrid"), new[] { 0.0, 2.0 });
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
                });
            }
            var d = new T_SHFC_CS();
            Assert.True(db.attrAdapter.GetShfc(key, d));
            // Modify must keep nType 1 from the stored record, not the 0 a fresh dialog gives.
            Assert.Equal(1, d.nType);
            // The only point now has dCol2 2.
            Assert.Equal(new[] { 2.0 }, d.aData.Select(p => p.dCol2));
        }

        [Fact]
        public void UnsaturatedFunctionListModifiesAndDeletesTheSelected()
        {
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                ListView items = Find<ListView>(list, "lstItem");
                // Clay is added with scale factor 2 through the function dialog.
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnAdd").PerformClick(), dlg => TypeUnsaturated(dlg, "Clay"));
                items.Items[0].Selected = true;
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnModify").PerformClick(), dlg =>
                {
                    // Modify opens the dialog on the selected function, with its name in the
                    // combo.
                    Assert.Equal("Clay", Find<ComboBox>(dlg, "cmbFuncName").Text);
                    Find<Control>(dlg, "txtScaleFactor").Text = "3";
                    Find<Button>(dlg, "btnOk").PerformClick();
                });
                // Modify must update the existing entry, not add a second one.
                Assert.Equal(1, items.Items.Count);
                uint key = DBAdapter.GetDocPoint().attrAdapter.GetUspfKey("Clay");
                var d = new T_USPF_CS();
                Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetUspf(key, d));
                // The new scale factor 3 replaces 2 in the database.
                Assert.Equal(3.0, d.dScaleFactor);
                items.Items[0].Selected = false;
                // Delete with nothing selected must raise a message and keep the item.
                Assert.True(PressExpectingMessage(Find<Button>(list, "btnDelete"))); // nothing selected
                items.Items[0].Selected = true;
                Assert.False(PressExpectingMessage(Find<Button>(list, "btnDelete")));
                // Deleting the selected entry empties the list, and the database key list below
                // must be empty as well.
                Assert.Equal(0, items.Items.Count);
            });
            uint[] keys;
            Assert.Equal(0, DBAdapter.GetDocPoint().attrAdapter.GetUspfKeyList(out keys));
        }

        [Fact]
        public void ELogPFunctionStoresAConstantAndDeletesTheSelected()
        {
            Run<CymeVio.ELogPFunction>("CONSOLIDATION", "ELOGPFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "E0";
                // rdoConstant switches the dialog to one value for all points, typed in
                // edtConstant.
                Find<RadioButton>(dlg, "rdoConstant").Checked = true;
                Find<Control>(dlg, "edtConstant").Text = "0.85";
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                var d = new T_EPFC_CS();
                DBAdapter db = DBAdapter.GetDocPoint();
                Assert.True(db.attrAdapter.GetEpfc(db.attrAdapter.GetEpfcKey("E0"), d));
                // A constant function is stored with nUseOpt 0 and the typed value in dXValueAll.
                Assert.Equal(0, d.nUseOpt);
                Assert.Equal(0.85, d.dXValueAll);
                ListView list = Find<ListView>(dlg, "lstFunction");
                // Delete with no selection must raise a message and leave E0 in place.
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnDelete"))); // nothing selected
                list.Items[0].Selected = true;
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnDelete")));
                // Deleting E0 empties the list, and GetEpfcKeyList below must then return 0.
                Assert.Equal(0, list.Items.Count);
            });
            uint[] keys;
            Assert.Equal(0, DBAdapter.GetDocPoint().attrAdapter.GetEpfcKeyList(out keys));
        }
        [Fact]
        public void StrainCompatibleFunctionTakesAConstantDampingAndAnInterpolatedCurveFromTheDatabase()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "SC2";
                // The database form is opened from the dialog's btnDatabase, and must close with
                // DialogResult.OK.
                Driver.WhileOpen<CymeVio.StrainCompFuncDBForm>(() => Find<Button>(dlg, "btnDatabase").PerformClick(), db =>
                {
                    // Index 14 selects interpolation by plasticity index, with PI typed as 8.
                    Find<ComboBox>(db, "cmbReduction").SelectedIndex = 14; // interpolated by plasticity index
                    Find<Control>(db, "edtReductionPI").Text = "8";
                    // Index 5 gives one damping ratio for every strain, typed as 0.05.
                    Find<ComboBox>(db, "cmbDamping").SelectedIndex = 5; // one damping ratio at every strain
                    Find<Control>(db, "edtDampingDR").Text = "0.05";
                    Find<Button>(db, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, db.DialogResult);
                });
                // Add is pressed after the database form has filled the dialog, with SC2 already
                // typed as the name.
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter dba = DBAdapter.GetDocPoint();
            var d = new T_STCO_CS();
            Assert.True(dba.attrAdapter.GetStco(dba.attrAdapter.GetStcoKey("SC2"), d));
            // The constant damping is stored as two points, both 0.05.
            Assert.Equal(new[] { 0.05, 0.05 }, d.aDamp);
            // PI 8 lies 8/15 of the way from the PI 0 curve (0.916 at 0.002 % strain) to the PI 15 one (0.965).
            Assert.Equal(0.916 + 0.049 * 8 / 15, d.aStiff[4], 6);
        }

        [Fact]
        public void StrainCompatibleFunctionFromTheSandTableFallsWithStrain()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "Sand";
                // The equation form is opened from btnEq and must close with DialogResult.OK.
                Driver.WhileOpen<CymeVio.StrainCompEqForm>(() => Find<Button>(dlg, "btnEq").PerformClick(), eq =>
                {
                    Find<ComboBox>(eq, "cmbType").SelectedIndex = 4; // the clay and sand tables
                    // The sand option is on the page of type StrainCompEqJL1457Page, which must
                    // appear exactly once in the form.
                    Find<RadioButton>(All<CymeVio.StrainCompEqJL1457Page>(eq).Single(), "rdoSand").PerformClick();
                    Find<Button>(eq, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, eq.DialogResult);
                });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter dba = DBAdapter.GetDocPoint();
            var d = new T_STCO_CS();
            Assert.True(dba.attrAdapter.GetStco(dba.attrAdapter.GetStcoKey("Sand"), d));
            // The sand table gives 37 strain points.
            Assert.Equal(37, d.aStiff.Count);
            // Each stiffness must be no greater than the one before it. A failure reports the
            // strain where it rose.
            for (int i = 1; i < d.aStiff.Count; i++)
                Assert.True(d.aStiff[i] <= d.aStiff[i - 1], "the stiffness rises at strain " + d.aShear1[i]);
        }

        [Fact]
        public void StrainCompatibleFunctionTakesALogAxisClickBeforeAnyPoint()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                // Both log boxes are ticked before any point exists.
                FlipSoilJobTests.Tick(Find<CheckBox>(dlg, "chkXLog"));
                FlipSoilJobTests.Tick(Find<CheckBox>(dlg, "chkYLog"));
                // Typing the stiffness points then redraws the chart.
                TypeRows(Find<MIDASGridPreComponent>(dlg, "StiffGrid"), new[] { 0.0001, 1.0 }, new[] { 0.01, 0.5 });
                var chart = Find<MAF.UI.Forms.Chart.MIDASChartComponent>(dlg, "chtFunc");
                // After the points are typed the X axis reads Double while the Y axis is still
                // Logarithmic.
                Assert.Equal(Syncfusion.Windows.Forms.Chart.ChartValueType.Double, chart.PrimaryXAxis.ValueType); // unticked again
                Assert.Equal(Syncfusion.Windows.Forms.Chart.ChartValueType.Logarithmic, chart.PrimaryYAxis.ValueType);
                dlg.Close();
            }
        }

        [Fact]
        public void StrainCompatibleFunctionChartsOneCurveOnAxesThatRunUpward()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                var chart = Find<MAF.UI.Forms.Chart.MIDASChartComponent>(dlg, "chtFunc");
                // Only the stiffness grid gets points, so the damping series has no data.
                TypeRows(Find<MIDASGridPreComponent>(dlg, "StiffGrid"), new[] { 0.0001, 1.0 }, new[] { 0.01, 0.5 });
                // Series 1 is the damping curve, and its Y axis range is read while no damping
                // point exists.
                var damping = chart.Series[1].YAxis.Range; // no damping row yet
                Assert.True(damping.Min < damping.Max, "damping axis " + damping);
                // The damping axis must still have Min below Max and a positive interval with no
                // data behind it.
                Assert.True(damping.Interval > 0, "damping axis " + damping);
                dlg.Close();
            }
        }

        [Fact]
        public void StrainCompatibleFunctionTakesPastesThatOverrunTheGrids()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                // The same paste checks run on both grids, each with two typed rows.
                foreach (string name in new[] { "StiffGrid", "DampGrid" })
                {
                    var grid = Find<MIDASGridPreComponent>(dlg, name);
                    TypeRows(grid, new[] { 0.0001, 1.0 }, new[] { 0.01, 0.5 });
                    // Two columns from the value column, two rows from the last one: what lies outside is dropped.
                    Clipboard.SetText("0.4\t9\n0.3\t8");
                    // Row 2, column 2 is the last data row's value cell.
                    Assert.True(grid.CurrentCell.MoveTo(2, 2));
                    grid.PasteFromClipboard();
                    // Only the 0.4 that fits the cell is kept there, and the overrunning columns
                    // and rows are dropped.
                    Assert.Equal(0.4, (double)grid.GridManager.GetDataValue(2, 2));
                    // Three columns into the new-record row, the value left blank: refused like a two-column one.
                    Clipboard.SetText("0.05\t\t0.1");
                    // Row 3 is the new-record row.
                    Assert.True(grid.CurrentCell.MoveTo(3, 1));
                    grid.PasteFromClipboard();
                    // The three-column paste must add no row, so the table still has two rows.
                    Assert.Equal(2, grid.GridManager.GetDataTable().Rows.Count);
                    // After the refused paste the new-record row must still take typed values.
                    TypeCell(grid, 3, 1, "0.1"); // not left locked
                    TypeCell(grid, 3, 2, "0.2");
                    // Typing 0.2 into the new row stores it as a double.
                    Assert.Equal(0.2, (double)grid.GridManager.GetDataValue(3, 2));
                }
                dlg.Close();
            }
        }

        [Fact]
        public void UnsaturatedFunctionOfAPressureTypeOpensWithTheStoredLogAxis()
        {
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnAdd").PerformClick(), dlg =>
                {
                    Find<ComboBox>(dlg, "cmbFuncName").Text = "Sand";
                    // Index 1 selects a pressure type, and chkGrpOptPX is ticked before OK.
                    Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 1;
                    Find<CheckBox>(dlg, "chkGrpOptPX").Checked = true;
                    Find<Button>(dlg, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                });
                // Sand is the only function, so item 0 is the one to modify.
                Find<ListView>(list, "lstItem").Items[0].Selected = true;
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnModify").PerformClick(), dlg =>
                {
                    // Reopening through Modify restores the ticked box.
                    Assert.True(Find<CheckBox>(dlg, "chkGrpOptPX").Checked);
                    var chart = Find<MAF.UI.Forms.Chart.MIDASChartComponent>(dlg, "chtPK");
                    // The chtPK chart opens with a logarithmic X axis, following the stored
                    // option.
                    Assert.Equal(Syncfusion.Windows.Forms.Chart.ChartValueType.Logarithmic, chart.PrimaryXAxis.ValueType);
                });
            });
        }

        [Fact]
        public void SeepageFunctionChartShowsTheTopOfAllNegativeValues()
        {
            Run<CymeVio.SeepageFunction>("SEEPAGE", "SEEPAGEFUNCTION", dlg =>
            {
                // Both points have negative values, with the top at −1.
                TypeRows(All<MIDASGridPreComponent>(dlg).Single(), new[] { 0.0, -5.0 }, new[] { 2.0, -1.0 });
                var chart = Find<MAF.UI.Forms.Chart.MIDASChartComponent>(dlg, "chtFunc");
                // The Y axis maximum must reach at least −1, so the top point is inside the chart.
                Assert.True(chart.PrimaryYAxis.Range.Max >= -1.0);
            });
        }

        [Fact]
        public void UserDefinedLemFunctionChecksAndDrawsTheEndValuesOfATrapezoid()
        {
            Run<CymeVio.UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "T1";
                // The trapezoid type uses an edit grid of fixed end values instead of free points.
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 2; // trapezoid
                var grid = All<MIDASGridEditComponent>(dlg).Single();
                // Row 1, column 2 is the first end value. Typing 0.4 must move the chart's first
                // point to 0.4 at once, checked to six places.
                TypeCell(grid, 1, 2, "0.4");
                Assert.Equal(0.4, All<MAF.UI.Forms.Chart.MIDASChartComponent>(dlg).Single().Series[0].Points[0].YValues[0], 6);
                // Add stores the trapezoid before the next edit is made.
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                // 1.5 is typed into row 4, column 2, and leaving the cell with MoveTo must raise a
                // message.
                TypeCell(grid, 4, 2, "1.5");
                Assert.True(ExpectingMessage(() => grid.CurrentCell.MoveTo(3, 2)));
            });
            var d = new T_ULFC_CS();
            Assert.True(DBAdapter.GetDocPoint().stagAdapter.GetUlfc(DBAdapter.GetDocPoint().stagAdapter.GetUlfcKey("T1"), d));
            // The stored values are 0.4, the two default 1.0 values and 0.0. None of them comes
            // from the 1.5 edit, which was typed after Add.
            Assert.Equal(new[] { 0.4, 1.0, 1.0, 0.0 }, d.aYValue);
        }

        [Fact]
        public void AxialSpringFunctionDrawsAPointOnAnAxisAlongThatAxis()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AXIALSPRINGFUNCTION");
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 2; // a table of points
                // settle pumps window messages 20 times with 25 ms sleeps, about half a second, so
                // pending painting happens.
                System.Action settle = () => { for (int k = 0; k < 20; k++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); } };
                settle(); // the chart draws straight onto the screen, so it must be showing first
                // The points are (0, 0), (5, 0) and (10, 10), so the curve first runs along the X
                // axis and then rises.
                TypeRows(Find<MIDASGridPreComponent>(dlg, "SpringGrid"), new[] { 0.0, 0.0 }, new[] { 5.0, 0.0 }, new[] { 10.0, 10.0 });
                settle();
                var box = All<CymeVio.GraphBox>(dlg).Single();
                // The bitmap takes the size of the graph box's parent, and the screen is copied
                // from the box's top-left corner.
                using (var shot = new System.Drawing.Bitmap(box.Parent.Width, box.Parent.Height))
                {
                    using (var g = System.Drawing.Graphics.FromImage(shot))
                        g.CopyFromScreen(box.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, shot.Size);
                    // Limits 0..10 on both axes about the centre, in a frame 20 px inside the chart.
                    int cx = shot.Width / 2, cy = shot.Height / 2, w = shot.Width - 40, h = shot.Height - 40;
                    // A point counts as drawn if any pixel within 2 px of it is strongly red: R
                    // above 200, with G and B below 80.
                    System.Func<int, int, bool> red = (x, y) => Enumerable.Range(-2, 5).Any(dx => Enumerable.Range(-2, 5).Any(dy =>
                    { var c = shot.GetPixel(x + dx, y + dy); return c.R > 200 && c.G < 80 && c.B < 80; }));
                    // (2.5, 0), midway along the first segment, must be red.
                    Assert.True(red(cx + w / 8, cy), "no curve along the X axis to (5,0)");
                    // (7.5, 5), the midpoint of the segment from (5, 0) to (10, 10), must be red.
                    Assert.True(red(cx + 3 * w / 8, cy - h / 4), "no curve from (5,0) to (10,10)");
                    // (5, 5) lies on the straight line from the origin to (10, 10), so a red pixel
                    // there means the points were joined without the (5, 0) corner.
                    Assert.False(red(cx + w / 4, cy - h / 4), "the curve runs from the origin to (10,10)");
                }
                dlg.Close();
            }
        }
    }
}
