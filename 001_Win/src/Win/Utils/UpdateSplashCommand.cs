/*
 * Commands for updating a splash screen's caption, description or additional parameters.
 */
namespace DevExpress.ExpressApp.Win.Utils
{
    public enum UpdateSplashCommand { Caption, Description, AdditionalParams }
}
