/*
 * Builds a display-settings tree in a wrapped MTreeView with three top-level category nodes, each
 * holding several child nodes whose labels come from TM._LS resource keys. Initialize reads the
 * document's DBAdapter first. It leaves the tree untouched when no database is connected or no
 * current project module can be read. Initialize only appends nodes and selects one; it never
 * clears the view.
 */
using Syncfusion.Windows.Forms.Tools;

using MLib;
using GTS2D_adp;

namespace CymeVio
{
    public class DisplaySettingTreeViewCtrl
    {
        private MTreeView _treeView;
        /// <summary>
        /// Only stores the view; nothing is built until Initialize is called.
        /// </summary>
        public DisplaySettingTreeViewCtrl(MTreeView treeView)
        {
            _treeView = treeView;
        }

        public void Initialize()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB()) return;

            uint nModCode = 0;
            uint nCurStep = 0;

            // The module code and step are filled by reference. This call acts as a gate: when it
            // returns false, no node is built.
            if (!pDBAdapter.mainAdapter.GetCurProjModule(ref nModCode, ref nCurStep))
                return;

            // Top-level nodes pass true as the second GetDefaultNode argument, while child nodes
            // pass false. SetInfo takes 0 as its first value here and 1 for every child.
            MTreeNode 일반화면 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_GENERAL"), true, false, 1);
            일반화면.SetInfo(0, 1);

            MTreeNode 하중 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_LOAD"), true, false, 2);
            하중.SetInfo(0, 2);

            MTreeNode 경계조건 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_BOUNDARY"), true, false, 3);
            경계조건.SetInfo(0, 3);

            #region 일반 화면
            // Each child is created, tagged with SetInfo, and added to its parent's Nodes before
            // any parent is attached to the view.
            MTreeNode 배경 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_BACKGROUND"), false, false, 5);
            배경.SetInfo(1, 5);
            일반화면.Nodes.Add(배경);

            MTreeNode 화면객체 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_SCREEN_OBJ"), false, false, 6);
            화면객체.SetInfo(1, 6);
            일반화면.Nodes.Add(화면객체);

            MTreeNode 절점 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_NODE"), false, false, 7);
            절점.SetInfo(1, 7);
            일반화면.Nodes.Add(절점);

            MTreeNode 요소 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_ELEM"), false, false, 8);
            요소.SetInfo(1, 8);
            일반화면.Nodes.Add(요소);

            MTreeNode 말뚝물성 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_SPRO"), false, false, 9);
            말뚝물성.SetInfo(1, 9);
            일반화면.Nodes.Add(말뚝물성);
            #endregion

            #region 하중
            MTreeNode 절점하중 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_NODAL_LOAD"), false, false, 10);
            절점하중.SetInfo(1, 10);
            하중.Nodes.Add(절점하중);

            MTreeNode 압력하중 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_PRESSURE_LOAD"), false, false, 11);
            압력하중.SetInfo(1, 24);
            하중.Nodes.Add(압력하중);

            MTreeNode 강제변위 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_PRESCRIBED_DISP"), false, false, 13);
            강제변위.SetInfo(1, 13);
            하중.Nodes.Add(강제변위);

            MTreeNode 절점유량경계조건 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_NODAL_FLUX"), false, false, 26);
            절점유량경계조건.SetInfo(1, 26);
            하중.Nodes.Add(절점유량경계조건);

            MTreeNode 면유량경계조건 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_SURFACE_FLUX"), false, false, 27);
            면유량경계조건.SetInfo(1, 27);
            하중.Nodes.Add(면유량경계조건);
            #endregion

            #region 경계 조건
            MTreeNode 지지점 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_SUPPORT"), false, false, 29);
            지지점.SetInfo(1, 29);
            경계조건.Nodes.Add(지지점);

            MTreeNode 속성변경 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_CHANGE_ATTR"), false, false, 33);
            속성변경.SetInfo(1, 33);
            경계조건.Nodes.Add(속성변경);

            MTreeNode 지하수위 = _treeView.GetDefaultNode(TM._LS("IDS_CMD_DISPSETTING_WATER_LEVEL"), false, false, 37);
            지하수위.SetInfo(1, 37);
            경계조건.Nodes.Add(지하수위);
            #endregion

            // The parents go into the view only after they are filled. The order of these three
            // calls sets their order in the tree.
            _treeView.AddNode(일반화면);
            _treeView.AddNode(하중);
            _treeView.AddNode(경계조건);

            _treeView.ShowLines = false;
            // Selects 배경, the first child of the first category, so a node is already selected and
            // kept in view when the tree is shown.
            _treeView.SelectedNode = 배경;
            _treeView.EnsureVisibleSelectedNode = true;
        }
    }
}
