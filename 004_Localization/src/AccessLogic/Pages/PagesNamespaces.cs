// Namespaces and types the portal's other pages import (using / using static) but use nothing from.
namespace AccessLogic.BLL { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Bce { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.API { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Authentication { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.BusinessLogic { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Config { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Controllers { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.CustomerCore { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Entities { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Enum { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Reporting { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.DAO.Common.ExportarExcel { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.DTO.History.TrackHistory { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.DTO.Mtp.Form { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Resources.Api { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Resources.Enums.Common { internal static class PagesNamespaceMarker { } }
namespace AccessLogic.Resources.V4.Enums { internal static class PagesNamespaceMarker { } }
namespace DataLayer.AccessControl { internal static class PagesNamespaceMarker { } }
namespace DataLayer.Controllers { internal static class PagesNamespaceMarker { } }
namespace DataLayer.Entities { internal static class PagesNamespaceMarker { } }
namespace DataLayer.Models { internal static class PagesNamespaceMarker { } }

namespace AccessLogic.Resources
{
    /// <summary>Imported with "using static" by the temperature pages; they use none of it.</summary>
    public static class Variables
    {
    }
}

namespace AccessLogic.DAO.Mtp.Form
{
    /// <summary>Imported with "using static" by the temperature report; it uses none of it.</summary>
    public static class FormEditPatrol
    {
    }
}
