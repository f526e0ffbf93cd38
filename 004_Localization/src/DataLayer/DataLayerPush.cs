/*
 * Database access for the push server: devices and their pending commands, employees and visitors,
 * cards and biometrics, per-device user rows, time zones and clockings. Each method passes its
 * values in order to ExecuteQuery, ExecuteNonQuery or ExecuteScalar, which bind them to @p0, @p1
 * and so on and open one connection per call, so the order of the arguments must match the
 * placeholder numbers. New rows get GUID text ids from NewId, and IdOrNull stores an empty or "-1"
 * reference as NULL. Only AddOrUpdateEmployee and the two movement inserts catch errors and return
 * a code; the other methods let database exceptions through. GetCommands writes as well as reads,
 * because it stamps every command it returns.
 */
using System;
using System.Data;

namespace DataLayer
{
    /// <summary>
    /// The database calls of the push server (009): one DataLayerAccess per device serial number. Devices, their
    /// commands (CommandsDevices) and the clockings (Moviments) are the portal's tables too.
    /// </summary>
    public partial class DataLayerAccess
    {
        /// <summary>A database object on a given connection string (the push server's start gives it).</summary>
        public DataLayerAccess(string connectionString) : this("", true)
        {
            // Runs after the chained constructor has read AppDatabase.txt, so the given string
            // replaces the file's string while the Language and other values read from the file
            // stay. Passing "" as accountId skips the cloud lookup there.
            this.SqlConnectionString = connectionString;
            this.HasAppDatabase = connectionString != "";
        }

        private static string NewId()
        {
            // Text in the default 36-character form with hyphens. CreateConnection sets GuidFormat
            // to None, so GUID columns are read back as strings and compare equal to these ids.
            return Guid.NewGuid().ToString();
        }

        private static object IdOrNull(string id)
        {
            // IdOrNull("-1") returns null, which CreateCommand binds as DBNull, so the column gets
            // NULL rather than the text "-1".
            return string.IsNullOrEmpty(id) || id == "-1" ? null : id;
        }

        #region Devices and commands
        public DataTable GetDevicesBySerialNumber(string serialNumber)
        {
            // Disabled devices are left out, and SELECT * means the columns follow the table's
            // current definition.
            return ExecuteQuery("SELECT * FROM Devices WHERE serialNumber = @p0 AND enable = 1", serialNumber);
        }

        /// <summary>Marks the day's first poll of the device (the push server then asks it for its logs).</summary>
        public int UpdateDevicesUpdateAt(string serialNumber)
        {
            // Both columns take the database server's NOW() on every call. The result is the
            // number of rows affected, which is 0 when no device has this serial number.
            return ExecuteNonQuery("UPDATE Devices SET updatedAt = NOW(), lastCommunication = NOW() WHERE serialNumber = @p0", serialNumber);
        }

        /// <summary>
        /// Pending commands (not done) of the devices of serialNumber (or of the idDevices list), oldest first, at most top
        /// (0 = all), from offset. A command handed out is not handed out again before secondsToResend seconds, unless the
        /// device acknowledges it (UpdateCommand) first.
        /// </summary>
        public DataTable GetCommands(int top, DateTime startDate, DateTime endDate, string idCommandsDevicesType, string idCommandsDevices, bool onlyDone, string serialNumber, string idDevices, string order, int secondsToResend, int offset)
        {
            // Passing "" (or null, which becomes "") or DateTime.MinValue (sent as NULL) switches
            // that filter off. With secondsToResend 60, a command handed out at 10:00:00 is
            // offered again from 10:01:00. Only "DESC" reverses the order, since order is written
            // into the SQL and not bound. top 10 with offset 20 gives LIMIT 20, 10, which is rows
            // 21 to 30; top 0 drops both the limit and the offset.
            string sql = "SELECT c.idCommandsDevices, c.idDevices, c.idCommandsDevicesType, c.parameters AS command, c.requestDate AS createdAt, c.description, c.done"
                + " FROM CommandsDevices c JOIN Devices d ON d.idDevices = c.idDevices WHERE c.done = @p0"
                + " AND (@p1 = '' OR d.serialNumber = @p1) AND (@p2 = '' OR c.idDevices = @p2) AND (@p3 = '' OR c.idCommandsDevicesType = @p3)"
                + " AND (@p4 = '' OR c.idCommandsDevices = @p4) AND (@p5 IS NULL OR c.requestDate >= @p5) AND (@p6 IS NULL OR c.requestDate <= @p6)"
                + " AND (c.lastSendDate IS NULL OR c.lastSendDate < NOW() - INTERVAL @p7 SECOND)"
                + " ORDER BY c.requestDate " + (order == "DESC" ? "DESC" : "ASC") + (top > 0 ? " LIMIT " + offset + ", " + top : "");
            // The values follow the placeholders @p0 to @p7. onlyDone false selects commands that
            // are not done.
            DataTable dt = ExecuteQuery(sql, onlyDone, serialNumber ?? "", idDevices ?? "", idCommandsDevicesType ?? "", idCommandsDevices ?? "",
                startDate == DateTime.MinValue ? (object)null : startDate, endDate == DateTime.MinValue ? (object)null : endDate, secondsToResend);
            // The stamp is written after the query, with one UPDATE per returned row, and it is
            // what hides each command for the next secondsToResend seconds, whether or not it
            // reaches the device.
            foreach (DataRow row in dt.Rows)
            {
                ExecuteNonQuery("UPDATE CommandsDevices SET lastSendDate = NOW() WHERE idCommandsDevices = @p0", row["idCommandsDevices"].ToString());
            }
            return dt;
        }

