// Stand-in for zkemkeeper.CZKEM, the COM class of ZKTeco's standalone SDK (zkemkeeper), with the members
// ZKiFaceConnector calls. It works on the SimulatedTerminal that answers on the ip:port given to Connect_Net.
// Failures return false and leave a code for GetLastError (the codes are this stand-in's own, see below).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace zkemkeeper
{
    public partial class CZKEM : MarshalByRefObject
    {
        public const int ErrorNone = 0;          // also "no data" when a read finds nothing
        public const int ErrorNotConnected = -1;
        public const int ErrorRefused = -2;      // nothing answers on ip:port, or the comm password is wrong
        public const int ErrorBadParameter = -3;
        public const int ErrorNotFound = -4;     // no such user, template or record, or the end of a read

        SimulatedTerminal _terminal;
        CZKEM _remote;      // the CZKEM of a terminal program (SimulatedTerminal.Serve) that this one forwards to
        int _boots, _commPassword, _lastError;
        string _card = "";
        List<SimulatedTerminal.User> _users = new List<SimulatedTerminal.User>();
        List<SimulatedTerminal.LogRecord> _logs = new List<SimulatedTerminal.LogRecord>();
        Queue<SimulatedTerminal.LogRecord> _realTime = new Queue<SimulatedTerminal.LogRecord>();

        bool Ok() { _lastError = ErrorNone; return true; }

        bool Fail(int error) { _lastError = error; return false; }

        bool Online()
        {
            if (_terminal == null || !_terminal.Running || _terminal.Boots != _boots)
                return Fail(ErrorNotConnected);
            return Ok();
        }

        SimulatedTerminal.User FindUser(string enrollNumber)
        {
            SimulatedTerminal.User user = null;
            if (Online() && !_terminal.Users.TryGetValue(enrollNumber ?? "", out user))
                Fail(ErrorNotFound);
            return user;
        }

        public bool SetCommPassword(int commKey) { _commPassword = commKey; return Ok(); }

        public bool Connect_Net(string ip, int port)
        {
            SimulatedTerminal terminal = SimulatedTerminal.Find(ip, port);
            _remote = null;
            if (terminal == null)
                return ConnectRemote(ip, port);
            if (terminal.CommKey != 0 && terminal.CommKey != _commPassword)
                return Fail(ErrorRefused);
            _terminal = terminal;
            _boots = terminal.Boots;
            return Ok();
        }

        public void Disconnect() { if (_remote != null) { _remote.Disconnect(); _remote = null; return; } _terminal = null; }

        public void GetLastError(ref int errorCode) { if (_remote != null) { _remote.GetLastError(ref errorCode); return; } errorCode = _lastError; }

        public bool RestartDevice(int machineNumber)
        {
            if (_remote != null) return _remote.RestartDevice(machineNumber);
            if (!Online()) return false;
            _terminal.Boots++;
            return Ok();
        }

        public bool RefreshData(int machineNumber) { if (_remote != null) return _remote.RefreshData(machineNumber); return Online(); }

        public bool EnableDevice(int machineNumber, bool enable)
        {
            if (_remote != null) return _remote.EnableDevice(machineNumber, enable);
            if (!Online()) return false;
            _terminal.Enabled = enable;
            return true;
        }

        public bool GetFirmwareVersion(int machineNumber, ref string version)
        {
            if (_remote != null) return _remote.GetFirmwareVersion(machineNumber, ref version);
            if (!Online()) return false;
            version = _terminal.FirmwareVersion;
            return true;
        }

        public bool GetProductCode(int machineNumber, out string productCode)
        {
            if (_remote != null) return _remote.GetProductCode(machineNumber, out productCode);
            productCode = Online() ? _terminal.ProductCode : "";
            return _lastError == ErrorNone;
        }

        public bool GetDeviceInfo(int machineNumber, int info, ref int value)
        {
            if (_remote != null) return _remote.GetDeviceInfo(machineNumber, info, ref value);
            if (!Online()) return false;
            if (!_terminal.Info.ContainsKey(info)) return Fail(ErrorBadParameter);
            value = _terminal.Info[info];
            return true;
        }

        /// <summary>Counts: 1 administrators, 2 users, 3 fingerprints, 4 passwords, 6 attendance records.</summary>
        public bool GetDeviceStatus(int machineNumber, int status, ref int value)
        {
            if (_remote != null) return _remote.GetDeviceStatus(machineNumber, status, ref value);
            if (!Online()) return false;
            IEnumerable<SimulatedTerminal.User> users = _terminal.Users.Values;
            switch (status)
            {
                case 1: value = users.Count(u => u.Privilege > 0); break;
                case 2: value = users.Count(); break;
                case 3: value = users.Sum(u => u.Fingers.Count); break;
                case 4: value = users.Count(u => u.Password.Length > 0); break;
                case 6: value = _terminal.Logs.Count; break;
                default: return Fail(ErrorBadParameter);
            }
            return true;
        }

        public bool SetDeviceTime(int machineNumber)
        {
            if (_remote != null) return _remote.SetDeviceTime(machineNumber);
            if (!Online()) return false;
            _terminal.ClockOffset = TimeSpan.Zero;
            return true;
        }

        public bool SetDeviceTime2(int machineNumber, int year, int month, int day, int hour, int minute, int second)
        {
            if (_remote != null) return _remote.SetDeviceTime2(machineNumber, year, month, day, hour, minute, second);
            if (!Online()) return false;
            try
            {
                _terminal.Clock = new DateTime(year, month, day, hour, minute, second);
                return true;
            }
            catch (ArgumentException)
            {
                return Fail(ErrorBadParameter);
            }
        }

        // Users, cards, fingerprints and faces

        public bool SetStrCardNumber(string card) { if (_remote != null) return _remote.SetStrCardNumber(card); _card = card ?? ""; return Ok(); }

        public bool GetStrCardNumber(out string card) { if (_remote != null) return _remote.GetStrCardNumber(out card); card = _card; return Ok(); }

        public bool SSR_SetUserInfo(int machineNumber, string enrollNumber, string name, string password, int privilege, bool enabled)
        {
            if (_remote != null) return _remote.SSR_SetUserInfo(machineNumber, enrollNumber, name, password, privilege, enabled);
            if (!Online()) return false;
            if (string.IsNullOrEmpty(enrollNumber)) return Fail(ErrorBadParameter);
            SimulatedTerminal.User user;
            if (!_terminal.Users.TryGetValue(enrollNumber, out user))
                _terminal.Users[enrollNumber] = user = new SimulatedTerminal.User { EnrollNumber = enrollNumber };
            user.Name = name ?? "";
            user.Password = password ?? "";
            user.Privilege = privilege;
            user.Enabled = enabled;
            user.Card = _card;
            return true;
        }

        public bool GetUserInfo(int machineNumber, int enrollNumber, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (_remote != null) return _remote.GetUserInfo(machineNumber, enrollNumber, ref name, ref password, ref privilege, ref enabled);
            SimulatedTerminal.User user = FindUser(enrollNumber.ToString());
            if (user == null) return false;
            name = user.Name;
            password = user.Password;
            privilege = user.Privilege;
            enabled = user.Enabled;
            _card = user.Card;
            return true;
        }

        public bool ReadAllUserID(int machineNumber)
        {
            if (_remote != null) return _remote.ReadAllUserID(machineNumber);
            if (!Online()) return false;
            _users = _terminal.Users.Values.ToList();
            return true;
        }

        public bool ReadAllTemplate(int machineNumber) { if (_remote != null) return _remote.ReadAllTemplate(machineNumber); return Online(); }

        public bool SSR_GetAllUserInfo(int machineNumber, out string enrollNumber, out string name, out string password, out int privilege, out bool enabled)
        {
            if (_remote != null) return _remote.SSR_GetAllUserInfo(machineNumber, out enrollNumber, out name, out password, out privilege, out enabled);
            enrollNumber = name = password = "";
            privilege = 0;
            enabled = false;
            if (!Online()) return false;
            if (_users.Count == 0) return Fail(ErrorNotFound);
            SimulatedTerminal.User user = _users[0];
            _users.RemoveAt(0);
            enrollNumber = user.EnrollNumber;
            name = user.Name;
            password = user.Password;
            privilege = user.Privilege;
            enabled = user.Enabled;
            _card = user.Card;
            return true;
        }

        public bool EnableUser(int machineNumber, int enrollNumber, int enrollMachineNumber, int backupNumber, bool enable)
        {
            if (_remote != null) return _remote.EnableUser(machineNumber, enrollNumber, enrollMachineNumber, backupNumber, enable);
            SimulatedTerminal.User user = FindUser(enrollNumber.ToString());
            if (user == null) return false;
            user.Enabled = enable;
            return true;
        }

        public bool SetUserGroup(int machineNumber, int enrollNumber, int group)
        {
            if (_remote != null) return _remote.SetUserGroup(machineNumber, enrollNumber, group);
            SimulatedTerminal.User user = FindUser(enrollNumber.ToString());
            if (user == null) return false;
            user.Group = group;
            return true;
        }

        public bool SetUserTmpExStr(int machineNumber, string enrollNumber, int fingerIndex, int flag, string template)
        {
            if (_remote != null) return _remote.SetUserTmpExStr(machineNumber, enrollNumber, fingerIndex, flag, template);
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            if (fingerIndex < 0 || fingerIndex > 9 || string.IsNullOrEmpty(template)) return Fail(ErrorBadParameter);
            user.Fingers[fingerIndex] = template;
            return true;
        }

        public bool GetUserTmpExStr(int machineNumber, string enrollNumber, int fingerIndex, out int flag, out string template, out int length)
        {
            if (_remote != null) return _remote.GetUserTmpExStr(machineNumber, enrollNumber, fingerIndex, out flag, out template, out length);
            flag = 0;
            template = "";
            length = 0;
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            if (!user.Fingers.TryGetValue(fingerIndex, out template)) { template = ""; return Fail(ErrorNotFound); }
            flag = 1;
            length = template.Length;
            return true;
        }

        public bool GetUserTmpStr(int machineNumber, int enrollNumber, int fingerIndex, ref string template, ref int length)
        {
            if (_remote != null) return _remote.GetUserTmpStr(machineNumber, enrollNumber, fingerIndex, ref template, ref length);
            int flag;
            string found;
            if (!GetUserTmpExStr(machineNumber, enrollNumber.ToString(), fingerIndex, out flag, out found, out length)) return false;
            template = found;
            return true;
        }

        /// <summary>Backup numbers: 0-9 a fingerprint, 10 the password.</summary>
        public bool GetEnrollDataStr(int machineNumber, int enrollNumber, int enrollMachineNumber, int backupNumber, ref int valid, ref string data, ref int length)
        {
            if (_remote != null) return _remote.GetEnrollDataStr(machineNumber, enrollNumber, enrollMachineNumber, backupNumber, ref valid, ref data, ref length);
            SimulatedTerminal.User user = FindUser(enrollNumber.ToString());
            if (user == null) return false;
            string found;
            if (backupNumber == 10 && user.Password.Length > 0) found = user.Password;
            else if (!user.Fingers.TryGetValue(backupNumber, out found)) return Fail(ErrorNotFound);
            valid = 1;
            data = found;
            length = found.Length;
            return true;
        }

        /// <summary>Backup numbers: 0-9 one fingerprint, 10 the password, 11 all fingerprints, 12 the whole user.</summary>
        public bool SSR_DeleteEnrollData(int machineNumber, string enrollNumber, int backupNumber)
        {
            if (_remote != null) return _remote.SSR_DeleteEnrollData(machineNumber, enrollNumber, backupNumber);
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            if (backupNumber >= 0 && backupNumber <= 9)
            {
                if (!user.Fingers.Remove(backupNumber)) return Fail(ErrorNotFound);
            }
            else if (backupNumber == 10) user.Password = "";
            else if (backupNumber == 11) user.Fingers.Clear();
            else if (backupNumber == 12) _terminal.Users.Remove(enrollNumber);
            else return Fail(ErrorBadParameter);
            return true;
        }

        public bool SetUserFaceStr(int machineNumber, string enrollNumber, int faceIndex, string faceData, int length)
        {
            if (_remote != null) return _remote.SetUserFaceStr(machineNumber, enrollNumber, faceIndex, faceData, length);
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            if (string.IsNullOrEmpty(faceData)) return Fail(ErrorBadParameter);
            user.Faces[faceIndex] = faceData;
            return true;
        }

        public bool GetUserFaceStr(int machineNumber, string enrollNumber, int faceIndex, ref string faceData, ref int length)
        {
            if (_remote != null) return _remote.GetUserFaceStr(machineNumber, enrollNumber, faceIndex, ref faceData, ref length);
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            string found;
            if (!user.Faces.TryGetValue(faceIndex, out found)) return Fail(ErrorNotFound);
            faceData = found;
            length = found.Length;
            return true;
        }

        public bool ClearAdministrators(int machineNumber)
        {
            if (_remote != null) return _remote.ClearAdministrators(machineNumber);
            if (!Online()) return false;
            foreach (SimulatedTerminal.User user in _terminal.Users.Values)
                user.Privilege = 0;
            return true;
        }

        public bool ClearKeeperData(int machineNumber)
        {
            if (_remote != null) return _remote.ClearKeeperData(machineNumber);
            if (!Online()) return false;
            _terminal.Users.Clear();
            _terminal.Logs.Clear();
            _terminal.TimeZones.Clear();
            _terminal.GroupTimeZones.Clear();
            _terminal.WorkCodes.Clear();
            return true;
        }

        // Attendance records

        bool LoadLogs()
        {
            if (!Online()) return false;
            _logs = _terminal.Logs.ToList();
            return _logs.Count > 0 || Fail(ErrorNone);
        }

        public bool ReadAllGLogData(int machineNumber) { if (_remote != null) return _remote.ReadAllGLogData(machineNumber); return LoadLogs(); }

        public bool ReadGeneralLogData(int machineNumber) { if (_remote != null) return _remote.ReadGeneralLogData(machineNumber); return LoadLogs(); }

        public bool SSR_GetGeneralLogData(int machineNumber, out string enrollNumber, out int verifyMode, out int attState, out int year, out int month, out int day, out int hour, out int minute, out int second, ref int workCode)
        {
            if (_remote != null) return _remote.SSR_GetGeneralLogData(machineNumber, out enrollNumber, out verifyMode, out attState, out year, out month, out day, out hour, out minute, out second, ref workCode);
            SimulatedTerminal.LogRecord record = _logs.Count > 0 ? _logs[0] : new SimulatedTerminal.LogRecord { EnrollNumber = "" };
            enrollNumber = record.EnrollNumber;
            verifyMode = record.VerifyMode;
            attState = record.AttState;
            year = record.Time.Year;
            month = record.Time.Month;
            day = record.Time.Day;
            hour = record.Time.Hour;
            minute = record.Time.Minute;
            second = record.Time.Second;
            if (_logs.Count == 0) return Fail(ErrorNotFound);
            _logs.RemoveAt(0);
            workCode = record.WorkCode;
            return Ok();
        }

        public bool ClearGLog(int machineNumber)
        {
            if (_remote != null) return _remote.ClearGLog(machineNumber);
            if (!Online()) return false;
            _terminal.Logs.Clear();
            return true;
        }

        /// <summary>Deletes the records from start to end, both "yyyy-MM-dd HH:mm:ss".</summary>
        public bool DeleteAttlogBetweenTheDate(int machineNumber, string start, string end)
        {
            if (_remote != null) return _remote.DeleteAttlogBetweenTheDate(machineNumber, start, end);
            if (!Online()) return false;
            DateTime from, to;
            if (!DateTime.TryParseExact(start, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                || !DateTime.TryParseExact(end, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
                return Fail(ErrorBadParameter);
            _terminal.Logs.RemoveAll(r => r.Time >= from && r.Time < to.AddSeconds(1));
            return true;
        }

        public bool ReadRTLog(int machineNumber)
        {
            if (_remote != null) return _remote.ReadRTLog(machineNumber);
            if (!Online()) return false;
            while (_terminal.RealTimeEvents.Count > 0)
                _realTime.Enqueue(_terminal.RealTimeEvents.Dequeue());
            return true;
        }

        public bool GetRTLog(int machineNumber)
        {
            if (_remote != null) return _remote.GetRTLog(machineNumber);
            if (_realTime.Count == 0) return Fail(ErrorNone);
            _realTime.Dequeue();
            return Ok();
        }

        // Time zones and groups

        /// <summary>A time zone: 7 days (Sunday first) of HHmmHHmm, 56 digits.</summary>
        public bool SetTZInfo(int machineNumber, int timeZoneIndex, string timeZone)
        {
            if (_remote != null) return _remote.SetTZInfo(machineNumber, timeZoneIndex, timeZone);
            if (!Online()) return false;
            if (timeZoneIndex < 1 || timeZone == null || timeZone.Length != 56 || !timeZone.All(char.IsDigit)) return Fail(ErrorBadParameter);
            _terminal.TimeZones[timeZoneIndex] = timeZone;
            return true;
        }

        /// <summary>The user's time zones, e.g. "1:2:3".</summary>
        public bool SetUserTZStr(int machineNumber, int enrollNumber, string timeZones)
        {
            if (_remote != null) return _remote.SetUserTZStr(machineNumber, enrollNumber, timeZones);
            SimulatedTerminal.User user = FindUser(enrollNumber.ToString());
            if (user == null) return false;
            int[] numbers = new int[0];
            try
            {
                numbers = (timeZones ?? "").Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            }
            catch (FormatException)
            {
                return Fail(ErrorBadParameter);
            }
            user.TimeZones = numbers;
            return true;
        }

        public bool SSR_SetGroupTZ(int machineNumber, int group, int tz1, int tz2, int tz3, int holidayValid, int verifyStyle)
        {
            if (_remote != null) return _remote.SSR_SetGroupTZ(machineNumber, group, tz1, tz2, tz3, holidayValid, verifyStyle);
            if (!Online()) return false;
            if (group < 1) return Fail(ErrorBadParameter);
            _terminal.GroupTimeZones[group] = new[] { tz1, tz2, tz3 };
            return true;
        }

        // Work codes

        public bool SSR_SetWorkCode(int workCode, string name)
        {
            if (_remote != null) return _remote.SSR_SetWorkCode(workCode, name);
            if (!Online()) return false;
            _terminal.WorkCodes[workCode] = name ?? "";
            return true;
        }

        public bool SSR_GetWorkCode(int workCode, out string name)
        {
            if (_remote != null) return _remote.SSR_GetWorkCode(workCode, out name);
            name = "";
            if (!Online()) return false;
            return _terminal.WorkCodes.TryGetValue(workCode, out name) || Fail(ErrorNotFound);
        }

        public bool SSR_DeleteWorkCode(int workCode)
        {
            if (_remote != null) return _remote.SSR_DeleteWorkCode(workCode);
            if (!Online()) return false;
            return _terminal.WorkCodes.Remove(workCode) || Fail(ErrorNotFound);
        }

        public bool SSR_ClearWorkCode()
        {
            if (_remote != null) return _remote.SSR_ClearWorkCode();
            if (!Online()) return false;
            _terminal.WorkCodes.Clear();
            return true;
        }

        // Door, sound, screen and modes

        /// <summary>Opens the door for delay seconds.</summary>
        public bool ACUnlock(int machineNumber, int delay)
        {
            if (_remote != null) return _remote.ACUnlock(machineNumber, delay);
            if (!Online()) return false;
            if (delay <= 0) return Fail(ErrorBadParameter);
            _terminal.DoorOpenUntil = DateTime.Now.AddSeconds(delay);
            return true;
        }

        public bool Beep(int delay)
        {
            if (_remote != null) return _remote.Beep(delay);
            if (!Online()) return false;
            _terminal.Beeps++;
            return true;
        }

        public bool PlayVoiceByIndex(int index)
        {
            if (_remote != null) return _remote.PlayVoiceByIndex(index);
            if (!Online()) return false;
            if (index < 0 || index > 51) return Fail(ErrorBadParameter);
            _terminal.LastVoice = index;
            return true;
        }

        public bool ClearLCD()
        {
            if (_remote != null) return _remote.ClearLCD();
            if (!Online()) return false;
            _terminal.Lcd.Clear();
            return true;
        }

        public bool WriteLCD(int row, int column, string text)
        {
            if (_remote != null) return _remote.WriteLCD(row, column, text);
            if (!Online()) return false;
            if (row < 0 || column < 0) return Fail(ErrorBadParameter);
            _terminal.Lcd[row] = new string(' ', column) + text;
            return true;
        }

        public bool StartEnrollEx(string enrollNumber, int fingerIndex, int flag)
        {
            if (_remote != null) return _remote.StartEnrollEx(enrollNumber, fingerIndex, flag);
            SimulatedTerminal.User user = FindUser(enrollNumber);
            if (user == null) return false;
            if (fingerIndex < 0 || fingerIndex > 9) return Fail(ErrorBadParameter);
            _terminal.Mode = "enroll " + enrollNumber + " " + fingerIndex;
            return true;
        }

        public bool StartIdentify()
        {
            if (_remote != null) return _remote.StartIdentify();
            if (!Online()) return false;
            _terminal.Mode = "identify";
            return true;
        }

        public bool CancelOperation()
        {
            if (_remote != null) return _remote.CancelOperation();
            return StartIdentify();
        }
    }
}
