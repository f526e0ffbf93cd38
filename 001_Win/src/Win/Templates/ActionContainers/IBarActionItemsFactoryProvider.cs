/*
 * Declares a factory-mode enum and a provider that builds a BarActionItemsFactory for a given
 * BarManager.
 */
using DevExpress.XtraBars;
using DevExpress.ExpressApp.Win.Templates.ActionContainers;

namespace DevExpress.ExpressApp.Win.Templates {
    public enum BarActionItemsFactoryMode {
        Default,
        Menu,
    }
    public interface IBarActionItemsFactoryProvider {
        BarActionItemsFactory CreateBarActionItemsFactory(BarManager barManager);
    }
}
