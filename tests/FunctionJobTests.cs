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
    public class FunctionJobTests
    {
        // Types (x, y) pairs into the grid's new-record rows below its header.
        private static void TypeRows(MIDASGridPreComponent grid, params double[][] rows)
        {
            int r = grid.GridManager.GetRowHeaderCount();
            for (int i = 0; i < rows.Length; i++)
                for (int c = 0; c < rows[i].Length; c++)
                    TypeCell(grid, r + i, c + 1, rows[i][c].ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // The table dialogs: a name, two typed rows (0, 1) and (2, 3.5), Add.
        private static void TypeTable(Form dlg, string name)
        {
            Find<TextBox>(dlg, "txtName").Text = name;
            TypeRows(All<MIDASGridPreComponent>(dlg).Single(), new[] { 0.0, 1.0 }, new[] { 2.0, 3.5 });
            Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
        }

        [Fact]
        public void BaseFunctionStoresTypedPoints()
        {
            Run<CymeVio.BaseFunction>("TUNNEL", "FUNCTION", dlg => TypeTable(dlg, "F1"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_FUNT_CS();
            Assert.True(db.bndrAdapter.GetFunt(db.bndrAdapter.GetFuntKey("F1"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aLength);
            Assert.Equal(new[] { 1.0, 3.5 }, d.aValue);
            Assert.Equal(0, d.nXorZ);
        }

        [Fact]
        public void SeepageFunctionStoresTypedPoints()
        {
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
            Run<CymeVio.NonLinearFunction>("SLOPE", "NONLINEARFUNCTION", dlg => TypeTable(dlg, "NL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_NLFC_CS();
            Assert.True(db.attrAdapter.GetNlfc(db.attrAdapter.GetNlfcKey("NL"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dSigma));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dTau));
        }

        [Fact]
        public void ShearStiffnessFunctionStoresTypedPoints()
        {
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
            Run<CymeVio.HoekBrownFunction>("SLOPE", "HOEKBROWNFUNCTION", dlg => TypeTable(dlg, "HB"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_HBFC_CS();
            Assert.True(db.attrAdapter.GetHbfc(db.attrAdapter.GetHbfcKey("HB"), d));
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dDepth));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dValue));
        }

        [Fact]
        public void ShansepFunctionStoresTypedPoints()
        {
            Run<CymeVio.ShansepFunction>("SLOPE", "SHANSEPFUNCTION", dlg => TypeTable(dlg, "SH"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SHFC_CS();
            Assert.True(db.attrAdapter.GetShfc(db.attrAdapter.GetShfcKey("SH"), d));
            Assert.Equal(0, d.nType);
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.dCol1));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.dCol2));
        }

        [Fact]
        public void AnisotropyFunctionStoresATypedName()
        {
            Run<CymeVio.AnisotropyFunction>("SLOPE", "ANISOTROPYFUNCTION", dlg =>
            {
                dlg.Controls.OfType<TextBox>().Single().Text = "An1";
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.attrAdapter.GetAnfcKeyList(out keys);
            var d = new T_ANFC_CS();
            Assert.True(db.attrAdapter.GetAnfc(keys.Single(), d));
            Assert.Equal("An1", d.strName);
        }

        // The FLIP spring functions are modeless record dialogs: a name and the type in the field grid.
        private static void TypeSpring(string tag, string name, string type)
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, tag);
                dlg.Controls.OfType<TextBox>().Single().Text = name;
                TypeCell(All<CymeVio.RecordFieldGrid>(dlg).Single(), 1, 2, type);
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                dlg.Close();
            }
        }

        [Fact]
        public void ShearSpringFunctionStoresATypedRecord()
        {
            TypeSpring("SHEARSPRINGFUNCTION", "SS1", "2");
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.attrAdapter.GetSsftKeyList(out keys);
            var d = new T_SSFT_CS();
            Assert.True(db.attrAdapter.GetSsft(keys.Single(), d));
            Assert.Equal("SS1", d.strName);
            Assert.Equal(2u, d.nType);
        }

        [Fact]
        public void RotationSpringFunctionStoresATypedRecord()
        {
            TypeSpring("ROTATIONSPRINGFUNCTION", "RS1", "1");
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.attrAdapter.GetRsftKeyList(out keys);
            var d = new T_RSFT_CS();
            Assert.True(db.attrAdapter.GetRsft(keys.Single(), d));
            Assert.Equal("RS1", d.strName);
            Assert.Equal(1u, d.nType);
        }

        [Fact]
        public void ELogPFunctionStoresTypedPoints()
        {
            Run<CymeVio.ELogPFunction>("CONSOLIDATION", "ELOGPFUNCTION", dlg => { Find<RadioButton>(dlg, "rdoVariable").Checked = true; TypeTable(dlg, "EP"); });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_EPFC_CS();
            Assert.True(db.attrAdapter.GetEpfc(db.attrAdapter.GetEpfcKey("EP"), d));
            Assert.Equal(1, d.nUseOpt);
            Assert.Equal(new[] { 0.0, 2.0 }, d.aData.Select(p => p.p));
            Assert.Equal(new[] { 1.0, 3.5 }, d.aData.Select(p => p.x));
        }

        [Fact]
        public void MVLogPFunctionStoresTypedPoints()
        {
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
            Run<CymeVio.UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "U1";
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 3; // user defined
                TypeRows(All<MIDASGridPreComponent>(dlg).Single(), new[] { 1.0, 0.0 }, new[] { 0.5, 0.8 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ULFC_CS();
            Assert.True(db.stagAdapter.GetUlfc(db.stagAdapter.GetUlfcKey("U1"), d));
            Assert.Equal(3, d.nFuncType);
            Assert.Equal(new[] { 0.5, 1.0 }, d.aXValue);
            Assert.Equal(new[] { 0.8, 0.0 }, d.aYValue);
        }

        [Fact]
        public void StrainCompatibleFunctionStoresTypedStiffnessAndDamping()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRAINCOMPFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "SC1";
                TypeRows(Find<MIDASGridPreComponent>(dlg, "StiffGrid"), new[] { 0.0001, 1.0 }, new[] { 0.01, 0.5 });
                TypeRows(Find<MIDASGridPreComponent>(dlg, "DampGrid"), new[] { 0.0001, 0.02 }, new[] { 0.01, 0.15 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_STCO_CS();
            Assert.True(db.attrAdapter.GetStco(db.attrAdapter.GetStcoKey("SC1"), d));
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
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 2; // a table of points
                TypeRows(Find<MIDASGridPreComponent>(dlg, "SpringGrid"), new[] { 0.0, 0.0 }, new[] { 0.01, 150.0 });
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ASFT_CS();
            Assert.True(db.attrAdapter.GetAsft(db.attrAdapter.GetAsftKey("AX1"), d));
            Assert.Equal(2u, d.nType);
            Assert.Equal(new[] { 0.0, 0.01 }, d.aData.Select(p => p.dDu));
            Assert.Equal(new[] { 0.0, 150.0 }, d.aData.Select(p => p.dN));
        }
            // The unsaturated-function dialog: a new name, scale factor and two parameters of its first (PW) page, OK.
        private static void TypeUnsaturated(CymeVio.UnsaturatedPropFunc dlg, string name)
        {
            Find<ComboBox>(dlg, "cmbFuncName").Text = name;
            Find<Control>(dlg, "txtScaleFactor").Text = "2";
            Find<Control>(dlg, "txtPFuncA").Text = "0.5";
            Find<Control>(dlg, "txtWFuncTS").Text = "0.4";
            Find<Button>(dlg, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }

        private static void AssertUnsaturated(string name)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_USPF_CS();
            Assert.True(db.attrAdapter.GetUspf(db.attrAdapter.GetUspfKey(name), d));
            Assert.Equal(0, d.nFuncType);
            Assert.Equal(2.0, d.dScaleFactor);
            Assert.Equal(0.5, d.Uspf_pm.dValue1);
            Assert.Equal(0.4, d.Uspf_wc.dTheta_s);
        }

        [Fact]
        public void UnsaturatedPropertyFunctionStoresTypedValues()
        {
            Run<CymeVio.UnsaturatedPropFunc>("SEEPAGE", "UNSATURATEDPROPFUNC", dlg => TypeUnsaturated(dlg, "Silt"));
            AssertUnsaturated("Silt");
        }

        [Fact]
        public void UnsaturatedFunctionListAddsThroughItsDialogAndLists()
        {
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnAdd").PerformClick(), dlg => TypeUnsaturated(dlg, "Loam"));
                ListViewItem item = Find<ListView>(list, "lstItem").Items.Cast<ListViewItem>().Single();
                Assert.Equal("Loam", item.Text);
                Assert.Equal(TM._LS("IDS_CMD_UNSATFUNC_TYPE1"), item.SubItems[1].Text);
            });
            AssertUnsaturated("Loam");
        }

        [Fact]
        public void UnsaturatedFunctionDatabaseAddsTheCheckedSoils()
        {
            int rows = 0;
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                Driver.WhileOpen<CymeVio.UnsaturatedPropFuncDB>(() => Find<Button>(list, "btnDatabase").PerformClick(), dlg =>
                {
                    var grid = All<CymeVio.UspfDBGrid>(dlg).Single();
                    rows = grid.GridManager.GetRowCount() - grid.GridManager.GetDataRowFirstIndex();
                    Assert.True(rows > 0);
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY"))); // nothing checked
                    ButtonByText(dlg, "IDS_SELECT_ALL").PerformClick();
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                });
                Assert.Equal(rows, Find<ListView>(list, "lstItem").Items.Count);
            });
            uint[] keys;
            Assert.Equal(rows, DBAdapter.GetDocPoint().attrAdapter.GetUspfKeyList(out keys));
        }

        [Fact]
        public void UserDefinedLemFunctionRefusesAPointOutsideTheSpan()
        {
            Run<CymeVio.UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "U2";
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 3;
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                Assert.False(ExpectingMessage(() => TypeRows(grid, new[] { 0.5, 0.2 })));
                Assert.True(ExpectingMessage(() => TypeRows(grid, new[] { 1.5, 0.2 })));
                Assert.Equal("0.5", grid.GridManager.GetCellText(grid.GridManager.GetRowHeaderCount(), 1)); // the refused point is not kept
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            var d = new T_ULFC_CS();
            Assert.True(DBAdapter.GetDocPoint().stagAdapter.GetUlfc(DBAdapter.GetDocPoint().stagAdapter.GetUlfcKey("U2"), d));
            Assert.Equal(new[] { 0.5 }, d.aXValue);
        }

        [Fact]
        public void BaseFunctionRefusesAnEmptyOrTakenNameAndModifiesTheSelectedOne()
        {
            Run<CymeVio.BaseFunction>("TUNNEL", "FUNCTION", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "edgFuncGrid");
                TypeRows(grid, new[] { 0.0, 1.0 });
                Button add = Find<Button>(dlg, "btnAdd");
                Assert.True(PressExpectingMessage(add)); // no name
                Find<TextBox>(dlg, "txtName").Text = "F1";
                Assert.False(PressExpectingMessage(add));
                Assert.False(PressExpectingMessage(add)); // taken: the adapter keeps one
                Find<ListView>(dlg, "lstFunction").Items[0].Selected = true;
                Find<TextBox>(dlg, "txtName").Text = "F2";
                TypeCell(grid, 1, 2, "4");
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            Assert.Equal(1, db.bndrAdapter.GetFuntKeyList(out keys));
            var d = new T_FUNT_CS();
            Assert.True(db.bndrAdapter.GetFunt(keys[0], d));
            Assert.Equal("F2", d.strName);
            Assert.Equal(new[] { 4.0 }, d.aValue);
        }

        [Fact]
        public void SpringFunctionRefusesATakenNameAndAWrongNumber()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SHEARSPRINGFUNCTION");
                TextBox name = dlg.Controls.OfType<TextBox>().Single();
                var fields = All<CymeVio.RecordFieldGrid>(dlg).Single();
                Button add = ButtonByText(dlg, "IDS_ADD");
                name.Text = "SS1";
                Assert.False(PressExpectingMessage(add));
                Assert.True(PressExpectingMessage(add));
                name.Text = "SS2";
                TypeCell(fields, 1, 2, "x");
                Assert.True(PressExpectingMessage(add));
                dlg.Close();
            }
            uint[] keys;
            Assert.Equal(1, DBAdapter.GetDocPoint().attrAdapter.GetSsftKeyList(out keys));
        }

        [Fact]
        public void ShansepFunctionOpenedOnAFunctionKeepsItsTableType()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var f = new T_SHFC_CS { strName = "OCR", nType = 1 };
            f.aData.Add(new T_SHFC_BASE_CS { dCol1 = 0, dCol2 = 1.5 });
            Assert.True(db.attrAdapter.AddShfc(f));
            uint key = db.attrAdapter.GetShfcKey("OCR");
            using (var main = new MainWindow())
            {
                main.Show();
                PositionEdit posi = null;
                MEditUnit msg = null;
                Driver.WhileOpen<CymeVio.ShansepFunction>(() => CymeVio.CommandHandler.OnCommand(main, "SHANSEPFUNCTION", key, null, ref posi, ref msg, System.Drawing.Point.Empty), dlg =>
                {
                    Assert.Equal("OCR", Find<TextBox>(dlg, "txtName").Text);
                    TypeRows(Find<MIDASGridPreComponent>(dlg, "edgFuncGrid"), new[] { 0.0, 2.0 });
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnModify")));
                });
            }
            var d = new T_SHFC_CS();
            Assert.True(db.attrAdapter.GetShfc(key, d));
            Assert.Equal(1, d.nType);
            Assert.Equal(new[] { 2.0 }, d.aData.Select(p => p.dCol2));
        }

        [Fact]
        public void UnsaturatedFunctionListModifiesAndDeletesTheSelected()
        {
            Run<CymeVio.UspfListForm>("SEEPAGE", "UNSATURATEDPROPFUNCLIST", list =>
            {
                ListView items = Find<ListView>(list, "lstItem");
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnAdd").PerformClick(), dlg => TypeUnsaturated(dlg, "Clay"));
                items.Items[0].Selected = true;
                Driver.WhileOpen<CymeVio.UnsaturatedPropFunc>(() => Find<Button>(list, "btnModify").PerformClick(), dlg =>
                {
                    Assert.Equal("Clay", Find<ComboBox>(dlg, "cmbFuncName").Text);
                    Find<Control>(dlg, "txtScaleFactor").Text = "3";
                    Find<Button>(dlg, "btnOk").PerformClick();
                });
                Assert.Equal(1, items.Items.Count);
                uint key = DBAdapter.GetDocPoint().attrAdapter.GetUspfKey("Clay");
                var d = new T_USPF_CS();
                Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetUspf(key, d));
                Assert.Equal(3.0, d.dScaleFactor);
                items.Items[0].Selected = false;
                Assert.True(PressExpectingMessage(Find<Button>(list, "btnDelete"))); // nothing selected
                items.Items[0].Selected = true;
                Assert.False(PressExpectingMessage(Find<Button>(list, "btnDelete")));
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
                Find<RadioButton>(dlg, "rdoConstant").Checked = true;
                Find<Control>(dlg, "edtConstant").Text = "0.85";
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                var d = new T_EPFC_CS();
                DBAdapter db = DBAdapter.GetDocPoint();
                Assert.True(db.attrAdapter.GetEpfc(db.attrAdapter.GetEpfcKey("E0"), d));
                Assert.Equal(0, d.nUseOpt);
                Assert.Equal(0.85, d.dXValueAll);
                ListView list = Find<ListView>(dlg, "lstFunction");
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnDelete"))); // nothing selected
                list.Items[0].Selected = true;
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnDelete")));
                Assert.Equal(0, list.Items.Count);
            });
            uint[] keys;
            Assert.Equal(0, DBAdapter.GetDocPoint().attrAdapter.GetEpfcKeyList(out keys));
        }
    }
}
