using System;
using System.Collections.Generic;
using System.Data;

namespace AccessLogic
{
    /// <summary>The employee page and the Excel import: one employee's record, its card, photo, QR code, aptitude exams and user account.</summary>
    public partial class Employees
    {
        private static readonly string[] RecordColumns = ("number, name, gender, dateBirth, idDepartment, fiscalNumber, identityTicket, identityTicketDate, " +
            "identityTicketCity, passportNumber, passportCountry, joinDate, nationality, address, postalCode, companyMobilePhone, city, country, personalHousePhone, " +
            "personalMobilePhone, personalEmail, companyPhone, companyEmail, password, photo, emergencyName1, emergencyPhone1, emergencyName2, emergencyPhone2, " +
            "bloodType, enable, notes, socialSecurity, deviceName, deviceNumber, privilege, companyName, insuranceType, insuranceCompany, insurancePolicy, " +
            "insuranceStartDate, insuranceEndDate, exitDate, a1, generateRandomQrcode").Split(new[] { ", " }, StringSplitOptions.None);

        /// <summary>
        /// Adds or changes an employee (changes the one with idEmployees when it exists, else adds one). dateBirth and personalEmail are kept
        /// encrypted. Returns the id, or "-3" when another employee has the number, "-4" the fiscal number, "-5" the identity card, "-7" the
        /// social security number, "-1" on error.
        /// </summary>
        public string AddOrUpdateEmployee(int number, string name, int gender, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket,
            DateTime identityTicketDate, string identityTicketCity, string passportNumber, string passportCountry, DateTime joinDate, string nationality, string address,
            string postalCode, string companyMobilePhone, string city, string country, string personalHousePhone, string personalMobilePhone, string personalEmail,
            string companyPhone, string companyEmail, string pin, string photo, string emergencyName1, string emergencyPhone1, string emergencyName2,
            string emergencyPhone2, string bloodType, bool enable, string notes, string idEmployees, bool isNew, string socialSecurity, string deviceName, bool flag36,
            DateTime date37, bool flag38, bool flag39, string deviceNumber, int devicePrivilege, string companyName, string insuranceType, string insuranceCompany,
            string insurancePolicy, DateTime insuranceStartDate, DateTime insuranceEndDate, DateTime exitDate, DateTime a1, bool generateRandomQrcode)
        {
            try
            {
                bool exists = !string.IsNullOrEmpty(idEmployees) && Convert.ToInt32(Db.ExecuteScalar("SELECT COUNT(*) FROM Employees WHERE idEmployees = @p0", idEmployees)) > 0;
                Guid parsed;
                string id = exists ? idEmployees : Guid.TryParse(idEmployees, out parsed) ? idEmployees : Guid.NewGuid().ToString();
                if (Taken("number", number, id)) return "-3";
                if (IsSet(fiscalNumber) && Taken("fiscalNumber", fiscalNumber, id)) return "-4";
                if (IsSet(identityTicket) && Taken("identityTicket", identityTicket, id)) return "-5";
                if (IsSet(socialSecurity) && Taken("socialSecurity", socialSecurity, id)) return "-7";

                List<object> values = new List<object> { id, number, name, gender, Encrypt(dateBirth == DateTime.MinValue ? "" : dateBirth.ToString("yyyy-MM-dd HH:mm:ss")),
                    idDepartment, fiscalNumber, identityTicket, DateOrNull(identityTicketDate), identityTicketCity, passportNumber, passportCountry, DateOrNull(joinDate),
                    nationality, address, postalCode, companyMobilePhone, city, country, personalHousePhone, personalMobilePhone, Encrypt(personalEmail), companyPhone,
                    companyEmail, pin, photo, emergencyName1, emergencyPhone1, emergencyName2, emergencyPhone2, bloodType, enable, notes, socialSecurity, deviceName,
                    deviceNumber, devicePrivilege, companyName, insuranceType, insuranceCompany, insurancePolicy, DateOrNull(insuranceStartDate),
                    DateOrNull(insuranceEndDate), DateOrNull(exitDate), DateOrNull(a1), generateRandomQrcode };
                string sql;
                if (exists)
                {
                    string set = "";
                    for (int i = 0; i < RecordColumns.Length; i++)
                        set += (i == 0 ? "" : ", ") + RecordColumns[i] + " = @p" + (i + 1);
                    sql = "UPDATE Employees SET " + set + ", auxiliar = '-1' WHERE idEmployees = @p0";
                }
                else
                {
                    string parameters = "@p0";
                    for (int i = 0; i < RecordColumns.Length; i++)
                        parameters += ", @p" + (i + 1);
                    sql = "INSERT INTO Employees (idEmployees, " + string.Join(", ", RecordColumns) + ") VALUES (" + parameters + ")";
                }
                Db.ExecuteNonQuery(sql, values.ToArray());
                return id;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddOrUpdateEmployee: ", ex);
                return "-1";
            }
        }

