/*
 * Declares a model node, marked obsolete and hidden from property grids and IntelliSense, with a
 * single SizeConstraints setting.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates.ActionContainers;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [System.Obsolete("This type is not used anymore.")]
    public interface IModelActionContainerViewItemWin : IModelNode {
        /// <summary>
        /// Defaults to LockSize, the flags value 3, which combines LockWidth (1) and LockHeight
        /// (2).
        /// </summary>
        [DefaultValue(SizeConstraints.LockSize)]
        [Category("Appearance")]
        [DevExpressExpressAppWinLocalizedDescription("IModelActionContainerViewItemWinSizeConstraints")]
        SizeConstraints SizeConstraints { get; set;}
    }
}
