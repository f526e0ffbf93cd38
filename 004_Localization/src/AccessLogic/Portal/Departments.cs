using System.Data;

namespace AccessLogic
{
    /// <summary>Departments (tables Departments, UsersDepartments). The root department is 623e6c22-5f51-469d-851e-818b95d5bf33.</summary>
    public partial class Departments
    {
        public const string RootDepartment = "623e6c22-5f51-469d-851e-818b95d5bf33";
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";

        private readonly AccessTrack acTrack;

        public Departments(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>
        /// The departments a user sees: [idDepartment, idFather, name, description]. An administrator sees them all; any other
        /// user the ones of UsersDepartments and every department below them.
        /// </summary>
        public DataTable GetAllDepartments(string idUser)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "WITH RECURSIVE seen AS (" +
                " SELECT d.idDepartment FROM Departments d WHERE EXISTS (SELECT 1 FROM UsersRoles ur WHERE ur.idUsers = @p0 AND ur.idRoles = @p1)" +
                "  OR d.idDepartment IN (SELECT ud.idDepartment FROM UsersDepartments ud WHERE ud.idUsers = @p0)" +
                " UNION SELECT c.idDepartment FROM Departments c JOIN seen s ON c.idFather = s.idDepartment)" +
                " SELECT d.idDepartment, IFNULL(d.idFather, '') AS idFather, d.name, d.description FROM Departments d" +
                " WHERE d.idDepartment IN (SELECT idDepartment FROM seen) ORDER BY d.name", idUser, AdminRole);
        }
    }

    /// <summary>The department part of the logged-in user.</summary>
    public class UserDepartments
    {
        /// <summary>The user's departments: [idDepartment, idFather, name, description] (Departments.GetAllDepartments).</summary>
        public DataTable DtUserDeparments { get; set; }
    }

    public partial class Users
    {
        private UserDepartments departments;

        public UserDepartments Departments
        {
            get { return departments ?? (departments = new UserDepartments()); }
            set { departments = value; }
        }

        /// <summary>Sets a user's password (and clears "change at next login"); the rows changed, -1 on error.</summary>
        public int ChangeUsersPass(string idUser, string password)
        {
            try
            {
                return this.acTrack.DataLayer.ExecuteNonQuery(
                    "UPDATE Users SET password = @p1, changePasswordNextLogin = 0 WHERE idUsers = @p0", idUser, HashPassword(password));
            }
            catch (System.Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("ChangeUsersPass: ", ex);
                return -1;
            }
        }
    }
}