        private static bool IsSet(string value)
        {
            return !string.IsNullOrEmpty(value) && value != "-1";
        }

        private bool Taken(string column, object value, string idEmployees)
        {
            return Convert.ToInt32(Db.ExecuteScalar("SELECT COUNT(*) FROM Employees WHERE " + column + " = @p0 AND idEmployees <> @p1", value, idEmployees)) > 0;
        }

        private static string Encrypt(string value)
        {
            return string.IsNullOrEmpty(value) ? value : AccessUtils.CryptorEngine.Encrypt(value);
        }

        private static object DateOrNull(DateTime date)
        {
            return date == DateTime.MinValue ? (object)null : date;
        }

        /// <summary>
        /// The employee with a number, every column of Employees, with depName and devicePrivilege; dateBirth and personalEmail come decrypted
        /// when decrypt. onlyEnabled: only an enabled one.
        /// </summary>
        public DataTable GetEmployeeFromNumber(int number, bool decrypt, bool onlyEnabled)
        {
            return Decrypted(Db.ExecuteQuery("SELECT e.*, IFNULL(d.name, '') AS depName, e.privilege AS devicePrivilege FROM Employees e " +
                "LEFT JOIN Departments d ON d.idDepartment = e.idDepartment WHERE e.number = @p0 AND (@p1 = 0 OR e.enable = 1)", number, onlyEnabled), decrypt);
        }

