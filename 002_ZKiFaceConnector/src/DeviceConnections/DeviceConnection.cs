/*
 * Abstract base for device drivers. The constructor stores the device settings once in protected
 * fields, and each driver overrides the long list of abstract operations, most of which return a
 * bool, a DataTable or a string. The Generate*Table helpers give the column layouts for returned
 * tables, with finger, face and palm tables nested as cells of the user table. Logging goes
 * through LogMessage to Trace, tagged with the device name and IP. GetStringFromLastError reads
 * _lastError, so a driver sets that field before calling it. The handler-shaped methods only log
 * what their event arguments carry.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

namespace DeviceConnections
{
    /// <summary>
    /// Base of the device drivers (ZKiFaceConnector ...): the device's settings, its last error and the
    /// operations every driver offers. The "events" are methods the drivers call; here they write the log.
    /// </summary>
    public abstract class DeviceConnection
    {
        /// <summary>
        /// _idDevice through _numberToAddTwoCards are filled only by the constructor, and no member
        /// here changes them afterwards; Name, Enable and MachineNumber expose three of them
        /// read-only.
        /// </summary>
        protected string _idDevice;
        protected string _name;
        protected string _location;
        protected int _password;
        protected string _ip;
        protected int _port;
        protected bool _enable;
        protected int _machineNumber;
        protected bool _timeDevice;
        protected bool _accessDevice;
        protected bool _isAdms;
        protected string _serialNumber;
        protected bool _deleteMovimentsAfterImport;
        protected bool _isIntegrated;
        protected bool _needCardConversion;
        protected bool _needSentTwoCards;
        protected int _numberToAddTwoCards;
        /// <summary>
        /// Starts false and changes only through the public Connected setter or a driver writing
        /// the field; nothing here ties it to CheckConnection.
        /// </summary>
        protected bool _connected;
        /// <summary>
        /// Fields from here down are not set by the constructor. They start at their defaults: 0,
        /// the first member of each enum, and null for the Hashtable. The exception is
        /// _lastErrorString, which starts empty.
        /// </summary>
        protected int _timerBufferInterval;
        /// <summary>
        /// Until a driver assigns it, this holds LastError's first member, so
        /// GetStringFromLastError would report that operation.
        /// </summary>
        protected LastError _lastError;
        protected string _lastErrorString = string.Empty;
        protected DevicesType _deviceType;
        protected TimeTrackDevicesType _timeTrackDeviceType;
        /// <summary>
        /// Stays null until a driver creates it, so code that reads it must handle null.
        /// </summary>
        protected Hashtable _kspIdDevRelations;

        /// <summary>
        /// Protected, so only drivers construct it. Parameters map one to one onto the fields of
        /// the same name with no checks, so null strings stay null.
        /// </summary>
        protected DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, bool enable, int machineNumber, bool timeDevice, bool accessDevice, bool isAdms, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _isAdms = isAdms;
            _serialNumber = serialNumber;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
        }

        public string Name
        {
            get { return _name; }
        }

        public bool Enable
        {
            get { return _enable; }
        }

        public bool Connected
        {
            get { return _connected; }
            // The flag is only stored; any caller can set it regardless of the device's real
            // state.
            set { _connected = value; }
        }

        public int MachineNumber
        {
            get { return _machineNumber; }
        }

        protected void LogMessage(string message)
        {
            // Passes no exception, so the logged line ends right after the message.
            LogMessage(message, null);
        }

        protected void LogMessage(string message, Exception ex)
        {
            // Each line is the local time as yyyy-MM-dd HH:mm:ss, then [name ip], then the
            // message, then a space and the exception's ToString text when ex is given. For
            // example, "Error: timeout" on device Hall gives a line ending "[Hall <ip>] Error:
            // timeout". Output appears only where Trace listeners are configured.
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1} {2}] {3}{4}", DateTime.Now, _name, _ip, message, ex == null ? "" : " " + ex));
        }

        /// <summary>Text of the last failed operation, e.g. "ID_TIME_CLOCK_SET_TIME failed on Hall (127.0.0.1)".</summary>
        protected string GetStringFromLastError()
        {
            // _lastError is formatted as its enum member name, so renaming a LastError member
            // changes this text.
            return string.Format("{0} failed on {1} ({2})", _lastError, _name, _ip);
        }

        /// <summary>The ZK list format of the SDK: the items joined by ':' (e.g. time zones "1:2:3").</summary>
        protected string GetZKListFormatedString(ArrayList list)
        {
            // Each item goes through Convert.ToString, so numbers and strings can mix. A null item
            // becomes an empty field ([5, null, 7] gives "5::7"), an empty list gives "", and a
            // null list throws at list.Count.
            string[] items = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                items[i] = Convert.ToString(list[i]);
            }
            return string.Join(":", items);
        }

        /// <summary>The CPF a device keeps for a user; devices that keep none return false and "".</summary>
        protected virtual bool getZKUserInfoCPF(int enrollNumber, out string cpf)
        {
            // The out value is always assigned; the false result tells callers the empty string is
            // not a real CPF.
            cpf = string.Empty;
            return false;
        }

        protected DataTable GenerateUserInformationTable()
        {
            // Callers read these columns by name and type, so renaming one breaks every reader.
            // fingerPrints, faces and palms each hold a whole DataTable per user row, and
            // enrollNumber is a string although the Set methods take ints.
            DataTable table = new DataTable("UserInformation");
            table.Columns.Add("enrollNumber", typeof(string));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("password", typeof(string));
            table.Columns.Add("privilege", typeof(int));
            table.Columns.Add("enabled", typeof(bool));
            table.Columns.Add("card", typeof(string));
            table.Columns.Add("fingerPrints", typeof(DataTable));
            table.Columns.Add("hasAccess", typeof(bool));
            table.Columns.Add("group", typeof(int));
            table.Columns.Add("faces", typeof(DataTable));
            table.Columns.Add("palms", typeof(DataTable));
            table.Columns.Add("cpf", typeof(string));
            return table;
        }

        protected DataTable GenerateFingerTable()
        {
            DataTable table = new DataTable("Finger");
            // templateBytes keeps the raw template beside its string form in template; length is a
            // separate column filled by the driver.
            table.Columns.Add("index", typeof(int));
            table.Columns.Add("template", typeof(string));
            table.Columns.Add("length", typeof(int));
            table.Columns.Add("templateBytes", typeof(byte[]));
            return table;
        }

        protected DataTable GenerateFacesTable()
        {
            // Faces reuse the finger layout under another table name, so any column added to
            // GenerateFingerTable also appears here.
            DataTable table = GenerateFingerTable();
            table.TableName = "Faces";
            return table;
        }

        protected DataTable GenerateGeneralLogTable()
        {
            // One row per log record; doorId is a string here, while DeviceConnVerifyEventArgs
            // carries DoorNumber as an int.
            DataTable table = new DataTable("GeneralLog");
            table.Columns.Add("enrollNumber", typeof(string));
            table.Columns.Add("verifyMode", typeof(int));
            table.Columns.Add("attState", typeof(int));
            table.Columns.Add("workCode", typeof(int));
            table.Columns.Add("date", typeof(DateTime));
            table.Columns.Add("doorId", typeof(string));
            table.Columns.Add("deviceEvent", typeof(int));
            return table;
        }

        protected DataTable GenerateFingerStrTable()
        {
            // valid is an int flag, not a bool, and unlike GenerateFingerTable this table has no
            // index column.
            DataTable table = new DataTable("FingerStr");
            table.Columns.Add("valid", typeof(int));
            table.Columns.Add("template", typeof(string));
            table.Columns.Add("length", typeof(int));
            return table;
        }

        /// <summary>
        /// These handler methods have the (sender, args) shape of EventHandler&lt;T&gt;, so a
        /// driver can attach them to its events. They only log and change no state.
        /// </summary>
        protected void ErrorConnectingDevice(object sender, DeviceConnErrorEventArgs e)
        {
            LogMessage("Error: " + e.Error);
        }

        protected void UserVerify(object sender, DeviceConnVerifyEventArgs e)
        {
            LogMessage("User verified: " + e.EnrollNumber + " at " + e.Date);
        }

        protected void UserNotVerify(object sender, DeviceConnNotVerifyEventArgs e)
        {
            // Only the date is logged, since these arguments carry no enroll number.
            LogMessage("User not verified at " + e.Date);
        }

        protected void FingerOnDevice(object sender, FingerEventArgs e)
        {
            LogMessage("Finger on device, score " + e.Score);
        }

        protected void EnrollFingerDevice(object sender, EnrollFingerEventArgs e)
        {
            LogMessage("Enroll of user " + e.EnrollNumber + ", finger " + e.FingerIndex + ": " + e.Description);
        }

        protected void RFIDCardVerify(object sender, RFIDCardVerifyEventArgs e)
        {
            // CardNumber is a uint and is written in decimal.
            LogMessage("Card read: " + e.CardNumber);
        }

        protected void ConnectedDevice(object sender, string idDevice)
        {
            // The id logged is the argument, not _idDevice.
            LogMessage("Connected: " + idDevice);
        }

        protected void DisconnectedDevice(object sender, string idDevice)
        {
            LogMessage("Disconnected: " + idDevice);
        }

        /// <summary>
        /// Every driver must implement each operation below. Several names are overloaded with a
        /// by-id or extra-field form: Restart, UnlockDoor, SetEnrollData, SetUserInfo,
        /// GetAllUserInfo and SetCompleteUserInfo.
        /// </summary>
        public abstract bool CheckConnection();
        public abstract bool ConnectEthernet();
        public abstract bool ConnectCOM();
        public abstract bool Disconnect();
        public abstract bool EnableDevice(bool enable);
        public abstract bool Restart();
        public abstract bool ClearAdministrators();
        public abstract bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract bool ClearAllData();
        public abstract bool SetDeviceTime(int timeZoneGMT);
        public abstract bool CancelOperation();
        public abstract bool StartIdentifyMode();
        public abstract bool StartEnroll(int userId, int fingerID);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword);
        /// <summary>
        /// Adds the raw template bytes to the string form; the later overload also takes
        /// versionFingerPrint.
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes);
        public abstract bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime);
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime);
        public abstract DataTable GetUserInfo(int dwEnrollNumber);
        public abstract DataTable GetAllUserInfo();
        public abstract DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm);
        public abstract int GetDeviceInfo(int dwInfo);
        public abstract string FirmwareVersion();
        public abstract string ProductCode();
        public abstract bool Beep(int delayMS);
        public abstract bool PlaySound(int index);
        public abstract bool ClearLCD();
        public abstract bool WriteToLCD(int row, int col, string text);
        public abstract int GetDeviceStatus(int dwInfo);
        public abstract DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);
        public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);
        public abstract bool RefreshData();
        public abstract bool ReleaseMovimentsOnBuffer();
        public abstract bool StartRealTimeReads();
        public abstract bool StopRealTimeReads();
        public abstract bool RemoveIDFromHashTable(string key);
        public abstract bool UnlockDoor(int delay, int doorNumber);
        /// <summary>
        /// timeZoneIds is an untyped ArrayList; GetZKListFormatedString gives the colon-joined form
        /// of such a list.
        /// </summary>
        public abstract bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds);
        public abstract bool EnableUser(int enrollNumber, bool enable);
        public abstract bool SetUserGroup(int enrollNumber, string idGroup, int userGroup);
        public abstract bool SetGroupTZ(int groupId, ArrayList timeZoneIds);
        public abstract bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone);
        public abstract string ReadFingerPrint();
        public abstract DataTable ReadFingerPrintZKUSBv10();
        public abstract bool SwitchRelay(string idDevices, int doorNumber, bool activate);
        public abstract bool InitSDK();
        public abstract bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);
        /// <summary>
        /// The two forms differ only by scheduleGroup, which comes before faceTemplates.
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates);
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates);
        public abstract DataTable GetNewRecords();
        public abstract bool Restart(string idDevice);
        public abstract bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing);
        public abstract bool ReadCard();
        /// <summary>
        /// After the id come 30 ints: three for each weekday from Sunday to Saturday (21), then
        /// three for each of three holiday sets (9).
        /// </summary>
        public abstract bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3);
        public abstract bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint);
        public abstract string getWorkCode(string workCodeId);
        public abstract string setWorkCode(string workCodeId, string workCodeName);
        public abstract string deleteWorkCode(string workCodeId);
        public abstract string ReadTag();
        public abstract bool WriteTag(string tagNumber);
        public abstract byte[] StartEnrollWithReturn(int userId, int fingerID);
        public abstract string ReadCardWithReturn();
        public abstract string ReadSystemInfo();
        public abstract string ReadConfig();
        public abstract bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port);
        public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);
        public abstract bool deleteInbioMultiCard(string index, string group);
        public abstract bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);
        /// <summary>
        /// The data comes back through strResult, while the bool reports the call's outcome.
        /// </summary>
        public abstract bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult);
    }
}
