/*
 * Exposes a read-only XtraBars DockManager from whatever object implements it.
 */
using DevExpress.XtraBars.Docking;

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public interface IDockManagerHolder {
        DockManager DockManager { get; }
    }
}
