// Stand-in for the vendor's online licence server that AccessTrack.UpdateLicence asks for a signed licence file.
// It holds no registered machine and no signing key, so it refuses every request and says why.
using System;

namespace LicenceServer
{
    public class LicenceAnswer
    {
        public bool Granted { get; set; }
        public string Licence { get; set; }
        public string Reason { get; set; }
    }

    public static class LicenceService
    {
        public static LicenceAnswer RequestLicence(string machineId, string appVersion)
        {
            if (string.IsNullOrEmpty(machineId))
                return new LicenceAnswer { Granted = false, Reason = "The request has no machine id." };

            return new LicenceAnswer { Granted = false, Reason = string.Format("No licence is registered for machine {0} (version {1}).", machineId, appVersion) };
        }
    }
}
