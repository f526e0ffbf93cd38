/*
 * Declares five key-combination strings for list view filter, sort and group commands and for
 * back/forward navigation.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewShortcuts {
        /// <summary>
        /// Each default is a string such as Control+Alt+F, with the modifiers and the key joined by
        /// plus signs.
        /// </summary>
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShortcutsFilterShortcut")]
        [DefaultValue("Control+Alt+F")]
        string FilterShortcut { get; set; }
        [DefaultValue("Control+Alt+I")]
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShortcutsSortShortcut")]
        string SortShortcut { get; set; }
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShortcutsGroupShortcut")]
        [DefaultValue("Control+Alt+T")]
        string GroupShortcut { get; set; }
        /// <summary>
        /// Back and forward navigation share the Control+Alt modifiers and differ only in the arrow
        /// key.
        /// </summary>
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShortcutsNavigateBackShortcut")]
        [DefaultValue("Control+Alt+Left")]
        string NavigateBackShortcut { get; set; }
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShortcutsNavigateForwardShortcut")]
        [DefaultValue("Control+Alt+Right")]
        string NavigateForwardShortcut { get; set; }
    }
}
