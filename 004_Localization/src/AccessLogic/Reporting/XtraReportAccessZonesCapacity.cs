using System.Data;

namespace AccessLogic.Reporting
{
    /// <summary>The occupancy log of an access zone in a period: date, zone, capacity, people inside, entries and exits.</summary>
    public class XtraReportAccessZonesCapacity : AccessReport
    {
        public XtraReportAccessZonesCapacity(AccessTrack acTrack) : base(acTrack, "LotationControl")
        {
        }

        public void addReportData(DataTable data, string period)
        {
            Fill(data, period, "date", "Date", "zone", "Zone", "maxCapacity", "LotationControl", "peopleInside", "ReportCountPeople",
                "entries", "Entry", "exits", "Exit1");
        }
    }
}
