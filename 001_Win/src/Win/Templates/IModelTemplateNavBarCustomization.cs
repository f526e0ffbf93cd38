/*
 * Navigation bar customization node persisted as NavBarCustomization, storing a width and a
 * maximum number of visible pane groups.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Templates
{
    [ModelPersistentName("NavBarCustomization")]
    public interface IModelTemplateNavBarCustomization : IModelTemplateCustomization
    {
        int Width { get; set; }
        /// <summary>
        /// Defaults to -1, while Width has no declared default.
        /// </summary>
        [DefaultValue(-1)]
        int NavigationPaneMaxVisibleGroups { get; set;}
    }
}
