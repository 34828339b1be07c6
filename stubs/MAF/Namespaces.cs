// Stand-in for MAF: namespaces the program's files name in `using` lines but take no type from.
// A namespace of another assembly is seen only when it holds a type, hence one internal marker each.
namespace MAF { internal static class NamespaceMarker { } }
namespace MAF.UI { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Tree { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Navigator { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Controls { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Controls.PCMAN { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.ControlUI { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Dialog { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.TextBox { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Tool.Input { internal static class NamespaceMarker { } }
namespace MAF.UI.Forms.Util { internal static class NamespaceMarker { } }
namespace MAF.UI.Controller { internal static class NamespaceMarker { } }
namespace MAF.UI.Misc { internal static class NamespaceMarker { } }
namespace MAF.UI.Class { internal static class NamespaceMarker { } }
namespace MAF.FUNCTION { internal static class NamespaceMarker { } }
namespace MAF.Forms { internal static class NamespaceMarker { } }
namespace MAF.STANDARD { internal static class NamespaceMarker { } }
