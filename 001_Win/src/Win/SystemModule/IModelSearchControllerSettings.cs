/*
 * Hidden model node that keeps the search controller's selected nodes as a single string.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)] 
    public interface IModelSearchControllerSettings : IModelNode {
        string SelectedNodes { get; set; }
    }
}
