using System.Drawing;

namespace GTS2D_tb.Properties
{
    /// <summary>Images of the tables (blank placeholders: the project has no image files).</summary>
    internal static class Resources
    {
        static Bitmap s_nodetable_16;

        internal static Bitmap nodetable_16
        {
            get
            {
                if (s_nodetable_16 == null) s_nodetable_16 = new Bitmap(16, 16);
                return s_nodetable_16;
            }
        }
    }
}
