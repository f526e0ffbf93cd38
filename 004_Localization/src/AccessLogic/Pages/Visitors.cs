using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>Visitors and sport members; here the sport classes (table SportClasses).</summary>
    public partial class Visitors
    {
        private readonly AccessTrack acTrack;

        public Visitors(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>
        /// [idSportClasses, code, name, description, enable, start, stop, maxUsers, idAccessZones, idEmployees, daysWeek] and, as the list's export
        /// reads them, entryHour (start), exitHour (stop), minWorkHours (the class's length as a time of day) and isento (a class is never exempt: false).
        /// </summary>
        public DataTable GetAllSportClasses()
        {
            DataTable dt = this.acTrack.DataLayer.ExecuteQuery("SELECT *, start AS entryHour, stop AS exitHour, TIMESTAMP(DATE(start), TIMEDIFF(stop, start)) AS minWorkHours " +
                "FROM SportClasses ORDER BY name");
            dt.Columns.Add("isento", typeof(bool), "false");
            return dt;
        }

        /// <summary>One class, with its instructor's name: the columns of GetAllSportClasses and employeeName.</summary>
        public DataTable GetSportClassesById(string idSportClasses)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT s.*, IFNULL(e.name, '') AS employeeName FROM SportClasses s LEFT JOIN Employees e ON e.idEmployees = s.idEmployees WHERE s.idSportClasses = @p0",
                idSportClasses);
        }

        /// <summary>days: the weekdays, ';'-separated. The new id; "-1" on error.</summary>
        public string AddSportClasses(string code, string name, string description, bool enable, DateTime start, DateTime stop, string days, int maxUsers,
            string idAccessZones, string idEmployees)
        {
            return Roles.Add(id => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO SportClasses (idSportClasses, code, name, description, enable, start, stop, daysWeek, maxUsers, idAccessZones, idEmployees) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                id, code, name, description, enable, start, stop, days, maxUsers, idAccessZones, idEmployees), "AddSportClasses");
        }

        /// <returns>The rows changed; -1 on error.</returns>
        public int UpdateSportClasses(string idSportClasses, string code, string name, string description, bool enable, DateTime start, DateTime stop, string days,
            int maxUsers, string idAccessZones, string idEmployees)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "UPDATE SportClasses SET code = @p1, name = @p2, description = @p3, enable = @p4, start = @p5, stop = @p6, daysWeek = @p7, maxUsers = @p8, " +
                "idAccessZones = @p9, idEmployees = @p10 WHERE idSportClasses = @p0",
                idSportClasses, code, name, description, enable, start, stop, days, maxUsers, idAccessZones, idEmployees), "UpdateSportClasses");
        }
    
        /// <summary>
        /// The visitors, enabled ones or (inactive) the disabled ones: [idVisitors, number, name, company, enable]. Filters:
        /// a card profile and a group ("-3" = any), only those holding a card; by number (orderByNumber) or by name.
        /// </summary>
        public DataTable GetVisitors(string idCardProfile, bool inactive, string idGroups, bool onlyWithCard, bool orderByNumber)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT v.idVisitors, v.number, v.name, v.company, v.enable FROM Visitors v WHERE v.enable = @p0 " +
                "AND (@p1 = '-3' OR v.idCardProfile = @p1) AND (@p2 = '-3' OR EXISTS (SELECT 1 FROM GroupsVisitors g WHERE g.idVisitors = v.idVisitors AND g.idGroups = @p2)) " +
                "AND (@p3 = 0 OR v.idVisitorCardRequisition IS NOT NULL) ORDER BY " + (orderByNumber ? "v.number" : "v.name"),
                !inactive, idCardProfile ?? "-3", idGroups ?? "-3", onlyWithCard);
        }

        /// <summary>Enables or disables a visitor; the rows changed, -1 on error.</summary>
        public int ActiveInactiveVisitor(string idVisitors, bool active)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Visitors SET enable = @p1 WHERE idVisitors = @p0", idVisitors, active), "ActiveInactiveVisitor");
        }

        /// <summary>
        /// The enabled visitors with their credentials: [idVisitors, number, name, privilege, hasPassword, password, card, fingerPrint,
        /// faces, faceVisibleLight, bioPhoto, palm, allowAcess], all but the first four true or false (hasPassword and password: it has a PIN).
        /// Visitors carry a PIN and a card only; the biometric flags are false.
        /// </summary>
        public DataTable GetVisitorsDetailAccess()
        {
            return Employees.Booleans(this.acTrack.DataLayer.ExecuteQuery(
                "SELECT v.idVisitors, v.number, v.name, v.privilege, IFNULL(v.password, '') <> '' AS hasPassword, IFNULL(v.password, '') <> '' AS password, " +
                "v.idVisitorCardRequisition IS NOT NULL AS card, FALSE AS fingerPrint, FALSE AS faces, FALSE AS faceVisibleLight, FALSE AS bioPhoto, FALSE AS palm, " +
                "v.allowAcess FROM Visitors v WHERE v.enable = 1 ORDER BY v.number"),
                "hasPassword", "password", "card", "fingerPrint", "faces", "faceVisibleLight", "bioPhoto", "palm");
        }
    
        /// <summary>The enabled visitors with (without) a week schedule on some device: [idTimeZonesEmployeesSchedules, number, name, initials, phone, mobile, email].</summary>
        public DataTable GetVisitorsSchedule()
        {
            return VisitorsBySchedule(true);
        }

        public DataTable GetVisitorsWithoutSchedule()
        {
            return VisitorsBySchedule(false);
        }

        private DataTable VisitorsBySchedule(bool withSchedule)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT v.idVisitors AS idTimeZonesEmployeesSchedules, v.number, v.name, '' AS initials, IFNULL(v.phone, '') AS phone, IFNULL(v.cellphone, '') AS mobile, " +
                "IFNULL(v.email, '') AS email FROM Visitors v WHERE v.enable = 1 AND " + (withSchedule ? "" : "NOT ") +
                "EXISTS (SELECT 1 FROM VisitorsTimeZones t WHERE t.idVisitors = v.idVisitors) ORDER BY v.number");
        }
    
        #region Sport team classes
        /// <summary>The enabled sport classes: the columns of GetAllSportClasses.</summary>
        public DataTable GetAllSportClassesEnabled()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT * FROM SportClasses WHERE enable = 1 ORDER BY name");
        }

        /// <summary>[idSportTeamClasses, code, name, enable].</summary>
        public DataTable GetAllSportTeamClasses()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idSportTeamClasses, code, name, enable FROM SportTeamClasses ORDER BY name");
        }

        public DataTable GetAllSportTeamClassesEnabled()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idSportTeamClasses, code, name, enable FROM SportTeamClasses WHERE enable = 1 ORDER BY name");
        }

        public DataTable GetSportTeamClassesByID(string idSportTeamClasses)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idSportTeamClasses, code, name, enable FROM SportTeamClasses WHERE idSportTeamClasses = @p0", idSportTeamClasses);
        }

        /// <summary>The week of a team: one row per slot, the sport class of each day: [sun, mon, tue, wed, thu, fri, sat] (NULL = none).</summary>
        public DataTable GetAllSportTeamClassesSportClasses(string idSportTeamClasses)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT sun, mon, tue, wed, thu, fri, sat FROM SportTeamClassesSportClasses WHERE idSportTeamClasses = @p0", idSportTeamClasses);
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddSportTeamClasses(string code, string name, bool enable)
        {
            return Roles.Add(id => this.acTrack.DataLayer.ExecuteNonQuery("INSERT INTO SportTeamClasses (idSportTeamClasses, code, name, enable) VALUES (@p0, @p1, @p2, @p3)", id, code, name, enable), "AddSportTeamClasses");
        }

        /// <summary>Changes a team and clears its week (the caller then adds the slots again); the rows changed, -1 on error.</summary>
        public int UpdateSportTeamClasses(string idSportTeamClasses, string code, string name, bool enable)
        {
            return Roles.Run(() =>
            {
                this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM SportTeamClassesSportClasses WHERE idSportTeamClasses = @p0", idSportTeamClasses);
                return this.acTrack.DataLayer.ExecuteNonQuery("UPDATE SportTeamClasses SET code = @p1, name = @p2, enable = @p3 WHERE idSportTeamClasses = @p0",
                    idSportTeamClasses, code, name, enable);
            }, "UpdateSportTeamClasses");
        }

        /// <summary>Adds one slot of a team's week: the sport class of each day ("NULL" = none).</summary>
        public int AddSportTeamClassesSportClasses(string idSportTeamClasses, string sun, string mon, string tue, string wed, string thu, string fri, string sat)
        {
            object[] days = { sun, mon, tue, wed, thu, fri, sat };
            for (int i = 0; i < days.Length; i++)
                days[i] = (string)days[i] == "NULL" || string.IsNullOrEmpty((string)days[i]) ? null : days[i];
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO SportTeamClassesSportClasses (idSportTeamClassesSportClasses, idSportTeamClasses, sun, mon, tue, wed, thu, fri, sat) " +
                "VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", idSportTeamClasses, days[0], days[1], days[2], days[3], days[4], days[5], days[6]),
                "AddSportTeamClassesSportClasses");
        }
        #endregion
    }
}
