/*
 * Adds a list view find panel switch whose value is calculated from the class node's
 * DefaultListViewShowFindPanel setting.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewShowFindPanel {
        [DevExpressExpressAppWinLocalizedDescription("IModelListViewShowFindPanelShowFindPanel")]
        [Category("Behavior")]
        [ModelValueCalculator("ModelClass", "DefaultListViewShowFindPanel")]
        bool ShowFindPanel { get; set; }
    }
}
