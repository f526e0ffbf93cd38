// Stand-in for the DevExpress namespaces the pages import without using any of their types (DevExpress.Data and its
// Filtering, Helpers, Linq, Linq.Helpers and Mask parts, DevExpress.Export, DevExpress.CodeParser,
// DevExpress.Web.Internal, DevExpress.Web.Rendering, DevExpress.XtraPrinting): one internal marker each, so that the
// imports resolve.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Mask { internal static class NamespaceMarker { } }
namespace DevExpress.Export { internal static class NamespaceMarker { } }
namespace DevExpress.CodeParser { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Rendering { internal static class NamespaceMarker { } }
