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

        /// <summary>
        /// One employee: every column of Employees, with depName and devicePrivilege; dateBirth and personalEmail come decrypted when decrypt.
        /// A date not set comes as DateTime.MinValue (what the employee page saves for none; dateBirth, a text column, as its text).
        /// </summary>
        public DataTable GetEmployee(string idEmployees, bool decrypt)
        {
            DataTable dt = Decrypted(this.acTrack.DataLayer.ExecuteQuery("SELECT e.*, IFNULL(d.name, '') AS depName, e.privilege AS devicePrivilege FROM Employees e " +
                "LEFT JOIN Departments d ON d.idDepartment = e.idDepartment WHERE e.idEmployees = @p0", idEmployees), decrypt);
            foreach (DataRow row in dt.Rows)
                foreach (DataColumn column in dt.Columns)
                    if (column.DataType == typeof(System.DateTime) && row[column] == System.DBNull.Value) row[column] = System.DateTime.MinValue;
                    else if (column.ColumnName == "dateBirth" && row[column].ToString() == "") row[column] = System.DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
            return dt;
        }

        /// <summary>The employees of the departments a user sees: [idEmployees, id (the same), number, name, idDepartment, department, enable].</summary>
        public DataTable GetAllEmployees(string idUser)
        {
            DataTable all = this.acTrack.DataLayer.ExecuteQuery(
                "SELECT e.idEmployees, e.idEmployees AS id, e.number, e.name, e.idDepartment, IFNULL(d.name, '') AS department, e.enable FROM Employees e " +
                "LEFT JOIN Departments d ON d.idDepartment = e.idDepartment ORDER BY e.number");
            return InUserDepartments(all, idUser);
        }

        /// <summary>The rows of all (with idDepartment) in the departments the user sees.</summary>
        private DataTable InUserDepartments(DataTable all, string idUser)
        {
            DataTable departments = this.acTrack.Departments.GetAllDepartments(idUser);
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
