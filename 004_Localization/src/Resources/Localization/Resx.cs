namespace Resources.Localization
{
    /// <summary>
    /// The portal pages that write Resources.Localization.Resx (GroupsShow, GroupsDetails, EmployessListAllMovs,
    /// Common_DashTemperature, TemperatureReport) sit beside the portal's own namespace Resources (Messages,
    /// GlobalResource), so no using can lead that name to AccessLogic.Resources; this name does.
    /// </summary>
    public class Resx : AccessLogic.Resources.Localization.Resx
    {
    }
}
