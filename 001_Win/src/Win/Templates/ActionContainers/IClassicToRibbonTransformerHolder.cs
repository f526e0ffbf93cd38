/*
 * Exposes a read-only ClassicToRibbonTransformer held by the implementing object.
 */
namespace DevExpress.ExpressApp.Win.Templates.ActionContainers
{
    public interface IClassicToRibbonTransformerHolder
    {
        ClassicToRibbonTransformer RibbonTransformer
        {
            get;
        }
    }
}
