/*
 * Reads and writes week schedules. LoadAccessTimeZone fills the eight day collections from
 * TimeZones and TimeZoneSchedules. AddAccessTimeZoneToDB and UpdateAccessTimeZoneToDB write the
 * header row and then call SaveDays, which replaces every TimeZoneSchedules row of the schedule.
 * The Days array, AllDays and the SQL column lists all use the order mon to sun then hol, and a
 * day's list index is its row position. DeleteTimeZones refuses while any employee, group or
 * visitor link remains, and AccessTrack exposes one instance created on first use with its
 * DataLayer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DataLayer;

namespace AccessLogic.AccessEntities
{
    /// <summary>The access schedules of one day of a week schedule (at most three are sent to a device).</summary>
    public class SchedulesCollection : List<Schedules>
    {
    }

    /// <summary>
    /// A week schedule (tables TimeZones and TimeZoneSchedules): for each weekday and for holidays, the access schedules
    /// that open the doors. Row i of TimeZoneSchedules holds the i-th schedule of every day, as the devices take them.
    /// </summary>
    public class AccessTimeZone
    {
        private static readonly string[] Days = { "mon", "tue", "wed", "thu", "fri", "sat", "sun", "hol" };
        private readonly DataLayerAccess dataLayer;

        public AccessTimeZone(DataLayerAccess dataLayer)
        {
            this.dataLayer = dataLayer;
        }

        /// <summary>
        /// Day collections are stored as given. SaveDays writes a null day as NULL cells, but
        /// GetSchedulesHash on a null day would throw.
        /// </summary>
        public AccessTimeZone(DataLayerAccess dataLayer, string idTimeZones, bool active, string name, SchedulesCollection mon, SchedulesCollection tue,
            SchedulesCollection wed, SchedulesCollection thu, SchedulesCollection fri, SchedulesCollection sat, SchedulesCollection sun, SchedulesCollection hol)
            : this(dataLayer)
        {
            IdTimeZones = idTimeZones;
            Active = active;
            Name = name;
            Mon = mon; Tue = tue; Wed = wed; Thu = thu; Fri = fri; Sat = sat; Sun = sun; Hol = hol;
        }

        public string IdTimeZones { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Each day starts as an empty collection, so an object built with the short constructor
        /// saves no schedule rows.
        /// </summary>
        public SchedulesCollection Mon { get; set; } = new SchedulesCollection();
        public SchedulesCollection Tue { get; set; } = new SchedulesCollection();
        public SchedulesCollection Wed { get; set; } = new SchedulesCollection();
        public SchedulesCollection Thu { get; set; } = new SchedulesCollection();
        public SchedulesCollection Fri { get; set; } = new SchedulesCollection();
        public SchedulesCollection Sat { get; set; } = new SchedulesCollection();
        public SchedulesCollection Sun { get; set; } = new SchedulesCollection();
        public SchedulesCollection Hol { get; set; } = new SchedulesCollection();

        /// <summary>
        /// Returns a new array on every read, but it holds the same collections: changes inside
        /// them reach the properties, while reassigning an array slot does not.
        /// </summary>
        private SchedulesCollection[] AllDays { get { return new[] { Mon, Tue, Wed, Thu, Fri, Sat, Sun, Hol }; } }

        /// <summary>The schedules of a day by idAccessSchedules.</summary>
        public static Hashtable GetSchedulesHash(SchedulesCollection schedules)
        {
            // Keyed by IdAccessSchedules, so a schedule listed twice leaves one entry, the later
            // one, and the count can be smaller than the list's.
            Hashtable hash = new Hashtable();
            foreach (Schedules schedule in schedules)
                hash[schedule.IdAccessSchedules] = schedule;
            return hash;
        }

        /// <summary>The week schedules, all of them (forList) or only the active ones: [idTimeZones, number, name, active].</summary>
        public DataTable DB_GetTimeZones(bool forList)
        {
            // forList true lists every schedule, while false adds active = 1 so only active ones
            // return; both sort by name.
            return dataLayer.ExecuteQuery("SELECT idTimeZones, number, name, active FROM TimeZones" + (forList ? "" : " WHERE active = 1") + " ORDER BY name");
        }

        /// <summary>Loads a week schedule into this object; false when there is none.</summary>
        public bool LoadAccessTimeZone(string idTimeZones)
        {
            DataTable dt = dataLayer.ExecuteQuery("SELECT idTimeZones, name, active FROM TimeZones WHERE idTimeZones = @p0", idTimeZones);
            // When no row exists, the object is left as it was.
            if (dt.Rows.Count == 0)
                return false;
            IdTimeZones = idTimeZones;
            Name = dt.Rows[0]["name"].ToString();
            Active = Convert.ToBoolean(dt.Rows[0]["active"]);
            SchedulesCollection[] days = { new SchedulesCollection(), new SchedulesCollection(), new SchedulesCollection(), new SchedulesCollection(),
                new SchedulesCollection(), new SchedulesCollection(), new SchedulesCollection(), new SchedulesCollection() };
            // Rows come in position order, so list index follows position. A NULL cell, or a
            // schedule LoadSchedule rejects, is skipped, which closes gaps: with mon NULL at
            // position 0 and schedule X at position 1, Mon becomes [X], and a later SaveDays
            // writes X at position 0.
            foreach (DataRow row in dataLayer.ExecuteQuery("SELECT mon, tue, wed, thu, fri, sat, sun, hol FROM TimeZoneSchedules WHERE idTimeZones = @p0 ORDER BY position", idTimeZones).Rows)
            {
                for (int d = 0; d < Days.Length; d++)
                {
                    Schedules schedule = new Schedules(dataLayer);
                    if (row[Days[d]] != DBNull.Value && schedule.LoadSchedule(row[Days[d]].ToString()))
                        days[d].Add(schedule);
                }
            }
            // Days are swapped in only after every row is read. Name and Active were already set
            // above, so a failure during the reads leaves them updated but the old days in place.
            Mon = days[0]; Tue = days[1]; Wed = days[2]; Thu = days[3]; Fri = days[4]; Sat = days[5]; Sun = days[6]; Hol = days[7];
            return true;
        }

        /// <summary>Adds this week schedule (a new id and the next number); false on error.</summary>
        public bool AddAccessTimeZoneToDB()
        {
            try
            {
                // The id is replaced before the insert, so calling this twice creates two
                // schedules, and after a failure IdTimeZones keeps the new id.
                IdTimeZones = Guid.NewGuid().ToString();
                // number is one more than the highest existing number, or 1 for an empty table via
                // IFNULL; for example, numbers 1, 2 and 5 give 6.
                dataLayer.ExecuteNonQuery("INSERT INTO TimeZones (idTimeZones, number, name, active) SELECT @p0, IFNULL(MAX(number), 0) + 1, @p1, @p2 FROM TimeZones",
                    IdTimeZones, Name, Active);
                // Runs as a separate statement after the insert: if it throws, false is returned
                // but the TimeZones row is already written.
                SaveDays();
                return true;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddAccessTimeZoneToDB: ", ex);
                return false;
            }
        }

        /// <summary>Saves this week schedule's name, state and days; false on error or when there is no such schedule.</summary>
        public bool UpdateAccessTimeZoneToDB()
        {
            try
            {
                // Zero affected rows means there is no schedule with this id, and the days are
                // then left untouched.
                if (dataLayer.ExecuteNonQuery("UPDATE TimeZones SET name = @p1, active = @p2 WHERE idTimeZones = @p0", IdTimeZones, Name, Active) == 0)
                    return false;
                SaveDays();
                return true;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("UpdateAccessTimeZoneToDB: ", ex);
                return false;
            }
        }

        private void SaveDays()
        {
            // Every existing row is deleted first, so the saved rows match exactly the current day
            // lists.
            dataLayer.ExecuteNonQuery("DELETE FROM TimeZoneSchedules WHERE idTimeZones = @p0", IdTimeZones);
            SchedulesCollection[] days = AllDays;
            int rows = 0;
            // The row count is that of the longest day. Mon with 3 schedules, Tue with 1 and the
            // rest empty give 3 rows, with tue NULL at positions 1 and 2; all days empty or null
            // give no rows.
            foreach (SchedulesCollection day in days)
                rows = Math.Max(rows, day == null ? 0 : day.Count);
            for (int i = 0; i < rows; i++)
            {
                // Ten values: the id as @p0, the position as @p1, then the eight days as @p2 to
                // @p9 in AllDays order.
                object[] values = new object[10];
                values[0] = IdTimeZones;
                values[1] = i;
                for (int d = 0; d < days.Length; d++)
                    values[d + 2] = days[d] != null && i < days[d].Count ? days[d][i].IdAccessSchedules : null;
                dataLayer.ExecuteNonQuery("INSERT INTO TimeZoneSchedules (idTimeZones, position, mon, tue, wed, thu, fri, sat, sun, hol) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", values);
            }
        }

        /// <summary>Deletes a week schedule; throws when employees, groups or visitors still have it. The rows deleted.</summary>
        public int DeleteTimeZones(string idTimeZones)
        {
            // The three counts are added in one query with @p0 reused, and any link throws before
            // anything is deleted.
            if (Convert.ToInt32(dataLayer.ExecuteScalar("SELECT (SELECT COUNT(*) FROM EmployeesTimeZones WHERE idTimeZones = @p0) + " +
                "(SELECT COUNT(*) FROM GroupsTimeZones WHERE idTimeZones = @p0) + (SELECT COUNT(*) FROM VisitorsTimeZones WHERE idTimeZones = @p0)", idTimeZones)) > 0)
                throw new InvalidOperationException("The week schedule is in use.");
            // Child rows go first, then the header; the return value counts only TimeZones rows,
            // so 0 means no schedule had that id.
            dataLayer.ExecuteNonQuery("DELETE FROM TimeZoneSchedules WHERE idTimeZones = @p0", idTimeZones);
            return dataLayer.ExecuteNonQuery("DELETE FROM TimeZones WHERE idTimeZones = @p0", idTimeZones);
        }
    }
}

namespace AccessLogic
{
    public partial class AccessTrack
    {
        private AccessEntities.AccessTimeZone accessTimeZone;

        /// <summary>The week schedules.</summary>
        public AccessEntities.AccessTimeZone AccessTimeZone
        {
            // Created on first read with this AccessTrack's DataLayer and then reused; setting
            // null makes the next read create a new one.
            get { return accessTimeZone ?? (accessTimeZone = new AccessEntities.AccessTimeZone(this.DataLayer)); }
            set { accessTimeZone = value; }
        }
    }
}
