/*
 * Declares an obsolete, hidden list view extension that holds an active filter string and an
 * on/off flag for that filter.
 */
using System;
using System.ComponentModel;

using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [BrowsableAttribute(false)]
    [System.Obsolete("This type is not used anymore.")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public interface IModelListViewWin {
        /// <summary>
        /// Both properties point to replacements on IModelListView: Filter for this string and
        /// FilterEnabled for the flag below.
        /// </summary>
        [Obsolete("Use 'IModelListView.Filter' instead")]
        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        string ActiveFilterString { get; set; }
        [Obsolete("Use 'IModelListView.FilterEnabled' instead")]
        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        bool IsActiveFilterEnabled{ get; set; }
    }
}