        /// <summary>Legacy commands (CommandsGRPS) not yet executed by the device.</summary>
        public DataTable getCommandsToExecute(string serialNumber)
        {
            // Oldest first; the column is renamed Command for the caller.
            return ExecuteQuery("SELECT idCommandsGRPS, command AS Command FROM CommandsGRPS WHERE serialNumber = @p0 AND executed = 0 ORDER BY createdAt", serialNumber);
        }

        /// <summary>Closes a command (status 1 = done) with the message and the device's answer.</summary>
        public int UpdateCommand(string idCommandsDevices, int status, string message, string deviceAnswer)
        {
            // done becomes true only when status is 1. Any other status records the result and the
            // conclusion date but leaves the command pending, so GetCommands offers it again once
            // the resend interval has passed.
            int rows = ExecuteNonQuery("UPDATE CommandsDevices SET done = @p1, conclusionDate = NOW(), result = @p2, deviceAnswer = @p3 WHERE idCommandsDevices = @p0",
                idCommandsDevices, status == 1, message, deviceAnswer);
            // The same id is also tried against CommandsGRPS, so one call closes a command of
            // either kind; the sum is 0 when neither table has the id.
            rows += ExecuteNonQuery("UPDATE CommandsGRPS SET executed = @p1 WHERE idCommandsGRPS = @p0", idCommandsDevices, status == 1);
            return rows;
        }

        public int CreateCommand(string idDevices, string idCommandsDevicesType, string command, string idUsers, string description)
        {
            // Each call inserts a new row with a fresh id, the server's time as the request date
            // and done 0; an empty or "-1" idUsers is stored as NULL.
            return ExecuteNonQuery("INSERT INTO CommandsDevices (idCommandsDevices, idDevices, idCommandsDevicesType, parameters, idUsers, description, requestDate, done) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, NOW(), 0)",
                NewId(), idDevices, idCommandsDevicesType, command, IdOrNull(idUsers), description);
        }

        public DataTable GetDevicesSynchronization(string idDevices)
        {
            return ExecuteQuery("SELECT idCommandsTypes, idDevicesToSync, idDevices, blockChangesAfterSyncConfigured FROM DevicesSynchronization WHERE idDevices = @p0", idDevices);
        }

        /// <summary>The authentication paths the device is in (its clockings then only raise the push event).</summary>
        public DataTable GetControlAuthenticationPathDevicesById(string idDevices)
        {
            return ExecuteQuery("SELECT * FROM AuthenticationPathDevices WHERE idDevices = @p0", idDevices);
        }

        public DataTable GetDevicesEc16FloorConfigurations(string idDevices)
        {
            // Ordered by floor, with the four columns that BuildEc16DoorParametersPushCommands
            // reads from each row.
            return ExecuteQuery("SELECT floorNumber, doorDriverTime, doorKeepOpenTimeZone, idTimeZones FROM DevicesEc16FloorConfigurations WHERE idDevices = @p0 ORDER BY floorNumber", idDevices);
        }

        public DataTable GetParameters(string name)
        {
            // An empty table means no parameter has that name.
            return ExecuteQuery("SELECT name, value FROM Parameters WHERE name = @p0", name);
        }
        #endregion

