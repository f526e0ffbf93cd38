using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The people inside (employees and visitors whose last access was an entry) and their count.</summary>
    public class XtraReportEvacuation : AccessReport
    {
        public XtraReportEvacuation(AccessTrack acTrack) : base(acTrack, "ReportEvacuation")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "number", "Number", "name", "Name", "department", "Department", "type", "Type", "date", "Date", "device", "Device");
            this.FooterLines.Clear();
            this.FooterLines.Add(Text("Total") + ": " + data.Rows.Count);
        }
    }
}
