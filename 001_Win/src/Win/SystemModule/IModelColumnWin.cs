/*
 * Adds group summary settings to a column node: summary type, field name and sort order, each
 * hidden from property browsing.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelColumnWin {
        [Browsable(false)]
        SummaryType GroupSummaryType { get; set; }
        [Browsable(false)]
        string GroupSummaryFieldName { get; set; }
        [Browsable(false)]
        DevExpress.Data.ColumnSortOrder GroupSummarySortOrder { get; set; }
    }
}
