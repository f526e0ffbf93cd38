/*
 * Page setup node for printing: paper kind and name, orientation, margins, custom paper size and a
 * header/footer string, each with a localized description.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [DevExpressExpressAppWinLocalizedDescription("SystemModuleIModelPrintingSettings")]
    public interface IModelPrintingSettings : IModelNode {
        /// <summary>
        /// Defaults to PaperKind.Letter from System.Drawing.Printing.
        /// </summary>
        [DefaultValue(PaperKind.Letter)]
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsPaperKind")]
        [Category("Behavior")]
        PaperKind PaperKind { get; set; }
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsPaperName")]
        [DefaultValue("")]
        [Category("Behavior")]
        string PaperName { get; set; }
        /// <summary>
        /// False by default, which is portrait orientation in PageSettings terms.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsLandscape")]
        bool Landscape { get; set; }
        /// <summary>
        /// Margins and CustomPaperSize have no DefaultValue attribute, unlike the other settings in
        /// this node.
        /// </summary>
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsMargins")]
        [Category("Layout")]
        Margins Margins { get; set; }
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsCustomPaperSize")]
        [Category("Layout")]
        System.Drawing.Size CustomPaperSize { get; set;}
        /// <summary>
        /// Browsable(false) hides it from the property grid; its default is an empty string.
        /// </summary>
        [DevExpressExpressAppWinLocalizedDescription("IModelPrintingSettingsPageHeaderFooter")]
        [BrowsableAttribute(false)]
        [Category("Behavior")]
        [DefaultValue("")]
        string PageHeaderFooter { get; set; }
    }
}
