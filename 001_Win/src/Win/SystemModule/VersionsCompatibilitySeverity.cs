/*
 * Severity for a versions compatibility check: do nothing, or show a warning.
 */
namespace DevExpress.ExpressApp.Win.SystemModule
{
    public enum VersionsCompatibilitySeverity
    {
        None,
        ShowWarning
    }
}
