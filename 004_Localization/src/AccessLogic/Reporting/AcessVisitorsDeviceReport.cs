using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The accesses of visitors in a period: date, allowed or denied, device, location, company, visitor and notes.</summary>
    public class AcessVisitorsDeviceReport : AccessReport
    {
        public AcessVisitorsDeviceReport(AccessTrack acTrack) : base(acTrack, "GuestAccess")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "dateDevice", "Date", "Access", "Type", "nameDevice", "Device", "locationDevice", "Location",
                "company", "CompanyName", "number", "Number", "name", "Name", "infoString", "Notes");
        }
    }
}
