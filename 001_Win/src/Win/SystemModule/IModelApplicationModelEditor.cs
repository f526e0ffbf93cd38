/*
 * Adds a read-only ModelEditorSettings node, which Browsable(false) hides from property browsing.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelApplicationModelEditor {
        [Browsable(false)]
        IModelModelEditorSettings ModelEditorSettings { get; }
    }
}
