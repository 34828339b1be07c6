/*
 * Checks that the node-number text label is switched for all meshes at once. With meshes A and B,
 * two calls of ShowHideNodeLabel first show it on both and then hide it on both. When only B has
 * it on, one call hides it on both rather than showing it on A.
 */
using GTS2D_adp;
using gdbAdapter;
using Xunit;

namespace GTS2D.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// True when the node command of that mesh has its text label set.
        /// </summary>
        private static bool NodeIdShown(DBAdapter db, uint mesh)
        {
            return db.mainAdapter.GetLabelInfo(D_LABELINFO._MESH, mesh, (uint)D_CMD.NODE_CMD, D_LABELKIND._TXT);
        }

        [Fact]
        public void NodeLabelToggleKeepsEveryMeshAlike()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = 0, b = 0;
            Assert.True(db.meshAdapter.AddMesh(new T_MESH_CS { strName = "A" }, ref a));
            Assert.True(db.meshAdapter.AddMesh(new T_MESH_CS { strName = "B" }, ref b));

            CommandManager.ShowHideNodeLabel(D_LABELKIND._TXT);
            Assert.True(NodeIdShown(db, a) && NodeIdShown(db, b));
            CommandManager.ShowHideNodeLabel(D_LABELKIND._TXT);
            Assert.False(NodeIdShown(db, a) || NodeIdShown(db, b));

            // One mesh showing the label is enough to hide it on all.
            var one = new T_LABELINFO_CS();
            one.Set(D_LABEL._NODE_ID, D_CMD.NODE_CMD, b, true, false);
            db.mainAdapter.SetLabelInfo(one);
            CommandManager.ShowHideNodeLabel(D_LABELKIND._TXT);
            Assert.False(NodeIdShown(db, a) || NodeIdShown(db, b));
        }
    }
}
