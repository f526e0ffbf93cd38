using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The time employees stayed in a period: one row per entry and exit on a device, with the time between them.</summary>
    public class XtraReportUsersTime : AccessReport
    {
        public XtraReportUsersTime(AccessTrack acTrack) : base(acTrack, "AccessTimes")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "number", "Number", "name", "Name", "department", "Department", "device", "Device",
                "entryMov", "EntryHour", "exitMov", "ExitHour", "totalTime", "Total");
        }
    }
}