        /// <summary>dt with dateBirth and personalEmail decrypted in every row when decrypt.</summary>
        private static DataTable Decrypted(DataTable dt, bool decrypt)
        {
            if (decrypt)
            {
                foreach (DataRow row in dt.Rows)
                {
                    foreach (string column in new[] { "dateBirth", "personalEmail" })
                    {
                        if (row[column] != DBNull.Value && row[column].ToString() != "")
                            row[column] = AccessUtils.CryptorEngine.Decrypt(row[column].ToString());
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// The employees of the departments a user sees (only enabled ones when onlyEnabled), every column, with depName (also as department),
        /// the active card, the QR code text, the portal username and the latest aptitude exam (aptitudeExam, exameDate, expirationDate), decrypted.
        /// maritalStatus, nib, rhEmployeeNumber, workCity and publicFunctionJoinDate are kept by no column (the Excel import reads them and stores
        /// them nowhere): 0, "" and null. An unset birth, join or identity-card date comes as 2000-01-01, the pages' date for none
        /// (the identity card's cell stays blank; Excel takes no date before 1900).
        /// </summary>
        public DataTable GetAllEmployeesToExport(string idUser, bool onlyEnabled)
        {
            DataTable all = Db.ExecuteQuery("SELECT e.*, IFNULL(d.name, '') AS depName, IFNULL(d.name, '') AS department, " +
                "IFNULL((SELECT c.number FROM RfidCards c WHERE c.idEmployees = e.idEmployees AND c.active = 1 LIMIT 1), '') AS card, IFNULL(q.text, '') AS qrcode, " +
                "IFNULL((SELECT u.username FROM Users u WHERE u.idEmployees = e.idEmployees LIMIT 1), '') AS username, IFNULL(x.name, '') AS aptitudeExam, " +
                "a.exameDate, a.expirationDate, 0 AS maritalStatus, '' AS nib, '' AS rhEmployeeNumber, '' AS workCity, NULL AS publicFunctionJoinDate " +
                "FROM Employees e LEFT JOIN Departments d ON d.idDepartment = e.idDepartment LEFT JOIN EmployeesQRCode q ON q.idEmployees = e.idEmployees " +
                "LEFT JOIN EmployeesAptitudeExams a ON a.idAptitudeExamsEmployee = (SELECT l.idAptitudeExamsEmployee FROM EmployeesAptitudeExams l " +
                "WHERE l.idEmployees = e.idEmployees ORDER BY l.exameDate DESC LIMIT 1) LEFT JOIN AptitudeExams x ON x.idAptitudeExams = a.idAptitudeExams " +
                "WHERE (@p0 = 0 OR e.enable = 1) ORDER BY e.number", onlyEnabled);
            DataTable dt = Decrypted(InUserDepartments(all, idUser), true);
            foreach (DataRow row in dt.Rows)
                foreach (string column in new[] { "dateBirth", "joinDate", "identityTicketDate" })
                    if (row[column].ToString() == "") row[column] = column == "dateBirth" ? (object)"2000-01-01 00:00:00" : new DateTime(2000, 1, 1);
            return dt;
        }

        /// <summary>The highest employee number (0 when there is none).</summary>
        public int GetLastEmployeeNumber()
        {
            return Convert.ToInt32(Db.ExecuteScalar("SELECT IFNULL(MAX(number), 0) FROM Employees"));
        }

        /// <summary>Deletes an employee, every piece of personal data kept about it and its portal users; the rows deleted from Employees, -1 on error.</summary>
        public int DeleteEmployee(string idEmployees)
        {
            return Roles.Run(() =>
            {
                foreach (string table in new[] { "EmployeesPictures", "EmployeesQRCode", "EmployeesAptitudeExams", "RfidCards", "FingerPrint", "Face", "FaceVisibleLight",
                    "Palm", "BioPhoto", "GroupsEmployees", "EmployeesTimeZones", "EmployeesSchedules", "SchedulesChanges", "UsersInDevice", "WarningsEmployees", "Moviments" })
                    Db.ExecuteNonQuery("DELETE FROM " + table + " WHERE idEmployees = @p0", idEmployees);
                foreach (DataRow user in Db.ExecuteQuery("SELECT idUsers FROM Users WHERE idEmployees = @p0", idEmployees).Rows)
                    this.acTrack.Users.DelUsers(user["idUsers"].ToString());
                return Db.ExecuteNonQuery("DELETE FROM Employees WHERE idEmployees = @p0", idEmployees);
            }, "DeleteEmployee");
        }

        /// <summary>Deletes an employee's face templates (both kinds); the rows deleted, -1 on error.</summary>
        public int DeleteEmployeeFaceAll(string idEmployees)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM Face WHERE idEmployees = @p0", idEmployees)
                + Db.ExecuteNonQuery("DELETE FROM FaceVisibleLight WHERE idEmployees = @p0", idEmployees), "DeleteEmployeeFaceAll");
        }

        /// <summary>Sets an employee's photo (Employees.photo is its file name); null bytes remove it.</summary>
        public int AddEmployeesPicture(string idEmployees, string fileName, byte[] imageBytes)
        {
            return Roles.Run(() =>
            {
                Db.ExecuteNonQuery("DELETE FROM EmployeesPictures WHERE idEmployees = @p0", idEmployees);
                if (imageBytes == null)
                    return Db.ExecuteNonQuery("UPDATE Employees SET photo = '' WHERE idEmployees = @p0", idEmployees);
                Db.ExecuteNonQuery("UPDATE Employees SET photo = @p1 WHERE idEmployees = @p0", idEmployees, fileName);
                return Db.ExecuteNonQuery("INSERT INTO EmployeesPictures (idEmployees, imageBytes) VALUES (@p0, @p1)", idEmployees, imageBytes);
            }, "AddEmployeesPicture");
        }

        #region QR code
        /// <summary>Sets an employee's QR code: its text and its image (PNG).</summary>
        public int AddEmployeesQRCode(string idEmployees, string text, byte[] imageBytes)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("REPLACE INTO EmployeesQRCode (idEmployees, text, imageName, imageBytes) VALUES (@p0, @p1, @p2, @p3)",
                idEmployees, text, "qrcode_" + idEmployees + ".png", imageBytes), "AddEmployeesQRCode");
        }

