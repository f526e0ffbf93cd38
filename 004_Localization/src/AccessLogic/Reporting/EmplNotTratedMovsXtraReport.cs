/*
 * Builds the movements report, whose period is both dates in date-only form joined by " - ". The
 * four Fill pairs print first, then date, hour, direction and device.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace AccessLogic.Reporting
{
    /// <summary>All the clockings of employees in a period, accepted or ignored: employee, date, hour, direction and device.</summary>
    public class EmplNotTratedMovsXtraReport : AccessReport
    {
        public EmplNotTratedMovsXtraReport(AccessTrack acTrack) : base(acTrack, "Movements")
        {
        }

        public void addData(DataTable data, DateTime start, DateTime end)
        {
            Fill(data, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(start) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(end),
                "number", "Number", "name", "Name", "depName", "Department", "extraInfo", "Type");
            // date2 and date1 get format strings, so one column shows only the day and the other
            // only the time, e.g. 14:05:09.
            this.Columns.Add(new ReportColumn("date2", Text("Date"), "{0:dd-MM-yyyy}"));
            this.Columns.Add(new ReportColumn("date1", Text("Hour"), "{0:HH:mm:ss}"));
            this.Columns.Add(new ReportColumn("movimentDirection", Text("MovementType")));
            this.Columns.Add(new ReportColumn("deviceName", Text("Device")));
        }
    }
}
