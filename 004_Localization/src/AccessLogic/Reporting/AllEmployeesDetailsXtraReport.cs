using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The schedules employees worked in a period: per employee and schedule, its hours, pauses, work hours and days.</summary>
    public class AllEmployeesDetailsXtraReport : AccessReport
    {
        public AllEmployeesDetailsXtraReport(AccessTrack acTrack) : base(acTrack, "ReportSummaryEmployees")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "number", "Number", "name", "Name", "department", "Department", "scheduleName", "DailySchedule",
                "scheduleHours", "Hour", "scheduleBreakHours", "ThePause", "scheduleWorkHours", "DailyWorkHours", "scheduleEfectiveDays", "Day");
        }
    }
}