        /// <summary>[idEmployees, text, imageName, imageBytes]; withoutImage leaves imageBytes out.</summary>
        public DataTable GetEmployeesQRCode(string idEmployees, bool withoutImage)
        {
            return Db.ExecuteQuery("SELECT idEmployees, text, imageName" + (withoutImage ? "" : ", imageBytes") + " FROM EmployeesQRCode WHERE idEmployees = @p0", idEmployees);
        }

        /// <summary>Who has a QR code text: [idEmployees].</summary>
        public DataTable GetEmployeesQRCodeByText(string text)
        {
            return Db.ExecuteQuery("SELECT idEmployees FROM EmployeesQRCode WHERE text = @p0", text);
        }
        #endregion

        #region An employee's aptitude exams
        public DataTable getAptitudeExamsByName(string name)
        {
            return Db.ExecuteQuery("SELECT idAptitudeExams, name FROM AptitudeExams WHERE name = @p0", name);
        }

        /// <summary>[idAptitudeExamsEmployee, idAptitudeExams, name, expirationDate, exameDate, description].</summary>
        public DataTable getAllAptitudeExamsEmployee(string idEmployees)
        {
            return Db.ExecuteQuery("SELECT x.idAptitudeExamsEmployee, x.idAptitudeExams, a.name, x.expirationDate, x.exameDate, x.description FROM EmployeesAptitudeExams x " +
                "JOIN AptitudeExams a ON a.idAptitudeExams = x.idAptitudeExams WHERE x.idEmployees = @p0 ORDER BY x.exameDate", idEmployees);
        }

