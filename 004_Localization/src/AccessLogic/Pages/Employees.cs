using System;
using System.Data;
using System.IO;

namespace AccessLogic
{
    /// <summary>What the portal's pages read and change of the employees: details, credentials, contacts, birthdays, pictures, aptitude exams.</summary>
    public partial class Employees
    {
        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        /// <summary>
        /// The employees of the departments a user sees, with their department: [idEmployees, number, name, initials, idDepartment,
        /// department, enable, companyPhone, companyMobilePhone, companyEmail]; only enabled ones when onlyEnabled.
        /// </summary>
        public DataTable GetAllEmployeesDetails(string idUser, bool onlyEnabled)
        {
            DataTable all = Db.ExecuteQuery(
                "SELECT e.idEmployees, e.number, e.name, e.initials, e.idDepartment, IFNULL(d.name, '') AS department, e.enable, e.companyPhone, " +
                "e.companyMobilePhone, e.companyEmail FROM Employees e LEFT JOIN Departments d ON d.idDepartment = e.idDepartment " +
                "WHERE (@p0 = 0 OR e.enable = 1) ORDER BY e.number", onlyEnabled);
            return InUserDepartments(all, idUser);
        }

        /// <summary>
        /// The employees with the credentials they have: [idEmployees, number, name, idDepartment, privilege, password, card,
        /// fingerPrint, faces, faceVisibleLight, bioPhoto, palm] (the last seven true or false). condition, when given, is one
        /// more SQL condition on the employee (e.).
        /// </summary>
        public DataTable GetEmployeesDetailAccess(string condition)
        {
            return Booleans(Db.ExecuteQuery(
                "SELECT e.idEmployees, e.number, e.name, e.idDepartment, e.privilege, " +
                "IFNULL(e.password, '') <> '' AS password, " +
                "EXISTS (SELECT 1 FROM RfidCards c WHERE c.idEmployees = e.idEmployees AND c.active = 1) AS card, " +
                "EXISTS (SELECT 1 FROM FingerPrint f WHERE f.idEmployees = e.idEmployees AND f.enable = 1) AS fingerPrint, " +
                "EXISTS (SELECT 1 FROM Face f WHERE f.idEmployees = e.idEmployees AND f.enable = 1) AS faces, " +
                "EXISTS (SELECT 1 FROM FaceVisibleLight f WHERE f.idEmployees = e.idEmployees AND f.enable = 1) AS faceVisibleLight, " +
                "EXISTS (SELECT 1 FROM BioPhoto b WHERE b.idEmployees = e.idEmployees) AS bioPhoto, " +
                "EXISTS (SELECT 1 FROM Palm p WHERE p.idEmployees = e.idEmployees AND p.enable = 1) AS palm " +
                "FROM Employees e" + (string.IsNullOrEmpty(condition) ? "" : " WHERE " + condition) + " ORDER BY e.number"),
                "password", "card", "fingerPrint", "faces", "faceVisibleLight", "bioPhoto", "palm");
        }

        /// <summary>
        /// A copy of people ([id, ...] of employees, or of visitors) with the credentials GetEmployeesDetailAccess (GetVisitorsDetailAccess)
        /// gives them: privilege, password, card, fingerPrint, faces, faceVisibleLight, bioPhoto, palm; empty for an id that is neither.
        /// </summary>
        public DataTable WithDetailAccess(DataTable people, bool visitors)
        {
            DataTable access = visitors ? this.acTrack.Visitors.GetVisitorsDetailAccess() : GetEmployeesDetailAccess("");
            DataTable result = people.Copy();
            string[] columns = { "privilege", "password", "card", "fingerPrint", "faces", "faceVisibleLight", "bioPhoto", "palm" };
            foreach (string column in columns)
                result.Columns.Add(column);
            foreach (DataRow row in result.Rows)
                foreach (DataRow person in access.Select(access.Columns[0].ColumnName + " = '" + row["id"] + "'"))
                    foreach (string column in columns)
                        row[column] = person[column];
            return result;
        }

        /// <summary>dt with the columns given as true or false (MariaDB gives a condition as a number).</summary>
        internal static DataTable Booleans(DataTable dt, params string[] columns)
        {
            DataTable result = dt.Clone();
            foreach (string column in columns)
                result.Columns[column].DataType = typeof(bool);
            foreach (DataRow row in dt.Rows)
                result.Rows.Add(row.ItemArray);
            return result;
        }

        /// <summary>The contacts of the employees of the departments in quotedIdDepartments ("'id1', 'id2'"; none: no rows): [idEmployees, initials, number, name, companyPhone, companyMobilePhone, companyEmail].</summary>
        public DataTable GetEmployeesContactsByDepartmentsList(string quotedIdDepartments)
        {
            return Db.ExecuteQuery(
                "SELECT idEmployees, initials, number, name, companyPhone, companyMobilePhone, companyEmail FROM Employees " +
                "WHERE enable = 1 AND idDepartment IN (" + (quotedIdDepartments == "" ? "NULL" : quotedIdDepartments) + ") ORDER BY name");
        }

        /// <summary>
        /// The enabled employees whose birthday is day, and those whose birthday is not known yet (auxiliar "-1": dateBirth is
        /// kept encrypted, so the caller decrypts it and stores the day with UpdateEmployeeAuxiliar):
        /// [idEmployees, name, depName, dateBirth, auxiliar, photo].
        /// </summary>
        public DataTable GetEmployeesListOfBirthday(DateTime day)
        {
            return Db.ExecuteQuery(
                "SELECT e.idEmployees, e.name, IFNULL(d.name, '') AS depName, e.dateBirth, e.auxiliar, e.photo FROM Employees e " +
                "LEFT JOIN Departments d ON d.idDepartment = e.idDepartment WHERE e.enable = 1 AND IFNULL(e.dateBirth, '') <> '' " +
                "AND (e.auxiliar = @p0 OR e.auxiliar = '-1') ORDER BY e.name", day.ToString("MMdd"));
        }

