using System.Data;
using DevExpress.XtraReports.UI;

namespace AccessLogic.Reporting
{
    /// <summary>People counted per day and hour (00 to 23) by device or by zone (the label names which), with each day's total.</summary>
    public class XtraReportCountPeople : AccessReport
    {
        private string label;

        public XtraReportCountPeople(AccessTrack acTrack, string label) : base(acTrack, "ReportCountPeople")
        {
            this.label = label;
        }

        public void addReportData(DataTable data, string period, string label)
        {
            this.label = label ?? this.label;
            Fill(data, period, "date", "Date");
            this.Columns.Insert(0, new ReportColumn("device", this.label));
            for (int h = 0; h < 24; h++)
                this.Columns.Add(new ReportColumn(h.ToString(), h.ToString("00")));
            this.Columns.Add(new ReportColumn("total", Text("Total")));
        }
    }
}
