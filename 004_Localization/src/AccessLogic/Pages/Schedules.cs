using System;
using System.Data;
using DataLayer;

namespace AccessLogic.AccessEntities
{
    /// <summary>Daily schedules (tables Schedules, SchedulesBreaks) and the employees' schedules (EmployeesSchedules, SchedulesChanges).</summary>
    public class Schedules
    {
        private readonly DataLayerAccess dataLayer;

        public Schedules(DataLayerAccess dataLayer)
        {
            this.dataLayer = dataLayer;
        }

        /// <summary>The access schedule loaded by LoadSchedule.</summary>
        public string IdAccessSchedules { get; set; }
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime Stop { get; set; }

        /// <summary>Loads an access schedule into this object; false when there is none.</summary>
        public bool LoadSchedule(string idAccessSchedules)
        {
            DataTable dt = GetAccessSchedules(idAccessSchedules);
            if (dt.Rows.Count == 0)
                return false;
            IdAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
            Name = dt.Rows[0]["name"].ToString();
            Start = Convert.ToDateTime(dt.Rows[0]["start"]);
            Stop = Convert.ToDateTime(dt.Rows[0]["stop"]);
            return true;
        }

        /// <summary>The enabled access schedules: [idAccessSchedules, name].</summary>
        public DataTable GetAllActiveSchedules()
        {
            return dataLayer.ExecuteQuery("SELECT idAccessSchedules, name FROM AccessSchedules WHERE enable = 1 ORDER BY name");
        }

        /// <summary>The schedule an employee has on a day: the latest assignment starting on or before it: [idSchedules].</summary>
        public DataTable GetEmployeeScheduleFromDate(string idEmployees, DateTime day)
        {
            return dataLayer.ExecuteQuery(
                "SELECT idSchedules FROM EmployeesSchedules WHERE idEmployees = @p0 AND startDate <= @p1 ORDER BY startDate DESC LIMIT 1", idEmployees, day.Date);
        }

        /// <summary>A one-day change of an employee's schedule on a day: [idScheduleBefore, idScheduleAfter].</summary>
        public DataTable GetEmployeeScheduleChangeFromDate(string idEmployees, DateTime day)
        {
            return dataLayer.ExecuteQuery(
                "SELECT idScheduleBefore, idScheduleAfter FROM SchedulesChanges WHERE idEmployees = @p0 AND date = @p1", idEmployees, day.Date);
        }

        /// <summary>[idSchedules, name, minWorkHours, entryHour, exitHour].</summary>
        public DataTable GetSchedule(string idSchedules)
        {
            return dataLayer.ExecuteQuery("SELECT idSchedules, name, minWorkHours, entryHour, exitHour FROM Schedules WHERE idSchedules = @p0", idSchedules);
        }

        /// <summary>The breaks of a schedule: [duration].</summary>
        public DataTable GetSchedulesBreaks(string idSchedules)
        {
            return dataLayer.ExecuteQuery("SELECT duration FROM SchedulesBreaks WHERE idSchedules = @p0", idSchedules);
        }
    
        /// <summary>The week schedules a group has on a device on a day: [idTimeZones, doorsInBio, floorsInEc16, startDate, endDate].</summary>
        public DataTable GetTimeZonesGroupsSchedulesDate(string idGroups, string idDevices, DateTime day)
        {
            return dataLayer.ExecuteQuery("SELECT idTimeZones, doorsInBio, floorsInEc16, startDate, endDate FROM GroupsTimeZones " +
                "WHERE idGroups = @p0 AND idDevices = @p1 AND startDate <= @p2 AND endDate >= @p2", idGroups, idDevices, day);
        }

        #region Access schedules
        /// <summary>
        /// Every access schedule: [idAccessSchedules, code, name, description, enable, start, stop], and as a daily plan
        /// its hours (minWorkHours, the time from start to stop), entryHour (start), exitHour (stop) and isento (exempt: never).
        /// </summary>
        public DataTable GetAllAccessSchedules()
        {
            DataTable dt = dataLayer.ExecuteQuery("SELECT idAccessSchedules, code, name, description, enable, start, stop, " +
                "TIMESTAMP(DATE(start), TIMEDIFF(stop, start)) AS minWorkHours, start AS entryHour, stop AS exitHour FROM AccessSchedules ORDER BY name");
            dt.Columns.Add(new DataColumn("isento", typeof(bool)) { DefaultValue = false });
            return dt;
        }

        public DataTable GetAccessSchedules(string idAccessSchedules)
        {
            return dataLayer.ExecuteQuery("SELECT idAccessSchedules, code, name, description, enable, start, stop FROM AccessSchedules WHERE idAccessSchedules = @p0", idAccessSchedules);
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddAccessSchedule(string code, string name, string description, bool enable, DateTime start, DateTime stop)
        {
            return Roles.Add(id => dataLayer.ExecuteNonQuery("INSERT INTO AccessSchedules (idAccessSchedules, code, name, description, enable, start, stop) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                id, code, name, description, enable, start, stop), "AddAccessSchedule");
        }

        /// <returns>The rows changed; -1 on error.</returns>
        public int UpdateAccessSchedule(string idAccessSchedules, string code, string name, string description, bool enable, DateTime start, DateTime stop)
        {
            return Roles.Run(() => dataLayer.ExecuteNonQuery("UPDATE AccessSchedules SET code = @p1, name = @p2, description = @p3, enable = @p4, start = @p5, stop = @p6 WHERE idAccessSchedules = @p0",
                idAccessSchedules, code, name, description, enable, start, stop), "UpdateAccessSchedule");
        }

        /// <summary>Deletes an access schedule; throws when a week schedule (TimeZoneSchedules) still uses it. The rows deleted.</summary>
        public int DeleteAccessSchedule(string idAccessSchedules)
        {
            if (Convert.ToInt32(dataLayer.ExecuteScalar("SELECT COUNT(*) FROM TimeZoneSchedules WHERE @p0 IN (mon, tue, wed, thu, fri, sat, sun, hol)", idAccessSchedules)) > 0)
                throw new InvalidOperationException("The access schedule is in use.");
            return dataLayer.ExecuteNonQuery("DELETE FROM AccessSchedules WHERE idAccessSchedules = @p0", idAccessSchedules);
        }
        #endregion
    }
}
