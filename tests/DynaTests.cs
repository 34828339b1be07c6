/*
 * Tests of the response-spectrum function dialog and of which modules accept the RSFUNCTION tag.
 * The first test fills an EC8_1996D design-spectrum panel that is created on its own, and takes
 * the expected values from the panel's MakeSpectrumData. It then hands the same panel to the open
 * dialog's ApplyDesignSpectrum, so the stored function must equal the panel's own output.
 */
using System.Collections.Generic;
using GTS2D_adp;
using GTS2D_dyna;
using gdbAdapter;
using Xunit;

namespace GTS2D.Tests
{
    public class DynaTests
    {
        [Fact]
        public void ResponseSpectrumFunctionStoresTheDesignSpectrum()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var expected = new List<double>();
            using (var main = new MainWindow())
            {
                Driver.WhileOpen<RSFunctionForm>(() => main.ExecuteCommand("RSFUNCTION"), form =>
                {
                    // The user types q0, Kw, alpha and the longest period into the design-spectrum panel.
                    var panel = new EC8_1996D();
                    // Each entry is "control name=text", split at '=' into the control to find and
                    // the text to type. Find searches nested controls too.
                    foreach (var typed in new[] { "cmbQ0=5", "edtKw=1", "edtAlpha=0.3", "edtMaxPeriod=3" })
                        panel.Controls.Find(typed.Split('=')[0], true)[0].Text = typed.Split('=')[1];
                    string name = "", desc = "";
                    var period = new List<double>();
                    // The panel's output is kept in expected, the list declared before the dialog
                    // opens, so it can be compared with the stored record after the dialog has
                    // closed.
                    Assert.True(panel.MakeSpectrumData(ref name, ref desc, ref period, ref expected));
                    Assert.True(form.ApplyDesignSpectrum(panel));
                });
            }
            uint[] keys;
            db.dynaAdapter.GetSpfcKeyList(out keys);
            Assert.Single(keys);
            var stored = new T_SPFC_CS();
            Assert.True(db.dynaAdapter.GetSpfc(keys[0], stored));
            Assert.Equal((int)D_SPDB._EC8_1996D, stored.nSpdb);
            Assert.Equal(expected, stored.aValue);
        }

        [Fact]
        public void DynamicTagsAreRefusedOutsideTheirModules()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            // The same tag must be refused with TUNNEL open and accepted with LIQCA open.
            Assert.False(EventHandler.ExistCommandOnCurModule("RSFUNCTION"));
            Assert.True(Program.OpenProject("LIQCA"));
            Assert.True(EventHandler.ExistCommandOnCurModule("RSFUNCTION"));
        }
    }
}
