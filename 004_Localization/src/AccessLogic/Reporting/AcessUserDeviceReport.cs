using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The accesses of employees in a period: employee, allowed or denied, date, device, direction and location.</summary>
    public class AcessUserDeviceReport : AccessReport
    {
        public AcessUserDeviceReport(AccessTrack acTrack) : base(acTrack, "HitsEmployees")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "numberUser", "Number", "nameUser", "Name", "department", "Department", "access", "Type", "dateDevice", "Date",
                "nameDevice", "Device", "movimentDirection", "MovementType", "locationDevice", "Location");
        }
    }
}
