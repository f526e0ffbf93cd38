/*
 * Lets an implementer be told to turn HTML formatting on or off.
 */
namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IHtmlFormattingSupport {
        void SetHtmlFormattingEnabled(bool htmlFormattingEnabled);
    }
}
