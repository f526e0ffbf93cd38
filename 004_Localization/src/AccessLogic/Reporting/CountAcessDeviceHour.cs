using System.Data;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace AccessLogic.Reporting
{
    /// <summary>The daily accesses per device and day, counted per hour (00 to 23), with each day's total and the grand total.</summary>
    public class CountAcessDeviceHour : AccessReport
    {
        /// <summary>The hour columns of the data: "one" is 00:00-00:59 ... "twentyfour" is 23:00-23:59.</summary>
        private static readonly string[] Hours = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve",
            "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen", "twenty", "twentyone", "twentytwo", "twentytree", "twentyfour" };

        public CountAcessDeviceHour(AccessTrack acTrack) : base(acTrack, "DailyAccesses")
        {
        }

        public void addReportData(DataTable data, string endDate, string total)
        {
            Fill(data, null, "Dia", "Day", "name", "Device");
            for (int h = 0; h < Hours.Length; h++)
                this.Columns.Add(new ReportColumn(Hours[h], h.ToString("00")));
            this.Columns.Add(new ReportColumn("total", Text("Total")));
            this.Parameters.Add(new Parameter { Name = "endDate", Description = Text("EndDate"), Value = endDate });
            this.FooterLines.Clear();
            this.FooterLines.Add(Text("Total") + ": " + total);
        }
    }
}