        /// <summary>Stores an employee's birthday (month and day) for GetEmployeesListOfBirthday.</summary>
        public int UpdateEmployeeAuxiliar(DateTime dateBirth, string idEmployees)
        {
            return Db.ExecuteNonQuery("UPDATE Employees SET auxiliar = @p0 WHERE idEmployees = @p1", dateBirth.ToString("MMdd"), idEmployees);
        }

        /// <summary>An employee's photo: [imageBytes].</summary>
        public DataTable GetEmployeesPicture(string idEmployees)
        {
            return Db.ExecuteQuery("SELECT imageBytes FROM EmployeesPictures WHERE idEmployees = @p0", idEmployees);
        }

        /// <summary>The bytes of a picture file of folder; null when there is none.</summary>
        public byte[] GetEmployeePicture(string fileName, string folder)
        {
            try
            {
                string path = Path.Combine(folder ?? "", fileName ?? "");
                return string.IsNullOrEmpty(fileName) || !File.Exists(path) ? null : File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetEmployeePicture: ", ex);
                return null;
            }
        }

        /// <summary>Writes a picture file into folder (made when missing); 0 when written, -1 on error.</summary>
        public int SaveEmployeePicture(byte[] bytes, string fileName, string folder)
        {
            try
            {
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, fileName), bytes);
                return 0;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("SaveEmployeePicture: ", ex);
                return -1;
            }
        }

        /// <summary>
        /// Every employee of the departments a user sees, disabled ones too: [idEmployees, idDepartment, number, name, enable, city (its name),
        /// profileName (the role of the employee's user)].
        /// </summary>
        public DataTable GetAllEmployeesInactive(string idUser)
        {
            DataTable all = Db.ExecuteQuery(
                "SELECT e.idEmployees, e.idDepartment, e.number, e.name, e.enable, IFNULL(c.name, '') AS city, " +
                "IFNULL((SELECT r.name FROM Users u JOIN UsersRoles ur ON ur.idUsers = u.idUsers JOIN Roles r ON r.idRoles = ur.idRoles " +
                "WHERE u.idEmployees = e.idEmployees LIMIT 1), '') AS profileName FROM Employees e LEFT JOIN Cities c ON c.idCity = e.city ORDER BY e.number");
            return InUserDepartments(all, idUser);
        }

        /// <summary>Disables (disable) or enables an employee; the rows changed, -1 on error.</summary>
        public int DelEmployee(string idEmployees, bool disable)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE Employees SET enable = @p1 WHERE idEmployees = @p0", idEmployees, !disable), "DelEmployee");
        }

        /// <summary>The enabled employees with (without) a week schedule on some device: [idTimeZonesEmployeesSchedules, number, name, initials, phone, mobile, email].</summary>
        public DataTable GetEmployeeSchedule()
        {
            return EmployeesBySchedule(true);
        }

        public DataTable GetEmployeeWithoutSchedule()
        {
            return EmployeesBySchedule(false);
        }

        private DataTable EmployeesBySchedule(bool withSchedule)
        {
            return Db.ExecuteQuery(
                "SELECT e.idEmployees AS idTimeZonesEmployeesSchedules, e.number, e.name, IFNULL(e.initials, '') AS initials, IFNULL(e.companyPhone, '') AS phone, " +
                "IFNULL(e.companyMobilePhone, '') AS mobile, IFNULL(e.companyEmail, '') AS email FROM Employees e WHERE e.enable = 1 AND " +
                (withSchedule ? "" : "NOT ") + "EXISTS (SELECT 1 FROM EmployeesTimeZones t WHERE t.idEmployees = e.idEmployees) ORDER BY e.number");
        }

        #region Aptitude exams
        /// <summary>[idAptitudeExams, name].</summary>
        public DataTable getAllAptitudeExams()
        {
            return Db.ExecuteQuery("SELECT idAptitudeExams, name FROM AptitudeExams ORDER BY name");
        }

        public DataTable getAptitudeExamsById(string idAptitudeExams)
        {
            return Db.ExecuteQuery("SELECT idAptitudeExams, name FROM AptitudeExams WHERE idAptitudeExams = @p0", idAptitudeExams);
        }

        /// <returns>0 when added; -1 on error.</returns>
        public int addAptitudeExams(string name)
        {
            return Run(() => Db.ExecuteNonQuery("INSERT INTO AptitudeExams (idAptitudeExams, name) VALUES (UUID(), @p0)", name), "addAptitudeExams");
        }

        /// <returns>0 when changed; -1 on error or when there is no such exam.</returns>
        public int changeAptitudeExams(string idAptitudeExams, string name)
        {
            return Run(() => Db.ExecuteNonQuery("UPDATE AptitudeExams SET name = @p1 WHERE idAptitudeExams = @p0", idAptitudeExams, name), "changeAptitudeExams");
        }

        /// <returns>0 when deleted; -1 on error or when there is no such exam.</returns>
        public int delAptitudeExams(string idAptitudeExams)
        {
            return Run(() => Db.ExecuteNonQuery("DELETE FROM AptitudeExams WHERE idAptitudeExams = @p0", idAptitudeExams), "delAptitudeExams");
        }
        #endregion

        private static int Run(Func<int> action, string name)
        {
            try
            {
                return action() > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error(name + ": ", ex);
                return -1;
            }
        }
    }
}
