using System.ComponentModel;
using System.Diagnostics;
using GTS2D_adp;

namespace CymeVio
{
    public static class ProgramGlobal
    {
        /// <summary>True while a forms designer hosts the controls (nothing is read from the model then).</summary>
        public static bool InDesignTime
        {
            get
            {
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
                using (Process p = Process.GetCurrentProcess())
                    return p.ProcessName.ToLowerInvariant().Contains("devenv");
            }
        }
    }

    /// <summary>Display names of the selection types offered by GroupSelectObject.</summary>
    public static class EnumSelectType
    {
        public static string ToString(SelectType type)
        {
            switch (type)
            {
                case SelectType.NODE: return TM._LS("IDS_NODE");
                case SelectType.POINT: return TM._LS("IDS_POINT");
                case SelectType.ELEMENT: return TM._LS("IDS_ELEMENT");
                case SelectType.WShellPlate: return TM._LS("Shell Plate", "IDS_SHELL_PLATE");
                case SelectType.EDGE: return TM._LS("Edge", "IDS_EDGE");
                case SelectType.CURVE: return TM._LS("IDS_CURVE");
                case SelectType.SURFACE: return TM._LS("IDS_SURFACE");
                case SelectType.MESH: return TM._LS("IDS_MESH_SET");
                case SelectType.GEOMETRY: return TM._LS("Geometry", "IDS_GEOMETRY");
                case SelectType.ST_GROUP: return TM._LS("Group", "IDS_GROUP");
                case SelectType._ALL: return TM._LS("All", "IDS_ALL");
                default: return TM._LS("None", "IDS_NONE");
            }
        }
    }

    /// <summary>A page of the preference dialog: it writes its settings into the preference record.</summary>
    public interface PreferenceInterface
    {
        bool Apply(ref gdbAdapter.T_PREFERENCE_CS preferenceData);
    }
}

// Namespaces that files name in `using` lines.
namespace CymeVio.Function { }
namespace CymeVio.Model.Attributes.Structural_Property { }
namespace CymeVio.Model.Attributes.Drain_Property { }
namespace CymeVio.GS { }
namespace CymeVio.GU { }
