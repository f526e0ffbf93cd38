using System;
using System.Data;
using DataLayer;

namespace AccessLogic.AccessEntities
{
    /// <summary>The clockings (table Moviments, written by the device services) and their direction types.</summary>
    public partial class Moviments
    {
        /// <summary>Directions: entry or exit as the device says, entry, exit (each with an alias id folded onto it).</summary>
        public const string DirectionEntry = "9e2bd17b-a423-48be-b412-8d1b898cd3df";
        public const string DirectionExit = "d4a7affe-5bb3-421f-a164-9165291a737f";

        /// <summary>
        /// The type of a clocking (alias {0}): terminals store none, so an employee's clocking of event 0 (ZK: granted) and a
        /// visitor's clocking (no event kept) count as an allowed access, 36fed3ea-...
        /// </summary>
        public const string EmployeeType = "IFNULL({0}.movimentType, IF(IFNULL({0}.deviceEvent, '0') IN ('0', ''), '36fed3ea-aede-4fa4-b826-b2e647d372b4', NULL))";
        public const string VisitorType = "IFNULL({0}.movimentType, '36fed3ea-aede-4fa4-b826-b2e647d372b4')";

        /// <summary>No device chosen, or the "All" id 00000000-... among them: every device.</summary>
        internal static bool AllDevices(string quotedIdDevices)
        {
            return string.IsNullOrEmpty(quotedIdDevices) || quotedIdDevices.Contains("00000000-0000-0000-0000-000000000000");
        }

        private readonly DataLayerAccess dataLayer;
        private DataTable dtMovDirectionTypes;

        public Moviments(DataLayerAccess dataLayer)
        {
            this.dataLayer = dataLayer;
        }

        /// <summary>[idMovimentsDirection, nameMovimentsDirection].</summary>
        public DataTable DtMovDirectionTypes
        {
            get
            {
                return dtMovDirectionTypes ?? (dtMovDirectionTypes = dataLayer.ExecuteQuery(
                    "SELECT idMovimentsDirection, nameMovimentsDirection FROM MovimentsDirection ORDER BY nameMovimentsDirection"));
            }
            set { dtMovDirectionTypes = value; }
        }

        /// <summary>
        /// Clockings per device and day, counted per hour: [name, one .. twentytwo, twentytree, twentyfour, total, Dia]
        /// (column "one" is 00:00-00:59 ... "twentyfour" is 23:00-23:59). filter 0 counts every clocking, 1 entries, 2 exits.
        /// </summary>
        public DataTable GetCountDeviceAccessMovements(string quotedIdDevices, DateTime from, DateTime to, int filter)
        {
            string[] hours = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen",
                "fifteen", "sixteen", "seventeen", "eighteen", "nineteen", "twenty", "twentyone", "twentytwo", "twentytree", "twentyfour" };
            string sql = "SELECT d.name";
            for (int h = 0; h < 24; h++)
                sql += ", SUM(HOUR(m.date) = " + h + ") AS " + hours[h];
            sql += ", COUNT(*) AS total, DATE_FORMAT(DATE(m.date), '%Y-%m-%d 00:00:00') AS Dia FROM Moviments m JOIN Devices d ON d.idDevices = m.idDevices " +
                "WHERE m.idDevices IN (" + quotedIdDevices + ") AND m.date BETWEEN @p0 AND @p1";
            if (filter == 1)
                sql += " AND m.idMovimentsDirection IN ('9e2bd17b-a423-48be-b412-8d1b898cd3df', 'f7d54d48-65c3-4f13-8bb9-90cc9e27f57b')";
            else if (filter == 2)
                sql += " AND m.idMovimentsDirection IN ('d4a7affe-5bb3-421f-a164-9165291a737f', '0f123128-449c-4c6a-b401-43aa66ba91ae')";
            sql += " GROUP BY d.idDevices, d.name, DATE(m.date) ORDER BY d.name, DATE(m.date)";
            return dataLayer.ExecuteQuery(sql, from, to);
        }

