/*
 * Chooses whether printing settings are kept per application or per view.
 */
namespace DevExpress.ExpressApp.Win.SystemModule {
    public enum PrintingSettingsStorage {
        Application,
        View
    }
}