        #region People
        /// <summary>
        /// Shared select list; it ends with a space so a WHERE clause can follow, and it returns
        /// deviceName under the lowercase name devicename.
        /// </summary>
        private const string EmployeeColumns = "SELECT idEmployees, number, name, deviceName AS devicename, deviceNumber, password, enable FROM Employees ";

        /// <summary>The employee whose number in the devices is number (onlyEnabled: enabled ones only).</summary>
        public DataTable GetEmployeeFromDeviceNumber(string number, bool onlyEnabled = false)
        {
            // deviceNumber <> '' keeps an empty number from matching employees that have none.
            // onlyEnabled false binds as 0, which makes the enable test pass for everyone.
            return ExecuteQuery(EmployeeColumns + "WHERE deviceNumber = @p0 AND deviceNumber <> '' AND (@p1 = 0 OR enable = 1)", number, onlyEnabled);
        }

        public DataTable GetEmployeeFromNumber(string number, bool onlyEnabled = false)
        {
            // The number is compared as text, so "42" matches the employee numbered 42 but "042"
            // does not.
            return ExecuteQuery(EmployeeColumns + "WHERE CAST(number AS CHAR) = @p0 AND (@p1 = 0 OR enable = 1)", number, onlyEnabled);
        }

        public int GetCountAllEnableEmployees()
        {
            // COUNT(*) always returns a row, so ExecuteScalar never gives null here.
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM Employees WHERE enable = 1"));
        }

