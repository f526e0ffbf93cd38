using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>Holidays (table Holidays). A fixed holiday repeats every year and is kept with year 0.</summary>
    public class Holidays
    {
        private readonly AccessTrack acTrack;

        public Holidays(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        private const string Columns = "idHolidays, day, month, year, fixed, name, description";

        /// <summary>Every holiday: [idHolidays, day, month, year, fixed, name, description].</summary>
        public DataTable GetAllHolidays()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT " + Columns + " FROM Holidays ORDER BY month, day");
        }

        public DataTable GetHolidaysByID(string idHolidays)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT " + Columns + " FROM Holidays WHERE idHolidays = @p0", idHolidays);
        }

        /// <returns>The rows added; -1 on error.</returns>
        public int AddHolidays(int day, int month, int year, bool isFixed, string name, string description)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO Holidays (idHolidays, day, month, year, fixed, name, description) VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, @p5)",
                day, month, isFixed ? 0 : year, isFixed, name, description), "AddHolidays");
        }

        /// <returns>0 when changed; -1 on error or when there is no such holiday.</returns>
        public int ChangeHolidays(string idHolidays, int day, int month, int year, bool isFixed, string name, string description)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "UPDATE Holidays SET day = @p1, month = @p2, year = @p3, fixed = @p4, name = @p5, description = @p6 WHERE idHolidays = @p0",
                idHolidays, day, month, isFixed ? 0 : year, isFixed, name, description) > 0 ? 0 : -1, "ChangeHolidays");
        }

        /// <returns>0 when deleted; -1 on error or when there is no such holiday.</returns>
        public int DelHolidays(string idHolidays)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM Holidays WHERE idHolidays = @p0", idHolidays) > 0 ? 0 : -1, "DelHolidays");
        }
    }
}