        /// <summary>
        /// The last n clockings of the employees a user sees (all for an administrator): [idMoviments, idEmployees, name,
        /// movimentType, mtName, date, deviceName, device, idUser, doorID, photo].
        /// </summary>
        public DataTable GetLastMoviments(int n, string idUser)
        {
            return dataLayer.ExecuteQuery(
                "SELECT m.idMoviments, m.idEmployees, e.name, m.movimentType, IFNULL(t.name, '') AS mtName, m.date, IFNULL(d.name, '') AS deviceName, " +
                "m.idDevices AS device, m.idUser, m.doorID, e.photo FROM Moviments m JOIN Employees e ON e.idEmployees = m.idEmployees " +
                "LEFT JOIN MovimentsType t ON t.idMovimentsType = m.movimentType LEFT JOIN Devices d ON d.idDevices = m.idDevices " +
                "WHERE EXISTS (SELECT 1 FROM UsersRoles ur WHERE ur.idUsers = @p0 AND ur.idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d') " +
                "OR e.idDepartment IN (SELECT ud.idDepartment FROM UsersDepartments ud WHERE ud.idUsers = @p0) ORDER BY m.date DESC LIMIT " + Math.Max(0, n), idUser);
        }
    
        /// <summary>
        /// The clockings of a device ("00000000-0000-0000-0000-000000000000" = every device) from..to (exclusive):
        /// [name (device), location, movimentType, date, name1 (employee), name2 (department), idMovimentsDirection, doorID, idDevices].
        /// </summary>
        public DataTable GetDeviceMovements(string idDevices, DateTime from, DateTime to)
        {
            return dataLayer.ExecuteQuery(
                "SELECT d.name, d.location, " + string.Format(EmployeeType, "m") + " AS movimentType, m.date, e.name AS name1, IFNULL(p.name, '') AS name2, m.idMovimentsDirection, m.doorID, m.idDevices " +
                "FROM Moviments m JOIN Devices d ON d.idDevices = m.idDevices JOIN Employees e ON e.idEmployees = m.idEmployees " +
                "LEFT JOIN Departments p ON p.idDepartment = e.idDepartment WHERE (@p0 = '00000000-0000-0000-0000-000000000000' OR m.idDevices = @p0) " +
                "AND m.date >= @p1 AND m.date < @p2 ORDER BY m.date", idDevices, from, to);
        }

        /// <summary>
        /// An employee's clockings from..to (exclusive) on the devices of quotedIdDevices ("'id1', 'id2'"; the "All" id
        /// 00000000-... in it means every device), by date: [idMoviments, date, name (device), idDevices, idMovimentsDirection, doorID].
        /// </summary>
        public DataTable GetDeviceUserMovementsWithListDevices(string idEmployees, DateTime from, DateTime to, string quotedIdDevices)
        {
            bool all = AllDevices(quotedIdDevices);
            return dataLayer.ExecuteQuery(
                "SELECT m.idMoviments, m.date, IFNULL(d.name, '') AS name, m.idDevices, m.idMovimentsDirection, m.doorID FROM Moviments m " +
                "LEFT JOIN Devices d ON d.idDevices = m.idDevices WHERE m.idEmployees = @p0 AND m.date >= @p1 AND m.date < @p2" +
                (all ? "" : " AND m.idDevices IN (" + quotedIdDevices + ")") + " ORDER BY m.date", idEmployees, from, to);
        }

