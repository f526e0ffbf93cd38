/*
 * Adds a per-class default for the find panel; IModelListViewShowFindPanel.ShowFindPanel
 * calculates its value from this setting.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelClassShowFindPanel {
        [Category("Behavior")]
        [DevExpressExpressAppWinLocalizedDescription("IModelClassShowFindPanelDefaultListViewShowFindPanel")]
        bool DefaultListViewShowFindPanel { get; set; }
    }
}
