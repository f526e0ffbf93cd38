/*
 * Extends IBarManagerHolder with a settable ribbon form style and read-only ribbon options, which
 * match the IModelOptionsWin settings.
 */
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    public interface ISupportClassicToRibbonTransform : IBarManagerHolder {
        RibbonFormStyle FormStyle { get; set; }
        IModelOptionsRibbon RibbonOptions { get; }
    }
}
