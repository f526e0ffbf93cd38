using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The accesses on devices in a period: date, allowed or denied, device, direction, location, employee and department.</summary>
    public class DeviceAccessReport : AccessReport
    {
        public DeviceAccessReport(AccessTrack acTrack) : base(acTrack, "DevicesAccesses")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "dateDevice", "Date", "access", "Type", "nameDevice", "Device", "movimentDirection", "MovementType",
                "locationDevice", "Location", "nameEmployee", "Employee", "nameDepart", "Department");
        }
    }
}
