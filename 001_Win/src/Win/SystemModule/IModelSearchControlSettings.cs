/*
 * Hidden model node that keeps search control state as strings: splitter position and schema
 * visibility.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    public interface IModelSearchControlSettings : IModelNode {
        string SearchSplitterPosition { get; set; }
        string SchemaVisible { get; set; }
    }
}
