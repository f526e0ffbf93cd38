// The portal's BasePage under the other names pages give it: AccessUtils.BasePage (DeviceUserAcess) and
// time.track_portal.Common.BasePage (DashTemperatureSource).
namespace AccessUtils
{
    public class BasePage : global::BasePage
    {
    }
}

namespace time.track_portal.Common
{
    public class BasePage : global::BasePage
    {
    }
}
