/*
 * Toolbar layout node persisted as Bar, holding a list of bar items plus its dock and float
 * position.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars;

namespace DevExpress.ExpressApp.Win.Templates {
    [ModelPersistentName("Bar")]
    public interface IModelTemplateBar : IModelTemplateBarItemBase, IModelList<IModelTemplateBarItem> {
        /// <summary>
        /// Offset, DockRow and DockCol default to -1, while the two float coordinates default to 0.
        /// </summary>
        [DefaultValue(-1)]
        int Offset { get; set; }
        [DefaultValue(BarDockStyle.Top)]
        BarDockStyle DockStyle { get; set; }
        [DefaultValue(-1)]
        int DockRow { get; set;}
        [DefaultValue(-1)]
        int DockCol { get; set; }
        [DefaultValue(0)]
        int FloatLocationX { get; set; }
        [DefaultValue(0)]
        int FloatLocationY { get; set; }
    }
}
