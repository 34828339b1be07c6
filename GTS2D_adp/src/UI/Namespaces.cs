// Namespaces that PointGrid.cs and MPointGrid.cs name in `using` lines but take no type from.
namespace CymeVio { }
namespace BCGSoft.ControlBars { }
