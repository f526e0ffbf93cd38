/*
 * Adds a settable UIType to the XtraBars Docking2010 documents host window.
 */
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.ExpressApp.Win.Templates {
    public interface IXafDocumentsHostWindow : IDocumentsHostWindow {
        UIType UIType { get; set; }
    }
}
