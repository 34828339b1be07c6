/*
 * Converts material-model records between their C# classes and native structs through pointers,
 * which is why the class is unsafe. The tests check that no value is lost and that nothing already
 * in the struct is left behind.
 */
using gdbAdapter;
using Xunit;

namespace GTS2D.Tests
{
    public unsafe class NativeRecordTests
    {
        [Fact]
        public void MaterialModelKeepsItsValuesThroughTheNativeRecord()
        {
            var written = new T_GMAT_MODEL_RMASS_CS
            {
                dElasticity = 2.5e6, dPoissonRatio = 0.25, bUserShearModulus = true, dShearModulus = 1.0e6,
                dDeclination = 30, nNumJoint = 2, dCohesionJ1 = 10, dCohesionJ3 = 30,
                dFrictionAngleJ2 = 35, dAlpha1J1 = 0.1, dAlpha2J3 = 0.9,
            };
            T_GMAT_MODEL_RMASS native;
            written.Convert2DB(&native);
            var read = new T_GMAT_MODEL_RMASS_CS();
            read.Convert2CS(&native);
            // Every public field is compared by reflection, so a field dropped in either direction
            // fails the test.
            foreach (var field in typeof(T_GMAT_MODEL_RMASS_CS).GetFields())
                Assert.Equal(field.GetValue(written), field.GetValue(read));
        }

        [Fact]
        public void ConvertToNativeLeavesNothingOfWhatWasThere()
        {
            var record = new T_GMAT_MODEL_CSLCL_CS { dSPTNValue = 12, dCc = 0.4, nDrain = 1 };
            T_GMAT_MODEL_CSLCL clean, used;
            byte* p = (byte*)&used;
            // One target starts filled with a non-zero byte and the other with zeros. If
            // Convert2DB left any byte unwritten, padding included, the two would differ after the
            // same record is written into both.
            for (int i = 0; i < sizeof(T_GMAT_MODEL_CSLCL); i++) p[i] = 0xAB;
            byte* q = (byte*)&clean;
            for (int i = 0; i < sizeof(T_GMAT_MODEL_CSLCL); i++) q[i] = 0;
            record.Convert2DB(&used);
            record.Convert2DB(&clean);
            for (int i = 0; i < sizeof(T_GMAT_MODEL_CSLCL); i++) Assert.Equal(q[i], p[i]);
            // dPc was never set on the record, so it must read 0 even in the reused struct.
            Assert.Equal(0.0, used.dPc);
        }
    }
}
