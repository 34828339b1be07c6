/*
 * Checks one fault per test across the DYNAMIC, FLIP and LIQCA dialogs. Each test opens a fresh
 * project, adds any records it needs straight through the adapters, drives the dialog as a user
 * would through the Ui helpers, and then reads the model or the dialog's controls. Message boxes
 * are either counted with CountingMessages, which closes each box, or an add that must succeed is
 * pressed without any answer prepared.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Faults met as a new user of DYNAMIC, FLIP, LIQCA and SOILFLUK.</summary>
    public class DynamicFlipLiqcaSoilflukJobTests
    {
        // A DYNAMIC time-history (DNTH) case offers the time-history load cases and keeps the ones its
        // "All Load Set" button activates.
        [Fact]
        public void TimeHistoryCaseTakesTheTimeHistoryLoadCases()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // PileMesh adds a mesh to the model, so the btnAllMesh button pressed below has a mesh
            // to activate.
            AnalysisJobTests.PileMesh(db);
            uint thlc = 0;
            // One time-history load case of type DYNL. The case saved by the dialog must name
            // exactly this key among its active cases.
            Assert.True(db.dynaAdapter.AddThlc(new T_THLC_CS { strName = "EQ", nAnalType = (int)D_ANLD_LC_TYPE.DYNL, dEndTime = 10, dTimeInc = 0.01, nOutStep = 1 }, ref thlc));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "TH";
                    // SetCurrentSelByKey returns false when the combo has no such key, so the
                    // assert also checks that DNTH is offered.
                    Assert.True(Find<MComboBoxStrNData>(dlg, "cmbAnalCase").SetCurrentSelByKey((uint)D_ANAL_TYPE._DNTH));
                    Find<Button>(dlg, "btnAllMesh").PerformClick();
                    Find<Button>(dlg, "btnAllLset").PerformClick();
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            uint[] keys;
            db.stagAdapter.GetAcasKeyList(out keys);
            var a = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(keys.Single(), a));
            Assert.Equal((int)D_ANAL_TYPE._DNTH, a.nAnalysisType);
            // aActiveThlcK is compared as an array: the only load case must be the one that
            // btnAllLset activated.
            Assert.Equal(new[] { thlc }, a.aActiveThlcK.ToArray());
        }

        // FLIP's joint element dialog shows its pick button's caption, not the designer's text key.
        [Fact]
        public void JointElementPickButtonShowsItsCaption()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "JOINTELEMENT");
                // The button's text must be the string TM._LS returns for the id, not the id
                // itself.
                try { Assert.Equal(TM._LS("IDS_ADP_SELECBTN_SELC_NAME_"), Find<SelectButton>(dlg, "btnSelectObjects").Text); }
                finally { dlg.Close(); }
            }
        }

        // A new FLIP analysis set opens with its analysis type shown picked (the connection analysis it is saved as).
        [Fact]
        public void NewFlipAnalysisSetShowsTheTypeItIsSavedAs()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // An analysis case of the FLIP static type is added, so the model has a case when the
            // set form opens.
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Init", nAnalysisType = (int)D_ANAL_TYPE._FLIP_STC }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
                {
                    // The connection radio button must already be checked on opening, before
                    // anything is typed.
                    Assert.True(Find<RadioButton>(dlg, "rdoConnection").Checked);
                    Find<Control>(dlg, "txtName").Text = "Set A";
                    // Adding the set must raise no message box. CountingMessages closes and counts
                    // any box that does come.
                    Assert.Equal(0, CountingMessages(() => Find<Button>(dlg, "btnAdd").PerformClick()));
                });
            }
            var set = new T_ASET_CS();
            Assert.True(db.stagAdapter.GetAset(db.stagAdapter.GetAsetKey("Set A"), set));
            // GetAsetKey finds the set by the name typed, and its stored type must be the
            // connection type that the radio button showed.
            Assert.Equal((uint)D_ASET_TYPE.ASET_CONNECTION, set.nAnalSetType);
        }

        // LIQCA structural property: a LIQC beam whose a3 fails its check (Nonlinear ticked, a3 left 0) is neither added nor
        // modified; the range message is the only answer.
        [Fact]
        public void LiqcaBeamWhoseA3FailsItsCheckIsNeitherAddedNorModified()
        {
            Run<StructuralPropertyLiqcaForm>("LIQCA", "STRUCTURALPROPERTY", dlg =>
            {
                var grid = All<StructuralPropertyLiqcaGrid>(dlg).Single();
                var list = Find<ListView>(dlg, "lstAttr");
                // Pressing Space on row 6, column 1 toggles the Nonlinear box, so each call flips
                // it. Here that means ticked, then cleared at the second call, then ticked again
                // at the third.
                System.Action tickNonlinear = () => GridInputJobTests.Press(grid, 6, 1, Keys.Space);
                Find<TextBox>(dlg, "txtName").Text = "Bad";
                tickNonlinear();
                // With Nonlinear ticked and a3 left 0, Add must raise exactly one message: the
                // range message.
                Assert.Equal(1, CountingMessages(() => Find<Button>(dlg, "btnAdd").PerformClick()));
                Assert.Empty(list.Items);
                // Key 1 is the key the first added property gets, as GetSpro(1) finding "Beam"
                // below shows, so nothing may exist under it yet.
                Assert.False(DBAdapter.GetDocPoint().attrAdapter.ExistSpro(1));

                // The second toggle clears Nonlinear, so "Beam" passes the check and is added.
                tickNonlinear();
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                Find<Button>(dlg, "btnAdd").PerformClick();
                list.Items[0].Selected = true;
                Find<TextBox>(dlg, "txtName").Text = "Renamed";
                tickNonlinear();
                // Modify with Nonlinear ticked again must also raise exactly one message and leave
                // the stored beam as it was.
                Assert.Equal(1, CountingMessages(() => Find<Button>(dlg, "btnModify").PerformClick()));
            });
            var attr = DBAdapter.GetDocPoint().attrAdapter;
            var d = new T_SPRO_D_CS();
            var b = new T_SPRO_LIQCA_BEAM_CS();
            Assert.True(attr.GetSpro(1, d));
            Assert.True(attr.GetSproLiqcaBeam(1, b));
            Assert.Equal("Beam", d.strName);
            // The stored record keeps both the old name and the cleared Nonlinear flag, so the
            // refused Modify wrote nothing.
            Assert.False(b.bNonlinear);
        }

        // LIQCA ground material: a model's blank separator row shows none of the label the model shown before had there.
        [Fact]
        public void LiqcaGroundMaterialSeparatorRowsStayBlankAfterAnotherModel()
        {
            Run<GroundMaterialLiqca>("LIQCA", "GROUNDMATERIAL", dlg =>
            {
                var combo = Find<MComboBoxStrNData>(dlg, "cmbModelType");
                var grid = All<GroundMaterialLiqcaDBGrid>(dlg).Single();
                // Each model switch redraws the grid's labels. Rows 10 and 15 must be blank in the
                // model shown second, whatever the previous model had there.
                Assert.True(combo.SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_SDMDL));
                Assert.True(combo.SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_ELMDL));
                Assert.Equal("", grid.Model[10, 1].Text);
                Assert.True(combo.SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_ROMDL));
                Assert.True(combo.SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_SDMDL));
                Assert.Equal("", grid.Model[15, 1].Text);
            });
        }
    }
}
