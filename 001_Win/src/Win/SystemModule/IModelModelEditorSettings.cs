/*
 * Groups Model Editor state under a node persisted as ModelEditor, with child nodes for the editor
 * control, search control, search controller and MRU edit.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    [ModelPersistentName("ModelEditor")]
    public interface IModelModelEditorSettings : IModelNode {
        IModelEditorControlSettings ModelEditorControl { get; }
        IModelSearchControlSettings SearchControl { get; }
        IModelSearchControllerSettings SearchController { get; }
        IModelMRUEditSettings MRUEdit { get; }

        /// <summary>
        /// Window state, the maximized screen and the window bounds are kept as strings rather than
        /// numbers.
        /// </summary>
        string State { get; set; }
        string MaximizedOnScreen { get; set; }
        string X { get; set; }
        string Y { get; set; }
        string Width { get; set; }
        string Height { get; set; }
    }
}
