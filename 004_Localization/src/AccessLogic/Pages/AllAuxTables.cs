using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>The auxiliary tables the portal's pages edit: cities, countries, scheduled services, device commands, warnings.</summary>
    public partial class AllAuxTables
    {
        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        private static int Done(Func<int> action, string name)
        {
            return Roles.Run(() => action() > 0 ? 0 : -1, name);
        }

        #region Cities and countries
        /// <summary>Every city: [idCity, name].</summary>
        public DataTable Cities { get { return GetAllCities(); } }

        public DataTable GetAllCities()
        {
            return Db.ExecuteQuery("SELECT idCity, name FROM Cities ORDER BY name");
        }

        public DataTable GetCityById(string idCity)
        {
            return Db.ExecuteQuery("SELECT idCity, name FROM Cities WHERE idCity = @p0", idCity);
        }

        public DataTable GetCitiesById(string idCity)
        {
            return GetCityById(idCity);
        }

        /// <returns>0 when added; -1 on error.</returns>
        public int AddCity(string name)
        {
            return Done(() => Db.ExecuteNonQuery("INSERT INTO Cities (idCity, name) VALUES (UUID(), @p0)", name), "AddCity");
        }

        /// <returns>0 when changed; -1 on error or when there is no such city.</returns>
        public int ChangeCity(string idCity, string name)
        {
            return Done(() => Db.ExecuteNonQuery("UPDATE Cities SET name = @p1 WHERE idCity = @p0", idCity, name), "ChangeCity");
        }

        public int ChangeCityById(string idCity, string name)
        {
            return ChangeCity(idCity, name);
        }

        /// <returns>0 when deleted; -1 on error or when there is no such city.</returns>
        public int DelCity(string idCity)
        {
            return Done(() => Db.ExecuteNonQuery("DELETE FROM Cities WHERE idCity = @p0", idCity), "DelCity");
        }

        /// <summary>Every country: [idCountry, name].</summary>
        public DataTable GetAllCountries()
        {
            return Db.ExecuteQuery("SELECT idCountry, name FROM Countries ORDER BY name");
        }

        private DataTable countries;

        /// <summary>Every country: [idCountry, name], read once; the pages set it again after a change.</summary>
        public DataTable Countries
        {
            get { return countries ?? (countries = GetAllCountries()); }
            set { countries = value; }
        }

        public DataTable GetCountryById(string idCountry)
        {
            return Db.ExecuteQuery("SELECT idCountry, name FROM Countries WHERE idCountry = @p0", idCountry);
        }

        /// <returns>0 when added; -1 on error.</returns>
        public int AddCountry(string name)
        {
            return Done(() => Db.ExecuteNonQuery("INSERT INTO Countries (idCountry, name) VALUES (UUID(), @p0)", name), "AddCountry");
        }

        /// <returns>0 when changed; -1 on error or when there is no such country.</returns>
        public int ChangeCountry(string idCountry, string name)
        {
            return Done(() => Db.ExecuteNonQuery("UPDATE Countries SET name = @p1 WHERE idCountry = @p0", idCountry, name), "ChangeCountry");
        }

        /// <returns>0 when deleted; -1 on error or when there is no such country.</returns>
        public int DelCountry(string idCountry)
        {
            return Done(() => Db.ExecuteNonQuery("DELETE FROM Countries WHERE idCountry = @p0", idCountry), "DelCountry");
        }
        #endregion

        #region Scheduled services
        /// <summary>
        /// The scheduled services: [idCloudService, idService (the same id), idCloudServiceType, name, time, date, active (1/0),
        /// repeat (1/0), daysToRepeat ("1;2;" weekdays, 1 = Sunday), numberDaysBack, repeatTime, timeToRepeat, repeatDuration, proccessEmployeeData].
        /// </summary>
        public DataTable GetAllService()
        {
            return Db.ExecuteQuery("SELECT idCloudService, idCloudService AS idService, idCloudServiceType, name, time, date, active, `repeat`, daysToRepeat, " +
                "numberDaysBack, repeatTime, timeToRepeat, repeatDuration, proccessEmployeeData FROM CloudService ORDER BY name");
        }

        /// <summary>One service: the columns of GetAllService.</summary>
        public DataTable GetServiceByID(string idCloudService)
        {
            return Db.ExecuteQuery("SELECT idCloudService, idCloudService AS idService, idCloudServiceType, name, time, date, active, `repeat`, daysToRepeat, " +
                "numberDaysBack, repeatTime, timeToRepeat, repeatDuration, proccessEmployeeData FROM CloudService WHERE idCloudService = @p0", idCloudService);
        }

        /// <summary>The kinds of service: [idCloudServiceType, description].</summary>
        public DataTable GetServiceType()
        {
            return Db.ExecuteQuery("SELECT idCloudServiceType, description FROM CloudServiceType ORDER BY description");
        }

        /// <summary>Adds a service (idCloudService "-1") or changes one; its id, "-1" on error.</summary>
        public string AddOrUpdateService(string idCloudService, string idCloudServiceType, string name, string time, DateTime date, bool active, bool repeat,
            string daysToRepeat, int numberDaysBack, bool repeatTime, string timeToRepeat, string repeatDuration, bool proccessEmployeeData)
        {
            try
            {
                string id = idCloudService == "-1" ? Guid.NewGuid().ToString() : idCloudService;
                Db.ExecuteNonQuery("REPLACE INTO CloudService (idCloudService, idCloudServiceType, name, time, date, active, `repeat`, daysToRepeat, numberDaysBack, " +
                    "repeatTime, timeToRepeat, repeatDuration, proccessEmployeeData) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                    id, idCloudServiceType, name, time, date, active ? 1 : 0, repeat ? 1 : 0, daysToRepeat, numberDaysBack, repeatTime, timeToRepeat, repeatDuration,
                    proccessEmployeeData);
                return id;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddOrUpdateService: ", ex);
                return "-1";
            }
        }

        /// <returns>The rows deleted (0 when there was none); -1 on error.</returns>
        public int DeleteService(string idCloudService)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM CloudService WHERE idCloudService = @p0", idCloudService), "DeleteService");
        }
        #endregion

        #region Device commands
        /// <summary>
        /// The queued device commands requested from..to: [idCommandsDevices, idDevices, device, requestDate, idCommandsDevicesType,
        /// nameCommandsDevicesType, parameters, description, done, conclusionDate, result]. filter: 0 all, 1 pending, 2 done,
        /// 5 pending or done in the last seconds seconds. Optional filters: one device (idDevices), one command (idCommandsDevices),
        /// only done ones (onlyDone), a quoted device list ("'id1', 'id2'"). order "DESC" for newest first; top 0 for all.
        /// </summary>
        public DataTable GetCommands(int filter, DateTime from, DateTime to, string idDevices, string idCommandsDevices, bool onlyDone, string quotedIdDevices,
            string order, int seconds, int top)
        {
            string sql = "SELECT c.idCommandsDevices, c.idDevices, IFNULL(d.name, '') AS device, c.requestDate, c.idCommandsDevicesType, " +
                "IFNULL(t.nameCommandsDevicesType, '') AS nameCommandsDevicesType, c.parameters, c.description, c.done, c.conclusionDate, c.result " +
                "FROM CommandsDevices c LEFT JOIN Devices d ON d.idDevices = c.idDevices " +
                "LEFT JOIN CommandsDevicesType t ON t.idCommandsDevicesType = c.idCommandsDevicesType " +
                "WHERE c.requestDate BETWEEN @p0 AND @p1 AND (@p2 = '' OR c.idDevices = @p2) AND (@p3 = '' OR c.idCommandsDevices = @p3) AND (@p4 = 0 OR c.done = 1)";
            if (!string.IsNullOrEmpty(quotedIdDevices))
                sql += " AND c.idDevices IN (" + quotedIdDevices + ")";
            if (filter == 1)
                sql += " AND c.done = 0";
            else if (filter == 2)
                sql += " AND c.done = 1";
            else if (filter == 5)
                sql += " AND (c.done = 0 OR c.conclusionDate >= NOW() - INTERVAL @p5 SECOND)";
            sql += " ORDER BY c.requestDate " + (order == "DESC" ? "DESC" : "ASC") + (top > 0 ? " LIMIT " + top : "");
            return Db.ExecuteQuery(sql, from, to, idDevices ?? "", idCommandsDevices ?? "", onlyDone, seconds);
        }

        /// <summary>
        /// Withdraws a queued command: it is closed with the state (1 = done) and the reason, so no device service sends
        /// it any more. 0 when closed; -1 on error or when there is no such command.
        /// </summary>
        public int DeleteCommand(string idCommandsDevices, int state, string reason, string deviceAnswer)
        {
            return Done(() => Db.ExecuteNonQuery("UPDATE CommandsDevices SET done = @p1, conclusionDate = NOW(), result = @p2, deviceAnswer = @p3 WHERE idCommandsDevices = @p0",
                idCommandsDevices, state == 1, reason, deviceAnswer), "DeleteCommand");
        }
        #endregion

        #region Warnings
        /// <summary>The warnings published on or before date, newest first, at most top: [idWarnings, title, description, publishDate].</summary>
        public DataTable GetWarningsByDate(DateTime date, int top)
        {
            return Db.ExecuteQuery("SELECT idWarnings, title, description, publishDate FROM Warnings WHERE publishDate <= @p0 ORDER BY publishDate DESC LIMIT " + Math.Max(0, top), date);
        }

        /// <summary>As GetWarningsByDate, but only those meant for an employee: for everyone, for the employee or for the employee's department.</summary>
        public DataTable GetWarningsByDateAndEmployee(DateTime date, string idEmployees, int top)
        {
            return Db.ExecuteQuery(
                "SELECT w.idWarnings, w.title, w.description, w.publishDate FROM Warnings w WHERE w.publishDate <= @p0 AND (" +
                "NOT EXISTS (SELECT 1 FROM WarningsEmployees we WHERE we.idWarnings = w.idWarnings) AND NOT EXISTS (SELECT 1 FROM WarningsDepartments wd WHERE wd.idWarnings = w.idWarnings)" +
                " OR EXISTS (SELECT 1 FROM WarningsEmployees we WHERE we.idWarnings = w.idWarnings AND we.idEmployees = @p1)" +
                " OR EXISTS (SELECT 1 FROM WarningsDepartments wd JOIN Employees e ON e.idDepartment = wd.idDepartment WHERE wd.idWarnings = w.idWarnings AND e.idEmployees = @p1))" +
                " ORDER BY w.publishDate DESC LIMIT " + Math.Max(0, top), date, idEmployees);
        }

        /// <summary>The documents of a warning: [idWarningsDocuments, documentName, documentBytes].</summary>
        public DataTable GetWarningsDocumentsByWarning(string idWarnings)
        {
            return Db.ExecuteQuery("SELECT idWarningsDocuments, documentName, documentBytes FROM WarningsDocuments WHERE idWarnings = @p0 ORDER BY documentName", idWarnings);
        }
        #endregion
    }
}
