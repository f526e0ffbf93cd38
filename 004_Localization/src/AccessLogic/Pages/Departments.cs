using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>The department pages: the tree's departments and who is bound to them (Departments, UsersDepartments, Employees).</summary>
    public partial class Departments
    {
        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        /// <summary>The departments the logged-in user sees, as the department pages last loaded them: Users.Departments' table.</summary>
        public DataTable DtUserDeparments
        {
            get { return this.acTrack.Users.Departments.DtUserDeparments; }
            set { this.acTrack.Users.Departments.DtUserDeparments = value; }
        }

        /// <summary>[idDepartment, idFather, name, description, css, code] (no department keeps a code: "").</summary>
        public DataTable GetDepartmentsDetails(string idDepartment)
        {
            return Db.ExecuteQuery("SELECT idDepartment, IFNULL(idFather, '') AS idFather, name, description, css, '' AS code FROM Departments WHERE idDepartment = @p0", idDepartment);
        }

        public DataTable GetDepartmentByName(string name)
        {
            return Db.ExecuteQuery("SELECT idDepartment, IFNULL(idFather, '') AS idFather, name, description, css FROM Departments WHERE name = @p0", name);
        }

        /// <summary>The departments bound to a user: [idDepartment, name].</summary>
        public DataTable GetUserDepartments(string idUsers)
        {
            return Db.ExecuteQuery("SELECT d.idDepartment, d.name FROM UsersDepartments ud JOIN Departments d ON d.idDepartment = ud.idDepartment WHERE ud.idUsers = @p0", idUsers);
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddDepartment(string idFather, string name, string description, string css)
        {
            return Roles.Add(id => Db.ExecuteNonQuery("INSERT INTO Departments (idDepartment, idFather, name, description, css) VALUES (@p0, @p1, @p2, @p3, @p4)",
                id, string.IsNullOrEmpty(idFather) ? null : idFather, name, description, css), "AddDepartment");
        }

        /// <summary>Moves and renames a department; 0 when changed, -1 on error.</summary>
        public int ChangeDepartment(string idDepartment, string idFather, string name, string description)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE Departments SET idFather = @p1, name = @p2, description = @p3 WHERE idDepartment = @p0",
                idDepartment, string.IsNullOrEmpty(idFather) ? null : idFather, name, description) > 0 ? 0 : -1, "ChangeDepartment");
        }

        /// <summary>Deletes a department; its sub-departments move up to its father. 0 when deleted, -1 on error.</summary>
        public int DelDepartment(string idDepartment)
        {
            return Roles.Run(() =>
            {
                Db.ExecuteNonQuery("UPDATE Departments c JOIN Departments d ON d.idDepartment = @p0 SET c.idFather = d.idFather WHERE c.idFather = @p0", idDepartment);
                return Db.ExecuteNonQuery("DELETE FROM Departments WHERE idDepartment = @p0", idDepartment) > 0 ? 0 : -1;
            }, "DelDepartment");
        }

        /// <summary>How many users are bound to a department, as text.</summary>
        public string HasUsers(string idDepartment)
        {
            return Convert.ToString(Db.ExecuteScalar("SELECT COUNT(*) FROM UsersDepartments WHERE idDepartment = @p0", idDepartment));
        }

        /// <summary>How many employees are in a department, as text.</summary>
        public string HasEmployees(string idDepartment)
        {
            return Convert.ToString(Db.ExecuteScalar("SELECT COUNT(*) FROM Employees WHERE idDepartment = @p0", idDepartment));
        }

        public int UnboundUsersDepart(string idDepartment)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM UsersDepartments WHERE idDepartment = @p0", idDepartment), "UnboundUsersDepart");
        }

        /// <summary>Takes the employees out of a department (they are left with none).</summary>
        public int UnboundEmployeesDepart(string idDepartment)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE Employees SET idDepartment = NULL WHERE idDepartment = @p0", idDepartment), "UnboundEmployeesDepart");
        }

        /// <summary>Binds a user to a department; 0 when bound, -1 on error.</summary>
        public int AddUsersDepartment(string idUsers, string idDepartment)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("INSERT IGNORE INTO UsersDepartments (idUsers, idDepartment) VALUES (@p0, @p1)", idUsers, idDepartment) >= 0 ? 0 : -1,
                "AddUsersDepartment");
        }

        /// <summary>Unbinds a user from every department; the rows deleted, -1 on error.</summary>
        public int DelUsersDepartment(string idUsers)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM UsersDepartments WHERE idUsers = @p0", idUsers), "DelUsersDepartment");
        }
    }
}
