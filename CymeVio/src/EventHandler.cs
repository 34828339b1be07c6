/*
 * Routes a command string to the window that serves it: OnCommand handles the ribbon tags and
 * OnPrivateCommand handles direct menu calls. Both first require a connected database and a
 * current project, whose module and type several cases use to choose between variants of one
 * dialog. OnCommand looks up a window by name before its switch; modeless cases reuse that window
 * or create a new one shown with the caller as owner, while modal cases build a fresh dialog,
 * dispose it after ShowDialog and return its result. OnPrivateCommand shows only modal dialogs,
 * placed at the position the caller passes, with no lookup. Optional key and initData values are
 * unboxed into the dialogs' selection members before they are shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MLib;
using GTS2D_adp;
using CymeVio.Model.Attributes.Drain_Property;

namespace CymeVio
{
    /// <summary>
    /// Maps a command tag to its dialog. Modeless tool windows are looked up by name and reused;
    /// modal dialogs are created fresh each time.
    /// </summary>
    public class CommandHandler
    {
        /// <summary>
        /// Vertical offset, in pixels, for windows docked to the parent's right edge, so they start
        /// below the menu strip.
        /// </summary>
        public static readonly int MENU_HIGHT = 23;
        
        /// <summary>
        /// Returns the modal dialog's result, or None after a modeless window is shown or
        /// activated, or when the tag matches no case. Returns Cancel when there is no open
        /// database or no current project. Every cast of key to UInt32 requires a boxed UInt32; any
        /// other boxed type throws InvalidCastException.
        /// </summary>
        public static DialogResult OnCommand(Form Caller, string tag, object key, object initData, ref PositionEdit PosiObj, ref MEditUnit MsgObj, Point formPos)
        {
            // A null tag is ignored before any database access.
            if (tag == null)
            {
                return DialogResult.None;
            }

            // Module and type choose the dialog variant below, so both lookups must succeed before
            // any window opens.
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Cancel here differs from the None given for a null or unknown tag: it marks a call
            // that stopped because no database was connected.
            if (!adp.isConnectDB())
            {
                return DialogResult.Cancel;
            }

            // Both start at 0 and are filled by reference. Cases below compare them with
            // MALResultDbInfo codes, and PROPERTYTABLE compares the module with a
            // D_PGM_MODULE_TYPE value.
            UInt32 module = 0;
            UInt32 type = 0;
            // A failed project lookup also returns Cancel, before the window lookup and before
            // PosiObj is changed.
            if (!adp.mainAdapter.GetCurProjModule(ref module, ref type))
            {
                return DialogResult.Cancel;
            }

            // PosiObj is cleared only after the early returns; a rejected call leaves the caller's
            // reference as it was.
            PosiObj = null;
            // tagV is the name used to find and label shared windows, while tag keeps the exact
            // command for behaviour that depends on it.
            string tagV = tag;
            //Modelling and Geometry
            if (tagV == "NODERENUMBERING" || tagV == "ELEMENTRENUMBERING")
            {
                // Both renumbering commands share one window name, so the second command reuses
                // the open window and only switches its formType.
                tagV = "NODERENUMBERING";
            }

            if (tagV == "RUNANALYSISREPORT" || tagV == "RUNANALYSIS" || tagV == "RUNREPORT")
            {
                // The three run commands share one window name, so invoking any of them while it
                // is open switches the run type instead of opening a second window.
                tagV = "RUNANALYSISREPORT";
            }

            // form stays null when no window carries the name tagV. The modal cases below never
            // read it and always build a new dialog.
            MFormBase form = MFormBase.FindFormByName(tagV);
            // Forms that are found reused must carry the same Name they were looked up by. Cases
            // that set Name = tag depend on tagV being equal to tag for them.
            switch (tagV)
            {

                case "INITIALPARAMETER":
                    InitialParameterFLIP initParam = new InitialParameterFLIP();
                    // Modal dialogs get Name = tag too, but since ShowDialog blocks, the lookup
                    // above never reuses them.
                    initParam.Name = tag;
                    // CENTER with zero offsets puts the dialog in the middle instead of docking it
                    // to the right. The using block disposes it once ShowDialog has returned the
                    // result that leaves OnCommand.
                    initParam.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (initParam) return initParam.ShowDialog(Caller);

                case "PROJECTINFORMATION":
                    ProjectInformation prjInfo = new ProjectInformation();
                    prjInfo.Name = tag;
                    prjInfo.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    // ShowDialog with Caller as owner blocks until the dialog closes. Whatever
                    // DialogResult the dialog ends with, for example OK or Cancel, becomes the
                    // method's result.
                    using (prjInfo) return prjInfo.ShowDialog(Caller);

                // Pattern for the modeless tool windows: a new window is built only when the
                // lookup found none, shown with Show(Caller) so the caller owns it, and the case
                // then breaks. OnCommand therefore returns None at once, without waiting for the
                // window to close.
                case "DELETENODE":
                    if (form == null)
                    {
                        DeleteNode deldiag = new DeleteNode();
                        deldiag.Name = tag;
                        // Docks to the caller's right edge: x is pulled in by one frame border
                        // width, and y is lowered by MENU_HIGHT.
                        deldiag.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        deldiag.Show(Caller);
                    }
                    else
                    {
                        // Activating the found window keeps a single instance per name. Nothing
                        // else about it changes, so it still shows what it showed before.
                        form.Activate();
                    }
                    break;
                // Merge has its own window name, so the merge and delete windows can be open at
                // the same time.
                case "MERGENODE":
                    if (form == null)
                    {
                        MergeNode mergediag = new MergeNode();
                        mergediag.Name = tag;
                        mergediag.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        mergediag.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Create, modify and query node windows each have their own name and can all be
                // open together.
                case "CREATENODE":
                    if (form == null)
                    {
                        CreateNode createNodeDlg = new CreateNode();
                        createNodeDlg.Name = tag;
                        createNodeDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createNodeDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Element creation follows the node pattern and passes neither key nor initData to
                // the window.
                case "CREATEELEMENT":
                    if (form == null)
                    {
                        CreateElement createElemDlg = new CreateElement();
                        createElemDlg.Name = tag;
                        createElemDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createElemDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // No module or type test, so this window opens in any project.
                case "INFINITEBOUNDARY":
                    if (form == null)
                    {
                        InfiniteBoundary infiniteDlg = new InfiniteBoundary();
                        infiniteDlg.Name = tag;
                        infiniteDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        infiniteDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // The tag and the form class differ here: MODIFYNODE builds a MoveNode, and the
                // window is found again later under the name MODIFYNODE.
                case "MODIFYNODE":
                    if (form == null)
                    {
                        MoveNode moveDlg = new MoveNode();
                        moveDlg.Name = tag;
                        moveDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        moveDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // A repeated QUERYNODE only activates the open window; nothing is passed to it.
                case "QUERYNODE":
                    if (form == null)
                    {
                        QueryNode queryDlg = new QueryNode();
                        queryDlg.Name = tag;
                        queryDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        queryDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "NODERENUMBERING":
                case "ELEMENTRENUMBERING":
                    // Computed from the raw tag, not tagV, so the node or element mode survives
                    // the name normalisation. 1 is node, 2 is element.
                    int formType = (tag == "NODERENUMBERING") ? 1 : 2;
                    // Example: ELEMENTRENUMBERING with no window open builds a RenumberNode named
                    // NODERENUMBERING with formType 2. A later NODERENUMBERING finds that window
                    // and sets formType back to 1.
                    if (form == null)
                    {
                        RenumberNode rnm = new RenumberNode();
                        rnm.Name = tagV;
                        rnm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        rnm.formType = formType;
                        rnm.Show(Caller);
                    }
                    else
                    {
                        // The type check guards against another form that happens to carry the
                        // same name.
                        if (form is RenumberNode)
                        {
                            RenumberNode rfrm = (form as RenumberNode);
                            rfrm.formType = formType;
                        }
                        // formType is updated before activation, so the reused window shows the
                        // requested mode.
                        form.Activate();
                    }
                    break;
                // Free-node deletion uses DeleteFreeNode under its own name, separate from the
                // DELETENODE window.
                case "FREENODEDELETE":
                    if (form == null)
                    {
                        DeleteFreeNode delFreeNode = new DeleteFreeNode();
                        delFreeNode.Name = tag;
                        delFreeNode.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        delFreeNode.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // No key is passed, so a reused NodeConnection window keeps the state it had.
                case "NODECONNECTION":
                    if (form == null)
                    {
                        NodeConnection dlg = new NodeConnection();
                        dlg.Name = tag;
                        dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        dlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Node axes (this case) and element axes (CHANGELOCALAXIS below) use different
                // classes and window names.
                case "CHANGENODELOCALAXIS":
                    if (form == null)
                    {
                        ChangeNodeCSys changeNodeCSys = new ChangeNodeCSys();
                        changeNodeCSys.Name = tag;
                        changeNodeCSys.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        changeNodeCSys.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Element deletion has its own window name, separate from node deletion; each
                // deldiag variable lives only inside its own if block.
                case "DELETEELEMENT":
                    if (form == null)
                    {
                        DeleteElement deldiag = new DeleteElement();
                        deldiag.Name = tag;
                        deldiag.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        deldiag.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Reused by name like the other tool windows; no key is passed.
                case "CHANGELOCALAXIS":
                    if (form == null)
                    {
                        ChangeLocalAxis changeLocalAxis = new ChangeLocalAxis();
                        changeLocalAxis.Name = tag;
                        changeLocalAxis.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        changeLocalAxis.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // First of three commands that build CreateInterface. In this method, only the
                // Name set from the tag tells the three windows apart.
                case "INTERFACEELEMENT":
                    if (form == null)
                    {
                        CreateInterface interfaceElem = new CreateInterface();
                        interfaceElem.Name = tag;
                        interfaceElem.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        interfaceElem.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "FLOWINTERFACEELEMENT":
                    if (form == null)
                    {
                        // Opens the same form as INTERFACEELEMENT. The distinct Name keeps a
                        // separate window per command, so this variant does not reuse the
                        // interface window.
                        CreateInterface interfaceElem = new CreateInterface();
                        interfaceElem.Name = tag;
                        interfaceElem.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        interfaceElem.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "IMPERMEABLEELEMENT":
                    if (form == null)
                    {
                        // Same form again under its own name; it can be open at the same time as
                        // the other two variants.
                        CreateInterface interfaceElem = new CreateInterface();
                        interfaceElem.Name = tag;
                        interfaceElem.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        interfaceElem.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Pile creation window, reused by name and opened in any module.
                case "PILEELEMENT":
                    if (form == null)
                    {
                        CreatePile createPile = new CreatePile();
                        createPile.Name = tag;
                        createPile.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createPile.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Link creation window; no key or module test.
                case "LINKELEMENT":
                    if (form == null)
                    {
                        CreateLink linkElem = new CreateLink();
                        linkElem.Name = tag;
                        linkElem.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        linkElem.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Point springs use CreatePointSpring here, and SURFACESPRING below uses
                // CreateSurfaceSpring; each has its own window name.
                case "SPRINGELEMENT":
                    if (form == null)
                    {
                        CreatePointSpring createPointSpring = new CreatePointSpring();
                        createPointSpring.Name = tag;
                        createPointSpring.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createPointSpring.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "SURFACESPRING":
                    if (form == null)
                    {
                        CreateSurfaceSpring createSpring = new CreateSurfaceSpring();
                        createSpring.Name = tag;
                        createSpring.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createSpring.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal even though it uses the right-docked position. The lookup result is
                // ignored, so every call builds a new MeshSet and returns its result.
                case "MESHSET":
                    MeshSet dgn = new MeshSet();
                    dgn.Name = tag;
                    dgn.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (dgn) return dgn.ShowDialog(Caller);

                // The tag SMARTMESH builds a HyperMesh, and the window is found again under
                // SMARTMESH.
                case "SMARTMESH":
                    if (form == null)
                    {
                        HyperMesh hyper = new HyperMesh();
                        hyper.Name = tag;
                        hyper.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        hyper.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Pattern mesh window, reused by name with no key.
                case "PATTERNMESH":
                    if (form == null)
                    {
                        PatternMesh pattern = new PatternMesh();
                        pattern.Name = tag;
                        pattern.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pattern.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // On reuse, the found form is cast to AutoMesh before Activate, so the window
                // named AUTOMESH must be an AutoMesh.
                case "AUTOMESH":
                    if (form == null)
                    {
                        AutoMesh template = new AutoMesh();
                        template.Name = tag;
                        template.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        template.Show(Caller);
                    }
                    else
                    {
                        ((AutoMesh)form).Activate();
                    }
                    break;

                // The key preselects a seed only when the window is built. If the window is
                // already open, the key passed now is not applied and the window is only
                // activated.
                case "EDGESEED":
                    if (form == null)
                    {
                        EdgeSeed seed = new EdgeSeed();
                        seed.Name = tag;
                        seed.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        // A null key opens the seed window with no preselection.
                        if (key != null)
                        {
                            seed.SelectedKey = (UInt32)key;
                        }
                        seed.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // RENAME builds a RenameMesh window, reused by name.
                case "RENAME":
                    if (form == null)
                    {
                        RenameMesh rename = new RenameMesh();
                        rename.Name = tag;
                        rename.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        rename.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // MATLMESH builds a MatlMeshSet window, reused by name.
                case "MATLMESH":
                    if (form == null)
                    {
                        MatlMeshSet matl = new MatlMeshSet();
                        matl.Name = tag;
                        matl.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        matl.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // SelectedKey is set before Show, and EdgeSeedTable reads it when its load handler
                // fills the grid, so the matching seed row is selected and scrolled into view. An
                // open table is only activated; OnCommand neither refills it nor passes it the new
                // key.
                case "EDGESEEDTABLE":
                    if (form == null)
                    {
                        EdgeSeedTable seedChange = new EdgeSeedTable();
                        seedChange.Name = tag;
                        seedChange.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        if (key != null)
                        {
                            seedChange.SelectedKey = (UInt32)key;
                        }
                        seedChange.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Seed matching window, reused by name with no key.
                case "MATCHSEED":
                    if (form == null)
                    {
                        MatchSeed matchSeed = new MatchSeed();
                        matchSeed.Name = tag;
                        matchSeed.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        matchSeed.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Map mesh window; same reuse pattern.
                case "MAPMESH":
                    if (form == null)
                    {
                        MapMesh map = new MapMesh();
                        map.Name = tag;
                        map.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        map.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // grid here is a local GridMesh, scoped to this if block.
                case "GRIDMESH":
                    if (form == null)
                    {
                        GridMesh grid = new GridMesh();
                        grid.Name = tag;
                        grid.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        grid.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Protrude mesh window; same reuse pattern.
                case "PROTRUDEMESH":
                    if (form == null)
                    {
                        ProtrudeMesh protrude = new ProtrudeMesh();
                        protrude.Name = tag;
                        protrude.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        protrude.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Mesh check window; same reuse pattern.
                case "CHECKMESH":
                    if (form == null)
                    {
                        CheckMesh check = new CheckMesh();
                        check.Name = tag;
                        check.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        check.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal layer dialog. The key, when given, becomes SelectedKey; the lookup result
                // is ignored, so each call shows a new dialog and returns its result.
                case "LAYER":
                    LayerForm layerDlg = new LayerForm();
                    layerDlg.Name = tag;
                    layerDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    if (key != null)
                    {
                        layerDlg.SelectedKey = (UInt32)key;
                    }
                    using (layerDlg) return layerDlg.ShowDialog(Caller);

                // MakeSurface window, reused by name.
                case "SURFACE":
                    if (form == null)
                    {
                        MakeSurface makeSurface = new MakeSurface();
                        makeSurface.Name = tag;
                        makeSurface.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        makeSurface.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // ReverseLineForm window, reused by name.
                case "REVERSELINE":
                    if (form == null)
                    {
                        ReverseLineForm p = new ReverseLineForm();
                        p.Name = tag;
                        p.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        p.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // The settings dialogs from here to PREFERENCE are modal and centred, and each
                // returns its result.
                case "UNITSYSTEM":
                    UnitSystem unitSystem = new UnitSystem();
                    unitSystem.Name = tag;
                    unitSystem.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (unitSystem) return unitSystem.ShowDialog(Caller);

                // Language selection dialog; modal and centred.
                case "LANGUAGE":
                    LanguageSelect lanSe = new LanguageSelect();
                    lanSe.Name = tag;
                    lanSe.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (lanSe) return lanSe.ShowDialog(Caller);

                // Preference dialog; modal and centred.
                case "PREFERENCE":
                    Preference pre = new Preference();
                    pre.Name = tag;
                    pre.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (pre) return pre.ShowDialog(Caller);

                case "GROUNDMATERIAL":
                    // The ground module chooses by project type: 3CLAY and LIQCA have their own
                    // dialogs. Any other type in this module reaches break and returns None
                    // without showing anything.
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FGroundMaterial ckDlg_Fpd = new FGroundMaterial();
                            ckDlg_Fpd.Name = tag;
                            if (key != null)
                            {
                                ckDlg_Fpd.GMatKey = (UInt32)key;
                            }
                            ckDlg_Fpd.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (ckDlg_Fpd) return ckDlg_Fpd.ShowDialog(Caller);    //지반물성치 추가대화상자
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA) //Liquca
                        {
                            GroundMaterialLiqca ckDlg_Lq = new GroundMaterialLiqca();
                            ckDlg_Lq.Name = tag;
                            if (key != null)
                            {
                                ckDlg_Lq.GMatKey = (UInt32)key;
                            }
                            ckDlg_Lq.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (ckDlg_Lq) return ckDlg_Lq.ShowDialog(Caller);    //지반물성치 추가대화상자
                        }
                    }
                    else
                    {
                        // Every non-ground module uses GroundMaterial; the key, when given, is
                        // passed as GMatKey.
                        GroundMaterial ggm = new GroundMaterial();
                        ggm.Name = tag;
                        if (key != null)
                        {
                            ggm.GMatKey = (UInt32)key;
                        }
                        ggm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (ggm) return ggm.ShowDialog(Caller);
                    }
                    break;

                // Centred modal dialog with no key; its result is returned.
                case "ASSIGNGMAT":
                    AssignGmatDlg assgnmatDlg = new AssignGmatDlg();
                    assgnmatDlg.Name = tag;
                    assgnmatDlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (assgnmatDlg) return assgnmatDlg.ShowDialog(Caller);

                // Centred modal import dialog with no key; its result is returned.
                case "IMPORTSWX":
                    ImportSWXDlg iswxDlg = new ImportSWXDlg();
                    iswxDlg.Name = tag;
                    iswxDlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (iswxDlg) return iswxDlg.ShowDialog(Caller);

                // Ground projects choose between the 3CLAY and LIQCA forms, both modal with their
                // result returned. A ground project of any other type reaches break and returns
                // None.
                case "STRUCTURALPROPERTY":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FStructuralProperty frmSection_Fpd = new FStructuralProperty();
                            frmSection_Fpd.Name = tag;
                            if (key != null)
                            {
                                frmSection_Fpd.SelectedKey = (UInt32)key;
                            }
                            // initData, when given, must be a boxed D_SPRO_TYPE; it preselects the
                            // property type.
                            if (initData != null)
                            {
                                frmSection_Fpd.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                            }

                            frmSection_Fpd.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (frmSection_Fpd) return frmSection_Fpd.ShowDialog(Caller);   //단면정보 대화상자
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            StructuralPropertyLiqcaForm frmSection_lq = new StructuralPropertyLiqcaForm();
                            frmSection_lq.Name = tag;
                            if (key != null)
                            {
                                frmSection_lq.SelectedKey = (UInt32)key;
                            }
                            if (initData != null)
                            {
                                frmSection_lq.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                            }

                            frmSection_lq.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (frmSection_lq) return frmSection_lq.ShowDialog(Caller);   //단면정보 대화상자
                        }
                    }
                    else
                    {
                        // Only this non-ground variant is looked up for reuse. It is still shown
                        // modally, so its result is not returned and the method returns None.
                        if (form == null)
                        {
                            StructuralPropertyForm structForm = new StructuralPropertyForm();
                            structForm.Name = tag;
                            if (key != null)
                            {
                                structForm.SelectedKey = (UInt32)key;
                            }
                            if (initData != null)
                            {
                                structForm.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                            }

                            structForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            structForm.ShowDialog(Caller);
                            structForm.Dispose();
                        }
                        else
                        {
                            form.Activate();
                        }
                    }
                    break;

                // Stiffness window, reused by name; no module test, unlike STRUCTURALPROPERTY.
                case "STRUCTURALSTIFFNESS":
                    if (form == null)
                    {
                        StructuralPropertyStiffnessForm sect = new StructuralPropertyStiffnessForm();
                        sect.Name = tag;
                        sect.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        sect.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "LINELOAD":
                    // Only the geo and slope modules open a line-load window; other modules do
                    // nothing here.
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GEO)
                    {
                        if (form == null)
                        {
                            ConsolCurveLoad cnLoad = new ConsolCurveLoad();   //Beam 하중 대화상자
                            cnLoad.Name = tag;
                            cnLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            cnLoad.Show(Caller);
                        }
                        else
                        {
                            form.Activate();
                        }
                    }
                    else if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLOPE)
                    {
                        // Both module variants use the window name LINELOAD, so the lookup finds
                        // whichever variant was opened under that name.
                        if (form == null)
                        {
                            SlopeCurveLoad cnLoad = new SlopeCurveLoad();
                            cnLoad.Name = tag;
                            cnLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            cnLoad.Show(Caller);
                        }
                        else
                        {
                            form.Activate();
                        }
                    }
                    break;
                // Modal; the key becomes SelectedKey before the dialog is positioned and shown,
                // and the result is returned.
                case "DRAINPROPERTY":
                    DrainPropertyForm drainPropertyFrom1 = new DrainPropertyForm();
                    drainPropertyFrom1.Name = tag;
                    if (key != null)
                    {
                        drainPropertyFrom1.SelectedKey = (UInt32)key;
                    }
                    drainPropertyFrom1.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (drainPropertyFrom1) return drainPropertyFrom1.ShowDialog(Caller);

                case "LOADSET":
                    // Tunnel projects get their own load-set dialog; all other modules share the
                    // generic one.
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_TUN)
                    {
                        CymeVio.TunnelLoadSet tunnelLoadSetDBg = new CymeVio.TunnelLoadSet();
                        tunnelLoadSetDBg.Name = tag;
                        tunnelLoadSetDBg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (tunnelLoadSetDBg) return tunnelLoadSetDBg.ShowDialog(Caller);    //하중 그룹 추가 대화상자
                    }
                    else
                    {
                        CymeVio.LoadSet loadSetDgn = new CymeVio.LoadSet();
                        loadSetDgn.Name = tag;
                        loadSetDgn.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (loadSetDgn) return loadSetDgn.ShowDialog(Caller);    //하중 그룹 추가 대화상자
                    }

                // Nodal load window, reused by name; no module test.
                case "NODALLOAD":
                    if (form == null)
                    {
                        NodalLoad nodalLoad = new NodalLoad();
                        nodalLoad.Name = tag;
                        nodalLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        nodalLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "PRESSURELOAD":
                    // In the ground module only the 3CLAY type opens a window; the else branch
                    // covers every other module.
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            if (form == null)
                            {
                                FLIPPressureLoadForm pressureLoad_fpd = new FLIPPressureLoadForm();
                                pressureLoad_fpd.Name = tag;
                                pressureLoad_fpd.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                                pressureLoad_fpd.Show(Caller);
                            }
                            else
                            {
                                form.Activate();
                            }
                        }
                    }
                    else
                    {
                        if (form == null)
                        {
                            PressureLoad pressureLoad = new PressureLoad();
                            pressureLoad.Name = tag;
                            pressureLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            pressureLoad.Show(Caller);
                        }
                        else
                        {
                            form.Activate();
                        }
                    }
                    break;

                // The braces give this case its own scope. The modal result is returned, and the
                // key is passed as SelKey.
                case "SELFWEIGHT":
                    {
                        SelfWeight selfWeight = new SelfWeight();
                        selfWeight.Name = tag;
                        selfWeight.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        if (key != null)
                        {
                            selfWeight.SelKey = (UInt32)key;
                        }
                        using (selfWeight) return selfWeight.ShowDialog(Caller);
                    }
                // LINEBEAM load window under the name BEAMLOAD, reused by name.
                case "BEAMLOAD":
                    if (form == null)
                    {
                        LineBeamLoad beamLoad = new LineBeamLoad();
                        beamLoad.Name = tag;
                        beamLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        beamLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // The cast to LFormBase gives the conditional one type for both branches. Example:
                // a ground LIQCA project gets LiqcaInitStress, while ground 3CLAY and every other
                // module get InitialStress.
                case "INITIALSTRESS":
                    if (form == null)
                    {
                        LFormBase stressLoad = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD && type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA ? (LFormBase)new LiqcaInitStress() : new InitialStress();
                        stressLoad.Name = tag;
                        stressLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        stressLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Prestress window, reused by name.
                case "PRESTRESSLOAD":
                    if (form == null)
                    {
                        Prestress stressGps = new Prestress();
                        stressGps.Name = tag;
                        stressGps.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        stressGps.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Prescribed displacement window, reused by name.
                case "PRESCRIBEDDISPLACEMENT":
                    if (form == null)
                    {
                        PrescribedDisplacement prc = new PrescribedDisplacement();
                        prc.Name = tag;
                        prc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        prc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Nodal and element temperature commands use different classes and names.
                case "NODALTEMPERATURE":
                    if (form == null)
                    {
                        NodalTemperature ntemLoad = new NodalTemperature();
                        ntemLoad.Name = tag;
                        ntemLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ntemLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Element temperature window, reused by name.
                case "ELEMENTTEMPERATURE":
                    if (form == null)
                    {
                        ElementTemperature etemLoad = new ElementTemperature();
                        etemLoad.Name = tag;
                        etemLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        etemLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // TEMPERATUREGRADIENT builds TamperatureGradient, reused by name.
                case "TEMPERATUREGRADIENT":
                    if (form == null)
                    {
                        TamperatureGradient tgLoad = new TamperatureGradient();
                        tgLoad.Name = tag;
                        tgLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        tgLoad.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "COMBINEDLOADSET":
                    // The regional version selects the combined-load dialog; only the CH code gets
                    // the variant.
                    EN_NATION_CODE nc = DBAdapter.GetNationCode();
                    if (nc == EN_NATION_CODE.EN_NATION_CODE_CH)
                    {
                        CombinedLoadSet_CH clsetDBg2 = new CombinedLoadSet_CH();
                        clsetDBg2.Name = tag;
                        clsetDBg2.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (clsetDBg2) return clsetDBg2.ShowDialog(Caller);    //조합하중 추가대화상자
                    }
                    else
                    {
                        CombinedLoadSet clsetDBg = new CombinedLoadSet();
                        clsetDBg.Name = tag;
                        clsetDBg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (clsetDBg) return clsetDBg.ShowDialog(Caller);    //조합하중 추가대화상자
                    }

                // SelKey is applied only when the window is built. An open window is activated
                // without the new key.
                case "STATICSEISMICLOAD":
                    if (form == null)
                    {
                        StaticSeismicLoad staticSeismic = new StaticSeismicLoad();
                        staticSeismic.Name = tag;
                        staticSeismic.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        if (key != null)
                        {
                            staticSeismic.SelKey = (UInt32)key;
                        }
                        staticSeismic.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // The mass window (NODALMASS) and the mass-element window (NODALMASSELEMENT) have
                // separate names and classes.
                case "NODALMASS":
                    if (form == null)
                    {
                        NodalMassForm massForm = new NodalMassForm();
                        massForm.Name = tag;
                        massForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        massForm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // CreateNodalMass window, reused by name.
                case "NODALMASSELEMENT":
                    if (form == null)
                    {
                        CreateNodalMass createForm = new CreateNodalMass();
                        createForm.Name = tag;
                        createForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        createForm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal boundary set dialog, right-docked; the lookup result is ignored and the
                // result is returned.
                case "BOUNDARYSET":
                    BoundarySet bndr = new BoundarySet();
                    bndr.Name = tag;
                    bndr.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (bndr) return bndr.ShowDialog(Caller);    //지점조건 추가대화상자

                // Automatic supports (AUTOSUPPORT) and manual supports (SUPPORT) use different
                // forms and names.
                case "AUTOSUPPORT":
                    if (form == null)
                    {
                        AutoSupports autoSup = new AutoSupports();
                        autoSup.Name = tag;
                        autoSup.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        autoSup.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Repeat boundary creation; EDITREPEATBOUNDARY below uses its own class and name.
                case "REPEATBOUNDARY":
                    if (form == null)
                    {
                        RepeatBoundary repeat = new RepeatBoundary();
                        repeat.Name = tag;
                        repeat.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        repeat.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Unlike the other key cases, the key is unboxed here without a null test, so this
                // command needs a boxed UInt32 key whenever no window is open.
                case "EDITREPEATBOUNDARY":
                    if (form == null)
                    {
                        EditRepeatBoundary repeat = new EditRepeatBoundary();
                        repeat.Name = tag;
                        repeat.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        repeat.SelKey = (UInt32)key;
                        repeat.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // ManualSupports window, reused by name.
                case "SUPPORT":
                    if (form == null)
                    {
                        ManualSupports mSup = new ManualSupports();
                        mSup.Name = tag;
                        mSup.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        mSup.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Unlike most reuse branches, the open window is given the new key before
                // activation; see the comment in the else branch.
                case "TENSIONCRACK":
                    if (form == null)
                    {
                        TensionCrack frmInterval = new TensionCrack();
                        if (key != null)
                        {
                            frmInterval.BndrKey = (UInt32)key;
                        }
                        frmInterval.Name = tag;
                        frmInterval.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        frmInterval.Show(Caller);
                    }
                    else
                    {
                        // The reused window is re-targeted. With no key, BndrKey is reset to 0, so
                        // a boundary selected by an earlier call is not kept.
                        TensionCrack tensionCrack = (form as TensionCrack);
                        if (key != null)
                        {
                            tensionCrack.BndrKey = (UInt32)key;
                        }
                        else
                        {
                            tensionCrack.BndrKey = 0;
                        }

                        tensionCrack.Activate();
                    }
                    break;

                // Strength zone window, reused by name.
                case "DEFINESTRENGTHZONE":
                    if (form == null)
                    {
                        StrengthZone defines = new StrengthZone();
                        defines.Name = tag;
                        defines.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        defines.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Calculation positions window, reused by name.
                case "DEFINECALCULATIONPOSITIONS":
                    if (form == null)
                    {
                        CalculationPositions calPosDlg = new CalculationPositions();
                        calPosDlg.Name = tag;
                        calPosDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        calPosDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // DrainCTC window, reused by name.
                case "DEFINEDRAINCTC":
                    if (form == null)
                    {
                        DrainCTC dctc = new DrainCTC();
                        dctc.Name = tag;
                        dctc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        dctc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // NodalHead window, reused by name.
                case "NODALHEAD":
                    if (form == null)
                    {
                        NodalHead nodalHeadForm = new NodalHead();
                        nodalHeadForm.Name = tag;
                        nodalHeadForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        nodalHeadForm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // Always builds FLIPNodalFlux, with no module test, while SURFACEFLUX below
                // chooses by module.
                case "NODALFLUX":
                    if (form == null)
                    {
                        FLIPNodalFlux nodalHeadForm = new FLIPNodalFlux();
                        nodalHeadForm.Name = tag;
                        nodalHeadForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        nodalHeadForm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // Only the module is tested: every ground project, of any type, gets
                // FLIPSurfcaeFlux, and other modules get SurfcaeFlux; the LFormBase cast gives
                // both branches one type.
                case "SURFACEFLUX":
                    if (form == null)
                    {
                        LFormBase flipSurfaceFluxForm = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD ? (LFormBase)new FLIPSurfcaeFlux() : new SurfcaeFlux();
                        flipSurfaceFluxForm.Name = tag;
                        flipSurfaceFluxForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        flipSurfaceFluxForm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // ReviewBoundary and WaterBoundary both use the local name reviewBoundary, each
                // inside its own if block.
                case "REVIEWBOUNDARY":
                    if (form == null)
                    {
                        ReviewBoundary reviewBoundary = new ReviewBoundary();
                        reviewBoundary.Name = tag;
                        reviewBoundary.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        reviewBoundary.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;
                // WaterBoundary window under the name WATERBOUNDARY, reused by name.
                case "WATERBOUNDARY":
                    if (form == null)
                    {
                        WaterBoundary reviewBoundary = new WaterBoundary();
                        reviewBoundary.Name = tag;
                        reviewBoundary.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        reviewBoundary.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "STRAINCOMPFUNCTION":
                    if (form == null)
                    {
                        StrainCompFuncForm strainCompFuncForm = new StrainCompFuncForm();
                        strainCompFuncForm.Name = tag;
                        // CurKey sets the starting function of a new window; for an open window,
                        // SelectFunction below does that.
                        if (key != null)
                        {
                            strainCompFuncForm.CurKey = (UInt32)key;
                        }

                        strainCompFuncForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        strainCompFuncForm.Show(Caller);
                    }
                    else
                    {
                        StrainCompFuncForm openStrainCompFuncForm = form as StrainCompFuncForm;
                        // Only a positive key selects a function in the already open window; null
                        // or 0 just brings the window forward.
                        if (openStrainCompFuncForm != null && key != null && (UInt32)key > 0)
                        {
                            openStrainCompFuncForm.SelectFunction((UInt32)key);
                        }

                        form.Activate();
                    }
                    break;

                // Modal pre-analysis dialog, right-docked, with no key; its result is returned.
                case "PREANALYSIS":
                    PreAnalysis preAnalysis = new PreAnalysis();
                    preAnalysis.Name = tag;
                    preAnalysis.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (preAnalysis) return preAnalysis.ShowDialog(Caller);

                // Most function editors from here to CVLOGPFUNCTION share one shape: modal,
                // right-docked, CurKey from the optional key, result returned, and no reuse of an
                // open window.
                case "SEEPAGEFUNCTION":
                    SeepageFunction seepageFunction = new SeepageFunction();
                    seepageFunction.Name = tag;
                    if (key != null)
                    {
                        seepageFunction.CurKey = (UInt32)key;
                    }
                    seepageFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (seepageFunction) return seepageFunction.ShowDialog(Caller);

                case "SEEPAGERATEFUNCTION":
                    SeepageRateFunction seepageRateFunction = new SeepageRateFunction();
                    seepageRateFunction.Name = tag;
                    if (key != null)
                    {
                        seepageRateFunction.CurKey = (UInt32)key;
                    }
                    seepageRateFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (seepageRateFunction) return seepageRateFunction.ShowDialog(Caller);

                // The list dialog takes no key; the single-function dialog in the next case does.
                case "UNSATURATEDPROPFUNCLIST":
                    {
                        UspfListForm uspfDlg = new UspfListForm();
                        uspfDlg.Name = tag;
                        uspfDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (uspfDlg) return uspfDlg.ShowDialog(Caller);
                    }
                // The key, when given, becomes CurKey, and the modal result is returned.
                case "UNSATURATEDPROPFUNC":
                    {
                        UnsaturatedPropFunc uspf = new UnsaturatedPropFunc();
                        uspf.Name = tag;
                        if (key != null)
                        {
                            uspf.CurKey = (UInt32)key;
                        }
                        uspf.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (uspf) return uspf.ShowDialog(Caller);
                    }

                // Same modal function-editor shape, with CurKey from the key.
                case "ANISOTROPYFUNCTION":
                    AnisotropyFunction anisotropyFunction = new AnisotropyFunction();
                    anisotropyFunction.Name = tag;
                    if (key != null)
                    {
                        anisotropyFunction.CurKey = (UInt32)key;
                    }
                    anisotropyFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (anisotropyFunction) return anisotropyFunction.ShowDialog(Caller);

                // Same modal function-editor shape, with CurKey from the key.
                case "NONLINEARFUNCTION":
                    NonLinearFunction nonLinearFunction = new NonLinearFunction();
                    nonLinearFunction.Name = tag;
                    if (key != null)
                    {
                        nonLinearFunction.CurKey = (UInt32)key;
                    }
                    nonLinearFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (nonLinearFunction) return nonLinearFunction.ShowDialog(Caller);

                // Same modal function-editor shape, with CurKey from the key.
                case "ELOGPFUNCTION":
                    ELogPFunction eLogPFunction = new ELogPFunction();
                    eLogPFunction.Name = tag;
                    if (key != null)
                    {
                        eLogPFunction.CurKey = (UInt32)key;
                    }
                    eLogPFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (eLogPFunction) return eLogPFunction.ShowDialog(Caller);

                // Same modal function-editor shape, with CurKey from the key.
                case "MVLOGPFUNCTION":
                    MVLogPFunction mvLogPFunction = new MVLogPFunction();
                    mvLogPFunction.Name = tag;
                    if (key != null)
                    {
                        mvLogPFunction.CurKey = (UInt32)key;
                    }
                    mvLogPFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (mvLogPFunction) return mvLogPFunction.ShowDialog(Caller);

                // Last of the function editors in this group; same shape.
                case "CVLOGPFUNCTION":
                    CVLogPFunction cvLogPFunction = new CVLogPFunction();
                    cvLogPFunction.Name = tag;
                    if (key != null)
                    {
                        cvLogPFunction.CurKey = (UInt32)key;
                    }
                    cvLogPFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (cvLogPFunction) return cvLogPFunction.ShowDialog(Caller);

                case "WATERLEVEL":
                    // 해안, 방조제주변의 굴착(465134)
                    // 수위변화 지하수위 페이지는 하천, 해안, 방조제로 나누어져야 한다.
                    if (form == null)
                    {
                        // Every module except foundation uses the Liqca water-level window. The
                        // foundation window loads the key through Data2Dlg after positioning, not
                        // through a property.
                        if (module != (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_FDN)
                        {
                            WaterLevelLiqca waterLevelFrm = new WaterLevelLiqca();
                            waterLevelFrm.Name = tag;
                            if (key != null)
                            {
                                waterLevelFrm.SelKey = (UInt32)key;
                            }
                            waterLevelFrm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            waterLevelFrm.Show(Caller);
                        }
                        else
                        {
                            WaterLevelFdnForm waterLevelFrm = new WaterLevelFdnForm();
                            waterLevelFrm.Name = tag;
                            waterLevelFrm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            if (key != null)
                            {
                                waterLevelFrm.Data2Dlg((UInt32)key);
                            }
                            waterLevelFrm.Show(Caller);
                        }
                    }
                    else
                    {
                        // An open water-level window is only activated; neither SelKey nor
                        // Data2Dlg receives the new key.
                        form.Activate();
                    }
                    break;

                // Modal function editor; the key becomes CurKey, and the result is returned.
                case "SHEARSTIFFNESSFUNCTION":
                    ShearStiffnessFunction shearStiffFunction = new ShearStiffnessFunction();
                    shearStiffFunction.Name = tag;

                    if (key != null)
                    {
                        shearStiffFunction.CurKey = (UInt32)key;
                    }

                    shearStiffFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (shearStiffFunction) return shearStiffFunction.ShowDialog(Caller);

                // Same shape as SHEARSTIFFNESSFUNCTION.
                case "TIPSPRINGSTIFFNESSFUNCTION":
                    TipSpringStiffnessFunction tipSpringStiffFunction = new TipSpringStiffnessFunction();
                    tipSpringStiffFunction.Name = tag;

                    if (key != null)
                    {
                        tipSpringStiffFunction.CurKey = (UInt32)key;
                    }

                    tipSpringStiffFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (tipSpringStiffFunction) return tipSpringStiffFunction.ShowDialog(Caller);
                // Same modal function-editor shape; the key becomes CurKey.
                case "USERDEFINEDLEMFUNCTION":
                    UserDefinedLEMFunction userDefineLEM = new UserDefinedLEMFunction();
                    userDefineLEM.Name = tag;
                    if (key != null)
                    {
                        userDefineLEM.CurKey = (UInt32)key;
                    }
                    userDefineLEM.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (userDefineLEM) return userDefineLEM.ShowDialog(Caller);

                // Draining window, reused by name.
                case "DRAININGCONDITION":
                    if (form == null)
                    {
                        Draining drainingCond = new Draining();
                        drainingCond.Name = tag;
                        drainingCond.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        drainingCond.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;


                // NonConsolidation window, reused by name; NONCONSOLIDATIONELEMENT further down
                // uses another class.
                case "NONCONSOLIDATION":
                    if (form == null)
                    {
                        NonConsolidation nonConsol = new NonConsolidation();
                        nonConsol.Name = tag;
                        nonConsol.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        nonConsol.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // K0ANALYSIS builds k0Analysis, reused by name.
                case "K0ANALYSIS":
                    if (form == null)
                    {
                        k0Analysis k0Ana = new k0Analysis();
                        k0Ana.Name = tag;
                        k0Ana.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        k0Ana.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // ChangeDrainProperty window, reused by name.
                case "CHANGEDRAINPROPERTY1D":
                    if (form == null)
                    {
                        ChangeDrainProperty cdrainProperty = new ChangeDrainProperty();
                        cdrainProperty.Name = tag;
                        cdrainProperty.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        cdrainProperty.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "DEFINESTAGE":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        // Both ground types open the same stage form; the separate branches only
                        // repeat it.
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FlipStageForm flipStageForm = new FlipStageForm();
                            flipStageForm.Name = tag;
                            if (key != null)
                            {
                                flipStageForm.SelKey = (UInt32)key;
                            }
                            flipStageForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (flipStageForm) return flipStageForm.ShowDialog(Caller);
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            FlipStageForm flipStageForm = new FlipStageForm();
                            flipStageForm.Name = tag;
                            if (key != null)
                            {
                                flipStageForm.SelKey = (UInt32)key;
                            }
                            flipStageForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (flipStageForm) return flipStageForm.ShowDialog(Caller);
                        }
                    }
                    else
                    {
                        EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
                        // Despite the flag's name, it is true for the CH, KR, TW and EN codes
                        // alike.
                        bool isChineseVersion = nationCode == EN_NATION_CODE.EN_NATION_CODE_CH || nationCode == EN_NATION_CODE.EN_NATION_CODE_KR || nationCode == EN_NATION_CODE.EN_NATION_CODE_TW
                                             || nationCode == EN_NATION_CODE.EN_NATION_CODE_EN;
                        // Example: code KR in a slope project opens DefineConstructionStage. KR in
                        // any other module, or any code outside the four listed, opens
                        // DefineConstructionStageNoFac.
                        bool isTunOrSlope = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_TUN || module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLOPE;

                        // The stage dialog with factors is used only for these codes and only for
                        // tunnel or slope projects. Every other combination falls through to the
                        // NoFac dialog below.
                        if (isChineseVersion)
                        {
                            if (isTunOrSlope)
                            {
                                var defineConstructionStage = new DefineConstructionStage(true);
                                defineConstructionStage.Name = tag;
                                defineConstructionStage.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);

                                if (key != null)
                                {
                                    defineConstructionStage.SelectedKey = (UInt32)key;
                                }
                                using (defineConstructionStage) return defineConstructionStage.ShowDialog(Caller);
                            }
                        }

                        var defineConstructionStageNoFac = new DefineConstructionStageNoFac(true);
                        defineConstructionStageNoFac.Name = tag;
                        defineConstructionStageNoFac.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        if (key != null)
                        {
                            defineConstructionStageNoFac.SelectedKey = (UInt32)key;
                        }
                        using (defineConstructionStageNoFac) return defineConstructionStageNoFac.ShowDialog(Caller);
                    }
                    // Reached only by a ground project whose type is neither 3CLAY nor LIQCA;
                    // nothing is shown and None is returned.
                    break;

                // Modal; the key becomes CurKey, and the result is returned.
                case "PARTIALFACTOR":
                    PartialFactorForm pKnG1 = new PartialFactorForm();
                    pKnG1.Name = tag;
                    if (key != null)
                    {
                        pKnG1.CurKey = (UInt32)key;
                    }
                    pKnG1.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (pKnG1) return pKnG1.ShowDialog(Caller);    //부분안전계수

                // The ribbon path always opens StageActiveData, in any module, and passes neither
                // key nor initData.
                case "STAGEMODEL":
                    StageActiveData actvS1 = new StageActiveData(true);
                    actvS1.Name = tag;
                    actvS1.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (actvS1) return actvS1.ShowDialog(Caller);    //시공단계별 활성화/비활성화 모델

                case "SIMULATIONSTAGE":
                    if (form == null)
                    {
                        SimulateConstructionStage actv = new SimulateConstructionStage();
                        actv.Name = tag;
                        actv.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        // Shown modally, but its result is not returned, so the caller always sees
                        // None for this command.
                        actv.ShowDialog(Caller);   //단계별 해석 - cancel을 해도 show 하는 형태
                        actv.Dispose();
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "CHANGEATTRIBUTE":
                    {
                        // Never looked up for reuse; each call opens another modeless instance.
                        ChangeAttributeForm curForm = new ChangeAttributeForm();
                        curForm.Name = tag;
                        curForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        curForm.Show(Caller);
                    }
                    break;

                // PreLoading window, reused by name.
                case "PRELOADING":
                    if (form == null)
                    {
                        PreLoading prElefdn = new PreLoading();
                        prElefdn.Name = tag;
                        prElefdn.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        prElefdn.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal base function dialog; the key becomes CurKey.
                case "FUNCTION":
                    BaseFunction baseFunction = new BaseFunction();
                    baseFunction.Name = tag;
                    if (key != null)
                    {
                        baseFunction.CurKey = (UInt32)key;
                    }
                    baseFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (baseFunction) return baseFunction.ShowDialog(Caller);

                // Modal analysis case dialog with no key; its result is returned.
                case "ANALYSISCASE":
                    AnalysisCase vacase = new AnalysisCase();
                    vacase.Name = tag;
                    vacase.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (vacase) return vacase.ShowDialog(Caller);

                // Modal dialog with no key; its result is returned.
                case "RESULTFROMOTHERCASE":
                    ResultFromOtherCase resultFormOtherCase = new ResultFromOtherCase();
                    resultFormOtherCase.Name = tag;
                    resultFormOtherCase.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (resultFormOtherCase) return resultFormOtherCase.ShowDialog(Caller);
                // The ground forms take the key as SelKey, and the generic form takes it as
                // CurKey. A ground project of another type falls through to break and None.
                case "ANALYSISCASEDETAIL":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FlipAnalCaseForm vacase3Dlg_1 = new FlipAnalCaseForm();
                            vacase3Dlg_1.Name = tag;
                            if (key != null)
                            {
                                vacase3Dlg_1.SelKey = (UInt32)key;
                            }
                            vacase3Dlg_1.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (vacase3Dlg_1) return vacase3Dlg_1.ShowDialog(Caller);
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            AnalysisCaseDetailLiqca vacase3Dlg_2 = new AnalysisCaseDetailLiqca();
                            vacase3Dlg_2.Name = tag;
                            if (key != null)
                            {
                                vacase3Dlg_2.SelKey = (UInt32)key;
                            }
                            vacase3Dlg_2.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (vacase3Dlg_2) return vacase3Dlg_2.ShowDialog(Caller);
                        }
                    }
                    else
                    {
                        AnalysisCaseDetail vacase3Dlg = new AnalysisCaseDetail();
                        vacase3Dlg.Name = tag;
                        if (key != null)
                        {
                            vacase3Dlg.CurKey = (UInt32)key;
                        }
                        vacase3Dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (vacase3Dlg) return vacase3Dlg.ShowDialog(Caller);
                    }
                    break;

                // Centred modal dialog; its result is returned.
                case "DISPLAYSETTING":
                    DisplaySetting displaySetting = new DisplaySetting();
                    displaySetting.Name = tag;
                    displaySetting.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (displaySetting) return displaySetting.ShowDialog(Caller);

                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":     //해석 수행                           
                case "RUNREPORT":       //설계 수행                            
                case "RUNREPORTMODS":   //보강재 설계                          
                case "RUNSOLIFLUK":     //지반 침투류 해석                        
                case "SOLIANALYSISREPORT":  //설계검토 보고서                        
                case "RUNSOLIDESIGN":  //설계검토(활동면 기준)                   
                case "RUNSOLIREPORT":  //설계검토보고서(지반보강재 설계시)
                    // The default, AnalysisAndDesign, also covers RUNSOLIREPORT's sibling
                    // SOLIANALYSISREPORT, which the explicit branch below repeats.
                    RunType runType = RunType.AnalysisAndDesign;
                    // Example: RUNREPORTMODS gives DesignOnly with the flag true, while RUNREPORT
                    // gives DesignOnly with the flag false.
                    bool onlyReportModBlock = false;
                    if (tag == "RUNANALYSIS" || tag == "RUNSOLIFLUK" || tag == "RUNSOLIDESIGN")
                    {
                        runType = RunType.AnalysisOnly;
                    }
                    else if (tag == "SOLIANALYSISREPORT")
                    {
                        runType = RunType.AnalysisAndDesign;
                    }
                    else if (tag == "RUNANALYSISREPORT")
                    {
                        runType = RunType.AnalysisAndDesign;
                        // For the combined run, the report is limited to the MOD block only when
                        // the license option allows that command.
                        if (adp.mainAdapter.isAllowCommand(gdbAdapter.D_OPTN_ID.OPTN_ID_OPTN_GEN_LIC_MOD))
                        {
                            onlyReportModBlock = true;
                        }
                    }
                    else if (tag == "RUNREPORT" || tag == "RUNSOLIREPORT")
                    {
                        runType = RunType.DesignOnly;
                    }
                    else if (tag == "RUNREPORTMODS")
                    {
                        runType = RunType.DesignOnly;
                        onlyReportModBlock = true;
                    }

                    // Only tags normalised above share the window name; the other run tags each
                    // keep their own window.
                    if (form == null)
                    {
                        // Example: RUNSOLIDESIGN builds the window with AnalysisOnly and the flag
                        // false, sets RunState 1 below, and names it RUNSOLIDESIGN.
                        PerformAnalysisForm runAnl = new PerformAnalysisForm(runType , onlyReportModBlock);

                        // RunState is set only when the window is created. Reusing an open window
                        // changes just the run type, not RunState or the report-block flag.
                        if (tag == "RUNSOLIDESIGN")
                        {
                            runAnl.RunState = 1;
                        }

                        if (tag == "RUNSOLIREPORT")
                        {
                            runAnl.RunState = 2;
                        }
                        // Named with tagV, so RUNANALYSIS, RUNREPORT and RUNANALYSISREPORT all
                        // find this window.
                        runAnl.Name = tagV; // ribbon tab에서 선언한 명칭으로 창을 연다.
                        runAnl.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        runAnl.Show(Caller);
                    }
                    else
                    {
                        // The window is activated before its run type is switched, so the user
                        // sees it while the mode changes.
                        form.Activate();
                        ((PerformAnalysisForm)form).ChangeRunType(runType);
                    }
                    break;

                // Modal ground analysis settings, with the key as SelKey; this method makes no
                // module test here.
                case "RUNANALYSISFLIP":
                    FlipAnalSetForm flipAnal = new FlipAnalSetForm();
                    flipAnal.Name = tag;
                    if (key != null)
                    {
                        flipAnal.SelKey = (UInt32)key;
                    }
                    flipAnal.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (flipAnal) return flipAnal.ShowDialog(Caller);

                // LIQCA counterpart of RUNANALYSISFLIP, with the same modal shape.
                case "RUNANALYSISLIQCA":
                    AnalysisSetLiqca liqcaSet = new AnalysisSetLiqca();
                    liqcaSet.Name = tag;
                    if (key != null)
                    {
                        liqcaSet.SelKey = (UInt32)key;
                    }
                    liqcaSet.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (liqcaSet) return liqcaSet.ShowDialog(Caller);

                case "VIEWPROPERTIES":
                    if (form == null)
                    {
                        ViewPropertiesDlg viewDlg = new ViewPropertiesDlg();
                        viewDlg.Name = tag;
                        viewDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        // The handler is attached and the flag is set before Show. The flag is
                        // then true from here until this window's FormClosed event clears it.
                        viewDlg.FormClosed += (s, e) => CommandManager.CreatedViewPropDlg = false;
                        CommandManager.CreatedViewPropDlg = true;
                        viewDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // NonConsolElement window, separate from the NONCONSOLIDATION window.
                case "NONCONSOLIDATIONELEMENT":
                    if (form == null)
                    {
                        NonConsolElement noncon = new NonConsolElement();
                        noncon.Name = tag;
                        noncon.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        noncon.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // SelKey is applied only when the window is built; an open window is only
                // activated.
                case "LIMITCIRCULARSURFACE":
                    if (form == null)
                    {
                        LimitCircularSurface limit = new LimitCircularSurface();
                        limit.Name = tag;
                        if (key != null)
                        {
                            limit.SelKey = (UInt32)key;
                        }
                        limit.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        limit.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Ground LIQCA projects get CreateJointLiqca. Every other project, including
                // ground 3CLAY, gets CreateJointFlip.
                case "JOINTELEMENT":
                    if (form == null)
                    {
                        SFormBase jointFlip = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD && type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA ? (SFormBase)new CreateJointLiqca() : new CreateJointFlip();
                        jointFlip.Name = tag;
                        jointFlip.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        jointFlip.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Spring-damper window, reused by name; no module test.
                case "SPRINGDAMPERELEMENT":
                    if (form == null)
                    {
                        CreateSpringDamper spdm = new CreateSpringDamper();
                        spdm.Name = tag;
                        spdm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        spdm.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Same choice as JOINTELEMENT: VBoundLiqca for ground LIQCA, CreateViscousBoundary
                // otherwise.
                case "VISCOUSBOUNDARYELEMENT":
                    if (form == null)
                    {
                        SFormBase rf = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD && type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA ? (SFormBase)new VBoundLiqca() : new CreateViscousBoundary();
                        rf.Name = tag;
                        rf.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        rf.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // CreatePileGroundSpring window, reused by name.
                case "PILEGROUNDSPRING":
                    if (form == null)
                    {
                        CreatePileGroundSpring cpgsp = new CreatePileGroundSpring();
                        cpgsp.Name = tag;
                        cpgsp.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        cpgsp.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // CreateFlipMPCForm opens in every module; there is no module test.
                case "MPC":
                    if (form == null)
                    {
                        CreateFlipMPCForm rfMpc = new CreateFlipMPCForm();
                        rfMpc.Name = tag;
                        rfMpc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        rfMpc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // The spring function windows receive the key through the _curKey field, and only
                // when they are built.
                case "AXIALSPRINGFUNCTION":
                    if (form == null)
                    {
                        AxialSpringFunction axialFunc = new AxialSpringFunction();
                        axialFunc.Name = tag;
                        if (key != null)
                        {
                            axialFunc._curKey = (UInt32)key;
                        }
                        axialFunc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        axialFunc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();


                    }

                    break;

                // Same shape as AXIALSPRINGFUNCTION.
                case "SHEARSPRINGFUNCTION":
                    if (form == null)
                    {
                        ShearSpringFunction shrFunc = new ShearSpringFunction();
                        shrFunc.Name = tag;
                        if (key != null)
                        {
                            shrFunc._curKey = (UInt32)key;
                        }
                        shrFunc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        shrFunc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // BEAMENDRELEASE builds CymeVio.BeamEndUnion, reused by name.
                case "BEAMENDRELEASE":
                    if (form == null)
                    {
                        CymeVio.BeamEndUnion beamEndUnion = new CymeVio.BeamEndUnion();
                        beamEndUnion.Name = tag;
                        beamEndUnion.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        beamEndUnion.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Same shape as AXIALSPRINGFUNCTION.
                case "ROTATIONSPRINGFUNCTION":
                    if (form == null)
                    {
                        RotationSpringFunction rotFunc = new RotationSpringFunction();
                        rotFunc.Name = tag;
                        if (key != null)
                        {
                            rotFunc._curKey = (UInt32)key;
                        }
                        rotFunc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        rotFunc.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Looked up like a modeless window but shown with ShowDialog. The call blocks
                // until the dialog closes, Dispose then runs and the case breaks, so OnCommand
                // returns None instead of the dialog result. HOEKBROWNFUNCTION, SHANSEPFUNCTION
                // and SEISMICJAPANLOAD follow the same pattern.
                case "EARTHQUAKEJAPANFUNCTION":
                    if (form == null)
                    {
                        EarthQFunctionForm earthFunc = new EarthQFunctionForm();
                        earthFunc.Name = tag;
                        if (key != null)
                        {
                            earthFunc._selKey = (UInt32)key;
                        }
                        earthFunc.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        earthFunc.ShowDialog(Caller);
                        earthFunc.Dispose();
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Same blocking pattern as EARTHQUAKEJAPANFUNCTION, with the key as _curKey.
                case "HOEKBROWNFUNCTION":
                    if (form == null)
                    {
                        HoekBrownFunction hoekBrownFunction = new HoekBrownFunction();
                        hoekBrownFunction.Name = tag;
                        if (key != null)
                        {
                            hoekBrownFunction._curKey = (UInt32)key;
                        }
                        hoekBrownFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        hoekBrownFunction.ShowDialog(Caller);
                        hoekBrownFunction.Dispose();
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "SHANSEPFUNCTION":
                    if (form == null)
                    {
                        // The SHANSEP type must be known before construction, because the
                        // constructor takes it. It stays 0 when there is no key, no database
                        // connection, or the record lookup fails.
                        Int32 type1 = 0;
                        if (key != null)
                        {
                            var adp1 = DBAdapter.GetDocPoint();
                            if (adp1.isConnectDB())
                            {
                                gdbAdapter.T_SHFC_CS shfcData = new gdbAdapter.T_SHFC_CS();
                                if (adp1.attrAdapter.GetShfc((UInt32)key, shfcData))
                                {
                                    type1 = shfcData.nType;
                                }
                            }
                        }
                        // Example: key 5 whose record has nType 2 builds ShansepFunction(2) with
                        // _curKey 5. A null key builds ShansepFunction(0) and leaves _curKey
                        // unset.
                        ShansepFunction shansepFunction = new ShansepFunction(type1);
                        shansepFunction.Name = tag;
                        if (key != null)
                        {
                            shansepFunction._curKey = (UInt32)key;
                        }
                        shansepFunction.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        shansepFunction.ShowDialog(Caller);
                        shansepFunction.Dispose();
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Blocking modal with its result discarded, with the key passed as SelKey.
                case "SEISMICJAPANLOAD":
                    if (form == null)
                    {
                        SeismicJapanLoad seismicJapanLoad = new SeismicJapanLoad();
                        seismicJapanLoad.Name = tag;
                        if (key != null)
                        {
                            seismicJapanLoad.SelKey = (UInt32)key;
                        }
                        seismicJapanLoad.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        seismicJapanLoad.ShowDialog(Caller);
                        seismicJapanLoad.Dispose();
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "SEEELEMENTDETAIL":
                    // Handled by the adapter itself; OK is returned without checking any outcome.
                    adp.mainAdapter.SeeElementDetailDlg();
                    return DialogResult.OK;

                // Modal import dialog: ground LIQCA projects get ResultFileImportLiqca and all
                // others get ResultFileImport, through the SFormBase cast.
                case "IMPORTGNP":
                    SFormBase resultFileImport = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD && type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA ? (SFormBase)new ResultFileImportLiqca() : new ResultFileImport();
                    resultFileImport.Name = tag;
                    resultFileImport.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (resultFileImport) return resultFileImport.ShowDialog(Caller);

                case "MAXEMBANK":
                    if (form == null)
                    {
                        LEMPreloading preload = new LEMPreloading();
                        preload.Name = tag;
                        // No SetInitPos call, so this window keeps its default position.
                        preload.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Centred modal analysis option dialog; its result is returned.
                case "ANALYSISOPTION":
                    PreferenceAnalOptForm g = new PreferenceAnalOptForm();
                    g.Name = tag;
                    g.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (g) return g.ShowDialog(Caller);

                // The module is compared with D_PGM_MODULE_TYPE._DYNAMIC, not with a
                // MALResultDbInfo code as elsewhere. A match opens EqlnPropTable, and any other
                // value opens FPropTable.
                case "PROPERTYTABLE":
                    SFormBase pt = module == (UInt32)gdbAdapter.D_PGM_MODULE_TYPE._DYNAMIC ? (SFormBase)new EqlnPropTable() : new FPropTable();
                    pt.Name = tag;
                    pt.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (pt) return pt.ShowDialog(Caller);

                // ReplacementMethodDlg window, reused by name.
                case "REPLACE":
                    if (form == null)
                    {
                        ReplacementMethodDlg reDlg = new ReplacementMethodDlg();
                        reDlg.Name = tag;
                        reDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        reDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal; the key becomes GMatKey, and the result is returned.
                case "SOLIFLUKMATERIAL":
                    SGroundMaterial sgMat = new SGroundMaterial();
                    sgMat.Name = tag;
                    if (key != null)
                    {
                        sgMat.GMatKey = (UInt32)key;
                    }
                    sgMat.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (sgMat) return sgMat.ShowDialog(Caller);

                case "MODELAREA":
                    if (form == null)
                    {
                        // The soil module uses AutoRegion; every other module gets the SLFD region
                        // window.
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SOLI)
                        {
                            AutoRegion region_Dl = new AutoRegion();
                            region_Dl.Name = tag;
                            region_Dl.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            region_Dl.Show(Caller);
                        }
                        else
                        {
                            AutoRegionSLFD regionSlfd_Dl = new AutoRegionSLFD();
                            regionSlfd_Dl.Name = tag;
                            regionSlfd_Dl.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            regionSlfd_Dl.Show(Caller);
                        }
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // SelKey is applied only when the window is built.
                case "BORDERLINE":
                    if (form == null)
                    {
                        BorderLine ckDlg_BLine = new BorderLine();
                        ckDlg_BLine.Name = tag;
                        if (key != null)
                        {
                            ckDlg_BLine.SelKey = (UInt32)key;
                        }
                        ckDlg_BLine.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ckDlg_BLine.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Modal; the key becomes CurKey, and the result is returned.
                case "SOLIANALYSISCASE":
                    SoliAnalysisCase analyCase = new SoliAnalysisCase();
                    analyCase.Name = tag;
                    if (key != null)
                    {
                        analyCase.CurKey = (UInt32)key;
                    }
                    analyCase.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    using (analyCase) return analyCase.ShowDialog(Caller);   //SeepageAnalysisCase

                case "ANALBNDR":
                    if (form == null)
                    {
                        // In other modules, a missing window means nothing opens, and the method
                        // returns None.
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SOLI)
                        {
                            Analbndr ckDlg = new Analbndr();
                            ckDlg.Name = tag;
                            if (key != null)
                            {
                                ckDlg.SelKey = (UInt32)key;
                            }
                            ckDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            ckDlg.Show(Caller);//경계조건 추가대화상자
                        }
                    }
                    else
                    {
                        // A window found under this name is activated without any module test.
                        form.Activate();
                    }
                    break;

                // Only the SOLI module builds Surcharge. Elsewhere, with no window open, nothing
                // is shown, while an open window is activated in any module.
                case "OVERBURDENLOAD":
                    if (form == null)
                    {
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SOLI)
                        {
                            Surcharge srch = new Surcharge();
                            srch.Name = tag;
                            if (key != null)
                            {
                                srch.SelKey = (UInt32)key;
                            }
                            srch.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            srch.Show(Caller);  //경계조건 추가대화상자
                        }
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "SOLILOAD":
                    if (form == null)
                    {
                        // Requires the SLFD module, unlike the SOLI checks used by the
                        // neighbouring cases.
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLFD)
                        {
                            SoliFlukLoad ckDlg = new SoliFlukLoad();
                            ckDlg.Name = tag;
                            if (key != null)
                            {
                                ckDlg.SelKey = (UInt32)key;
                            }
                            ckDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            ckDlg.Show(Caller);//유체 경계조건 추가대화상자
                        }
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // Only the SLFD module builds SLFKPropertyForm; other modules show nothing unless
                // a window with this name is already open.
                case "COUNTERMEASURE":
                    if (form == null)
                    {
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLFD)
                        {
                            SLFKPropertyForm ckDlg = new SLFKPropertyForm();
                            ckDlg.Name = tag;
                            if (key != null)
                            {
                                ckDlg.SelKey = (UInt32)key;
                            }
                            ckDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            ckDlg.Show(Caller);//대책공 물성치 추가대화상자
                        }
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                case "STATICRESULTPROBMANAGER":
                case "STATICRESULTSENSMANAGER":
                    GroundMaterialStatistic matStatic = new GroundMaterialStatistic();
                    matStatic.Name = tag;
                    // Example: STATICRESULTSENSMANAGER opens the dialog at page 1, and
                    // STATICRESULTPROBMANAGER opens it at page 0.
                    matStatic.SelPage = tag == "STATICRESULTSENSMANAGER" ? 1 : 0;
                    matStatic.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                    using (matStatic) return matStatic.ShowDialog(Caller);

                case "MEASURESET":
                    if (form == null)
                    {
                        // The design module's sets (compaction, consolidation, steel pile) or the soil module's sand zone.
                        PreventionFormBase prevDlg = module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLFD ? (PreventionFormBase)new PreventionDesign() : new Prevention();
                        prevDlg.Name = tag;
                        // SelKey is set through the PreventionFormBase type, so both variants
                        // receive the key the same way.
                        if (key != null)
                        {
                            prevDlg.SelKey = (UInt32)key;
                        }
                        prevDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        prevDlg.Show(Caller);
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                // SLFD only, with no key; other modules show nothing unless the window is already
                // open.
                case "MATERIALTABLE":
                    if (form == null)
                    {
                        if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_SLFD)
                        {
                            SLFKPropertyTable ckDlg = new SLFKPropertyTable();
                            ckDlg.Name = tag;
                            ckDlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            ckDlg.Show(Caller);//대책공 물성치 추가대화상자
                        }
                    }
                    else
                    {
                        form.Activate();
                    }
                    break;

                default:
                    break;
            }
            // Every case that breaks ends here, including modeless windows just shown or activated
            // and branches where no variant matched.
            return DialogResult.None;
        }
        /// <summary>
        /// 아직 리본화가 되지 않은 화면에 대해서는, 메뉴에서 바로 화면을 불러올때 화면의 위치를 고정하여 표시 2014.08.09  
        /// </summary>
        public static DialogResult OnPrivateCommand(Form Caller, string command, MFormBaseInitPos pos = MFormBaseInitPos.None, object key = null, object initData = null)
        {
            // Same guards as OnCommand: null command gives None; no database or no project gives
            // Cancel.
            if (command == null)
            {
                return DialogResult.None;
            }

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
            {
                return DialogResult.Cancel;
            }

            UInt32 module = 0;
            UInt32 type = 0;
            if (!adp.mainAdapter.GetCurProjModule(ref module, ref type))
            {
                return DialogResult.Cancel;
            }

            // Every dialog here is modal, placed with SetInitPos(pos, 0, 0) and given no Name. pos
            // is None when the caller omits it.
            switch (command)
            {
                // Same variant choice as the ribbon case, but placed at pos. A ground project of
                // another type reaches break and None.
                case "ANALYSISCASEDETAIL":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FlipAnalCaseForm vacase3FlipDlg = new FlipAnalCaseForm();
                            if (key != null)
                            {
                                vacase3FlipDlg.SelKey = (UInt32)key;
                            }
                            vacase3FlipDlg.SetInitPos(pos, 0, 0);
                            using (vacase3FlipDlg) return vacase3FlipDlg.ShowDialog(Caller);
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            AnalysisCaseDetailLiqca vacase3DlgLiqca = new AnalysisCaseDetailLiqca();
                            if (key != null)
                            {
                                vacase3DlgLiqca.SelKey = (UInt32)key;
                            }
                            vacase3DlgLiqca.SetInitPos(pos, 0, 0);
                            using (vacase3DlgLiqca) return vacase3DlgLiqca.ShowDialog(Caller);
                        }
                    }
                    else
                    {
                        AnalysisCaseDetail vacase3Dlg = new AnalysisCaseDetail();
                        if (key != null)
                        {
                            vacase3Dlg.CurKey = (UInt32)key;
                        }
                        vacase3Dlg.SetInitPos(pos, 0, 0);
                        using (vacase3Dlg) return vacase3Dlg.ShowDialog(Caller);
                    }
                    break;

                // Mirrors the ribbon case without docking: ground 3CLAY and LIQCA have their own
                // dialogs, other ground types return None, and other modules use GroundMaterial.
                case "GROUNDMATERIAL":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FGroundMaterial ckDlg_Fpd = new FGroundMaterial();
                            if (key != null)
                            {
                                ckDlg_Fpd.GMatKey = (UInt32)key;
                            }
                            ckDlg_Fpd.SetInitPos(pos, 0, 0);
                            using (ckDlg_Fpd) return ckDlg_Fpd.ShowDialog(Caller);    //지반물성치 추가대화상자
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            GroundMaterialLiqca ckDlg_Lq = new GroundMaterialLiqca();
                            if (key != null)
                            {
                                ckDlg_Lq.GMatKey = (UInt32)key;
                            }
                            ckDlg_Lq.SetInitPos(pos, 0, 0);
                            using (ckDlg_Lq) return ckDlg_Lq.ShowDialog(Caller);    //지반물성치 추가대화상자
                        }
                    }
                    else
                    {
                        GroundMaterial ggm = new GroundMaterial();
                        if (key != null)
                        {
                            ggm.GMatKey = (UInt32)key;
                        }
                        ggm.SetInitPos(pos, 0, 0);
                        using (ggm) return ggm.ShowDialog(Caller);
                    }
                    break;

                case "STAGEMODEL":
                    // In non-ground projects, initData must be a boxed D_STAG_TYPE; it sets the
                    // analysis type shown.
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FlipStageForm flipStageForm = new FlipStageForm();
                            if (key != null)
                            {
                                flipStageForm.SelKey = (UInt32)key;
                            }
                            flipStageForm.SetInitPos(pos, 0, 0);
                            using (flipStageForm) return flipStageForm.ShowDialog(Caller);
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            FlipStageForm flipStageForm = new FlipStageForm();
                            if (key != null)
                            {
                                flipStageForm.SelKey = (UInt32)key;
                            }
                            flipStageForm.SetInitPos(pos, 0, 0);
                            using (flipStageForm) return flipStageForm.ShowDialog(Caller);
                        }
                    }
                    else
                    {
                        // Unlike the ribbon STAGEMODEL, which always opens StageActiveData, this
                        // path branches on module and type like DEFINESTAGE.
                        StageActiveData actvS1 = new StageActiveData(true);
                        actvS1.SetInitPos(pos, 0, 0);
                        if (initData != null)
                        {
                            actvS1.CurAnalType = (gdbAdapter.D_STAG_TYPE)initData;
                        }

                        using (actvS1) return actvS1.ShowDialog(Caller);    //시공단계별 활성화/비활성화 모델
                    }
                    // Reached only by a ground project of another type; None follows.
                    break;

                // In non-ground projects this path shows StructuralPropertyForm modally and
                // returns its result, whereas the ribbon path discards that result and returns
                // None.
                case "STRUCTURALPROPERTY":
                    if (module == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD)
                    {
                        if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY)
                        {
                            FStructuralProperty frmSection_Fpd = new FStructuralProperty();
                            if (key != null)
                            {
                                frmSection_Fpd.SelectedKey = (UInt32)key;
                            }
                            if (initData != null)
                            {
                                frmSection_Fpd.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                            }

                            frmSection_Fpd.SetInitPos(pos, 0, 0);
                            using (frmSection_Fpd) return frmSection_Fpd.ShowDialog(Caller);   //단면정보 대화상자
                        }
                        else if (type == (UInt32)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3LIQCA)
                        {
                            StructuralPropertyLiqcaForm frmSection_lq = new StructuralPropertyLiqcaForm();
                            if (key != null)
                            {
                                frmSection_lq.SelectedKey = (UInt32)key;
                            }
                            if (initData != null)
                            {
                                frmSection_lq.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                            }

                            frmSection_lq.SetInitPos(pos, 0, 0);
                            using (frmSection_lq) return frmSection_lq.ShowDialog(Caller);   //단면정보 대화상자
                        }
                    }
                    else
                    {
                        StructuralPropertyForm structForm = new StructuralPropertyForm();
                        if (key != null)
                        {
                            structForm.SelectedKey = (UInt32)key;
                        }
                        if (initData != null)
                        {
                            structForm.SelectedType = (gdbAdapter.D_SPRO_TYPE)initData;
                        }

                        structForm.SetInitPos(pos, 0, 0);
                        using (structForm) return structForm.ShowDialog(Caller);
                    }
                    break;

                // Modal; the key becomes GMatKey.
                case "SOLIFLUKMATERIAL":
                    SGroundMaterial sgMat = new SGroundMaterial();
                    if (key != null)
                    {
                        sgMat.GMatKey = (UInt32)key;
                    }
                    sgMat.SetInitPos(pos, 0, 0);
                    using (sgMat) return sgMat.ShowDialog(Caller);

                // Modal; the key becomes CurKey.
                case "SOLIANALYSISCASE":
                    SoliAnalysisCase analyCase = new SoliAnalysisCase();
                    if (key != null)
                    {
                        analyCase.CurKey = (UInt32)key;
                    }
                    analyCase.SetInitPos(pos, 0, 0);
                    using (analyCase) return analyCase.ShowDialog(Caller);   //SeepageAnalysisCase

                case "ANALBNDR":
                    // No module check here; the ribbon version opens this form only for the soil
                    // module.
                    Analbndr ckDlg = new Analbndr();
                    if (key != null)
                    {
                        ckDlg.SelKey = (UInt32)key;
                    }
                    ckDlg.SetInitPos(pos, 0, 0);
                    using (ckDlg) return ckDlg.ShowDialog(Caller);//경계조건 추가대화상자

                case "OVERBURDENLOAD":
                    // Opens without a key, even when one is passed.
                    Surcharge srch = new Surcharge();
                    srch.SetInitPos(pos, 0, 0);
                    using (srch) return srch.ShowDialog(Caller);  //경계조건 추가대화상자

                case "SLFKPROPERTYFORM":
                    // Opens with no key, only an optional starting type taken from initData.
                    SLFKPropertyForm ckDlg3 = new SLFKPropertyForm();

                    if (initData != null)
                    {
                        // initData must be a boxed Int32 here, not an enum.
                        ckDlg3.SetCurType((Int32)initData);
                    }
                    ckDlg3.SetInitPos(pos, 0, 0);
                    using (ckDlg3) return ckDlg3.ShowDialog(Caller);//대책공 물성치 추가대화상자

                // Modal; the key becomes CurKey.
                case "UNSATURATEDPROPFUNC":
                    UnsaturatedPropFunc uspf = new UnsaturatedPropFunc();
                    if (key != null)
                    {
                        uspf.CurKey = (UInt32)key;
                    }
                    uspf.SetInitPos(pos, 0, 0);
                    using (uspf) return uspf.ShowDialog(Caller);

                // Takes neither key nor initData.
                case "UNSATURATEDPROPFUNCDB":
                    UnsaturatedPropFuncDB uspfDB = new UnsaturatedPropFuncDB();
                    uspfDB.SetInitPos(pos, 0, 0);
                    using (uspfDB) return uspfDB.ShowDialog(Caller);

                default:
                    break;
            }
            // Unknown commands, and ground projects whose type matches neither variant, end here
            // with None.
            return DialogResult.None;
        }
    }
}
