/*
 * Bars customization node persisted as XtraBarsCustomization: a list of bar nodes plus a
 * large-icons flag that is false by default.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Templates
{
    [ModelPersistentName("XtraBarsCustomization")]
    public interface IModelTemplateXtraBarsCustomization : IModelTemplateCustomization, IModelList<IModelTemplateBar>
    {
        [DefaultValue(false)]
        bool LargeIcons { get; set; }
    }
}