        /// <summary>
        /// An employee's clockings from..to (only those of access devices when onlyAccess): [idMoviments, name (device), location, movimentType,
        /// date, idMovimentsDirection, doorID, idDevices].
        /// </summary>
        public DataTable GetDeviceUserMovements(string idEmployees, DateTime from, DateTime to, bool onlyAccess)
        {
            return dataLayer.ExecuteQuery(
                "SELECT m.idMoviments, IFNULL(d.name, '') AS name, IFNULL(d.location, '') AS location, " + string.Format(EmployeeType, "m") + " AS movimentType, m.date, m.idMovimentsDirection, m.doorID, m.idDevices " +
                "FROM Moviments m LEFT JOIN Devices d ON d.idDevices = m.idDevices WHERE m.idEmployees = @p0 AND m.date BETWEEN @p1 AND @p2 AND (@p3 = 0 OR m.isAccess = 1) " +
                "ORDER BY m.date", idEmployees, from, to, onlyAccess);
        }

        /// <summary>
        /// The clockings of the employees of quotedIdEmployees ("'id1', 'id2'") from..to: [idMoviments, idEmployees, number, name,
        /// date, movimentType, idMovimentsDirection, device, deviceName, doorID].
        /// </summary>
        public DataTable GetEmployeesMovementsByPeriod(string quotedIdEmployees, DateTime from, DateTime to)
        {
            return dataLayer.ExecuteQuery(
                "SELECT m.idMoviments, m.idEmployees, e.number, e.name, m.date, m.movimentType, m.idMovimentsDirection, m.idDevices AS device, " +
                "IFNULL(d.name, '') AS deviceName, m.doorID FROM Moviments m JOIN Employees e ON e.idEmployees = m.idEmployees " +
                "LEFT JOIN Devices d ON d.idDevices = m.idDevices WHERE m.idEmployees IN (" + quotedIdEmployees + ") AND m.date BETWEEN @p0 AND @p1 ORDER BY m.date",
                from, to);
        }

