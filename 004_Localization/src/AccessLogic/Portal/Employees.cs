using System.Data;

namespace AccessLogic
{
    /// <summary>Employees (table Employees).</summary>
    public partial class Employees
    {
        private readonly AccessTrack acTrack;

        public Employees(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>One employee: [idEmployees, number, name, idDepartment, enable]; only enabled ones when onlyEnabled.</summary>
        public DataTable GetEmployee(string idEmployees, bool onlyEnabled)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT idEmployees, number, name, idDepartment, enable FROM Employees WHERE idEmployees = @p0 AND (@p1 = 0 OR enable = 1)",
                idEmployees, onlyEnabled);
        }

        /// <summary>The employees of the departments a user sees: [idEmployees, number, name, idDepartment, enable].</summary>
        public DataTable GetAllEmployees(string idUser)
        {
            DataTable departments = this.acTrack.Departments.GetAllDepartments(idUser);
            DataTable all = this.acTrack.DataLayer.ExecuteQuery(
                "SELECT idEmployees, number, name, idDepartment, enable FROM Employees ORDER BY number");
            DataTable result = all.Clone();
            foreach (DataRow row in all.Rows)
            {
                if (departments.Select("idDepartment = '" + row["idDepartment"].ToString().Replace("'", "''") + "'").Length > 0)
                    result.ImportRow(row);
            }
            return result;
        }
    }
}