        public int addEmployeeAptitudeExams(string idEmployees, string idAptitudeExams, DateTime expirationDate, DateTime exameDate, string description)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("INSERT INTO EmployeesAptitudeExams (idAptitudeExamsEmployee, idEmployees, idAptitudeExams, expirationDate, exameDate, description) " +
                "VALUES (UUID(), @p0, @p1, @p2, @p3, @p4)", idEmployees, idAptitudeExams, expirationDate, exameDate, description), "addEmployeeAptitudeExams");
        }

        public int updateEmployeeExams(string idAptitudeExamsEmployee, string idEmployees, string idAptitudeExams, DateTime expirationDate, DateTime exameDate, string description)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE EmployeesAptitudeExams SET idEmployees = @p1, idAptitudeExams = @p2, expirationDate = @p3, exameDate = @p4, " +
                "description = @p5 WHERE idAptitudeExamsEmployee = @p0", idAptitudeExamsEmployee, idEmployees, idAptitudeExams, expirationDate, exameDate, description), "updateEmployeeExams");
        }

        public int DelEmployeeAptitudeExam(string idAptitudeExamsEmployee)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM EmployeesAptitudeExams WHERE idAptitudeExamsEmployee = @p0", idAptitudeExamsEmployee), "DelEmployeeAptitudeExam");
        }
        #endregion
    }

    public partial class Cards
    {
        /// <summary>An employee's cards: [idRFIDCards, number, active, idRfidCardsType].</summary>
        public DataTable GetEmployeeRFID_Card(string idEmployees, bool onlyActive)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idRfidCards AS idRFIDCards, number, active, idRfidCardsType FROM RfidCards WHERE idEmployees = @p0 AND (@p1 = 0 OR active = 1)",
                idEmployees, onlyActive);
        }

        /// <summary>Gives the employee with employeeNumber a card (the other settings are for card kinds the portal does not make); -1 on error.</summary>
        public int AddRFID_Card(int employeeNumber, string number, bool active, string idRfidCardsType, string p4, int p5, int p6, string p7)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO RfidCards (idRfidCards, idEmployees, employeeNumber, number, active, idRfidCardsType) SELECT UUID(), idEmployees, number, @p1, @p2, @p3 " +
                "FROM Employees WHERE number = @p0", employeeNumber, number, active, idRfidCardsType) > 0 ? 0 : -1, "AddRFID_Card");
        }

        /// <returns>0 when changed; -1 on error.</returns>
        public int UpdateRFID_Card(string idRfidCards, string number, bool active, string idRfidCardsType, string p4, int p5, string p6)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE RfidCards SET number = @p1, active = @p2, idRfidCardsType = @p3 WHERE idRfidCards = @p0",
                idRfidCards, number, active, idRfidCardsType) > 0 ? 0 : -1, "UpdateRFID_Card");
        }

        public int Del_EmployeeRFID_Card(string idEmployees)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM RfidCards WHERE idEmployees = @p0", idEmployees), "Del_EmployeeRFID_Card");
        }
    }

    /// <summary>The employees' fingerprint templates (table FingerPrint).</summary>
    public class FingerPrints
    {
        private readonly AccessTrack acTrack;

        public FingerPrints(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        public int DelAllEmployeeFingerPrint(string idEmployees)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM FingerPrint WHERE idEmployees = @p0", idEmployees), "DelAllEmployeeFingerPrint");
        }
    }

    public partial class Users
    {
        /// <summary>The user account of an employee: [idUsers, username, usernameAD, password, automaticApproval, changePasswordNextLogin, need2FA, idRoles].</summary>
        public DataTable GetUserDataByIdEmployee(string idEmployees)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT u.idUsers, u.username, u.usernameAD, u.password, u.automaticApproval, u.changePasswordNextLogin, u.need2FA, " +
                "(SELECT ur.idRoles FROM UsersRoles ur WHERE ur.idUsers = u.idUsers LIMIT 1) AS idRoles FROM Users u WHERE u.idEmployees = @p0", idEmployees);
        }

        /// <summary>Adds an employee's user account; its id, "-1" on error (e.g. the username is taken).</summary>
        public string AddUsers(string name, string email, string username, string password, bool enable, string phone, string idEmployees)
        {
            return Roles.Add(id => this.acTrack.DataLayer.ExecuteNonQuery("INSERT INTO Users (idUsers, username, password, name, email, active, enable, phone, idEmployees) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, 1, @p5, @p6, @p7)", id, username, HashPassword(password), name, email, enable, phone, idEmployees), "AddUsers");
        }

        /// <summary>Changes a user's name, e-mail, username, state and employee (number, the employee's number, is not kept: idEmployees ties them); the rows changed, -1 on error.</summary>
        public int ChangeUsers(string name, string email, string username, bool enable, string number, string idEmployees, string idUsers)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Users SET name = @p0, email = @p1, username = @p2, enable = @p3, idEmployees = @p4 WHERE idUsers = @p5",
                name, email, username, enable, idEmployees, idUsers), "ChangeUsers");
        }

        /// <summary>The devices a user may use: [idDevices].</summary>
        public DataTable getUsersDevices(string idUsers)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idDevices FROM UsersDevices WHERE idUsers = @p0", idUsers);
        }

        public int addUsersDevices(string idUsers, string idDevices)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("INSERT IGNORE INTO UsersDevices (idUsers, idDevices) VALUES (@p0, @p1)", idUsers, idDevices), "addUsersDevices");
        }

        public int deleteUsersDevices(string idUsers)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM UsersDevices WHERE idUsers = @p0", idUsers), "deleteUsersDevices");
        }
    }

    public partial class AllAuxTables
    {
        /// <summary>Every nationality: [idNationality, name].</summary>
        public DataTable Nationalities { get { return Db.ExecuteQuery("SELECT idNationality, name FROM Nationalities ORDER BY name"); } }

        public DataTable GetCitiesByName(string name)
        {
            return Db.ExecuteQuery("SELECT idCity, name FROM Cities WHERE name = @p0", name);
        }

        public DataTable GetNationalitiesByName(string name)
        {
            return Db.ExecuteQuery("SELECT idNationality, name FROM Nationalities WHERE name = @p0", name);
        }
    }

    public partial class AccessTrack
    {
        private FingerPrints fingerPrints;

        public FingerPrints FingerPrints { get { return fingerPrints ?? (fingerPrints = new FingerPrints(this)); } set { fingerPrints = value; } }
    }
}
