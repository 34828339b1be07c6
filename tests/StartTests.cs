using GTS2D_adp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTS2D.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensAProjectForTheNamedModule()
        {
            Assert.True(Program.OpenProject("flip"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint module = 0, type = 0;
            Assert.True(db.isConnectDB());
            Assert.True(db.mainAdapter.GetCurProjModule(ref module, ref type));
            Assert.Equal(0x40u, module);
            Assert.Equal(1u, type);
            Assert.False(Program.OpenProject("NOSUCHMODULE"));
        }

        [Fact]
        public void RefusesATagThatTheModuleLeavesOut()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                // SEISMICFUNCTION is in the FLIP list, not in the slope one.
                main.ExecuteCommand("SEISMICFUNCTION");
                Assert.Equal("SEISMICFUNCTION: not available in this module.", main.CommandLine.LastAnswer);
                // A tag typed on the command line goes the same way, in lower case too.
                main.CommandLine.Execute("seismicfunction");
                Assert.Equal("SEISMICFUNCTION: not available in this module.", main.CommandLine.LastAnswer);
            }
        }
    }
}