        /// <summary>Adds (insert) or changes an employee; returns its idEmployees, "-1" when the number is taken by another, "" on error.</summary>
        public string AddOrUpdateEmployee(int number, string name, int gender, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket,
            DateTime identityTicketDate, string identityTicketPlace, string passport, string passportCountry, DateTime entryDate, string idNationality,
            string address, string postalCode, string companyCellPhone, string idCity, string idCountry, string housePhone, string mobilePhone,
            string personalEmail, string companyPhone, string companyEmail, string pin, string photo, string emergencyContactName1, string emergencyContact1,
            string emergencyContactName2, string emergencyContact2, string bloodType, bool enable, string notes, string idEmployees, bool insert,
            string socialSecurity, string deviceName, bool sendToDevices, DateTime changeDate, bool isVisitor, bool isTask, string deviceNumber, int privilege,
            string company, string insuranceType, string insuranceCompany, string insurancePolicy, DateTime insuranceStartDate, DateTime insuranceEndDate,
            DateTime exitDate, DateTime a1Date, bool generateRandomQrcode)
        {
            try
            {
                // Looks for another employee with the same number. An update excludes the
                // employee's own id, so it may keep its number; an insert with a null id compares
                // against "", so any holder of the number blocks it. If number 15 belongs to
                // someone else, both cases return "-1".
                object other = ExecuteScalar("SELECT idEmployees FROM Employees WHERE number = @p0 AND idEmployees <> @p1", number, idEmployees ?? "");
                if (other != null)
                    return "-1";
                // An insert ignores any idEmployees passed in and creates a new id, which the
                // method returns.
                if (insert)
                {
                    idEmployees = NewId();
                    // The pin argument is stored in the password column.
                    ExecuteNonQuery("INSERT INTO Employees (idEmployees, number, name, idDepartment, enable, deviceName, deviceNumber, password, privilege, photo, notes) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                        idEmployees, number, name, IdOrNull(idDepartment), enable, deviceName, deviceNumber, pin, privilege, photo, notes);
                }
                else
                {
                    // The update does not write password, so an employee's stored pin stays as it
                    // is; UpdateUserPassword is the call that changes it.
                    ExecuteNonQuery("UPDATE Employees SET number = @p1, name = @p2, idDepartment = @p3, enable = @p4, deviceName = @p5, deviceNumber = @p6, privilege = @p7, photo = @p8, notes = @p9 WHERE idEmployees = @p0",
                        idEmployees, number, name, IdOrNull(idDepartment), enable, deviceName, deviceNumber, privilege, photo, notes);
                }
                // On update this returns the given id, even when no row had it.
                return idEmployees;
            }
            catch (Exception ex)
            {
                // "" signals an error and "-1" a taken number, so callers can tell the two apart.
                AccessUtils.AccessUtils.Log.Error("AddOrUpdateEmployee: ", ex);
                return "";
            }
        }

        public int UpdateUserPassword(string idEmployees, string password)
        {
            // The value is stored exactly as passed.
            return ExecuteNonQuery("UPDATE Employees SET password = @p1 WHERE idEmployees = @p0", idEmployees, password);
        }

        public DataTable GetVisitorFromNumber(string number)
        {
            // As with employees, the number is matched as text.
            return ExecuteQuery("SELECT idVisitors, number, name, password, idVisitorCardRequisition FROM Visitors WHERE CAST(number AS CHAR) = @p0", number);
        }

        public DataTable GetVisitorCardRequisition(string idVisitorCardRequisition)
        {
            return ExecuteQuery("SELECT idVisitorCardRequisition, cardNumber FROM VisitorCardRequisition WHERE idVisitorCardRequisition = @p0", idVisitorCardRequisition);
        }

        public DataTable GetTaskManagementByCode(string code)
        {
            return ExecuteQuery("SELECT idTaskManagement, code, name, card FROM TaskManagement WHERE code = @p0", code);
        }

        public DataTable GetAllGroupsFromOneEmployee(string idEmployees)
        {
            // The backticks make Groups read as a table name rather than a keyword. Only enabled
            // groups are returned.
            return ExecuteQuery("SELECT g.idGroups, g.code, g.name FROM GroupsEmployees ge JOIN `Groups` g ON g.idGroups = ge.idGroups WHERE ge.idEmployees = @p0 AND g.enable = 1", idEmployees);
        }

        public DataTable GetAllGroupsFromOneVisitor(string idVisitors)
        {
            return ExecuteQuery("SELECT g.idGroups, g.code, g.name FROM GroupsVisitors gv JOIN `Groups` g ON g.idGroups = gv.idGroups WHERE gv.idVisitors = @p0 AND g.enable = 1", idVisitors);
        }
        #endregion

        #region Cards and biometrics
        public DataTable getRfidCard(string idEmployees)
        {
            // Returns every card, active or not; GetEmployeeRfidCard can filter to active ones.
            return ExecuteQuery("SELECT idRfidCards, number, active FROM RfidCards WHERE idEmployees = @p0", idEmployees);
        }

        public DataTable GetEmployeeRfidCard(string idEmployees, bool onlyActive)
        {
            // onlyActive false binds as 0 and returns all the employee's cards.
            return ExecuteQuery("SELECT idRfidCards, number, active FROM RfidCards WHERE idEmployees = @p0 AND (@p1 = 0 OR active = 1)", idEmployees, onlyActive);
        }

        public int UpdateEmployeeRfidCard(string idRfidCards, string number)
        {
            return ExecuteNonQuery("UPDATE RfidCards SET number = @p1 WHERE idRfidCards = @p0", idRfidCards, number);
        }

        public int AddRfidCard(string idEmployees, int employeeNumber, string number, bool active, string idRfidCardsType, string description, int cardType, int facility, string notes)
        {
            // A new row with a fresh id on every call; nothing here checks whether the number is
            // already stored.
            return ExecuteNonQuery("INSERT INTO RfidCards (idRfidCards, idEmployees, employeeNumber, number, active, idRfidCardsType) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                NewId(), idEmployees, employeeNumber, number, active, idRfidCardsType);
        }

        /// <summary>Fingerprints of the employee: one finger, or all with index -1.</summary>
        public DataTable GetEmployeeFingerPrint(string idEmployees, int index, bool onlyEnabled)
        {
            // index is in backticks because INDEX is a keyword. An index of -1 returns every
            // finger, and onlyEnabled false includes disabled templates.
            return ExecuteQuery("SELECT idFingerPrint, `index`, template FROM FingerPrint WHERE idEmployees = @p0 AND (@p1 = -1 OR `index` = @p1) AND (@p2 = 0 OR enable = 1) ORDER BY `index`", idEmployees, index, onlyEnabled);
        }

        public int AddFingerPrint(string idEmployees, int index, string template, bool enable, int quality, string idFingerPrintType, byte[] image)
        {
            return ExecuteNonQuery("INSERT INTO FingerPrint (idFingerPrint, idEmployees, `index`, template, enable, idFingerPrintType) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                NewId(), idEmployees, index, template, enable, idFingerPrintType);
        }

        public int UpdateFingerPrint(string idFingerPrint, int index, string template)
        {
            // Updating can move a template to another finger index.
            return ExecuteNonQuery("UPDATE FingerPrint SET `index` = @p1, template = @p2 WHERE idFingerPrint = @p0", idFingerPrint, index, template);
        }

        public DataTable GetUserFace(string idEmployees, int index)
        {
            // The same -1 convention as fingerprints applies, but there is no enable filter.
            return ExecuteQuery("SELECT idFace, `index`, template FROM Face WHERE idEmployees = @p0 AND (@p1 = -1 OR `index` = @p1) ORDER BY `index`", idEmployees, index);
        }

        public int AddFace(string idEmployees, int index, string template, bool enable, byte[] image, int size, int majorVer, int minorVer, byte[] photo)
        {
            return ExecuteNonQuery("INSERT INTO Face (idFace, idEmployees, `index`, template, enable) VALUES (@p0, @p1, @p2, @p3, @p4)", NewId(), idEmployees, index, template, enable);
        }

        public int UpdateFace(string idFace, int index, string template, bool enable, byte[] image, int size, int majorVer, int minorVer, byte[] photo)
        {
            // Sets the index, the template and the enable flag of one face row.
            return ExecuteNonQuery("UPDATE Face SET `index` = @p1, template = @p2, enable = @p3 WHERE idFace = @p0", idFace, index, template, enable);
        }

        public DataTable GetUserFaceVisibleLight(string idEmployees, int index)
        {
            // Also returns the template version numbers stored with each visible-light face.
            return ExecuteQuery("SELECT idFaceVisibleLight, `index`, template, majorVer, minorVer FROM FaceVisibleLight WHERE idEmployees = @p0 AND (@p1 = -1 OR `index` = @p1) ORDER BY `index`", idEmployees, index);
        }

        public int AddFaceVisibleLight(string idEmployees, int index, string template, bool enable, int majorVer, int minorVer)
        {
            return ExecuteNonQuery("INSERT INTO FaceVisibleLight (idFaceVisibleLight, idEmployees, `index`, template, enable, majorVer, minorVer) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                NewId(), idEmployees, index, template, enable, majorVer, minorVer);
        }

        public int UpdateFaceVisibleLight(string idFaceVisibleLight, int index, string template, bool enable)
        {
            return ExecuteNonQuery("UPDATE FaceVisibleLight SET `index` = @p1, template = @p2, enable = @p3 WHERE idFaceVisibleLight = @p0", idFaceVisibleLight, index, template, enable);
        }

        public DataTable GetUserPalm(string idEmployees, int index)
        {
            // An index of -1 returns every palm template of the employee.
            return ExecuteQuery("SELECT idPalm, `index`, template FROM Palm WHERE idEmployees = @p0 AND (@p1 = -1 OR `index` = @p1) ORDER BY `index`", idEmployees, index);
        }

        public int AddPalm(string idEmployees, int index, string template, bool enable)
        {
            return ExecuteNonQuery("INSERT INTO Palm (idPalm, idEmployees, `index`, template, enable) VALUES (@p0, @p1, @p2, @p3, @p4)", NewId(), idEmployees, index, template, enable);
        }

        public int UpdatePalm(string idPalm, int index, string template)
        {
            return ExecuteNonQuery("UPDATE Palm SET `index` = @p1, template = @p2 WHERE idPalm = @p0", idPalm, index, template);
        }

        public DataTable GetUserBioPhoto(string idEmployees)
        {
            // Returns every bio photo row of the employee.
            return ExecuteQuery("SELECT idBioPhoto, filename, type, size, content FROM BioPhoto WHERE idEmployees = @p0", idEmployees);
        }

        public int AddBioPhoto(string idEmployees, int type, int size, string filename, string content)
        {
            return ExecuteNonQuery("INSERT INTO BioPhoto (idBioPhoto, idEmployees, type, size, filename, content) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", NewId(), idEmployees, type, size, filename, content);
        }

        public int UpdateBioPhoto(string idBioPhoto, string content)
        {
            return ExecuteNonQuery("UPDATE BioPhoto SET content = @p1 WHERE idBioPhoto = @p0", idBioPhoto, content);
        }
        #endregion

        #region Users in device
        /// <summary>
        /// The employee's row in the device (UsersInDevice), created when missing; a flag of -1 leaves the stored value
        /// (0 in a new row).
        /// </summary>
        public int UpsertUserInDeviceFlags(string idDevices, string idEmployees, int number, int hasPassword, int hasCard, int hasFingerPrint, int hasFace, int hasPalm, int hasFaceVisibleLight, int hasBioPhoto, int privilege, int enable, int doors = 15)
        {
            // INSERT IGNORE skips a row that would duplicate a key without raising an error, so an
            // existing row is left for the UPDATE below to change.
            ExecuteNonQuery("INSERT IGNORE INTO UsersInDevice (idDevices, idEmployees, number, doors) VALUES (@p0, @p1, @p2, @p3)", idDevices, idEmployees, number, doors);
            // number and doors are always overwritten, while each flag keeps its stored value when
            // -1 is passed. For example, hasCard -1 with hasFace 1 leaves hasCard unchanged and
            // sets hasFace to 1. Only the UPDATE's row count is returned.
            return ExecuteNonQuery("UPDATE UsersInDevice SET number = @p2, doors = @p3,"
                + " hasPassword = IF(@p4 = -1, hasPassword, @p4), hasCard = IF(@p5 = -1, hasCard, @p5), hasFingerPrint = IF(@p6 = -1, hasFingerPrint, @p6),"
                + " hasFace = IF(@p7 = -1, hasFace, @p7), hasPalm = IF(@p8 = -1, hasPalm, @p8), hasFaceVisibleLight = IF(@p9 = -1, hasFaceVisibleLight, @p9),"
                + " hasBioPhoto = IF(@p10 = -1, hasBioPhoto, @p10), privilege = IF(@p11 = -1, privilege, @p11), enable = IF(@p12 = -1, enable, @p12)"
                + " WHERE idDevices = @p0 AND idEmployees = @p1",
                idDevices, idEmployees, number, doors, hasPassword, hasCard, hasFingerPrint, hasFace, hasPalm, hasFaceVisibleLight, hasBioPhoto, privilege, enable);
        }

        /// <summary>The employee as read from the device (same row as UpsertUserInDeviceFlags).</summary>
        public int insertEmployeesGPRS(string idEmployees, string idDevices, int doors, int privilege, int hasPassword, int hasCard, int hasFingerPrint, int hasFace, int hasPalm, int enable, int number, int hasFaceVisibleLight, int hasBioPhoto)
        {
            // The arguments are reordered here, because this method's parameter order differs from
            // UpsertUserInDeviceFlags.
            return UpsertUserInDeviceFlags(idDevices, idEmployees, number, hasPassword, hasCard, hasFingerPrint, hasFace, hasPalm, hasFaceVisibleLight, hasBioPhoto, privilege, enable, doors);
        }

        /// <summary>The employee as sent to the device.</summary>
        public int AddUserToDevice(string idDevices, string idEmployees, int doors, int privilege, int hasPassword, int hasCard, int hasFingerPrint, int hasFace, int hasPalm, int enable, int number, int hasFaceVisibleLight, int hasBioPhoto)
        {
            return UpsertUserInDeviceFlags(idDevices, idEmployees, number, hasPassword, hasCard, hasFingerPrint, hasFace, hasPalm, hasFaceVisibleLight, hasBioPhoto, privilege, enable, doors);
        }

        public int AddVisitorToDevice(string idVisitors, string idDevices, int doors, int privilege, int hasPassword, int hasCard, int hasFingerPrint, int hasFace, int hasPalm, int enable, int number)
        {
            // REPLACE rewrites the visitor's whole row with the values passed, so unlike employee
            // rows there is no -1 meaning "keep".
            return ExecuteNonQuery("REPLACE INTO VisitorsInDevice (idVisitors, idDevices, number, doors, privilege, hasPassword, hasCard, hasFingerPrint, hasFace, hasPalm, enable) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                idVisitors, idDevices, number, doors, privilege, hasPassword, hasCard, hasFingerPrint, hasFace, hasPalm, enable);
        }

        /// <summary>Removes the employee from the device; idEmployees "-1" removes whoever has that number there.</summary>
        public int DelUserInDevice(string idDevices, string idEmployees, string number)
        {
            // With "-1", the device row is found by its number compared as text instead of by
            // employee id.
            if (idEmployees == "-1")
                return ExecuteNonQuery("DELETE FROM UsersInDevice WHERE idDevices = @p0 AND CAST(number AS CHAR) = @p1", idDevices, number);
            return ExecuteNonQuery("DELETE FROM UsersInDevice WHERE idDevices = @p0 AND idEmployees = @p1", idDevices, idEmployees);
        }

        public int DelVisitorInDevice(string idVisitors, string idDevices)
        {
            return ExecuteNonQuery("DELETE FROM VisitorsInDevice WHERE idVisitors = @p0 AND idDevices = @p1", idVisitors, idDevices);
        }

        public int DeleteAllUsersInDevice(string idDevices)
        {
            // Clears every employee record held for the device.
            return ExecuteNonQuery("DELETE FROM UsersInDevice WHERE idDevices = @p0", idDevices);
        }
        #endregion

        #region Schedules
        /// <summary>
        /// Shared column list; it ends with "FROM " so each caller appends its table name.
        /// </summary>
        private const string TimeZonesColumns = "SELECT idTimeZones, doorsInBio, floorsInEc16, startDate, endDate FROM ";

        /// <summary>Time zones of the employee in the device in force on date.</summary>
        public DataTable GetTimeZonesEmployeesSchedulesFromEmployeeAndDeviceAndDate(string idEmployees, DateTime date, string idDevices)
        {
            // The values are bound in the order id, device, date, which differs from the parameter
            // order. BETWEEN includes both the start and the end date.
            return ExecuteQuery(TimeZonesColumns + "EmployeesTimeZones WHERE idEmployees = @p0 AND idDevices = @p1 AND @p2 BETWEEN startDate AND endDate", idEmployees, idDevices, date);
        }

        public DataTable GetTimeZonesGroupSchedulesFromEmployeeAndDeviceAndDate(string idGroups, DateTime date, string idDevices)
        {
            // Takes a group id, not an employee id.
            return ExecuteQuery(TimeZonesColumns + "GroupsTimeZones WHERE idGroups = @p0 AND idDevices = @p1 AND @p2 BETWEEN startDate AND endDate", idGroups, idDevices, date);
        }

        public DataTable GetTimeZonesVisitorsSchedulesDate(string idVisitors, string idDevices, DateTime date)
        {
            return ExecuteQuery(TimeZonesColumns + "VisitorsTimeZones WHERE idVisitors = @p0 AND idDevices = @p1 AND @p2 BETWEEN startDate AND endDate", idVisitors, idDevices, date);
        }

        public DataTable GetTimeZones(string idTimeZones)
        {
            return ExecuteQuery("SELECT idTimeZones, number, name FROM TimeZones WHERE idTimeZones = @p0", idTimeZones);
        }

        public DataTable GetTimeZoneSchedules(string idTimeZones)
        {
            // One column per weekday plus hol.
            return ExecuteQuery("SELECT mon, tue, wed, thu, fri, sat, sun, hol FROM TimeZoneSchedules WHERE idTimeZones = @p0", idTimeZones);
        }

        public DataTable GetAccessSchedules(string idAccessSchedules)
        {
            return ExecuteQuery("SELECT idAccessSchedules, code, name, start, stop FROM AccessSchedules WHERE idAccessSchedules = @p0", idAccessSchedules);
        }
        #endregion

        #region Movements and temperature
        /// <summary>The employee's clocking already stored for that device and time (duplicates are dropped).</summary>
        public DataTable GetUserMoviment(string idEmployees, DateTime date, string idDevices)
        {
            // A duplicate means the same employee, the same device and exactly the same date and
            // time.
            return ExecuteQuery("SELECT idMoviments FROM Moviments WHERE idEmployees = @p0 AND date = @p1 AND idDevices = @p2", idEmployees, date, idDevices);
        }

        public DataTable GetVisitorMoviment(string idVisitors, DateTime date)
        {
            // Visitors are matched on id and date only; the device is not checked.
            return ExecuteQuery("SELECT idVisitorsMoviments FROM VisitorsMoviments WHERE idVisitors = @p0 AND date = @p1", idVisitors, date);
        }

        /// <summary>
        /// Stores an employee's clocking. For an integrated device, a clocking of the same employee from its integration
        /// device less than secondsToIgnore seconds away is taken as the same one and not stored.
        /// </summary>
        /// <returns>0 when stored, 1 when ignored, -1 on error.</returns>
        public int insertEmployeesMoviment(string idEmployees, DateTime date, string idDevices, string workCode, bool isTime, bool isAccess, string idMovimentsDirection, string status, bool isIntegrated, string integrationDevice, int secondsToIgnore, string latitude, string longitude, string doorId, string deviceEvent)
        {
            try
            {
                // ABS counts both directions. With secondsToIgnore 30 and an integration-device
                // clocking at 08:00:10, one at 08:00:30 (20 s away) is ignored and returns 1,
                // while one at 08:00:41 is stored.
                if (isIntegrated && !string.IsNullOrEmpty(integrationDevice) && ExecuteQuery(
                    "SELECT idMoviments FROM Moviments WHERE idEmployees = @p0 AND idDevices = @p1 AND ABS(TIMESTAMPDIFF(SECOND, date, @p2)) <= @p3",
                    idEmployees, integrationDevice, date, secondsToIgnore).Rows.Count > 0)
                    return 1;
                // doorId and status go through Convert.ToInt32: null becomes 0, and text that is
                // not a number throws, which returns -1 and stores nothing.
                ExecuteNonQuery("INSERT INTO Moviments (idMoviments, idEmployees, date, idDevices, doorID, workCode, status, idMovimentsDirection, isTime, isAccess, latitude, longitude, deviceEvent)"
                    + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                    NewId(), idEmployees, date, idDevices, Convert.ToInt32(doorId), workCode, Convert.ToInt32(status), IdOrNull(idMovimentsDirection), isTime, isAccess, latitude, longitude, deviceEvent);
                return 0;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("insertEmployeesMoviment: ", ex);
                return -1;
            }
        }

        /// <returns>0 when stored, -1 on error.</returns>
        public int insertVisitorsMoviment(string idVisitors, DateTime date, string idDevices, string idMovimentsDirection)
        {
            try
            {
                // The device id goes into the column named device.
                ExecuteNonQuery("INSERT INTO VisitorsMoviments (idVisitorsMoviments, idVisitors, date, device, idMovimentsDirection) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    NewId(), idVisitors, date, idDevices, IdOrNull(idMovimentsDirection));
                return 0;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("insertVisitorsMoviment: ", ex);
                return -1;
            }
        }

        /// <summary>Every record the device sent, as it came (imported 1 when it became a clocking).</summary>
        public int AddMovimentsFromDevice(string idDevices, string pin, string verify, string status, string workCode, DateTime date, string doorId, string eventCode, string info, int imported)
        {
            // date is the time the device reported, and createdAt is the server's time of
            // insertion.
            return ExecuteNonQuery("INSERT INTO MovimentsFromDevice (idMovimentsFromDevice, idDevices, pin, verify, status, workCode, date, doorId, imported, createdAt) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, NOW())",
                NewId(), idDevices, pin, verify, status, workCode, date, doorId, imported);
        }

        /// <summary>Clockings between from and to from devices that are not exclusive task devices, newest first.</summary>
        public DataTable GetLastMovimentsExclusiveOfTaskdevices(DateTime from, DateTime to)
        {
            // BETWEEN includes both ends; the device id is returned under the name device.
            return ExecuteQuery("SELECT m.idMoviments, e.number, m.date, m.idDevices AS device, m.workCode FROM Moviments m JOIN Employees e ON e.idEmployees = m.idEmployees"
                + " JOIN Devices d ON d.idDevices = m.idDevices WHERE m.date BETWEEN @p0 AND @p1 AND d.exclusiveTaskDevice = 0 ORDER BY m.date DESC", from, to);
        }

        public int UpdateMovimentWorkCode(string idMoviments, string workCode)
        {
            return ExecuteNonQuery("UPDATE Moviments SET workCode = @p1 WHERE idMoviments = @p0", idMoviments, workCode);
        }

        public int GetMovimentsCount()
        {
            // Counts every clocking in the table.
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM Moviments"));
        }

        public DataTable CheckDuplicateTemperatureRecord(DateTime date)
        {
            // A duplicate is any record with the same date, whatever the employee or device.
            return ExecuteQuery("SELECT idTemperatureRecord FROM TemperatureRecord WHERE date = @p0", date);
        }

        public int AddTemperatureRecord(string idEmployees, string idDevices, DateTime date, string pin, string mask, string temperature)
        {
            return ExecuteNonQuery("INSERT INTO TemperatureRecord (idTemperatureRecord, idEmployees, idDevices, date, pin, mask, temperature) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                NewId(), idEmployees, idDevices, date, pin, mask, temperature);
        }
        #endregion
    }

    /// <summary>Conversions for values written to and read from the database.</summary>
    public static class CommonDBMethods
    {
        /// <summary>"yyyy-MM-dd HH:mm:ss", which Convert.ToDateTime reads back.</summary>
        public static string DateTimeToString(DateTime date)
        {
            // Uses the invariant culture, so the text does not depend on the machine's regional
            // settings.
            return AccessUtils.AccessUtils.DateTimeToString(date);
        }
    }
}
