/*
 * Selects whether content targets a ribbon page or a page group.
 */
namespace DevExpress.ExpressApp.Win.Templates.Controls
{
    public enum TargetRibbonElement
    {
        Page,
        PageGroup
    }
}
