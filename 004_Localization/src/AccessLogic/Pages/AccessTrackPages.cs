using AccessLogic.AccessDevices;
using AccessLogic.AccessEntities;

namespace AccessLogic
{
    /// <summary>The parts of the application object the portal's pages use (devices, zones, holidays, schedules ...).</summary>
    public partial class AccessTrack
    {
        private Devices devs;
        private Zones zones;
        private Holidays holidays;
        private Schedules schedules;
        private Visitors visitors;
        private Moviments moviments;

        public Devices Devs { get { return devs ?? (devs = new Devices(this)); } set { devs = value; } }
        public Zones Zones { get { return zones ?? (zones = new Zones(this)); } set { zones = value; } }
        public Holidays Holidays { get { return holidays ?? (holidays = new Holidays(this)); } set { holidays = value; } }
        public Schedules Schedules { get { return schedules ?? (schedules = new Schedules(this.DataLayer)); } set { schedules = value; } }
        public Visitors Visitors { get { return visitors ?? (visitors = new Visitors(this)); } set { visitors = value; } }
        /// <summary>The clockings (table Moviments) and their direction types.</summary>
        public Moviments Moviments { get { return moviments ?? (moviments = new Moviments(this.DataLayer)); } set { moviments = value; } }
        private VisitorMoviments visitorMoviments;

        public VisitorMoviments VisitorMoviments { get { return visitorMoviments ?? (visitorMoviments = new VisitorMoviments(this.DataLayer)); } set { visitorMoviments = value; } }
        /// <summary>The employees' clockings: the same object as Moviments.</summary>
        public Moviments EmployeeMoviments { get { return Moviments; } set { Moviments = value; } }
    }
}

namespace AccessLogic.AccessCore
{
    using System.Data;

    public static class CommonMethods
    {
        /// <summary>The rows of dt that match filter (a DataTable expression), as a new table of the same columns.</summary>
        public static DataTable FilterTable(DataTable dt, string filter)
        {
            if (dt == null)
                return null;
            DataTable result = dt.Clone();
            foreach (DataRow row in dt.Select(filter))
                result.ImportRow(row);
            return result;
        }
    }
}
