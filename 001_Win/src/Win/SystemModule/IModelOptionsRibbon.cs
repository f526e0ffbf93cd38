/*
 * Ribbon options node with a control style, Office2010 by default, and a minimize flag, false by
 * default.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [DevExpressExpressAppWinLocalizedDescription("SystemModuleIModelOptionsRibbon")]
    public interface IModelOptionsRibbon : IModelNode {
        /// <summary>
        /// Takes values of the XtraBars RibbonControlStyle enum; IModelOptionsWin exposes this node
        /// as RibbonOptions.
        /// </summary>
        [DefaultValue(RibbonControlStyle.Office2010)]
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsRibbonRibbonControlStyle")]
        [Category("Appearance")]
        RibbonControlStyle RibbonControlStyle { get; set; }
        [DefaultValue(false)]
        [Category("Appearance")]
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsRibbonMinimizeRibbon")]
        bool MinimizeRibbon { get; set; }
    }
}
