using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that maps a structured mesh onto the picked four-sided region of curves; the
    /// inputs and the saving are those of the pattern mesh, with the mapping mesher.
    /// </summary>
    public class MapMesh : PatternMesh
    {
        protected override uint Mesher { get { return 2; } }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_MAP_MESH"); }
    }
}
