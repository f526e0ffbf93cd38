/*
 * Describes a target ribbon page by its caption and category caption, plus a read-only category
 * color.
 */
using System;
using System.Drawing;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    public interface ITargetRibbonElement {
        Color TargetPageCategoryColor { get; }
        String TargetPageCaption { get; set; }
        String TargetPageCategoryCaption { get; set; }
    }
}
