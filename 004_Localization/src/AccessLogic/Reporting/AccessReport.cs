using System.Data;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace AccessLogic.Reporting
{
    /// <summary>
    /// The base of the portal's reports: a title, the period under it and a table of the columns a report prints, each
    /// text in the language of the AccessTrack that made it.
    /// </summary>
    public abstract class AccessReport : XtraReport
    {
        protected AccessTrack AcTrack { get; private set; }

        protected AccessReport(AccessTrack acTrack, string titleKey)
        {
            this.AcTrack = acTrack;
            this.DisplayName = Text(titleKey);
        }

        /// <summary>The resource text of key in the report's language.</summary>
        protected string Text(string key)
        {
            return AcTrack.Rm_GetString(key, AcTrack.Language.ToString());
        }

        /// <summary>Prints the rows of data, under the period when there is one; columns are pairs of a field and the resource key of its caption.</summary>
        protected void Fill(DataTable data, string period, params string[] columns)
        {
            this.DataSource = data;
            this.Columns.Clear();
            for (int i = 0; i + 1 < columns.Length; i += 2)
                this.Columns.Add(new ReportColumn(columns[i], Text(columns[i + 1])));
            this.Parameters.Clear();
            if (!string.IsNullOrEmpty(period))
                this.Parameters.Add(new Parameter { Name = "period", Description = Text("Date"), Value = period });
        }
    }
}
