// Namespaces the pages import that hold nothing the pages use (the using lines need them to exist); the AccessLogic
// and DataLayer ones are in AccessLogic (Pages/PagesNamespaces.cs).
namespace access.track_portal.App_Code { }
namespace access.track_portal.aspx { }
namespace Controls { }
namespace Device.Connection.Models { }
namespace DeviceConnections.Controllers { }
namespace DeviceConnections.Communication.API.Models { }
namespace Microsoft.AspNet.SignalR.Client { }
