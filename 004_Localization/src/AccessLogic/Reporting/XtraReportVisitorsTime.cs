using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The time visitors stayed in a period: one row per entry and exit on a device, with the time between them.</summary>
    public class XtraReportVisitorsTime : AccessReport
    {
        public XtraReportVisitorsTime(AccessTrack acTrack) : base(acTrack, "AccessTimes")
        {
            this.DisplayName = Text("Visitors") + " - " + this.DisplayName;
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "number", "Number", "name", "Name", "department", "Department", "device", "Device",
                "entryMov", "EntryHour", "exitMov", "ExitHour", "totalTime", "Total");
        }
    }
}
