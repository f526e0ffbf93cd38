using System.Data;

namespace AccessLogic
{
    public partial class Users
    {
        /// <summary>Every user but one (excludeIdUser, e.g. the hidden service user): [idUsers, name, username, idEmployees].</summary>
        public DataTable GetAllUsers(string excludeIdUser)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idUsers, name, username, idEmployees FROM Users WHERE idUsers <> @p0 ORDER BY name", excludeIdUser ?? "");
        }
    }

    public partial class Departments
    {
        /// <summary>[name] of a department.</summary>
        public DataTable GetDepartmentName(string idDepartment)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT name FROM Departments WHERE idDepartment = @p0", idDepartment);
        }
    }
}