        /// <summary>
        /// Every clocking of an employee on the days from..to (both whole days), accepted or ignored, in this column order:
        /// [idEmployees, number, name, depName, idMoviments, idEmployee, day, month, year, date, movimentType, idMovimentsDirection,
        /// mtName, device, deviceName, note, ignored, idDoor, doorID, idDevices, eventType, workCode].
        /// </summary>
        public DataTable GetEmployeeALLMovimentsFrominterval(string idEmployees, DateTime from, DateTime to)
        {
            return dataLayer.ExecuteQuery(
                "SELECT e.idEmployees, e.number, e.name, IFNULL(p.name, '') AS depName, m.idMoviments, m.idEmployees AS idEmployee, DAY(m.date) AS day, " +
                "MONTH(m.date) AS month, YEAR(m.date) AS year, m.date, m.movimentType, m.idMovimentsDirection, IFNULL(t.name, '') AS mtName, m.idDevices AS device, " +
                "IFNULL(d.name, '') AS deviceName, '' AS note, m.ignored, m.doorID AS idDoor, m.doorID, m.idDevices, IFNULL(m.deviceEvent, '') AS eventType, " +
                "IFNULL(m.workCode, '') AS workCode FROM Moviments m JOIN Employees e ON e.idEmployees = m.idEmployees " +
                "LEFT JOIN Departments p ON p.idDepartment = e.idDepartment LEFT JOIN MovimentsType t ON t.idMovimentsType = m.movimentType " +
                "LEFT JOIN Devices d ON d.idDevices = m.idDevices WHERE m.idEmployees = @p0 AND m.date >= @p1 AND m.date < @p2 ORDER BY m.date",
                idEmployees, from.Date, to.Date.AddDays(1));
        }
    }

    public partial class Moviments
    {
        /// <summary>
        /// The clockings from..to of the employees (or visitors) of quotedIds ("'id1', 'id2'") on the devices of quotedIdDevices:
        /// [idEmpVis, date, idMovimentsDirection, movimentType, deviceName, doorID, device, number, name, department, idVisitors].
        /// </summary>
        public DataTable GetAllMovimentFromPeriodListEmployeesAndVisitors(string quotedIds, DateTime from, DateTime to, string quotedIdDevices)
        {
            string devices = AllDevices(quotedIdDevices) ? "" : " AND {0} IN (" + quotedIdDevices + ")";
            return dataLayer.ExecuteQuery(
                "SELECT m.idEmployees AS idEmpVis, m.date, m.idMovimentsDirection, " + string.Format(EmployeeType, "m") + " AS movimentType, IFNULL(d.name, '') AS deviceName, m.doorID, m.idDevices AS device, " +
                "e.number, e.name, IFNULL(p.name, '') AS department, NULL AS idVisitors FROM Moviments m JOIN Employees e ON e.idEmployees = m.idEmployees " +
                "LEFT JOIN Departments p ON p.idDepartment = e.idDepartment LEFT JOIN Devices d ON d.idDevices = m.idDevices " +
                "WHERE m.idEmployees IN (" + quotedIds + ") AND m.date BETWEEN @p0 AND @p1" + string.Format(devices, "m.idDevices") +
                " UNION ALL SELECT v.idVisitors, vm.date, vm.idMovimentsDirection, " + string.Format(VisitorType, "vm") + ", IFNULL(d.name, ''), vm.doorID, vm.device, v.number, v.name, '', v.idVisitors " +
                "FROM VisitorsMoviments vm JOIN Visitors v ON v.idVisitors = vm.idVisitors LEFT JOIN Devices d ON d.idDevices = vm.device " +
                "WHERE vm.idVisitors IN (" + quotedIds + ") AND vm.date BETWEEN @p0 AND @p1" + string.Format(devices, "vm.device") + " ORDER BY date", from, to);
        }
    }

    /// <summary>The visitors' clockings (table VisitorsMoviments).</summary>
    public class VisitorMoviments
    {
        private readonly DataLayerAccess dataLayer;

        public VisitorMoviments(DataLayerAccess dataLayer)
        {
            this.dataLayer = dataLayer;
        }

        /// <summary>
        /// The clockings of the visitors of quotedIdVisitors ("'id1', 'id2'") from..to: [idVisitors, movimentType, location, date,
        /// name, deviceName, company (encrypted as stored), number, doorID, device, infoString, idMovimentsDirection].
        /// </summary>
        public DataTable GetMovimentVisitorsFromPeriod(string quotedIdVisitors, DateTime from, DateTime to)
        {
            return dataLayer.ExecuteQuery(
                "SELECT m.idVisitors, " + string.Format(Moviments.VisitorType, "m") + " AS movimentType, IFNULL(d.location, '') AS location, m.date, v.name, IFNULL(d.name, '') AS deviceName, v.company, v.number, " +
                "m.doorID, m.device, IFNULL(m.infoString, '') AS infoString, m.idMovimentsDirection FROM VisitorsMoviments m " +
                "JOIN Visitors v ON v.idVisitors = m.idVisitors LEFT JOIN Devices d ON d.idDevices = m.device " +
                "WHERE m.idVisitors IN (" + quotedIdVisitors + ") AND m.date BETWEEN @p0 AND @p1 ORDER BY m.date", from, to);
        }

        /// <summary>
        /// Every visitor's clockings from..to on the devices of quotedIdDevices ("" = every device): [idVisitors, number, name,
        /// movimentType, date, deviceName, doorID, device, idMovimentsDirection].
        /// </summary>
        public DataTable GetAllMovimentVisitorsFromPeriod(DateTime from, DateTime to, string quotedIdDevices)
        {
            return dataLayer.ExecuteQuery(
                "SELECT m.idVisitors, v.number, v.name, " + string.Format(Moviments.VisitorType, "m") + " AS movimentType, m.date, IFNULL(d.name, '') AS deviceName, m.doorID, m.device, m.idMovimentsDirection " +
                "FROM VisitorsMoviments m JOIN Visitors v ON v.idVisitors = m.idVisitors LEFT JOIN Devices d ON d.idDevices = m.device " +
                "WHERE m.date BETWEEN @p0 AND @p1" + (Moviments.AllDevices(quotedIdDevices) ? "" : " AND m.device IN (" + quotedIdDevices + ")") + " ORDER BY m.date", from, to);
        }
    }
}
