/*
 * Obsolete, hidden flags enum for locking the width, the height or both.
 */
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [System.Flags]
    [BrowsableAttribute(false)]
    [System.Obsolete("This type is not used anymore.")]
    public enum SizeConstraints {
        None = 0,
        LockWidth = 1,
        LockHeight = 2,
        /// <summary>
        /// LockSize is 3, the bitwise OR of LockWidth (1) and LockHeight (2).
        /// </summary>
        LockSize = 3
    }
}
