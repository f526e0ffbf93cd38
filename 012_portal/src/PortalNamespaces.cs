// Namespaces the pages import that hold nothing the pages use (the using lines need them to exist).
namespace access.track_portal.App_Code { }
namespace access.track_portal.aspx { }
namespace Controls { }
namespace Device.Connection.Models { }
namespace DeviceConnections.Controllers { }
namespace DeviceConnections.Communication.API.Models { }
namespace Microsoft.AspNet.SignalR.Client { }
namespace AccessLogic.API { }
namespace AccessLogic.Authentication { }
namespace AccessLogic.BLL { }
namespace AccessLogic.Bce { }
namespace AccessLogic.BusinessLogic { }
namespace AccessLogic.Config { }
namespace AccessLogic.Controllers { }
namespace AccessLogic.CustomerCore { }
namespace AccessLogic.DAO.Common.ExportarExcel { }
namespace AccessLogic.DTO.Mtp.Form { }
namespace AccessLogic.DTO.History.TrackHistory { }
namespace AccessLogic.Entities { }
namespace AccessLogic.Enum { }
namespace AccessLogic.Resources.Api { }
namespace AccessLogic.Resources.Enums.Common { }
namespace AccessLogic.Resources.V4.Enums { }
namespace DataLayer.AccessControl { }
namespace DataLayer.Controllers { }
namespace DataLayer.Entities { }
namespace DataLayer.Models { }

// Types two pages import with "using static" and take nothing from (Common_DashTemperature, TemperatureReport).
namespace AccessLogic.Resources { public static class Variables { } }
namespace AccessLogic.DAO.Mtp.Form { public static class FormEditPatrol { } }
