using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>The profiles page: roles and the functions each may use (tables Roles, RolesFunctions, UsersRoles).</summary>
    public partial class Roles
    {
        /// <summary>Every role: [idRoles, name, description, onlyIsData].</summary>
        public DataTable GetAllRoles()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idRoles, name, description, onlyIsData FROM Roles ORDER BY name");
        }

        /// <summary>Adds a role (the two flags callers pass as true have no column); the new id, "-1" on error.</summary>
        public string AddRoles(string name, string description, bool flag1, bool flag2, bool onlyIsData)
        {
            return Roles.Add(id => this.acTrack.DataLayer.ExecuteNonQuery("INSERT INTO Roles (idRoles, name, description, onlyIsData) VALUES (@p0, @p1, @p2, @p3)", id, name, description, onlyIsData), "AddRoles");
        }

        /// <returns>The rows changed; -1 on error.</returns>
        public int ChangeRoles(string idRoles, string name, string description, bool flag1, bool flag2, bool onlyIsData)
        {
            return Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Roles SET name = @p1, description = @p2, onlyIsData = @p3 WHERE idRoles = @p0",
                idRoles, name, description, onlyIsData), "ChangeRoles");
        }

        public int DeleteFunctionsRolesByRole(string idRoles)
        {
            return Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM RolesFunctions WHERE idRoles = @p0", idRoles), "DeleteFunctionsRolesByRole");
        }

        public int AddFunctionsRoles(string idFunctions, string idRoles)
        {
            return Run(() => this.acTrack.DataLayer.ExecuteNonQuery("INSERT IGNORE INTO RolesFunctions (idRoles, idFunctions) VALUES (@p0, @p1)", idRoles, idFunctions), "AddFunctionsRoles");
        }

        /// <summary>Gives a user a role; 0 when given, -1 on error.</summary>
        public int AddUserRoles(string idUsers, string idRoles)
        {
            return Run(() => this.acTrack.DataLayer.ExecuteNonQuery("INSERT IGNORE INTO UsersRoles (idUsers, idRoles) VALUES (@p0, @p1)", idUsers, idRoles) >= 0 ? 0 : -1, "AddUserRoles");
        }

        internal static int Run(Func<int> action, string name)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error(name + ": ", ex);
                return -1;
            }
        }

        /// <summary>Runs insert with a new id: the id, or "-1" (logged under name) on error.</summary>
        internal static string Add(Action<string> insert, string name)
        {
            string id = Guid.NewGuid().ToString();
            return Run(() => { insert(id); return 0; }, name) == 0 ? id : "-1";
        }
    }

    public partial class Users
    {
        /// <summary>Takes every role from a user; the rows deleted, -1 on error.</summary>
        public int DelUserRoles(string idUsers)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM UsersRoles WHERE idUsers = @p0", idUsers), "DelUserRoles");
        }
    }

    /// <summary>The application's functions (table Functions), for the profiles page.</summary>
    public class Functions
    {
        private readonly AccessTrack acTrack;

        public Functions(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>[idFunctions, name].</summary>
        public DataTable GetAllFunctions()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idFunctions, name FROM Functions ORDER BY name");
        }
    }

    public partial class AccessTrack
    {
        private Functions functions;

        public Functions Functions { get { return functions ?? (functions = new Functions(this)); } set { functions = value; } }
    }
}
