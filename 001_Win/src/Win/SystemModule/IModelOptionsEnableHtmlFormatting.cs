/*
 * Adds an Appearance-category switch for HTML formatting, false by default, with a localized
 * description.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelOptionsEnableHtmlFormatting {
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsEnableHtmlFormattingEnableHtmlFormatting")]
        [Category("Appearance")]
        [DefaultValue(false)]
        bool EnableHtmlFormatting { get; set; }
    }
}
