/*
 * Keeps notices, news and temperature readings in the database through the shared data layer. A
 * notice is a Warnings row plus its recipient rows and documents. On insert and on update,
 * SetWarningEmployees first deletes all recipients and then re-adds those in the given table.
 * Deleting a notice removes the linked rows before the notice itself. Temperature readings are
 * stored as text, parsed in SQL and compared with a threshold read from the parameters. Alerts
 * queues e-mail rows for sending elsewhere.
 */
using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>The notices (Warnings, with their recipients and documents), news (News, NewsType) and temperature readings.</summary>
    public partial class AllAuxTables
    {
        #region Warnings
        /// <summary>[idWarnings, title, description, publishDate], newest first.</summary>
        public DataTable GetAllWarnings()
        {
            // Every notice is returned, including ones whose publishDate is still in the future.
            return Db.ExecuteQuery("SELECT idWarnings, title, description, publishDate FROM Warnings ORDER BY publishDate DESC");
        }

        public DataTable GetWarningById(string idWarnings)
        {
            return Db.ExecuteQuery("SELECT idWarnings, title, description, publishDate FROM Warnings WHERE idWarnings = @p0", idWarnings);
        }

        /// <summary>The employees a notice is meant for: [idEmployees].</summary>
        public DataTable GetEmployeesByWarning(string idWarnings)
        {
            // Only direct employee recipients are read here; department rows live in
            // WarningsDepartments.
            return Db.ExecuteQuery("SELECT idEmployees FROM WarningsEmployees WHERE idWarnings = @p0", idWarnings);
        }

        /// <summary>Adds a notice for the employees of employees [idEmployees]; its id, "-1" on error.</summary>
        public string InsertWarningAndEmployeeDeps(string title, string description, DateTime publishDate, DateTime createdDate, DataTable employees)
        {
            try
            {
                // The id is made here so it can be used for the recipient rows and then returned.
                string id = Guid.NewGuid().ToString();
                Db.ExecuteNonQuery("INSERT INTO Warnings (idWarnings, title, description, publishDate, createdDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    id, title, description, publishDate, createdDate);
                // Runs after the insert in the same try. An exception while adding recipients
                // still returns "-1", even though the Warnings row may already be written.
                SetWarningEmployees(id, employees);
                return id;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("InsertWarningAndEmployeeDeps: ", ex);
                return "-1";
            }
        }

        /// <summary>Changes a notice and makes its recipients those of employees; the rows changed, -1 on error.</summary>
        public int UpdateWarningDeps(string idWarnings, string title, string description, DateTime publishDate, DataTable employees)
        {
            return Roles.Run(() =>
            {
                // The recipients are replaced even when this update matches no notice.
                int rows = Db.ExecuteNonQuery("UPDATE Warnings SET title = @p1, description = @p2, publishDate = @p3 WHERE idWarnings = @p0", idWarnings, title, description, publishDate);
                SetWarningEmployees(idWarnings, employees);
                return rows;
            }, "UpdateWarningDeps");
        }

        /// <summary>
        /// The recipient set is replaced as a whole, so rows left out of employees are removed. A
        /// null table only clears the list, and INSERT IGNORE skips repeated employee ids.
        /// </summary>
        private void SetWarningEmployees(string idWarnings, DataTable employees)
        {
            Db.ExecuteNonQuery("DELETE FROM WarningsEmployees WHERE idWarnings = @p0", idWarnings);
            if (employees == null)
                return;
            foreach (DataRow row in employees.Rows)
                Db.ExecuteNonQuery("INSERT IGNORE INTO WarningsEmployees (idWarnings, idEmployees) VALUES (@p0, @p1)", idWarnings, row["idEmployees"].ToString());
        }

        /// <summary>Deletes a notice with its recipients and documents; the rows deleted, -1 on error.</summary>
        public int DeleteWarnings(string idWarnings)
        {
            return Roles.Run(() =>
            {
                // The linked rows are deleted before the notice, and only the count from the
                // Warnings delete is returned.
                Db.ExecuteNonQuery("DELETE FROM WarningsEmployees WHERE idWarnings = @p0", idWarnings);
                Db.ExecuteNonQuery("DELETE FROM WarningsDepartments WHERE idWarnings = @p0", idWarnings);
                Db.ExecuteNonQuery("DELETE FROM WarningsDocuments WHERE idWarnings = @p0", idWarnings);
                return Db.ExecuteNonQuery("DELETE FROM Warnings WHERE idWarnings = @p0", idWarnings);
            }, "DeleteWarnings");
        }

        public int AddWarningsDocuments(string documentName, byte[] documentBytes, string idWarnings)
        {
            // Each document gets its own id from UUID(), so one notice can hold several documents,
            // even ones with the same name.
            return Roles.Run(() => Db.ExecuteNonQuery("INSERT INTO WarningsDocuments (idWarningsDocuments, idWarnings, documentName, documentBytes) VALUES (UUID(), @p0, @p1, @p2)",
                idWarnings, documentName, documentBytes), "AddWarningsDocuments");
        }

        public int DeleteWarningsDocuments(string idWarningsDocuments)
        {
            // Deletes one document by its own id, not all the documents of a notice.
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM WarningsDocuments WHERE idWarningsDocuments = @p0", idWarningsDocuments), "DeleteWarningsDocuments");
        }

        /// <summary>[idWarningsDocuments, documentName, documentBytes].</summary>
        public DataTable GetWarningsDocumentsById(string idWarningsDocuments)
        {
            // Includes the raw bytes, so use this for a download and not for lists.
            return Db.ExecuteQuery("SELECT idWarningsDocuments, documentName, documentBytes FROM WarningsDocuments WHERE idWarningsDocuments = @p0", idWarningsDocuments);
        }
        #endregion

        #region News
        /// <summary>[idNewsType, name].</summary>
        public DataTable GetNewsType()
        {
            return Db.ExecuteQuery("SELECT idNewsType, name FROM NewsType ORDER BY name");
        }

        /// <summary>[idNews, name, description (HTML), idNewsType, start, stop].</summary>
        public DataTable GetAllNews()
        {
            return Db.ExecuteQuery("SELECT idNews, name, description, idNewsType, start, stop FROM News ORDER BY start DESC");
        }

        public DataTable GetNewsDetails(string idNews)
        {
            // An unknown id gives an empty table.
            return Db.ExecuteQuery("SELECT idNews, name, description, idNewsType, start, stop FROM News WHERE idNews = @p0", idNews);
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddNews(string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            // Roles.Add supplies the id bound as @p0.
            return Roles.Add(id => Db.ExecuteNonQuery("INSERT INTO News (idNews, name, description, idNewsType, start, stop) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                id, name, description, idNewsType, start, stop), "AddNews");
        }

        /// <returns>0 when changed; -1 on error or when there is no such news.</returns>
        public int ChangeNews(string idNews, string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            return Done(() => Db.ExecuteNonQuery("UPDATE News SET name = @p1, description = @p2, idNewsType = @p3, start = @p4, stop = @p5 WHERE idNews = @p0",
                idNews, name, description, idNewsType, start, stop), "ChangeNews");
        }

        /// <returns>0 when deleted; -1 on error or when there is no such news.</returns>
        public int DeleteNews(string idNews)
        {
            return Done(() => Db.ExecuteNonQuery("DELETE FROM News WHERE idNews = @p0", idNews), "DeleteNews");
        }
        #endregion

        /// <summary>
        /// The temperature readings from..to: [idTemperatureRecord, idEmployees, name, date, temperature, elevated, idDevices, device].
        /// filter 1 or 4: only elevated ones (at or above parameter maxTemperature, 37.3 when unset); 2 or 5: only normal ones; else all.
        /// </summary>
        public DataTable GetTemperatureRecord(int filter, DateTime from, DateTime to)
        {
            decimal max;
            // The value is parsed with the invariant culture, so "37.3" reads the same under any
            // locale. A value that cannot be parsed also falls back to 37.3.
            if (!decimal.TryParse(this.acTrack.Param.GetValue("maxTemperature", "37.3"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out max))
                max = 37.3m;
            // Any filter other than 1, 2, 4 or 5 adds no condition, so every reading in the range
            // is returned.
            string condition = filter == 1 || filter == 4 ? " AND t.elevated" : filter == 2 || filter == 5 ? " AND NOT t.elevated" : "";
            // Temperatures are stored as text, which may use a comma. REPLACE turns "37,5" into
            // "37.5", which casts to 37.50, and since 37.50 >= 37.3 the reading is elevated. The
            // inner SELECT lets the outer WHERE use the elevated alias. BETWEEN includes both from
            // and to.
            return Db.ExecuteQuery(
                "SELECT * FROM (SELECT r.idTemperatureRecord, r.idEmployees, IFNULL(e.name, '') AS name, r.date, r.temperature, " +
                "CAST(REPLACE(r.temperature, ',', '.') AS DECIMAL(5,2)) >= @p2 AS elevated, r.idDevices, IFNULL(d.name, '') AS device " +
                "FROM TemperatureRecord r LEFT JOIN Employees e ON e.idEmployees = r.idEmployees LEFT JOIN Devices d ON d.idDevices = r.idDevices " +
                "WHERE r.date BETWEEN @p0 AND @p1) t WHERE 1 = 1" + condition + " ORDER BY t.date DESC", from, to, max);
        }
    }

    public partial class Alerts
    {
        /// <summary>Queues an e-mail (table AlertsEmail) for the mail service; the rows added, -1 on error.</summary>
        public int AddAlertsEmail(string idAlerts, string destination, string subject, string body, string attachment)
        {
            // Each row starts with sent = 0 and createdAt set by the database clock, and it gets
            // its own id from UUID().
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO AlertsEmail (idAlertsEmail, idAlerts, destination, subject, body, attachment, createdAt, sent) VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, NOW(), 0)",
                idAlerts, destination, subject, body, attachment), "AddAlertsEmail");
        }
    }
}
