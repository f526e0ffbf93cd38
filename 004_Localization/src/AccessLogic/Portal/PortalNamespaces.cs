// Namespaces the portal's pages import (FormDatabase, EditAcount, BasePage) that hold nothing the pages use.
namespace AccessLogic.appCode.Common.Software { internal static class NamespaceMarker { } }
namespace AccessLogic.appCode.Common.Localization { internal static class NamespaceMarker { } }
namespace AccessLogic.appCode.Common.Configurations { internal static class NamespaceMarker { } }
namespace AccessLogic.appCode.Cloud { internal static class NamespaceMarker { } }
namespace AccessUtils.App_Code { internal static class NamespaceMarker { } }

namespace DataLayer.AccessCredentialManagement.VirtualCards
{
    /// <summary>The enumerations of virtual cards (BasePage imports them with "using static").</summary>
    public static class VirtualCardsEnums
    {
    }
}
