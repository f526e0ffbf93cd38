/*
 * Adds an XtraLayout TextAlignModeItem setting to layout item nodes.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutItem : IModelLayoutElementWithCaptionOptions, IModelNode {
        /// <summary>
        /// Defaults to the enum's zero value; compare TextAlignModeItem on
        /// IModelWinLayoutManagerOptions.
        /// </summary>
        [Category("Behavior")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutItemTextAlignMode")]
        [DefaultValue(default(TextAlignModeItem))]
        TextAlignModeItem TextAlignMode { get; set; }
    }
}
