using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace AccessLogic.AccessDevices
{
    /// <summary>
    /// The devices (table Devices, shared with the device services), their brands and models, the people-counter
    /// readings (CountPeople), the zones' occupancy log and the authentication paths.
    /// </summary>
    public class Devices
    {
        /// <summary>The pseudo-device "Access application".</summary>
        public const string AppDevice = "1b427d1e-48e0-43b4-b960-30020af78eaa";

        private readonly AccessTrack acTrack;
        private DataTable dtDevices;

        public Devices(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        /// <summary>Every device ([idDevices, name, enable, type, location, ...], loaded on first use or by LoadDtAllDevices).</summary>
        public DataTable DtDevices
        {
            get { if (dtDevices == null) LoadDtAllDevices(); return dtDevices; }
            set { dtDevices = value; }
        }

        private Hashtable allDevices;

        /// <summary>The enabled devices of the last BuildDevicesList (their connections, not connected), by idDevices; every enabled device until then.</summary>
        public Hashtable AllDevices
        {
            get { if (allDevices == null) BuildDevicesList(false, false, false, false, "", 0, "", ""); return allDevices; }
            private set { allDevices = value; }
        }

        public void LoadDtAllDevices()
        {
            dtDevices = GetAllDevices();
        }

        /// <summary>
        /// Rebuilds AllDevices from DtDevices: the enabled devices (all but the "Access application"), optionally only
        /// access devices and only those of a serial number, port, IP address or id. The portal opens no connection
        /// itself, so the communication flags (UDP, real-time clockings and plates) change nothing here.
        /// </summary>
        public void BuildDevicesList(bool onlyAccessDevices, bool braveroUdpCommunication, bool realTimeMovs, bool realTimePlatesRecognition, string serialNumber, int port, string ipAddress, string idDevices)
        {
            Hashtable list = new Hashtable();
            foreach (DataRow row in DtDevices.Rows)
            {
                if (row["idDevices"].ToString() == AppDevice || !Convert.ToBoolean(row["enable"])
                    || (onlyAccessDevices && !Convert.ToBoolean(row["isAccessDevice"]))
                    || (serialNumber != "" && row["serialNumber"].ToString() != serialNumber)
                    || (port != 0 && row["port"].ToString() != port.ToString())
                    || (ipAddress != "" && row["ipAddress"].ToString() != ipAddress)
                    || (idDevices != "" && row["idDevices"].ToString() != idDevices))
                    continue;
                int commKey, number;
                int.TryParse(row["commKey"].ToString(), out commKey);
                int.TryParse(row["number"].ToString(), out number);
                list[row["idDevices"].ToString()] = new ZKiFaceConnector.ZKiFaceConnector(row["idDevices"].ToString(), row["name"].ToString(), row["location"].ToString(),
                    commKey, row["ipAddress"].ToString(), Convert.ToInt32(row["port"] == DBNull.Value ? 0 : row["port"]), Convert.ToBoolean(row["enable"]), number, Convert.ToBoolean(row["isTimeDevice"]),
                    Convert.ToBoolean(row["isAccessDevice"]), Convert.ToBoolean(row["isAdms"]), row["serialNumber"].ToString(),
                    Convert.ToBoolean(row["deleteMovimentsAfterImport"]), Convert.ToBoolean(row["isIntegrated"]), false, false, 0);
            }
            AllDevices = list;
        }

        /// <summary>Every device: all the columns of Devices.</summary>
        public DataTable GetAllDevices()
        {
            return Db.ExecuteQuery("SELECT * FROM Devices ORDER BY name");
        }

        /// <summary>The devices a user may use (UsersDevices); same columns as GetAllDevices.</summary>
        public DataTable getDevicesByUsers(string idUser)
        {
            return Db.ExecuteQuery("SELECT d.* FROM Devices d JOIN UsersDevices ud ON ud.idDevices = d.idDevices WHERE ud.idUsers = @p0 ORDER BY d.name", idUser);
        }

        public DataTable GetDevicesById(string idDevices)
        {
            return Db.ExecuteQuery("SELECT * FROM Devices WHERE idDevices = @p0", idDevices);
        }

        /// <summary>[idDevicesTypeBrand, name], in the order the add-device page shows their images.</summary>
        public DataTable GetAllDevicesTypeBrand()
        {
            return Db.ExecuteQuery("SELECT idDevicesTypeBrand, name FROM DevicesTypeBrand ORDER BY position");
        }

        /// <summary>The models of a brand, by id: [idDevicesTypeModel, reference, name]; idModel "0" (or "") for all of them, else only that one.</summary>
        public DataTable GetDevicesTypeModel(string idDevicesTypeBrand, string idDevicesTypeModel)
        {
            return Db.ExecuteQuery(
                "SELECT idDevicesTypeModel, reference, name FROM DevicesTypeModel WHERE idDevicesTypeBrand = @p0 AND (@p1 IN ('', '0') OR idDevicesTypeModel = @p1) ORDER BY idDevicesTypeModel",
                idDevicesTypeBrand, idDevicesTypeModel ?? "");
        }

        private const string DeviceColumns = "name, location, enable, ipAddress, port, isCamDevice, number, importFingerPrints, serialNumber, communicationPassword, " +
            "communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, deleteMovimentsAfterImport, isIntegrated, integrationDevice, isAdms, " +
            "deviceTimeZone, idMovimentsDirection, idDevicesTypeBrand, idDevicesTypeModel, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, " +
            "secondsToIgnoreMovementsFromIntegrationDevice";

        private static object[] DeviceValues(string name, string location, bool enable, string ipAddress, int port, bool isCamDevice, int number, bool importFingerPrints,
            string serialNumber, string communicationPassword, string communicationLogin, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice,
            bool isAccessDevice, bool deleteMovimentsAfterImport, bool isIntegrated, string integrationDevice, bool isAdms, int deviceTimeZone, string idMovimentsDirection,
            string idDevicesTypeBrand, string idDevicesTypeModel, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice,
            int secondsToIgnoreMovementsFromIntegrationDevice)
        {
            return new object[] { name, location, enable, ipAddress, port, isCamDevice, number, importFingerPrints, serialNumber, communicationPassword,
                communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, deleteMovimentsAfterImport, isIntegrated,
                string.IsNullOrEmpty(integrationDevice) || integrationDevice == "-1" ? null : integrationDevice, isAdms, deviceTimeZone, idMovimentsDirection,
                idDevicesTypeBrand, idDevicesTypeModel, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice,
                secondsToIgnoreMovementsFromIntegrationDevice };
        }

        /// <summary>
        /// Adds a device with the settings the add-device page gives (the other positions are settings of device
        /// kinds the portal does not configure); the new id, "-1" on error.
        /// </summary>
        public string AddDevices(string name, string location, bool enable, int checkBoxTimeListColumnWidth, string ipAddress, int port, int threadDelay, int threadTimeout,
            string idSelectedDevices, bool isCamDevice, int number, string p11, int p12, int p13, bool p14, int p15, string p16, bool p17, bool importFingerPrints,
            bool p19, bool p20, bool p21, int p22, int p23, int p24, string serialNumber, string commKey, string communicationPassword, string communicationLogin,
            bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, decimal p34, bool p35, bool deleteMovimentsAfterImport, int p37,
            int p38, bool isIntegrated, bool p40, bool p41, int p42, string integrationDevice, bool isAdms, bool p45, int p46, int deviceTimeZone,
            string idMovimentsDirection, int p49, int p50, int p51, string p52, string p53, int p54, int p55, bool p56, bool p57, int p58, string p59,
            string idDevicesTypeBrand, string idDevicesTypeModel, int valueAddInSummerTime, string p63, string p64, bool p65, int p66, int p67, string p68, int p69,
            string p70, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool p74, int p75,
            int p76, int p77, bool p78, string p79, int p80, bool p81, bool p82, int p83, int p84, bool p85)
        {
            try
            {
                string id = Guid.NewGuid().ToString();
                List<object> values = new List<object> { id, commKey };
                values.AddRange(DeviceValues(name, location, enable, ipAddress, port, isCamDevice, number, importFingerPrints, serialNumber, communicationPassword,
                    communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, deleteMovimentsAfterImport, isIntegrated, integrationDevice,
                    isAdms, deviceTimeZone, idMovimentsDirection, idDevicesTypeBrand, idDevicesTypeModel, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice,
                    exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice));
                string parameters = "@p0, @p1";
                for (int i = 2; i < values.Count; i++)
                    parameters += ", @p" + i;
                Db.ExecuteNonQuery("INSERT INTO Devices (idDevices, commKey, " + DeviceColumns + ") VALUES (" + parameters + ")", values.ToArray());
                return id;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddDevices: ", ex);
                return "-1";
            }
        }

        /// <summary>Changes a device (the same settings as AddDevices but the communication key); 0 when changed, -1 on error.</summary>
        public int ChangeDevices(string idDevices, string name, string location, bool enable, int checkBoxTimeListColumnWidth, string ipAddress, int port, int threadDelay,
            int threadTimeout, string idSelectedDevices, bool isCamDevice, int number, string p11, int p12, int p13, bool p14, int p15, string p16, bool p17,
            bool importFingerPrints, bool p19, bool p20, bool p21, int p22, int p23, int p24, string serialNumber, string communicationPassword, string communicationLogin,
            bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, decimal p34, bool p35, bool deleteMovimentsAfterImport, int p37,
            int p38, bool isIntegrated, bool p40, bool p41, int p42, string integrationDevice, bool isAdms, bool p45, int p46, int deviceTimeZone,
            string idMovimentsDirection, int p49, int p50, int p51, string p52, string p53, int p54, int p55, bool p56, bool p57, int p58, string p59,
            string idDevicesTypeModel, string idDevicesTypeBrand, int valueAddInSummerTime, string p63, string p64, bool p65, int p66, int p67, string p68, int p69,
            string p70, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool p74, int p75,
            int p76, int p77, bool p78, string p79, int p80, bool p81, bool p82, int p83, int p84, bool p85)
        {
            try
            {
                List<object> values = new List<object> { idDevices };
                values.AddRange(DeviceValues(name, location, enable, ipAddress, port, isCamDevice, number, importFingerPrints, serialNumber, communicationPassword,
                    communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, deleteMovimentsAfterImport, isIntegrated, integrationDevice,
                    isAdms, deviceTimeZone, idMovimentsDirection, idDevicesTypeBrand, idDevicesTypeModel, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice,
                    exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice));
                string[] columns = DeviceColumns.Split(',');
                string set = "";
                for (int i = 0; i < columns.Length; i++)
                    set += (i == 0 ? "" : ", ") + columns[i].Trim() + " = @p" + (i + 1);
                return Db.ExecuteNonQuery("UPDATE Devices SET " + set + " WHERE idDevices = @p0", values.ToArray()) > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("ChangeDevices: ", ex);
                return -1;
            }
        }

        /// <summary>The name of a door of a multi-door (InBio) controller: [doorName].</summary>
        public DataTable GetInbioDoorName(string idDevices, int doorNumber)
        {
            return Db.ExecuteQuery("SELECT doorName FROM DevicesInbioConfigurations WHERE idDevices = @p0 AND doorNumber = @p1", idDevices, doorNumber);
        }

        /// <summary>The doors of a multi-door (InBio) controller: [idDevices, doorNumber, doorName].</summary>
        public DataTable getDevicesInbioConfigurations(string idDevices)
        {
            return Db.ExecuteQuery("SELECT idDevices, doorNumber, doorName FROM DevicesInbioConfigurations WHERE idDevices = @p0 ORDER BY doorNumber", idDevices);
        }

        /// <summary>The devices a visitor is on: [idDevices].</summary>
        public DataTable GetVisitorDevices(string idVisitors)
        {
            return Db.ExecuteQuery("SELECT idDevices FROM VisitorsInDevice WHERE idVisitors = @p0", idVisitors);
        }

        #region People counting
        /// <summary>
        /// People-counter readings from..to of the devices of a zone ("0000..." = every zone), newest first per device:
        /// [idCountPeople, idDevices, zone, device, registerDate, entryValue, exitValue, numberEntryExit]. entryValue and
        /// exitValue are the device's cumulative counters; numberEntryExit is left for the caller. extraCondition, when
        /// given, is one more SQL condition on the readings (c.).
        /// </summary>
        public DataTable GetCountPeople(string extraCondition, DateTime from, DateTime to, string idAccessZones)
        {
            return Db.ExecuteQuery(
                "SELECT c.idCountPeople, c.idDevices, (SELECT z.name FROM AccessZonesDevices zd JOIN AccessZones z ON z.idAccessZones = zd.idAccessZones " +
                "WHERE zd.idDevices = c.idDevices AND z.enable = 1 AND (@p2 = '00000000-0000-0000-0000-000000000000' OR z.idAccessZones = @p2) LIMIT 1) AS zone, " +
                "d.name AS device, c.registerDate, c.entryValue, c.exitValue, 0 AS numberEntryExit FROM CountPeople c JOIN Devices d ON d.idDevices = c.idDevices " +
                "WHERE c.registerDate BETWEEN @p0 AND @p1 AND c.idDevices IN (SELECT zd.idDevices FROM AccessZonesDevices zd JOIN AccessZones z ON z.idAccessZones = zd.idAccessZones " +
                "WHERE z.enable = 1 AND (@p2 = '00000000-0000-0000-0000-000000000000' OR z.idAccessZones = @p2))" +
                (string.IsNullOrEmpty(extraCondition) ? "" : " AND (" + extraCondition + ")") +
                " ORDER BY c.idDevices, c.registerDate DESC", from, to, idAccessZones);
        }

        /// <summary>Adds entries and exits counted by hand to a device's counters (a new reading, marked manual).</summary>
        public int AddCountPeopleManualValues(string idDevices, DateTime registerDate, int entries, int exits)
        {
            return Roles.Run(() => Db.ExecuteNonQuery(
                "INSERT INTO CountPeople (idCountPeople, idDevices, registerDate, entryValue, exitValue, manual) " +
                "SELECT UUID(), @p0, @p1, IFNULL(MAX(last.entryValue), 0) + @p2, IFNULL(MAX(last.exitValue), 0) + @p3, 1 FROM " +
                "(SELECT entryValue, exitValue FROM CountPeople WHERE idDevices = @p0 ORDER BY registerDate DESC LIMIT 1) last",
                idDevices, registerDate, entries, exits), "AddCountPeopleManualValues");
        }

        /// <summary>
        /// People counted on one day, per hour: one row [device, date, "0".."23", total]. The devices are idDevices,
        /// or the quoted list quotedIdDevices ("'id1', 'id2'"), or every device when both are empty. type 0 counts
        /// entries, 1 exits, any other both. Each hour gets the counter increments of the readings made in it.
        /// </summary>
        public DataTable GetChartByHourCountPeople(string idDevices, string quotedIdDevices, DateTime day, int type)
        {
            string devices = !string.IsNullOrEmpty(idDevices) ? "'" + idDevices.Replace("'", "''") + "'" : quotedIdDevices;
            DataTable readings = Db.ExecuteQuery(
                "SELECT c.idDevices, c.registerDate, c.entryValue, c.exitValue FROM CountPeople c WHERE c.registerDate < @p1" +
                (string.IsNullOrEmpty(devices) ? "" : " AND c.idDevices IN (" + devices + ")") +
                " AND (c.registerDate >= @p0 OR c.registerDate = (SELECT MAX(o.registerDate) FROM CountPeople o WHERE o.idDevices = c.idDevices AND o.registerDate < @p0))" +
                " ORDER BY c.idDevices, c.registerDate", day.Date, day.Date.AddDays(1));

            DataTable result = new DataTable();
            result.Columns.Add("device", typeof(string));
            result.Columns.Add("date", typeof(string));
            for (int h = 0; h < 24; h++)
                result.Columns.Add(h.ToString(), typeof(int));
            result.Columns.Add("total", typeof(int));
            DataRow row = result.NewRow();
            row["device"] = idDevices ?? "";
            row["date"] = AccessUtils.AccessUtils.DateTimeToStringOnlyDate(day);
            int total = 0;
            for (int h = 0; h < 24; h++)
                row[h.ToString()] = 0;
            for (int i = 1; i < readings.Rows.Count; i++)
            {
                DataRow previous = readings.Rows[i - 1], current = readings.Rows[i];
                if (previous["idDevices"].ToString() != current["idDevices"].ToString())
                    continue;
                int entries = Math.Max(0, Convert.ToInt32(current["entryValue"]) - Convert.ToInt32(previous["entryValue"]));
                int exits = Math.Max(0, Convert.ToInt32(current["exitValue"]) - Convert.ToInt32(previous["exitValue"]));
                int count = type == 0 ? entries : type == 1 ? exits : entries + exits;
                string hour = Convert.ToDateTime(current["registerDate"]).Hour.ToString();
                row[hour] = (int)row[hour] + count;
                total += count;
            }
            row["total"] = total;
            result.Rows.Add(row);
            return result;
        }

        /// <summary>
        /// The occupancy log of the zones in quotedIdAccessZones ("'id1', 'id2'") from..to (exclusive):
        /// [date, zone, maxCapacity, peopleInside, entries, exits].
        /// </summary>
        public DataTable GetAccessZonesCapacityLog(string quotedIdAccessZones, DateTime from, DateTime to)
        {
            return Db.ExecuteQuery(
                "SELECT l.date, z.name AS zone, l.maxCapacity, l.peopleInside, l.entries, l.exits FROM AccessZonesCapacityLog l " +
                "JOIN AccessZones z ON z.idAccessZones = l.idAccessZones WHERE l.idAccessZones IN (" + quotedIdAccessZones + ") " +
                "AND l.date >= @p0 AND l.date < @p1 ORDER BY l.date", from, to);
        }
        #endregion

        #region Authentication paths
        /// <summary>[idAuthenticationPath, name, type, validateEnable, validateIdentityTicketDate, validateAptitudeExams, validateA1].</summary>
        public DataTable GetAuthenticationPath()
        {
            return Db.ExecuteQuery("SELECT * FROM AuthenticationPath ORDER BY name");
        }

        public DataTable GetAuthenticationPathByID(string idAuthenticationPath)
        {
            return Db.ExecuteQuery("SELECT * FROM AuthenticationPath WHERE idAuthenticationPath = @p0", idAuthenticationPath);
        }

        /// <summary>
        /// The devices of a path, in order: [idAuthenticationPathDevices, idDevices, name, orderPath, deviceType, deviceTypeName,
        /// idDevicesGranted, devicesGranted, relayGranted, relayGrantedExit, idDevicesDenied, devicesDenied, relayDenied,
        /// idDevicesPair, devicesPair, idDevicesExit, devicesExit]; the *Name and devices* texts are for the caller to fill.
        /// </summary>
        public DataTable GetAuthenticationPathDevices(string idAuthenticationPath)
        {
            return Db.ExecuteQuery(
                "SELECT p.idAuthenticationPathDevices, p.idDevices, d.name, p.orderPath, p.deviceType, '' AS deviceTypeName, " +
                "p.idDevicesGranted, IFNULL(g.name, '') AS devicesGranted, p.relayGranted, p.relayGrantedExit, p.idDevicesDenied, IFNULL(n.name, '') AS devicesDenied, " +
                "p.relayDenied, p.idDevicesPair, '' AS devicesPair, p.idDevicesExit, '' AS devicesExit " +
                "FROM AuthenticationPathDevices p JOIN Devices d ON d.idDevices = p.idDevices LEFT JOIN Devices g ON g.idDevices = p.idDevicesGranted " +
                "LEFT JOIN Devices n ON n.idDevices = p.idDevicesDenied WHERE p.idAuthenticationPath = @p0 ORDER BY p.orderPath", idAuthenticationPath);
        }

        /// <returns>The new id; "-1" on error.</returns>
        public string AddAuthenticationPath(string name, int type, bool validateEnable, bool validateIdentityTicketDate, bool validateAptitudeExams, bool validateA1)
        {
            return Roles.Add(id => Db.ExecuteNonQuery("INSERT INTO AuthenticationPath (idAuthenticationPath, name, type, validateEnable, validateIdentityTicketDate, validateAptitudeExams, validateA1) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", id, name, type, validateEnable, validateIdentityTicketDate, validateAptitudeExams, validateA1), "AddAuthenticationPath");
        }

        /// <returns>0 when changed; -1 on error.</returns>
        public int UpdateAuthenticationPath(string idAuthenticationPath, string name, int type, bool validateEnable, bool validateIdentityTicketDate, bool validateAptitudeExams, bool validateA1)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE AuthenticationPath SET name = @p1, type = @p2, validateEnable = @p3, validateIdentityTicketDate = @p4, " +
                "validateAptitudeExams = @p5, validateA1 = @p6 WHERE idAuthenticationPath = @p0",
                idAuthenticationPath, name, type, validateEnable, validateIdentityTicketDate, validateAptitudeExams, validateA1) > 0 ? 0 : -1, "UpdateAuthenticationPath");
        }

        /// <summary>Deletes a path and its devices; 0 when deleted, -1 on error.</summary>
        public int DeleteAuthenticationPath(string idAuthenticationPath)
        {
            try
            {
                Db.ExecuteNonQuery("DELETE FROM AuthenticationPathDevices WHERE idAuthenticationPath = @p0", idAuthenticationPath);
                return Db.ExecuteNonQuery("DELETE FROM AuthenticationPath WHERE idAuthenticationPath = @p0", idAuthenticationPath) > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("DeleteAuthenticationPath: ", ex);
                return -1;
            }
        }

        /// <summary>Makes the path's devices those of devices (rows deleted there are removed from the path).</summary>
        public void ProcessAuthenticationPathDevices(string idAuthenticationPath, DataTable devices)
        {
            try
            {
                List<object[]> inserts = new List<object[]>();
                foreach (DataRow row in devices.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    inserts.Add(new object[] {
                        row["idAuthenticationPathDevices"].ToString(), idAuthenticationPath, row["idDevices"].ToString(), Convert.ToInt32(row["orderPath"]),
                        Convert.ToInt32(row["deviceType"]), row["idDevicesGranted"], Convert.ToInt32(row["relayGranted"]), Convert.ToInt32(row["relayGrantedExit"]),
                        row["idDevicesDenied"], Convert.ToInt32(row["relayDenied"]), row["idDevicesPair"].ToString(), row["idDevicesExit"].ToString() });
                }
                Db.ExecuteNonQuery("DELETE FROM AuthenticationPathDevices WHERE idAuthenticationPath = @p0", idAuthenticationPath);
                foreach (object[] values in inserts)
                    Db.ExecuteNonQuery("INSERT INTO AuthenticationPathDevices (idAuthenticationPathDevices, idAuthenticationPath, idDevices, orderPath, deviceType, " +
                        "idDevicesGranted, relayGranted, relayGrantedExit, idDevicesDenied, relayDenied, idDevicesPair, idDevicesExit) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", values);
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("ProcessAuthenticationPathDevices: ", ex);
                throw;
            }
        }
        #endregion
    }
}
