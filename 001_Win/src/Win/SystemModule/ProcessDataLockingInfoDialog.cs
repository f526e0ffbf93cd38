/*
 * Possible outcomes of the data-locking dialog: none, merge, refresh or cancel.
 */
namespace DevExpress.ExpressApp.Win.SystemModule
{
    public enum ProcessDataLockingInfoDialogResult
    {
        None,
        Merge,
        Refresh,
        Cancel
    }
}
