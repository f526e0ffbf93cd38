/*
 * Hidden model node that holds the MRU edit's items as a single string.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    public interface IModelMRUEditSettings : IModelNode {
        string Items { get; set; }
    }
}
