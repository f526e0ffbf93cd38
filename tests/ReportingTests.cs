/*
 * Fills the zone-capacity report from a table shaped like a report page's and checks its HTML
 * output and its PDF export.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using AccessLogic;
using AccessLogic.Reporting;
using Xunit;

// The portal's reports (AccessLogic.Reporting): filled from the table a report page builds, in the AccessTrack's language.
public class ReportingTests
{
    [Fact]
    public void ZoneCapacityReportPrintsItsRowsAndExportsAPdf()
    {
        var data = new DataTable();
        data.Columns.Add("date", typeof(DateTime));
        data.Columns.Add("zone", typeof(string));
        foreach (string column in new[] { "maxCapacity", "peopleInside", "entries", "exits" })
            data.Columns.Add(column, typeof(int));
        data.Rows.Add(new DateTime(2026, 3, 2, 9, 0, 0), "Hall", 50, 12, 15, 3);
        // The cast to DataLayerAccess picks that constructor overload for null, and Language EN
        // makes the headings English.
        var report = new XtraReportAccessZonesCapacity(new AccessTrack((DataLayer.DataLayerAccess)null) { Language = AccessTrack.Languages.EN });

        // The second argument is the period as text.
        report.addReportData(data, "02-03-2026 - 02-03-2026");

        string html = report.ToHtml(0, null);
        Assert.Contains("<h2>Capacity control</h2>", html);
        Assert.Contains("<th>Zone</th>", html);
        // One table row per data row, cells in column order: zone, capacity, people inside,
        // entries, exits.
        Assert.Contains("<td>Hall</td><td>50</td><td>12</td><td>15</td><td>3</td>", html);
        var pdf = new MemoryStream();
        report.ExportToPdf(pdf);
        // A PDF file starts with the four bytes %PDF.
        Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf.ToArray(), 0, 4));
    }
}
