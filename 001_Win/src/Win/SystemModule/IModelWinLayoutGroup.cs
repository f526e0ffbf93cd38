/*
 * Adds an XtraLayout text alignment mode to layout group nodes that have captions.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutGroup : IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions, IModelNode {
        /// <summary>
        /// Defaults to the zero value of TextAlignModeGroup; IModelWinLayoutManagerOptions has a
        /// matching TextAlignModeGroup setting.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(default(TextAlignModeGroup))]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutGroupTextAlignMode")]
        TextAlignModeGroup TextAlignMode { get; set; }
    }
}
