/*
 * Tests of the dynamic-analysis dialogs. Each test opens a project for a module, either by itself
 * or through Ui.Run, and drives a dialog as a user would: modal dialogs through Driver.WhileOpen,
 * modeless ones through Ui.Open. It then reads the stored record back through the adapters of
 * DBAdapter.GetDocPoint. Some records are first added straight through the adapters with AddThfc,
 * so that a dialog has a function to offer or a function in use to refuse. The checks rely on
 * GetDocPoint returning the model the dialog wrote to, so it is called after OpenProject.
 */
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_dyna;
using GTS2D_tb;
using MAF.UI.Forms.Grid;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class DynaJobTests
    {
        /// <summary>
        /// Stores a two-point function, (0,0) then (1,1), of the given analysis type without any
        /// dialog. It returns the key the adapter writes into key. If the adapter refuses the
        /// record, the assert fails the test at once.
        /// </summary>
        private static uint AddThfc(DBAdapter db, string name, int analType)
        {
            var f = new T_THFC_CS { strName = name, nAnalType = analType };
            f.aTime.AddRange(new[] { 0.0, 1.0 });
            f.aValue.AddRange(new[] { 0.0, 1.0 });
            uint key = 0;
            Assert.True(db.dynaAdapter.AddThfc(f, ref key));
            return key;
        }

        [Fact]
        public void TimeHistoryFunctionStoresTypedPoints()
        {
            Run<THFunctionForm>("DYNAMIC", "THFUNCTION", dlg =>
            {
                TypeName(dlg, "Wave1");
                // The index chosen here turns up as the stored value type: the check on nValueType
                // below expects 1.
                All<KeyComboBox>(dlg)[0].SelectedIndex = 1; // force
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                // Typing starts at row r because the grid's first rows are header rows, so r is
                // the first data row. Columns 1 and 2 hold time and value, as the checks on aTime
                // and aValue show.
                int r = grid.GridManager.GetRowHeaderCount();
                TypeCell(grid, r, 1, "0"); TypeCell(grid, r, 2, "0.5");
                TypeCell(grid, r + 1, 1, "0.2"); TypeCell(grid, r + 1, 2, "-1.5");
                // Add must raise no message box, since a box means the dialog refused the input.
                // The record is only read after the dialog has closed.
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.dynaAdapter.GetThfcKeyList(out keys);
            var d = new T_THFC_CS();
            // Single fails unless exactly one function was stored, so a second Add or a leftover
            // record would also fail the test.
            Assert.True(db.dynaAdapter.GetThfc(keys.Single(), d));
            Assert.Equal("Wave1", d.strName);
            Assert.Equal(0, d.nAnalType);
            Assert.Equal(1, d.nValueType);
            Assert.Equal(new[] { 0.0, 0.2 }, d.aTime);
            Assert.Equal(new[] { 0.5, -1.5 }, d.aValue);
        }

        [Fact]
        public void TimeHistoryLoadCaseStoresTypedTimes()
        {
            Run<THLoadSetForm>("DYNAMIC", "THLOADSET", dlg =>
            {
                TypeName(dlg, "EQ");
                // The type is chosen by key, not by index, so the order of the combo's items does
                // not matter.
                All<KeyComboBox>(dlg)[0].SelectedKey = (uint)D_ANLD_LC_TYPE.WAVE;
                // All finds controls depth-first in Controls order, so the indices follow the
                // dialog's layout. Going by the checks below, 0 is the end time, 1 the time
                // increment and 2 the output step.
                UnitText[] numbers = All<UnitText>(dlg);
                numbers[0].Text = "20";
                numbers[1].Text = "0.01";
                numbers[2].Text = "5";
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            // The keys are listed only for the WAVE type, so this also checks that the case was
            // stored under the type that was picked.
            db.dynaAdapter.GetThlcKeyListByAnalType((int)D_ANLD_LC_TYPE.WAVE, out keys);
            var d = new T_THLC_CS();
            Assert.True(db.dynaAdapter.GetThlc(keys.Single(), d));
            Assert.Equal("EQ", d.strName);
            Assert.Equal((int)D_ANLD_LC_TYPE.WAVE, d.nAnalType);
            Assert.Equal(20.0, d.dEndTime);
            Assert.Equal(0.01, d.dTimeInc);
            Assert.Equal(5, d.nOutStep);
        }

        [Fact]
        public void GroundAccelerationInFlipStoresAFlipRecord()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two functions are added: one of the FLIP analysis type and one of type 0. The combo
            // must offer only the first.
            uint wave = AddThfc(db, "FlipWave", (int)METHOD_TYPE.FLIP);
            AddThfc(db, "DynaWave", 0);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FLIPGoundAccelerationForm>(() => main.ExecuteCommand("GROUNDACCELERATIONLOAD"), dlg =>
                {
                    TypeName(dlg, "GA1");
                    KeyComboBox funcX = All<KeyComboBox>(dlg)[0];
                    // The first item is skipped, and the rest must be exactly the FLIP function,
                    // so the function of type 0 must be filtered out.
                    Assert.Equal(new[] { "FlipWave" }, funcX.Items.Cast<KeyItem>().Skip(1).Select(i => i.Name));
                    funcX.SelectedKey = wave;
                    All<UnitText>(dlg)[0].Text = "2";
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
            }
            uint[] keys;
            db.dynaAdapter.GetFtgaKeyList(out keys);
            string name = "";
            var d = new T_FTGA_CS();
            // The ground acceleration's name comes back separately through the ref argument, not
            // inside the record.
            Assert.True(db.dynaAdapter.GetFtga(keys.Single(), ref name, d));
            Assert.Equal("GA1", name);
            Assert.Equal((int)METHOD_TYPE.FLIP, d.nAnalType);
            Assert.Equal(wave, d.FuncXK);
            Assert.Equal(2.0, d.dScaleX);
        }

        [Fact]
        public void NodeOutputSetStoresTypedNodes()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODEOUTSET");
                try
                {
                    TypeName(dlg, "Top");
                    // Checking the select button puts the dialog into picking, so the keys typed
                    // on the command line next, separated by a space, become its picked nodes.
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute(a + " " + b);
                    All<KeyComboBox>(dlg)[0].SelectedKey = (uint)D_NOUT_TYPE._ACCL;
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                }
                finally { dlg.Close(); }
            }
            uint[] keys;
            db.stagAdapter.GetNoutKeyList(out keys);
            var d = new T_NOUT_CS();
            Assert.True(db.stagAdapter.GetNout(keys.Single(), d));
            Assert.Equal("Top", d.strName);
            // The nodes must be stored in the order they were typed, a then b.
            Assert.Equal(new[] { a, b }, d.aNodeK);
            Assert.Equal((uint)D_NOUT_TYPE._ACCL, d.nType);
        }

        [Fact]
        public void ReviewBoundaryTableWritesAnEditedRowBack()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint bset = 0, key;
            Assert.True(db.bndrAdapter.AddBset("B1", "", 0, ref bset));
            // One boundary set, B1, and one boundary row on node a. The row's key is read back so
            // that the edit below can be checked against the same key.
            Assert.True(db.bndrAdapter.AddRebn(new System.Collections.Generic.List<uint> { a },
                new T_REBN_CS { BsetK = bset, nObjectType = CTCtrlNodeCurvObjectType.V_FE_NODE }, "B1"));
            uint[] keys;
            db.bndrAdapter.GetRebnKeyList(out keys);
            key = keys.Single();
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("REVIEWBOUNDARYTABLE");
                var form = (PreTableForm)MFormBase.FindFormByName("REVIEWBOUNDARYTABLE");
                Assert.NotNull(form);
                try
                {
                    var grid = form.TableCtrl.GetGrid(ReviewBoundaryTableSchema.ID_FE);
                    // Types node b into the node column of the FE grid's first data row. The table
                    // must write the edit back to the existing row, not add a new one.
                    TypeCell(grid, grid.GridManager.GetRowHeaderCount(), grid.GridManager.ColNameToColIndex(ReviewBoundaryFETableSchema.STR_NODE), b.ToString());
                }
                finally { form.Close(); }
            }
            var back = new T_REBN_CS();
            uint objK = 0;
            // GetRebn returns the row's object key through objK. After the edit it must be b, and
            // the set must be unchanged.
            Assert.True(db.bndrAdapter.GetRebn(key, back, ref objK));
            Assert.Equal(b, objK);
            Assert.Equal(bset, back.BsetK);
        }

        [Fact]
        public void FunctionRulesRefuseAnEmptyNameTooFewPointsAndDeletingAUsedFunction()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint used = AddThfc(db, "Used", 0);
            // The ground acceleration points at the function through FuncXK, which puts "Used" in
            // use, so the dialog must refuse to delete it.
            var ga = new T_FTGA_CS { FuncXK = used, ThlcK = 1 };
            uint gaKey = 0;
            Assert.True(db.dynaAdapter.AddFtga("GA", ga, ref gaKey));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<THFunctionForm>(() => main.ExecuteCommand("THFUNCTION"), dlg =>
                {
                    Button add = ButtonByText(dlg, "IDS_ADD");
                    // A name of blanks only must count as no name: a message box is expected and
                    // nothing is added.
                    TypeName(dlg, "  ");
                    Assert.True(PressExpectingMessage(add));
                    // The name of the existing function must be refused as a duplicate.
                    TypeName(dlg, "Used");
                    Assert.True(PressExpectingMessage(add));
                    var list = dlg.Controls.OfType<ListBox>().Single();
                    // Index 0 selects the only listed function, "Used", and deleting it must be
                    // refused with a message.
                    list.SelectedIndex = 0;
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_DEL")));
                    TypeName(dlg, "OnePoint");
                    var grid = All<MIDASGridPreComponent>(dlg).Single();
                    // All rows are cleared before one point is typed. A function of a single point
                    // must be refused.
                    grid.GridManager.DeleteAllRecords();
                    int r = grid.GridManager.GetRowHeaderCount();
                    TypeCell(grid, r, 1, "0"); TypeCell(grid, r, 2, "1");
                    Assert.True(PressExpectingMessage(add));
                });
            }
            uint[] keys;
            db.dynaAdapter.GetThfcKeyList(out keys);
            // Only the function added at the start is left: none of the refused adds stored
            // anything, and the refused delete kept it.
            Assert.Equal(new[] { used }, keys);
        }
    }
}
