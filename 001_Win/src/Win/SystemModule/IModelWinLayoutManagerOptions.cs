/*
 * Layout manager options node: a customization switch, spacing between items, borders, tabs and
 * text, and the default text alignment modes for items and groups.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutManagerOptions : IModelNode {
        /// <summary>
        /// True by default, so layout customization is enabled unless it is turned off.
        /// </summary>
        [Category("Behavior")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsCustomizationEnabled")]
        [DefaultValue(true)] bool CustomizationEnabled { get; set; }
        /// <summary>
        /// The vertical gap between neighbouring items defaults to 4, smaller than the 10 used for
        /// the horizontal gap between items.
        /// </summary>
        [DefaultValue(4)]
        [Category("Layout")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsItemToItemVerticalDistance")]
        int ItemToItemVerticalDistance { get; set; }
        [Category("Layout")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsItemToItemHorizontalDistance")]
        [DefaultValue(10)]
        int ItemToItemHorizontalDistance { get; set; }
        /// <summary>
        /// Both border distances and the invisible-group vertical distance default to 10.
        /// </summary>
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsItemToBorderVerticalDistance")]
        [DefaultValue(10)]
        [Category("Layout")]
        int ItemToBorderVerticalDistance { get; set; }
        [DefaultValue(10)]
        [Category("Layout")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsItemToBorderHorizontalDistance")]
        int ItemToBorderHorizontalDistance { get; set; }
        [DefaultValue(10)]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsInvisibleGroupVerticalDistance")]
        [Category("Layout")]
        int InvisibleGroupVerticalDistance { get; set; }
        /// <summary>
        /// Defaults to 2, the smallest of the spacing defaults in this node (4, 10, 10, 10, 10, 2
        /// and 5).
        /// </summary>
        [Category("Layout")]
        [DefaultValue(2)]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsItemToTabBorderDistance")]
        int ItemToTabBorderDistance { get; set; }
        /// <summary>
        /// The gap between text and its control defaults to 5.
        /// </summary>
        [DefaultValue(5)]
        [Category("Layout")]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsTextToControlDistance")]
        int TextToControlDistance { get; set; }
        /// <summary>
        /// Both alignment defaults are the zero value of their enums, the same defaults used on
        /// IModelWinLayoutItem and IModelWinLayoutGroup.
        /// </summary>
        [DefaultValue(default(TextAlignModeItem))]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsTextAlignModeItem")]
        [Category("Layout")]
        TextAlignModeItem TextAlignModeItem { get; set; }
        [Category("Layout")]
        [DefaultValue(default(TextAlignModeGroup))]
        [DevExpressExpressAppWinLocalizedDescription("IModelWinLayoutManagerOptionsTextAlignModeGroup")]
        TextAlignModeGroup TextAlignModeGroup { get; set; }
    }
}
