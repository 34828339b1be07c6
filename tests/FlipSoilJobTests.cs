/*
 * Runs commands of the FLIP, LIQCA, CONSOLIDATION, SOILFLUK and SOILDESIGN projects end to end.
 * Each test opens a project, seeds records through DBAdapter, drives one dialog as a user would,
 * then reads the stored records back through the adapters. Selections are made by checking a
 * dialog's SelectButton and then executing keys on the main window's command line. Ground, MeshKey
 * and AcasKey create or find records by name. Tick and Drag reach protected WinForms event methods
 * by reflection to stand in for mouse actions that have no public trigger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Syncfusion.Windows.Forms.Tools;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class FlipSoilJobTests
    {
        // A 2 x 2 grid of unit quads over (0,0)-(2,2) in the named mesh set.
        private static uint Ground(DBAdapter db, string name)
        {
            // The four corners go in as an x list and a z list, taken in order around the square.
            // The mesh set is named so that MeshKey can find its key afterwards, and a failed
            // generation fails the test here.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 2, 2 }, 0, 1, 1, 0, 0, name, true, false, false));
            return MeshKey(db, name);
        }

        private static uint MeshKey(DBAdapter db, string name)
        {
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            // A fresh T_MESH_CS is filled for each key and compared by name, and the first match
            // wins. FirstOrDefault gives 0 when no mesh set has the name, which is what the
            // Assert.NotEqual(0u, ...) checks rely on to prove that a set was created.
            return keys.FirstOrDefault(k => { var m = new T_MESH_CS(); db.meshAdapter.GetMesh(k, m); return m.strName == name; });
        }

        private static uint AcasKey(DBAdapter db, string name)
        {
            uint[] keys;
            db.stagAdapter.GetAcasKeyList(out keys);
            var a = new T_ACAS_CS();
            // One T_ACAS_CS is refilled for each key, and its name is compared only when GetAcas
            // succeeds. First throws when no case has the name, which fails the calling test.
            return keys.First(k => db.stagAdapter.GetAcas(k, a) && a.strName == name);
        }

        [Fact]
        public void JointElementInFlipJoinsTheTypedNodesWithTheJointProperty()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The property is added under key 3, the number typed into the dialog's property box
            // below, and is given the joint element type.
            Assert.True(db.attrAdapter.AddSpro(3, new T_SPRO_D_CS { strName = "Joint", nElemType = (uint)D_SPRO_TYPE.SPRO_JOINT }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "JOINTELEMENT");
                // With method index 2 the object pick takes node keys, so both nodes are typed
                // together as one command line entry.
                Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 2;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Find<Control>(dlg, "edtAttr").Text = "3";
                Find<Control>(dlg, "cmbMeshSet").Text = "Joints";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // Single requires that Apply made exactly one joint element, and it carries the typed
            // property key.
            T_ELEM_CS j = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT).Single();
            Assert.Equal(3u, j.SproK);
            // The node keys are sorted because only the pair is checked, not its order.
            Assert.Equal(new[] { a, b }, j.aNodeK.OrderBy(k => k).ToArray());
            Assert.NotEqual(0u, MeshKey(db, "Joints"));
        }

        [Fact]
        public void SpringDamperJoinsTheTwoTypedNodesWithTheDamperProperty()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Key 4 is the damper property whose number is typed into the dialog below.
            Assert.True(db.attrAdapter.AddSpro(4, new T_SPRO_D_CS { strName = "Dash", nElemType = (uint)D_SPRO_TYPE.DAMPER_LINEAR }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0, 1, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SPRINGDAMPERELEMENT");
                Find<RadioButton>(dlg, "rdoDamper").Checked = true;
                Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<SelectButton>(dlg, "btnSelectNode2").Checked = true;
                main.CommandLine.Execute(b.ToString());
                Find<Control>(dlg, "edtAttr").Text = "4";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS s = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_SPRING).Single();
            Assert.Equal(4u, s.SproK);
            // Unlike the joint check, order matters here: the node picked with the first button
            // must come first.
            Assert.Equal(new[] { a, b }, s.aNodeK.ToArray());
        }

        [Fact]
        public void ViscousBoundaryInFlipLinesTheSidesAndBaseOfThePickedMeshWithTheTypedBaseWaves()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint ground = Ground(db, "Ground");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "VISCOUSBOUNDARYELEMENT");
                Find<SelectButton>(dlg, "btnSelectMeshSet").Checked = true;
                // The ground mesh set is picked by its key, typed on the command line.
                main.CommandLine.Execute(ground.ToString());
                Find<CheckBox>(dlg, "chkSideVBound").Checked = true;
                Find<Control>(dlg, "cmbSideVBoundMeshSet").Text = "Sides";
                Find<CheckBox>(dlg, "chkBaseVBound").Checked = true;
                // The typed values are checked below as the property's dSSpeed (250) and dDepth
                // (1.5).
                Find<Control>(dlg, "edtVs").Text = "250";
                Find<Control>(dlg, "edtWidth").Text = "1.5";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // two sides of two edges each, and the two base edges
            T_ELEM_CS[] vb = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND);
            // The 2 x 2 ground has two element edges on each side and two on the base, giving 4 +
            // 2 = 6 boundary elements.
            Assert.Equal(6, vb.Length);
            // Exactly one non-zero property key may appear among them. It is carried by two
            // elements, matching the two base edges, and it holds the typed wave values.
            uint spro = vb.Select(e => e.SproK).Distinct().Single(k => k != 0);
            Assert.Equal(2, vb.Count(e => e.SproK == spro));
            var wave = new T_SPRO_FLIP_VBOUND_CS();
            Assert.True(db.attrAdapter.GetSproFlipVBound(spro, wave));
            Assert.Equal(250, wave.dSSpeed, 6);
            Assert.Equal(1.5, wave.dDepth, 6);
            var sides = new T_MESH_CS();
            Assert.True(db.meshAdapter.GetMesh(MeshKey(db, "Sides"), sides));
            // The side elements go to the mesh set named in the dialog, and its four members match
            // the four side edges.
            Assert.Equal(4, sides.aElemK.Count);
            // The base elements get a mesh set of their own, whose name comes from a localized
            // resource string; it is looked up here the same way.
            Assert.NotEqual(0u, MeshKey(db, TM._LS("IDS_CMD_FLIP_BASE_VBOUND_SHORT")));
        }

        [Fact]
        public void PileGroundSpringTiesEachTypedPileNodeToTheNearestGroundNode()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Ground(db, "Ground");
            // Worked case: p1 at (1.1, 0.9) is about 0.14 from ground node (1, 1) and about 0.91
            // from (1, 0) and (2, 1), so it must tie to (1, 1). p2 at (1.1, 0.1) likewise ties to
            // (1, 0).
            uint p1 = db.meshAdapter.AddNode(1.1, 0.9, "Pile");
            uint p2 = db.meshAdapter.AddNode(1.1, 0.1, "Pile");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PILEGROUNDSPRING");
                // Create method index 1 takes typed pile nodes, and both are entered in one
                // command line.
                Find<ComboBox>(dlg, "cmbCreateMethod").SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelect").Checked = true;
                main.CommandLine.Execute(p1 + " " + p2);
                Find<Control>(dlg, "cmbMeshSet").Text = "PGS";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            var n = new T_NODE_CS();
            // Each spring is keyed by its first node, the pile node, and mapped to the x and z of
            // its other node. The shared T_NODE_CS is read before each array is built, and
            // ToDictionary throws if a pile node has two springs.
            var ends = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_PGSPRING).ToDictionary(e => e.aNodeK[0], e => { db.meshAdapter.GetNode(e.aNodeK[1], n); return new[] { n.x, n.z }; });
            Assert.Equal(new[] { 1.0, 1.0 }, ends[p1]);
            Assert.Equal(new[] { 1.0, 0.0 }, ends[p2]);
        }

        [Fact]
        public void MpcTiesTheTypedSlavesToThePrimaryNodeUnderAPropertyOfTheTypedFreedoms()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MPC");
                // The first pick sets the primary node and the second takes the slaves, so a is
                // entered alone and b and c together.
                Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<SelectButton>(dlg, "btnSelectNode2").Checked = true;
                main.CommandLine.Execute(b + " " + c);
                Find<Control>(dlg, "cmbMeshSet").Text = "Tie";
                Find<Control>(dlg, "txtMPCName").Text = "Fixed X";
                Find<CheckBox>(dlg, "chkDX").Checked = true;
                // Only the x displacement and P freedoms are ticked, and the check below confirms
                // that DZ and RY stay off.
                Find<CheckBox>(dlg, "chkP").Checked = true;
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS[] mpc = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC);
            // All elements share one property, so the first element's key is used to read it. The
            // Assert.All below confirms the sharing and that a is always the first node.
            uint spro = mpc.First().SproK;
            var d = new T_SPRO_D_CS();
            Assert.True(db.attrAdapter.GetSpro(spro, d));
            Assert.Equal("Fixed X", d.strName);
            var dof = new T_SPRO_FLIP_MPC_CS();
            Assert.True(db.attrAdapter.GetSproFlipMpc(spro, dof));
            Assert.True(dof.bDX && dof.bP && !dof.bDZ && !dof.bRY);
            Assert.All(mpc, e => { Assert.Equal(a, e.aNodeK[0]); Assert.Equal(spro, e.SproK); });
            // One element is made per slave, and sorting makes the check independent of creation
            // order.
            Assert.Equal(new[] { b, c }, mpc.Select(e => e.aNodeK[1]).OrderBy(k => k).ToArray());
            Assert.NotEqual(0u, MeshKey(db, "Tie"));
        }

        [Fact]
        public void RunAnalysisFlipAddsASetStartingFromThePickedStaticCase()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // One dynamic and one static FLIP case exist, so the static start combo shows whether
            // the dialog filters the cases by type.
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Dyn", nAnalysisType = (int)D_ANAL_TYPE.ANAL_DYNA_FLIP }));
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Init", nAnalysisType = (int)D_ANAL_TYPE.ANAL_STC_FLIP }));
            uint init = AcasKey(db, "Init");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "Set A";
                    Find<RadioButton>(dlg, "rdoLiquefaction").Checked = true;
                    Find<RadioButton>(dlg, "rdoStatic").Checked = true;
                    var cases = Find<AcasComboBox>(dlg, "cmbStcAcas");
                    // Only the static case may be listed; GetItemText gives the text that each
                    // item shows.
                    Assert.Equal(new[] { "Init" }, cases.Items.Cast<object>().Select(cases.GetItemText));
                    Assert.True(cases.SetCurrentSelByKey(init));
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    Assert.Equal(1, Find<ListView>(dlg, "lstAset").Items.Count);
                });
            }
            var set = new T_ASET_CS();
            Assert.True(db.stagAdapter.GetAset(db.stagAdapter.GetAsetKey("Set A"), set));
            Assert.Equal((uint)D_ASET_TYPE.ASET_LIQUEFACTION, set.nAnalSetType);
            // The stored set holds exactly one entry, and its case is the picked static start.
            Assert.Equal(init, set.aData.Single().AcasK);
        }

        [Fact]
        public void RunAnalysisLiqcaAddsAStaticSetWithARestartCaseAndRunsIt()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Self weight", nAnalysisType = (int)D_ANAL_TYPE._LIQC_STC }));
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Quake", nAnalysisType = (int)D_ANAL_TYPE._LIQC_DYN }));
            // The start time is taken one second early so that a result file written within the
            // same second still passes the timestamp check at the end.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AnalysisSetLiqca>(() => main.ExecuteCommand("RUNANALYSISLIQCA"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "L1";
                    Assert.True(Find<AcasComboBox>(dlg, "cmbStcAcas").SetCurrentSelByKey(AcasKey(db, "Self weight")));
                    // Tick is used rather than setting Checked, so the check box's Click handlers
                    // run as they would for a user.
                    Tick(Find<CheckBox>(dlg, "chkRestart1"));
                    Assert.True(Find<AcasComboBox>(dlg, "cmbDynAcas").SetCurrentSelByKey(AcasKey(db, "Quake")));
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    Assert.Equal(1, Find<ListView>(dlg, "lstAset").Items.Count);
                    Find<Button>(dlg, "btnAnaysis").PerformClick();
                });
            }
            var set = new T_ASET_CS();
            uint key = db.stagAdapter.GetAsetKey("L1");
            Assert.True(db.stagAdapter.GetAset(key, set));
            Assert.Equal(1u, set.nAnalSetType);
            // The static case comes first and the dynamic restart case second, in that order.
            Assert.Equal(new[] { AcasKey(db, "Self weight"), AcasKey(db, "Quake") }, set.aData.Select(b => b.AcasK));
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // Running the set must have written its result file, DALBETEC_<set key>.gres, in the
            // database folder at or after the start time.
            Assert.True(System.IO.File.GetLastWriteTimeUtc(System.IO.Path.Combine(folder, "DALBETEC_" + key + ".gres")) >= start);
        }

        // A user's click on a check box: it toggles and raises Click.
        internal static void Tick(CheckBox box)
        {
            // OnClick is protected, so it is reached by reflection. The MethodInfo comes from
            // Control, but Invoke dispatches virtually, so CheckBox's own override runs: it
            // toggles the box when AutoCheck is on and then raises Click.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ReplaceInConsolidationTakesTheTypedFacesAndClearsThemForTheNext()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A replacement-model material must exist so that the dialog's attribute list has an
            // entry at index 0.
            Assert.True(db.attrAdapter.AddGmatBaseByModel(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Sand mat", nModel = (uint)D_GMAT_MODEL.REP_MAT } }));
            using (var main = new MainWindow())
            {
                main.Show();
                // Two triangles cover the 4 x 2 rectangle. As the first faces of the fresh
                // project, they are the keys 1 and 2 typed below.
                Surface(main, "0,0", "4,0", "4,2");
                Surface(main, "0,0", "4,2", "0,2");
                Form dlg = Open(main, "REPLACE");
                try
                {
                    var faces = Find<SelectButton>(dlg, "btnSelectSurface");
                    faces.Checked = true;
                    main.CommandLine.Execute("1 2");
                    Find<ComboBox>(dlg, "cmbAttr").SelectedIndex = 0;
                    Find<Control>(dlg, "cmbBndrSet").Text = "";
                    // With an empty boundary set name, Apply must refuse, and the two picked faces
                    // stay selected for another try.
                    Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                    Assert.Equal(2, faces.GetSelectedKeyList().Count);
                    Find<Control>(dlg, "cmbBndrSet").Text = "Replace";
                    // With a set name, Apply goes through without a message and clears the face
                    // selection for the next use.
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                    Assert.Empty(faces.GetSelectedKeyList());
                }
                finally { dlg.Close(); }
            }
        }

        [Fact]
        public void SoilFlukMaterialAddsASoilFlukMaterial()
        {
            Run<SGroundMaterial>("SOILFLUK", "SOLIFLUKMATERIAL", dlg =>
            {
                TextBox[] boxes = All<TextBox>(dlg);
                // In an empty SOILFLUK project the id box offers 1, the key read back below. The
                // second text box holds the name.
                Assert.Equal("1", boxes[0].Text);
                boxes[1].Text = "Clay";
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var b = new T_GMAT_BASE_CS();
            // The detail record only receives data here; the base record carries the name and
            // model that are checked.
            Assert.True(db.attrAdapter.GetGmatSoliFluk(1, b, new T_GMAT_MODEL_SOLIFLUK_CS()));
            Assert.Equal("Clay", b.strName);
            Assert.Equal((uint)D_GMAT_MODEL._SLFK, b.nModel);
        }

        [Fact]
        public void SoilFlukMaterialInSoilDesignAddsASoilFlukMaterialWithItsGridValues()
        {
            Run<SGroundMaterial>("SOILDESIGN", "SOLIFLUKMATERIAL", dlg =>
            {
                // The model combo must show the name that the attribute adapter gives for the soil
                // fluk model type.
                Assert.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._SLFK), All<ComboBox>(dlg).Select(c => c.Text));
                All<TextBox>(dlg)[1].Text = "Sand";
                // Row 8, column 2 of the parameter grid is the N0 cell, which is read back as dN0.
                TypeCell(All<SGMCommonParamGrid>(dlg).Single(), 8, 2, "12"); // N0
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var b = new T_GMAT_BASE_CS();
            var d = new T_GMAT_MODEL_SOLIFLUK_CS();
            Assert.True(db.attrAdapter.GetGmatSoliFluk(1, b, d));
            Assert.Equal("Sand", b.strName);
            Assert.Equal((uint)D_GMAT_MODEL._SLFK, b.nModel);
            Assert.Equal(12, d.dN0, 6);
        }

        [Fact]
        public void ModelAreaInSoilFlukKeepsTheTypedBoundaryAndGroundLines()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Three points make two curves, keys 1 and 2, that form the base, and the ground
                // line made next is curve 3.
                uint[] baseLine = Line(main, "0,-10", "20,-10", "40,-10");
                uint ground = Line(main, "0,0", "40,0").Single();
                Form dlg = Open(main, "MODELAREA");
                try
                {
                    Assert.IsType<AutoRegion>(dlg);
                    SelectButton[] picks = All<SelectButton>(dlg);
                    // The first pick button takes the base curves and the third takes the ground
                    // line; the second is left empty.
                    picks[0].Checked = true;
                    main.CommandLine.Execute(string.Join(" ", baseLine));
                    picks[2].Checked = true;
                    main.CommandLine.Execute(ground.ToString());
                    ButtonByText(dlg, "IDS_APPLY").PerformClick();
                }
                finally { dlg.Close(); }
            }
            var bl = new T_SBLN_CS();
            Assert.True(db.meshAdapter.GetSbln(bl));
            // The stored base must hold curves 1 and 2 in any order, and the ground layer must
            // hold only curve 3.
            Assert.Equal(new uint[] { 1, 2 }, bl.aCurvK.OrderBy(k => k).ToArray());
            var gl = new T_SLYR_CS();
            Assert.True(db.meshAdapter.GetSlyr(gl));
            Assert.Equal(new uint[] { 3 }, gl.aCurvK.ToArray());
        }

        [Fact]
        public void BorderLineAddsABorderCurveAtTheTypedXAcrossTheGeometry()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Only one sloping line exists, running from (0, 0) down to (30, -10).
                Line(main, "0,0", "30,-10");
                Form dlg = Open(main, "BORDERLINE");
                try
                {
                    Find<Control>(dlg, "txtX").Text = "12";
                    Find<Button>(dlg, "btnApply").PerformClick();
                }
                finally { dlg.Close(); }
            }
            uint[] keys;
            db.meshAdapter.GetSbdlKeyList(out keys);
            var d = new T_SBDL_CS();
            Assert.True(db.meshAdapter.GetSbdl(keys.Single(), d));
            Assert.Equal(12, d.X, 6);
            var curve = new T_CURV_CS();
            Assert.True(db.geomAdapter.GetCurv(d.CurvK, curve));
            T_PONT_CS[] ends = curve.aPontK.Select(k => { var p = new T_PONT_CS(); Assert.True(db.geomAdapter.GetPont(k, p)); return p; }).ToArray();
            Assert.All(ends, p => Assert.Equal(12, p.x, 6));
            // At x = 12 the line itself is at z = -4, yet the ends must be at -10 and 0. So the
            // border spans the full height of the geometry rather than stopping at the line.
            Assert.Equal(new[] { -10.0, 0.0 }, ends.Select(p => p.z).OrderBy(z => z));
        }

        [Fact]
        public void AnalysisBoundaryInSoilFlukStoresTwoBorderLinesPickedByTheirCurvesInTheChosenSet()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint bset = 0;
            // The set is created empty, and ref bset receives its key, which is used below to list
            // the set's boundaries.
            Assert.True(db.bndrAdapter.AddBset("Sides", "", 0, ref bset));
            uint[] borders;
            using (var main = new MainWindow())
            {
                main.Show();
                // BorderCurves supplies the border line keys used for both picks and for the
                // checks.
                borders = BorderCurves(main, db);
                Form dlg = Open(main, "ANALBNDR");
                try
                {
                    Find<ComboBox>(dlg, "cmbBndrSet").SelectedIndex = 0;
                    Find<SelectButton>(dlg, "btnSelectBase").Checked = true;
                    // The picks take curve keys, so each border line key is mapped to its curve
                    // with GetSbdlCurvK.
                    main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[0]).ToString());
                    Find<SelectButton>(dlg, "btnSelectPeek").Checked = true;
                    main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[1]).ToString());
                    Find<Control>(dlg, "txtPeek").Text = "2.5";
                    Find<Button>(dlg, "btnApply").PerformClick();
                }
                finally { dlg.Close(); }
            }
            var keys = new List<uint>();
            db.bndrAdapter.GetKeyByBsetSbnd(bset, keys);
            var d = new T_SBND_CS();
            Assert.True(db.bndrAdapter.GetSbnd(keys.Single(), d));
            Assert.Equal(borders[0], d.LeftSbdlK);
            Assert.Equal(borders[1], d.RightSbdlK);
            // The base pick is stored as the left border and the peek pick as the right one, with
            // the typed 2.5 as the right offset.
            Assert.Equal(2.5, d.dRightOffset, 6);
        }

        [Fact]
        public void SoilAnalysisCaseInSoilDesignAddsACaseOfTheChosenMethod()
        {
            Run<SoliAnalysisCase>("SOILDESIGN", "SOLIANALYSISCASE", dlg =>
            {
                Find<Control>(dlg, "txtName").Text = "Steel";
                // Index 2 must give the _SLFD_STEL analysis type and a _SLFD control record, both
                // checked below.
                Find<ComboBox>(dlg, "cmbAnalCase").SelectedIndex = 2;
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint key = AcasKey(db, "Steel");
            Assert.Equal(D_ANAL_TYPE._SLFD_STEL, db.stagAdapter.GetAnalType(key));
            var ctl = new T_ACTL_BASE_CS();
            Assert.True(db.stagAdapter.GetActlBase(key, ctl, null, null));
            Assert.Equal((uint)D_ACTL_TYPE._SLFD, ctl.nActlType);
        }

        [Fact]
        public void SoilAnalysisCaseInSoilDesignTakesTheConsolidationSetsAndTheDesignSafetyFactors()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Countermeasures of the methods the countermeasure dialog stores: 0 compaction, 1 consolidation.
            Assert.True(db.attrAdapter.AddPrev(1, new T_PREV_CS { strPrevSet = "Compact", iPrevType = 0 }));
            Assert.True(db.attrAdapter.AddPrev(2, new T_PREV_CS { strPrevSet = "Drain", iPrevType = 1 }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<SoliAnalysisCase>(() => main.ExecuteCommand("SOLIANALYSISCASE"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "Drains";
                    Find<ComboBox>(dlg, "cmbAnalCase").SelectedIndex = 1; // consolidation
                    var sets = Find<MTreeView>(dlg, "trvSetTree");
                    var used = Find<MTreeView>(dlg, "trvActivated");
                    MTreeNode node = sets.FindNode2(2, 2); // the dialog's node kinds: 2 a countermeasure, 8 an activated one
                    Assert.NotNull(node);
                    // The compaction countermeasure, key 1, must not be offered for a
                    // consolidation case.
                    Assert.Null(sets.FindNode2(2, 1));
                    // The node is also selected, as a user's press before a drag would do.
                    sets.SelectedNode = node;
                    Drag(sets, node, used);
                    // After the drop, the countermeasure shows in the activated tree under kind 8
                    // with the same key.
                    Assert.NotNull(used.FindNode2(8, 2));
                    Driver.WhileOpen<SoliAnalControl_Dgn>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        // The safety factor group must be enabled for this case type before its
                        // boxes are filled.
                        Assert.True(Find<GroupBox>(ctl, "grpFS").Enabled);
                        Find<UnitText>(ctl, "txtDepth").Text = "1.5";
                        Find<UnitText>(ctl, "txtActivity").Text = "1.2";
                        Find<UnitText>(ctl, "txtBear").Text = "3";
                        Find<Button>(ctl, "btnOK").PerformClick();
                    });
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                });
            }
            uint key = AcasKey(db, "Drains");
            var acas = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(key, acas));
            Assert.Equal((int)D_ANAL_TYPE._SLFD_CLSD, acas.nAnalysisType);
            // Only the dragged countermeasure, key 2, is active in the stored case.
            Assert.Equal(new uint[] { 2 }, acas.aActivePrevK);
            var d = new T_ACTL_SLFD_CS();
            Assert.True(db.stagAdapter.GetActlSlfd(key, d));
            // The depth box is stored as dInterval, and the activity and bearing boxes as
            // dActivity and dBearCapa.
            Assert.Equal(1.5, d.dInterval, 6);
            Assert.Equal(1.2, d.dActivity, 6);
            Assert.Equal(3, d.dBearCapa, 6);
        }

        [Fact]
        public void SoilAnalysisCaseInSoilFlukTakesTheBoundarySetMovedToItsActivatedTree()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Adding a boundary under a set name leaves a set of that name, whose key is then
            // found by name.
            Assert.True(db.bndrAdapter.AddSbnd(new T_SBND_CS(), "Slope bound"));
            uint bset = BndrSetKey(db, "Slope bound");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<SoliAnalysisCase>(() => main.ExecuteCommand("SOLIANALYSISCASE"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "Stress";
                    var sets = Find<MTreeView>(dlg, "trvSetTree");
                    var used = Find<MTreeView>(dlg, "trvActivated");
                    MTreeNode node = sets.FindNode2(6, bset); // the dialog's node kinds: 6 a boundary set, 12 an activated one
                    Assert.NotNull(node);
                    sets.SelectedNode = node;
                    Drag(sets, node, used);
                    Assert.NotNull(used.FindNode2(12, bset));
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                });
            }
            uint key = AcasKey(db, "Stress");
            var acas = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(key, acas));
            // The case is stored with the _SLFK type even though no method combo was touched.
            Assert.Equal((int)D_ANAL_TYPE._SLFK, acas.nAnalysisType);
            // The case's active boundary sets are just the dragged one.
            Assert.Equal(new[] { bset }, acas.aActiveBsetK);
        }

        // A user's drag of a tree node onto another tree: the drag starts on the node (the tree's own DoDragDrop
        // loop runs); while it runs, the target gets the drag over and the drop, then Escape ends the loop.
        internal static void Drag(MTreeView from, MTreeNode node, MTreeView to)
        {
            // Static is included because the message posting method looked up below is static.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;
            // A WinForms timer ticks on the UI thread from the message loop, so it fires inside
            // the modal drag loop that OnItemDrag starts below. Without it, nothing would run
            // until the drag ended.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The timer is stopped first so the drop is delivered once, even if the loop
                    // lasts longer than another interval.
                    timer.Stop();
                    // The data object carries the node as a TreeNodeAdv array. Key state 1 and the
                    // zero point stand in for a left button held at the origin.
                    var args = new DragEventArgs(new DataObject(new TreeNodeAdv[] { node }), 1, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                    // Drag over is raised before the drop, in the order a real drag produces them.
                    typeof(Control).GetMethod("OnDragOver", flags).Invoke(to, new object[] { args });
                    typeof(Control).GetMethod("OnDragDrop", flags).Invoke(to, new object[] { args });
                    // The loop is ended by posting a key-down message (0x100) with key code 27,
                    // Escape, to the source tree. The message type and the posting method are
                    // internal to the WinForms assembly, so both are found by name.
                    Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                    typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", flags, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                        .Invoke(null, new object[] { from.Handle, Enum.ToObject(msg, 0x100), (IntPtr)27, IntPtr.Zero });
                };
                timer.Start();
                // OnItemDrag is protected on TreeView and is called through reflection. The call
                // does not return until the drag loop ends, which is why the timer is started
                // first and disposed only afterwards.
                typeof(TreeView).GetMethod("OnItemDrag", flags).Invoke(from, new object[] { new ItemDragEventArgs(MouseButtons.Left, node) });
            }
        }

        [Fact]
        public void SoilLoadInSoilDesignStoresTheCompactionLoadInTheTypedSet()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SOLILOAD");
                try
                {
                    // The typed load set name is then found by LoadSetKey below, and the load must
                    // be its only member.
                    Find<Control>(dlg, "cmbLoadSet").Text = "Compaction";
                    Find<ComboBox>(dlg, "cmbType").SelectedIndex = 0;
                    Find<Control>(dlg, "txtN1").Text = "3";
                    // Type index 0 is read back as nType 0, and the N1 text as dN1.
                    Find<Button>(dlg, "btnModify").PerformClick();
                }
                finally { dlg.Close(); }
            }
            var keys = new List<uint>();
            db.loadAdapter.GetKeyByLsetSlod(LoadSetKey(db, "Compaction"), keys);
            var d = new T_SLOD_CS();
            Assert.True(db.loadAdapter.GetSlod(keys.Single(), d));
            Assert.Equal(0, d.nType);
            Assert.Equal(3, d.dN1, 6);
        }

        [Fact]
        public void CountermeasureInSoilDesignAddsAConsolidationProperty()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "COUNTERMEASURE");
                try
                {
                    // The type combo starts at index 1, the consolidation type that the stored
                    // property is checked for.
                    Assert.Equal(1, Find<ComboBox>(dlg, "cmbType").SelectedIndex);
                    Find<Control>(dlg, "txtName").Text = "Block";
                    Find<ComboBox>(dlg, "cmbStandard").SelectedIndex = 1;
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    // The list's second column shows the new entry's name.
                    Assert.Equal("Block", Find<ListView>(dlg, "lstAttr").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                }
                finally { dlg.Close(); }
            }
            var b = new T_SPRO_D_CS();
            // As the first property of the project, the new entry has key 1, used for both the
            // base and the detail record.
            Assert.True(db.attrAdapter.GetSpro(1, b));
            Assert.Equal("Block", b.strName);
            Assert.Equal((uint)D_CMD.SPRO_SLFD_CONS, b.nElemType);
            var cons = new T_SPRO_SLFD_CONS_CS();
            Assert.True(db.attrAdapter.GetSproSlfdCons(1, cons));
            Assert.Equal(1u, cons.nType);
        }

        [Fact]
        public void PreventionPanelPropertyButtonOpensThePropertyFormOnThePanelMethod()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Open<PreventionDesign> gets the countermeasure set window from its command, and
                // its property button opens the property form.
                Form prev = Open<PreventionDesign>(main, "MEASURESET");
                try
                {
                    Driver.WhileOpen<SLFKPropertyForm>(() => Find<Button>(prev, "btnSpro").PerformClick(), dlg =>
                    {
                        // The property form opens on type index 0, which is stored as the
                        // compaction element type checked below.
                        Assert.Equal(0, Find<ComboBox>(dlg, "cmbType").SelectedIndex);
                        Find<Control>(dlg, "txtName").Text = "Sand pile";
                        Find<Button>(dlg, "btnAdd").PerformClick();
                    });
                }
                finally { prev.Close(); }
            }
            var b = new T_SPRO_D_CS();
            Assert.True(db.attrAdapter.GetSpro(1, b));
            Assert.Equal("Sand pile", b.strName);
            Assert.Equal((uint)D_CMD.SPRO_SLFD_COMP, b.nElemType);
        }

        [Fact]
        public void MaterialTableInSoilDesignShowsTheMaterialsAndWritesAnEditedName()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatSoliFluk(4, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS()));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MATERIALTABLE");
                try
                {
                    var grid = All<MIDASGridPreComponent>(dlg).Single();
                    // Data rows start after the header rows, so the header count is the index of
                    // the first material row. Column 1 shows the key and column 2 the name.
                    int r = grid.GridManager.GetRowHeaderCount();
                    Assert.Equal("4", grid.Model[r, 1].Text);
                    Assert.Equal("Clay", grid.Model[r, 2].Text);
                    // The name is changed by typing into the cell, and the new name is read back
                    // from the database after the window closes.
                    TypeCell(grid, r, 2, "Silt");
                }
                finally { dlg.Close(); }
            }
            var b = new T_GMAT_BASE_CS();
            Assert.True(db.attrAdapter.GetGmatSoliFluk(4, b, new T_GMAT_MODEL_SOLIFLUK_CS()));
            Assert.Equal("Silt", b.strName);
        }

        [Fact]
        public void ModelAreaInSoilDesignKeepsGroundWaterAndBaseLinesAndShowsThemAgain()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The lines are made bottom to top, so their curve keys are 1 for the base at z =
                // -10, 2 for the water line at z = -2 and 3 for the ground at z = 0.
                Line(main, "0,-10", "40,-10");
                Line(main, "0,-2", "40,-2");
                Line(main, "0,0", "40,0");
                Form dlg = Open(main, "MODELAREA");
                Assert.IsType<AutoRegionSLFD>(dlg);
                Find<SelectButton>(dlg, "btnSelectGL").Checked = true;
                main.CommandLine.Execute("3");
                Find<SelectButton>(dlg, "btnSelectWL").Checked = true;
                main.CommandLine.Execute("2");
                Find<SelectButton>(dlg, "btnSelectBL").Checked = true;
                main.CommandLine.Execute("1");
                Find<Button>(dlg, "btnOK").PerformClick();
                // OK may dispose the dialog or only hide it, so Close is called only when the
                // dialog still exists.
                Assert.True(dlg.IsDisposed || !dlg.Visible);
                if (!dlg.IsDisposed) dlg.Close();

                // Reopening must show each stored curve on its own pick button again.
                dlg = Open(main, "MODELAREA");
                try
                {
                    Assert.Equal(new uint[] { 3 }, Find<SelectButton>(dlg, "btnSelectGL").GetSelectedKeyList());
                    Assert.Equal(new uint[] { 1 }, Find<SelectButton>(dlg, "btnSelectBL").GetSelectedKeyList());
                    Assert.Equal(new uint[] { 2 }, Find<SelectButton>(dlg, "btnSelectWL").GetSelectedKeyList());
                }
                finally { dlg.Close(); }
            }
            var gl = new T_SLYR_CS();
            Assert.True(db.meshAdapter.GetSlyr(gl));
            Assert.Equal(new uint[] { 3 }, gl.aCurvK.ToArray());
            var bl = new T_SBLN_CS();
            Assert.True(db.meshAdapter.GetSbln(bl));
            Assert.Equal(new uint[] { 1 }, bl.aCurvK.ToArray());
        }

        [Fact]
        public void MpcOnCoincidentNodesTiesEachGroupWithinTheTolerance()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Worked case with tolerance 0.01: a and b are 0.001 apart, c and d share a point in
            // different mesh sets, and far is 0.5 from its nearest neighbours. So exactly the
            // pairs a-b and c-d are tied.
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0.001, 0, "M1");
            uint c = db.meshAdapter.AddNode(1, 0, "M1");
            uint d = db.meshAdapter.AddNode(1, 0, "M2");
            uint far = db.meshAdapter.AddNode(0.5, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MPC");
                try
                {
                    var dup = Find<RadioButton>(dlg, "rdoDuplicate");
                    dup.Checked = true;
                    // PerformClick follows the Checked assignment so that the radio button's click
                    // handlers also run.
                    dup.PerformClick();
                    Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                    main.CommandLine.Execute(string.Join(" ", a, b, c, d, far));
                    Find<Control>(dlg, "edtTolerance").Text = "0.01";
                    Find<Button>(dlg, "btnApply").PerformClick();
                }
                finally { dlg.Close(); }
            }
            // Each element's nodes are sorted so the pairs can be compared no matter which node
            // became primary.
            var pairs = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC).Select(e => e.aNodeK.OrderBy(k => k).ToArray()).ToList();
            Assert.Equal(2, pairs.Count);
            Assert.Contains(pairs, p => p.SequenceEqual(new[] { a, b }));
            Assert.Contains(pairs, p => p.SequenceEqual(new[] { c, d }));
        }

        [Fact]
        public void JointAndViscousBoundaryRefuseAnEmptySelection()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Ground(db, "Ground");
            // Only the four ground quads exist now, and their count is the baseline for the total
            // element count at the end.
            int before = Elems(db, T_ELEM_CS._D_ELEM_TYPE_2D).Length;
            using (var main = new MainWindow())
            {
                main.Show();
                foreach (string tag in new[] { "JOINTELEMENT", "VISCOUSBOUNDARYELEMENT" })
                {
                    Form dlg = Open(main, tag);
                    try
                    {
                        // With the base boundary ticked, the viscous boundary dialog is asked for
                        // output but given no mesh set pick.
                        if (tag == "VISCOUSBOUNDARYELEMENT") Find<CheckBox>(dlg, "chkBaseVBound").Checked = true;
                        Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                    }
                    finally { dlg.Close(); }
                }
            }
            uint[] keys = ElemKeys(db);
            // All element keys, of every type, are compared with the earlier 2D count, so any
            // element added by either dialog fails this check.
            Assert.Equal(before, keys.Length);
        }

        [Fact]
        public void AnalysisSetsRefuseAMissingStartCaseAndTwoNeighbouringRestartCasesTheSame()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Init", nAnalysisType = (int)D_ANAL_TYPE.ANAL_STC_FLIP }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "No start";
                    Find<RadioButton>(dlg, "rdoDyna").Checked = true;
                    // A dynamic set with no start case picked must be refused.
                    Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                });
            }
            // GetAsetKey gives 0 for a name with no set, which shows that nothing was stored.
            Assert.Equal(0u, db.stagAdapter.GetAsetKey("No start"));

            // A second project is opened within the same test, so db is fetched again for it.
            Assert.True(Program.OpenProject("LIQCA"));
            db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Quake", nAnalysisType = (int)D_ANAL_TYPE._LIQC_DYN }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AnalysisSetLiqca>(() => main.ExecuteCommand("RUNANALYSISLIQCA"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "L1";
                    Button add = Find<Button>(dlg, "btnAdd");
                    // The first press comes with no static case in the project and must be
                    // refused.
                    Assert.True(PressExpectingMessage(add));
                    // The static case is added while the dialog is open, and the combo must still
                    // find it by key.
                    Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Self weight", nAnalysisType = (int)D_ANAL_TYPE._LIQC_STC }));
                    Assert.True(Find<AcasComboBox>(dlg, "cmbStcAcas").SetCurrentSelByKey(AcasKey(db, "Self weight")));
                    Tick(Find<CheckBox>(dlg, "chkRestart1"));
                    Tick(Find<CheckBox>(dlg, "chkRestart2"));
                    Assert.True(Find<AcasComboBox>(dlg, "cmbDynAcas").SetCurrentSelByKey(AcasKey(db, "Quake")));
                    // Both neighbouring restart slots get the same dynamic case, which the dialog
                    // must refuse.
                    Assert.True(Find<AcasComboBox>(dlg, "cmbDynAcas1").SetCurrentSelByKey(AcasKey(db, "Quake")));
                    Assert.True(PressExpectingMessage(add));
                });
            }
            uint[] sets;
            // GetAsetKeyList returns the number of sets, which must be 0 after both refusals.
            Assert.Equal(0, db.stagAdapter.GetAsetKeyList(out sets));
        }

        [Fact]
        public void SoilFlukMaterialRefusesAnEmptyNameAndATakenId()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatSoliFluk(1, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS()));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<SGroundMaterial>(() => main.ExecuteCommand("SOLIFLUKMATERIAL"), dlg =>
                {
                    TextBox[] boxes = All<TextBox>(dlg);
                    Button add = ButtonByText(dlg, "IDS_ADD");
                    // Id 2 is free but the name is empty, so this press must be refused.
                    boxes[0].Text = "2";
                    boxes[1].Text = "";
                    Assert.True(PressExpectingMessage(add));
                    // The name is now given but id 1 is taken by Clay, so this press must be
                    // refused too.
                    boxes[0].Text = "1";
                    boxes[1].Text = "Sand";
                    Assert.True(PressExpectingMessage(add));
                });
            }
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            Assert.Equal(new uint[] { 1 }, keys);
            var b = new T_GMAT_BASE_CS();
            Assert.True(db.attrAdapter.GetGmatBase(1, b));
            // Key 1 still names Clay, so neither refused add overwrote it.
            Assert.Equal("Clay", b.strName);
        }

        [Fact]
        public void JointElementLinesWherePickedElementsOrMeshSetsMeetTheOthers()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint left = Ground(db, "Left");
            // A second grid, Right, of one column of two unit quads, sits against Left along x =
            // 2.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 2, 3, 3, 2 }, new List<double> { 0, 0, 2, 2 }, 0, 1, 1, 0, 0, "Right", true, false, false));
            var leftMesh = new T_MESH_CS();
            db.meshAdapter.GetMesh(left, leftMesh);
            var n = new T_NODE_CS();
            // The left column of Left is the two quads whose nodes all have x <= 1. The node
            // record is shared, and GetNode fills it before n.x is read for each node.
            uint[] column = leftMesh.aElemK.Where(k => { var e = new T_ELEM_CS(); db.meshAdapter.GetElem(k, e); return e.aNodeK.All(v => db.meshAdapter.GetNode(v, n) && n.x <= 1); }).ToArray();
            Assert.Equal(2, column.Length);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "JOINTELEMENT");
                try
                {
                    // Method index 1 takes element keys, so the column's two quads are picked.
                    Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 1;
                    Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                    main.CommandLine.Execute(string.Join(" ", column));
                    Find<Control>(dlg, "cmbMeshSet").Text = "Inner";
                    Find<Button>(dlg, "btnApply").PerformClick();
                    // Method index 0 takes a mesh set key, so Right is picked as a whole.
                    Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 0;
                    Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                    main.CommandLine.Execute(MeshKey(db, "Right").ToString());
                    Find<Control>(dlg, "cmbMeshSet").Text = "Between";
                    Find<Button>(dlg, "btnApply").PerformClick();
                }
                finally { dlg.Close(); }
            }
            Func<string, double[]> xs = name =>
            {
                var m = new T_MESH_CS();
                Assert.True(db.meshAdapter.GetMesh(MeshKey(db, name), m));
                // Every member of the named set must be a joint element, and the x values of their
                // nodes are gathered without repeats.
                return m.aElemK.SelectMany(k => { var e = new T_ELEM_CS(); db.meshAdapter.GetElem(k, e); Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT, e.nType); return e.aNodeK; })
                    .Select(v => { db.meshAdapter.GetNode(v, n); return n.x; }).Distinct().ToArray();
            };
            // The picked column meets the rest of Left along x = 1, and Right meets Left along x =
            // 2, so each set's joints must lie only on that line.
            Assert.Equal(new[] { 1.0 }, xs("Inner"));
            Assert.Equal(new[] { 2.0 }, xs("Between"));
        }

        [Fact]
        public void AnalysisBoundaryInSoilFlukKeepsANewlyPickedBaseLineWhenTheBaseTypeIsSwitched()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint bset = 0;
            Assert.True(db.bndrAdapter.AddBset("Sides", "", 0, ref bset));
            uint[] borders;
            var keys = new List<uint>();
            using (var main = new MainWindow())
            {
                main.Show();
                borders = BorderCurves(main, db);
                // A boundary already exists in Sides, with border 0 on the left and border 1 on
                // the right.
                Assert.True(db.bndrAdapter.AddSbnd(new T_SBND_CS { LeftSbdlK = borders[0], RightSbdlK = borders[1] }, "Sides"));
                db.bndrAdapter.GetKeyByBsetSbnd(bset, keys);
                // Passing the boundary's key opens the dialog on that record, and the form is then
                // found by its name.
                main.ExecuteCommand("ANALBNDR " + keys.Single());
                Form dlg = MFormBase.FindFormByName("ANALBNDR");
                try
                {
                    Find<SelectButton>(dlg, "btnSelectBase").Checked = true;
                    // The base is re-picked as border 1's curve before the base type is switched
                    // to infinite.
                    main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[1]).ToString());
                    Find<RadioButton>(dlg, "rdoInfinite").Checked = true;
                    Find<Button>(dlg, "btnApply").PerformClick();
                }
                finally { dlg.Close(); }
            }
            var d = new T_SBND_CS();
            Assert.True(db.bndrAdapter.GetSbnd(keys.Single(), d));
            Assert.True(d.bInfinite);
            // The switch must keep the new pick: the stored left border is now border 1, and the
            // infinite flag is set.
            Assert.Equal(borders[1], d.LeftSbdlK);
        }
    }
}
