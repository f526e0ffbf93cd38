/*
 * Shared base for bar nodes: new/deleted markers, width defaulting to -1 and visibility defaulting
 * to true, over a list of bar items.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Templates
{
    public interface IModelTemplateBarItemBase : IModelTemplateCustomization, IModelList<IModelTemplateBarItem>
    {
        bool IsNew{get;set;}
        bool IsDeleted{get;set;}
        [DefaultValue(-1)]
        int Width{ get; set; }
        [DefaultValue(true)]
        bool IsVisible { get; set; }
    }
}
