// Namespaces that the first-commit GTS2D_adp files PointGrid.cs/MPointGrid.cs (kept in 004_CymeVio)
// name in `using` lines but take no type from.
namespace CymeVio { }
namespace BCGSoft.ControlBars { }
