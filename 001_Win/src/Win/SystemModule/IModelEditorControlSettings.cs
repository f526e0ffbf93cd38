/*
 * Hidden model node that stores Model Editor control state as strings: splitter positions, search
 * visibility, focused object, current aspect and group settings.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    public interface IModelEditorControlSettings : IModelNode {
        string SplitterPosition { get; set; }
        string PropetrySplitterPosition { get; set; }
        string SearchControllVisible { get; set;}
        string FocusedObject { get; set; }
        string CurrentAspect { get; set; }
        string GroupSettings { get; set; }
    }
}
