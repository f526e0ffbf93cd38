namespace Activation.Licensing
{
    /// <summary>
    /// Licence provider named by Resx's LicenseProvider attribute. It grants no licence: the application's licence is
    /// AccessTrack's (GetLicenceInfo), not a component licence.
    /// </summary>
    public class ActivationLicenseProvider : System.ComponentModel.LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
