/*
 * Attaches a printing settings node; PrintingSettingsVisibilityCalculator decides whether the
 * model editor shows it.
 */
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelOptionsPrintingSettings : IModelNode {
        [ModelBrowsable(typeof(PrintingSettingsVisibilityCalculator))]
        IModelPrintingSettings PrintingSettings{ get; }
    }
}
