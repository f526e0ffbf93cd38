/*
 * Runs SQL against the Groups table and its link tables (GroupsEmployees, GroupsVisitors,
 * GroupsTimeZones) through the owning AccessTrack's data layer, returning DataTables for reads and
 * row counts or ids for writes. The group queries share the Columns list, so each returns the same
 * seven columns. Most writes go through Roles.Run or Roles.Add, whose results the doc comments
 * give as -1 or "-1" on error. DeleteGroup calls the data layer directly instead. AccessTrack
 * creates a Groups instance on first use of its Groups property.
 */
using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>Access groups of employees and visitors (tables Groups, GroupsEmployees, GroupsVisitors; their schedules in GroupsTimeZones).</summary>
    public class Groups
    {
        private readonly AccessTrack acTrack;

        public Groups(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>
        /// Reads acTrack.DataLayer on every call rather than caching it, so each query uses
        /// whatever data layer AccessTrack holds at that moment.
        /// </summary>
        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        private const string Columns = "g.idGroups, g.code, g.name, g.description, g.enable, g.daillyEntries, g.weekEntries";

        /// <summary>[idGroups, code, name, description, enable, daillyEntries, weekEntries].</summary>
        public DataTable GetAllGroups()
        {
            return Db.ExecuteQuery("SELECT " + Columns + " FROM `Groups` g ORDER BY g.name");
        }

        public DataTable GetAllGroupsEnabled()
        {
            return Db.ExecuteQuery("SELECT " + Columns + " FROM `Groups` g WHERE g.enable = 1 ORDER BY g.name");
        }

        public DataTable GetGroup(string idGroups)
        {
            // Values are bound in order as @p0, @p1 and so on, so idGroups is never spliced into
            // the SQL text.
            return Db.ExecuteQuery("SELECT " + Columns + " FROM `Groups` g WHERE g.idGroups = @p0", idGroups);
        }

        /// <summary>The employees of a group: [idEmployees, number, name].</summary>
        public DataTable GetAllGroupsEmployees(string idGroups)
        {
            return Db.ExecuteQuery("SELECT e.idEmployees, e.number, e.name FROM GroupsEmployees ge JOIN Employees e ON e.idEmployees = ge.idEmployees WHERE ge.idGroups = @p0 ORDER BY e.name", idGroups);
        }

        public DataTable GetAllGroupsFromOneEmployee(string idEmployees)
        {
            // There is no ORDER BY, so the row order is left to the database, unlike GetAllGroups.
            return Db.ExecuteQuery("SELECT " + Columns + " FROM GroupsEmployees ge JOIN `Groups` g ON g.idGroups = ge.idGroups WHERE ge.idEmployees = @p0", idEmployees);
        }

        public DataTable GetAllGroupsFromOneVisitor(string idVisitors)
        {
            return Db.ExecuteQuery("SELECT " + Columns + " FROM GroupsVisitors gv JOIN `Groups` g ON g.idGroups = gv.idGroups WHERE gv.idVisitors = @p0", idVisitors);
        }

        /// <summary>The groups with (without) a week schedule on some device: [idTimeZonesEmployeesSchedules, number, name, initials, phone, mobile, email].</summary>
        public DataTable GetGroupsSchedule()
        {
            return GroupsBySchedule(true);
        }

        public DataTable GetGroupsWithoutSchedule()
        {
            return GroupsBySchedule(false);
        }

        private DataTable GroupsBySchedule(bool withSchedule)
        {
            // The aliases reshape group rows into a schedule list's columns, with empty strings
            // for the contact fields groups lack. EXISTS adds each group at most once, so a group
            // with three GroupsTimeZones rows still yields one row; withSchedule false prepends
            // NOT and lists the groups with no such row.
            return Db.ExecuteQuery("SELECT g.idGroups AS idTimeZonesEmployeesSchedules, g.code AS number, g.name, '' AS initials, '' AS phone, '' AS mobile, '' AS email " +
                "FROM `Groups` g WHERE " + (withSchedule ? "" : "NOT ") + "EXISTS (SELECT 1 FROM GroupsTimeZones t WHERE t.idGroups = g.idGroups) ORDER BY g.name");
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddGroup(string code, string name, string description, bool enable, int daillyEntries, int weekEntries)
        {
            // Roles.Add calls the lambda with the id it supplies, which becomes @p0 and the
            // idGroups value of the new row.
            return Roles.Add(id => Db.ExecuteNonQuery("INSERT INTO `Groups` (idGroups, code, name, description, enable, daillyEntries, weekEntries) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                id, code, name, description, enable, daillyEntries, weekEntries), "AddGroup");
        }

        /// <returns>The rows changed; -1 on error.</returns>
        public int UpdateGroup(string idGroups, string code, string name, string description, bool enable, int daillyEntries, int weekEntries)
        {
            // idGroups is passed first, so it binds to @p0 in the WHERE clause while the new
            // values fill @p1 to @p6 in the SET list.
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE `Groups` SET code = @p1, name = @p2, description = @p3, enable = @p4, daillyEntries = @p5, weekEntries = @p6 WHERE idGroups = @p0",
                idGroups, code, name, description, enable, daillyEntries, weekEntries), "UpdateGroup");
        }

        /// <summary>Deletes a group with its members and schedules; the rows of Groups deleted (throws on a database error).</summary>
        public int DeleteGroup(string idGroups)
        {
            // The member and schedule rows are deleted before the group row, and only the count
            // from that last delete is returned.
            Db.ExecuteNonQuery("DELETE FROM GroupsEmployees WHERE idGroups = @p0", idGroups);
            Db.ExecuteNonQuery("DELETE FROM GroupsVisitors WHERE idGroups = @p0", idGroups);
            Db.ExecuteNonQuery("DELETE FROM GroupsTimeZones WHERE idGroups = @p0", idGroups);
            return Db.ExecuteNonQuery("DELETE FROM `Groups` WHERE idGroups = @p0", idGroups);
        }

        public int AddGroupEmployee(string idGroups, string idEmployees)
        {
            // INSERT IGNORE skips a row that would break a unique key, so re-adding an existing
            // pair, if such a key covers it, returns 0 instead of failing.
            return Roles.Run(() => Db.ExecuteNonQuery("INSERT IGNORE INTO GroupsEmployees (idGroups, idEmployees) VALUES (@p0, @p1)", idGroups, idEmployees), "AddGroupEmployee");
        }

        public int DeleteGroupEmployee(string idGroups, string idEmployees)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM GroupsEmployees WHERE idGroups = @p0 AND idEmployees = @p1", idGroups, idEmployees), "DeleteGroupEmployee");
        }

        /// <summary>Takes an employee out of every group.</summary>
        public int DeleteEmployeesGroups(string idEmployees)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM GroupsEmployees WHERE idEmployees = @p0", idEmployees), "DeleteEmployeesGroups");
        }

        public int AddGroupVisitor(string idGroups, string idVisitors)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("INSERT IGNORE INTO GroupsVisitors (idGroups, idVisitors) VALUES (@p0, @p1)", idGroups, idVisitors), "AddGroupVisitor");
        }

        /// <summary>Takes a visitor out of every group; the rows deleted as text, "-1" on error.</summary>
        public string DeleteGroupVisitor(string idVisitors)
        {
            // The int from Roles.Run is turned into text, so an error result of -1 comes back as
            // "-1".
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM GroupsVisitors WHERE idVisitors = @p0", idVisitors), "DeleteGroupVisitor").ToString();
        }
    }

    public partial class AccessTrack
    {
        private Groups groups;

        /// <summary>
        /// Builds the Groups instance on the first get and then reuses it. Setting null makes the
        /// next get build a fresh one.
        /// </summary>
        public Groups Groups { get { return groups ?? (groups = new Groups(this)); } set { groups = value; } }
    }
}
