using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using log4net;
using DataLayer;
using Microsoft.ApplicationBlocks.Data;
using System.Windows;
using AccessUtils;
using System.Diagnostics;
using static System.Net.Mime.MediaTypeNames;
using static AccessUtils.DevicesCollection;
using static AccessUtils.AccessUtils;
using ElriTec;
using System.Runtime.CompilerServices;

namespace PushServer
{
    public partial class PushServer
    {
        #region Schedules
        /// <summary>
        /// Convert the time zone schedules to collection to send to terminal
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="idTimezone"></param>
        public Hashtable ConvertSchedulesCollection(string serialNumber, string idTimezone, out int number)
        {
            number = 1;
            DataTable dtTimeZone = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idTimezone);
            if (dtTimeZone == null || dtTimeZone.Rows.Count == 0)
                return new Hashtable();
            number = Convert.ToInt32(dtTimeZone.Rows[0]["number"]);
            DataTable dtSchedules = dictionaryDeviceDatabase[serialNumber].GetTimeZoneSchedules(idTimezone);
            if (dtSchedules == null)
                return new Hashtable();
            Hashtable hashtable = new Hashtable();
            DayScheduleBlockCollection mondayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection tuesdayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection wednesdayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection thursdayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection fridayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection saturdayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection sundayAccessChunksCollection = new DayScheduleBlockCollection();
            DayScheduleBlockCollection holAccessChunksCollection = new DayScheduleBlockCollection();

            foreach (DataRow row in dtSchedules.Rows)
            {
                if (row["mon"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["mon"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 1;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        mondayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["tue"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["tue"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 2;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        tuesdayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["wed"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["wed"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 3;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        wednesdayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["thu"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["thu"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 4;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        thursdayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["fri"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["fri"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 5;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        fridayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["sat"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["sat"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 6;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        saturdayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["sun"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["sun"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 0;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        sundayAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
                if (row["hol"] != DBNull.Value)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetAccessSchedules(row["hol"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idAccessSchedules = dt.Rows[0]["idAccessSchedules"].ToString();
                        string code = dt.Rows[0]["code"].ToString();
                        string name = dt.Rows[0]["name"].ToString();
                        int weekDay = 7;
                        DateTime dtStart = Convert.ToDateTime(dt.Rows[0]["start"]);
                        DateTime dtEnd = Convert.ToDateTime(dt.Rows[0]["stop"]);
                        holAccessChunksCollection.Add(new DayScheduleBlock(idAccessSchedules, code, name, weekDay, dtStart, dtEnd));
                    }
                }
            }
            hashtable.Add(DayOfWeek.Monday, mondayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Tuesday, tuesdayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Wednesday, wednesdayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Thursday, thursdayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Friday, fridayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Saturday, saturdayAccessChunksCollection);
            hashtable.Add(DayOfWeek.Sunday, sundayAccessChunksCollection);
            hashtable.Add(7, holAccessChunksCollection);
            return hashtable;
        }
        #endregion


        #region Transactions
        private void oplog(string sBuffer, string serialNumber)
        {
        }
        private void usinlog(string sBuffer, string serialNumber)
        {
            string[] usersArray = sBuffer.Split('\n');
            string[] firstRow = usersArray[0].Split('&');

            DataTable dt = dictionaryDeviceInformation[serialNumber];
            if (dt != null && dt.Rows.Count > 0)
            {
                string idDevice = dt.Rows[0]["idDevices"].ToString();
                for (int i = 7; i < usersArray.Length - 1; i++)
                {
                    if (usersArray[i].Contains("USER PIN"))
                    {
                        string[] userArray = usersArray[i].Split('\t');
                        string pin = userArray[0].Split('=')[1];
                        string card = userArray[4].Replace("Card=", "");
                        string pass = userArray[3].Replace("Passwd=", "");

                        if (pin != "")
                        {
                            ProcessUser(serialNumber, pin, userArray[1].Split('=')[1], pass, card, idDevice, 0, false);
                        }
                    }
                }
            }
        }

        private void ProcessUser(string serialNumber, string pin, string name, string pass, string card, string idDevice, int privilege, bool isQuery)
        {
            try
            {
                string idEmployees = "";
                int password = 0;
                int cardActive = 0;
                DataTable dtUser = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                if (dtUser != null && dtUser.Rows.Count == 0)
                {
                    dtUser = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }
                if (dtUser == null || dtUser.Rows.Count == 0)
                {


                    DataTable dtParameters = dictionaryDeviceDatabase[serialNumber].GetParameters("tasksAreExportedAsEmployees");
                    if (dtParameters != null && dtParameters.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtParameters.Rows[0]["value"]))
                        {
                            DataTable dtTM = dictionaryDeviceDatabase[serialNumber].GetTaskManagementByCode(pin);
                            if (dtTM != null && dtTM.Rows.Count > 0)
                            {
                                return;
                            }
                        }
                    }


                    idEmployees = CreateUpdateUser(pin, name, serialNumber, true, "-1");
                }
                else
                {
                    idEmployees = dtUser.Rows[0]["idEmployees"].ToString();
                }

                if (idEmployees != "" && idEmployees != "-1")
                {
                    if (pass != "")
                    {
                        password = 1;
                        dictionaryDeviceDatabase[serialNumber].UpdateUserPassword(idEmployees, pass);
                    }
                    if (card != "" && card != "0")
                    {
                        cardActive = 1;

                        LogPush.Debug(serialNumber + ": card: " + card);

                        try
                        {
                            card = NormalizeCardNumber(card);

                            LogPush.Debug(serialNumber + ": card after convert: " + card);
                            DataTable dtCard = dictionaryDeviceDatabase[serialNumber].getRfidCard(idEmployees);
                            if (dtCard != null && dtCard.Rows.Count > 0)
                            {
                                dictionaryDeviceDatabase[serialNumber].UpdateEmployeeRfidCard(dtCard.Rows[0]["idRfidCards"].ToString(), card);
                            }
                            else
                            {
                                dictionaryDeviceDatabase[serialNumber].AddRfidCard(idEmployees, Convert.ToInt32(pin), card, true, "bf77c7a5-301c-41d2-bd5f-1ffae2229e33", "", 0, -1, "");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogPush.Debug(serialNumber + ": Error processing card: " + ex.Message, ex);
                        }
                    }
                    int level = 0;
                    if (privilege == 14)
                    {
                        level = 3;
                    }
                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin,
                            password > 0 ? 1 : -1,
                            cardActive > 0 ? 1 : -1,
                            -1, -1, -1, -1, -1, level, 1);

                    dictionaryDeviceDatabase[serialNumber].insertEmployeesGPRS(idEmployees, idDevice, 15, level, password > 0 ? 1 : -1, cardActive > 0 ? 1 : -1, -1, -1, -1, 1, Convert.ToInt32(pin), -1, -1);
                    if (!isQuery)
                        CheckSendToOthersDevice(serialNumber, pin, privilege);
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("ProcessUser: " + ex.Message, ex);
            }
        }
        #endregion
        #region Commands
        internal string GetUserCommand(bool pushVersionEqualOrGreaterTo3)
        {
            string command = "";
            try
            {
                if (pushVersionEqualOrGreaterTo3)
                {
                    command = "DATA QUERY tablename=user,fielddesc=*,filter=* ";
                }
                else
                {
                    command = "DATA QUERY USERINFO ";
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("GetATTLOG: " + ex.Message, ex);
            }
            return command;
        }

        internal string GetTemplateCommand(bool pushVersionEqualOrGreaterTo3)
        {
            string command = "";
            try
            {
                if (pushVersionEqualOrGreaterTo3)
                {
                    command = "DATA QUERY tablename=templatev10,fielddesc=*,filter=* ";
                }
                else
                {
                    command = "DATA QUERY FINGERTMP ";
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("GetATTLOG: " + ex.Message, ex);
            }
            return command;
        }

        internal string GetBiodataCommand(bool pushVersionEqualOrGreaterTo3)
        {
            string command = "";
            try
            {
                if (pushVersionEqualOrGreaterTo3)
                {
                    command = "DATA QUERY tablename=biodata,fielddesc=*,filter=* ";
                }
                else
                {
                    command = "DATA QUERY FINGERTMP ";
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("GetATTLOG: " + ex.Message, ex);
            }
            return command;
        }

        internal string GetBiophotoCommand(bool pushVersionEqualOrGreaterTo3)
        {
            string command = "";
            try
            {
                if (pushVersionEqualOrGreaterTo3)
                {
                    command = "DATA QUERY tablename=biophoto,fielddesc=*,filter=* ";
                }
                else
                {
                    command = "DATA QUERY FACE ";
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("GetATTLOG: " + ex.Message, ex);
            }
            return command;
        }

        internal string GetAttLogCommand(bool pushVersionEqualOrGreaterTo3)
        {
            string command = "";
            try
            {
                DateTime dtLastYear = DateTime.Now.AddYears(-1);
                string startDay = dtLastYear.Day.ToString();
                if (startDay.Length < 2)
                {
                    startDay = "0" + startDay;
                }

                string startMonth = dtLastYear.Month.ToString();
                if (startMonth.Length < 2)
                {
                    startMonth = "0" + startMonth;
                }
                int startYear = dtLastYear.Year;
                int endYear = DateTime.Now.Year;

                string endMonth = DateTime.Now.Month.ToString();
                if (endMonth.Length < 2)
                {
                    endMonth = "0" + endMonth;
                }

                string endDay = DateTime.Now.Day.ToString();
                if (endDay.Length < 2)
                {
                    endDay = "0" + endDay;
                }
                
                string commandText = "";
                if (pushVersionEqualOrGreaterTo3)
                {
                    commandText = "DATA QUERY tablename=transaction,fielddesc=*,filter=*";
                }
                else
                {
                    commandText = "DATA QUERY ATTLOG StartTime={0}-{1}-{2} 00:00:00\tEndTime={3}-{4}-{5} 23:59:59";
                }

                command = string.Format(commandText, startYear, startMonth, startDay, endYear, endMonth, endDay);
            }
            catch (Exception ex)
            {
                LogPush.Error("GetATTLOG: " + ex.Message, ex);
            }
            return command;
        }

        public string FormatToCommand(int CommandCount, string Command)
        {
            string result = "";
            try
            {
                if (Command.Length > 0)
                {
                    result = String.Format("C:{0}:{1}\n", CommandCount, Command);
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("FormatToCommand: " + ex.Message, ex);
            }
            return result;
        }

        internal string GetRebootCommand(bool pushVersionEqualOrGreaterTo3)
        {
            if (pushVersionEqualOrGreaterTo3)
            {
                return "CONTROL DEVICE 03000000";
            }
            else
            {
                return "REBOOT";
            }
        }
        internal string GetDeleteLogCommand(bool pushVersionEqualOrGreaterTo3)
        {
            if (pushVersionEqualOrGreaterTo3)
            {
                return "DATA DELETE transaction *";
            }
            else
            {
                return "CLEAR LOG";
            }
        }
        #endregion

        /// <summary>
        /// primeiro cria o user
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        private string CreateUpdateUser(string number, string name, string serialNumber, bool insert, string idEmployees)
        {
            int newNumber = Convert.ToInt32(number);
            int minVisitorsInterval = 0;
            int maxVisitorsInterval = 0;
            DataTable dt = dictionaryDeviceDatabase[serialNumber].GetParameters("minIntervalVisitors");
            if (dt != null && dt.Rows.Count > 0)
            {
                minVisitorsInterval = Convert.ToInt32(dt.Rows[0]["value"]);
            }
            DataTable dt1 = dictionaryDeviceDatabase[serialNumber].GetParameters("maxIntervalVisitors");
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                maxVisitorsInterval = Convert.ToInt32(dt1.Rows[0]["value"]);
            }
            if (newNumber >= minVisitorsInterval && newNumber <= maxVisitorsInterval)
            {
                LogPush.Debug(serialNumber + ": ignore user becaus is in visitor interval");
                return "";
            }

            if (name == "")
            {
                name = number;
            }

            int totalUsers = dictionaryDeviceDatabase[serialNumber].GetCountAllEnableEmployees();
            int localNumberUsers = NumberUsers;
            if (devicesUsersLimit.ContainsKey(serialNumber))
            {
                localNumberUsers = Convert.ToInt32(devicesUsersLimit[serialNumber]);
            }
            LogPush.Debug(string.Format("{0}: totalUsers {1}, NumberUsers {2}, NumberUsersCloud {3} ", serialNumber, totalUsers, localNumberUsers, NumberUsersCloud));
            if (totalUsers >= localNumberUsers)
            {
                LogPush.Debug(string.Format("{0}: Database already reach limit of users {1}, current {2} ", serialNumber, localNumberUsers, totalUsers));
                return "-1";
            }
            //verificar se a cloud não passou a quantidade
            if (UseCloud)
            {
                int cloudNumberUsers = GetNumberOfUsersCloud();
                if (cloudNumberUsers >= NumberUsersCloud)
                {
                    LogPush.Debug(string.Format("{0}: cloud already reach limit of users {1}, current {2} ", serialNumber, NumberUsersCloud, cloudNumberUsers));
                    return "-1";
                }
            }


            string result = dictionaryDeviceDatabase[serialNumber].AddOrUpdateEmployee(Convert.ToInt32(number),
                name, 0, DateTime.Now.AddYears(-20), "623e6c22-5f51-469d-851e-818b95d5bf33", "", "",
                DateTime.Now, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "",
                "45eebe60-f844-40e1-92d5-c1cc1527b450", DateTime.Now, "56a231af-85fe-4511-aca6-8a823a0ee22a",
                "", "", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", "45eebe60-f844-40e1-92d5-c1cc1527b450",
                "", "", "", "", "", "", "defaultMen.gif", "", "", "", "", "", true, "", idEmployees, insert, "", name,
                true, DateTime.Now, false, false, "", 0, "", "", "", "", new DateTime(2000, 1, 1), new DateTime(2000, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false);

            LogPush.Debug(serialNumber + ": result of created user: " + result + " ");
            return result;

        }
        private string GetDateToDevice(DateTime dateNow)
        {
            LogPush.Debug("dateNow: " + dateNow.ToString("yyyy-MM-dd HH:mm:ss"));
            int result;
            int year = dateNow.Year;
            int month = dateNow.Month;
            int day = dateNow.Day;
            int hour = dateNow.Hour;
            int minute = dateNow.Minute;
            int second = dateNow.Second;
            result = (((year - 2000) * 12 * 31 + (month - 1) * 31 + day - 1) * 86400 + (hour * 60 + minute) * 60 + second);

            return result.ToString();
        }
        private List<string> GetEc16DeleteAllDataCommands()
        {
            return new List<string>
                        {
                          "DATA DELETE user *",
                          "DATA DELETE extuser *",
                          "DATA DELETE mulcarduser *",
                          "DATA DELETE SuperAuthorize *",
                          "DATA DELETE usereleauthorize *",
                          "DATA DELETE biodata Type=1",
                          "DATA DELETE timezone *",
                          "DATA DELETE holiday *",
                          "DATA DELETE usereleauthorize *",
                          "DATA DELETE extboardproperty *",
                          "DATA DELETE extboardrelationlist *"
                        };
        }

        private List<string> GetEc16DoorParametersCommandsFromDevice(string idDevices, string serialNumber)
        {
            DataTable floorsTable = null;
            if (dictionaryDeviceDatabase.ContainsKey(serialNumber))
            {
                floorsTable = dictionaryDeviceDatabase[serialNumber].GetDevicesEc16FloorConfigurations(idDevices);
            }

            if (floorsTable == null || floorsTable.Rows.Count < 16)
            {
                floorsTable = BuildDefaultEc16FloorsDataTable(idDevices);
            }

            return AccessUtils.AccessUtils.BuildEc16DoorParametersPushCommands(floorsTable, (idTimeZones) =>
            {
                if (string.IsNullOrEmpty(idTimeZones))
                {
                    return 1;
                }

                if (dictionaryDeviceDatabase.ContainsKey(serialNumber))
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idTimeZones);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return Convert.ToInt32(dt.Rows[0]["number"]);
                    }
                }
                return 1;
            });
        }

        private static DataTable BuildDefaultEc16FloorsDataTable(string idDevices)
        {
            var table = new DataTable();
            table.Columns.Add("floorNumber", typeof(int));
            table.Columns.Add("doorDriverTime", typeof(int));
            table.Columns.Add("doorKeepOpenTimeZone", typeof(int));
            table.Columns.Add("idTimeZones", typeof(string));

            for (int floor = 1; floor <= 16; floor++)
            {
                table.Rows.Add(floor, 5, 0, string.Empty);
            }

            return table;
        }

        private List<string> GetEc16DefaultSettingsCommands(string serialNumber, string ipAddress, string idDevices)
        {
            var commands = new List<string>();

            commands.Add("DATA DELETE DevProperty *");
            commands.Add(string.Format(
                "DATA UPDATE DevProperty ID=1 Type=0 BusType=0 MachineType=420 Address=0 Mac= IPAddress={0} SN={1} IsMaster=0",
                ipAddress,
                serialNumber));

            commands.Add("DATA DELETE DevParameters *");
            commands.Add("SET OPTIONS EleNegativeFloorCount=1");

            commands.Add("DATA DELETE DoorProperty *");
            var doorPropertyBuilder = new StringBuilder("DATA UPDATE DoorProperty ");
            for (int floor = 1; floor <= 16; floor++)
            {
                doorPropertyBuilder.AppendFormat("ID={0} DevID={1} Address={0} Disable=0 ", floor, 1);
            }
            commands.Add(doorPropertyBuilder.ToString().Trim());

            commands.Add("DATA DELETE DoorParameters *");
            if (!string.IsNullOrEmpty(idDevices))
            {
                commands.AddRange(GetEc16DoorParametersCommandsFromDevice(idDevices, serialNumber));
            }
            else
            {
                commands.AddRange(AccessUtils.AccessUtils.BuildEc16DoorParametersPushCommands(BuildDefaultEc16FloorsDataTable(string.Empty), _ => 1));
            }

            commands.Add("DATA DELETE timezone *");
            commands.Add(
                "DATA UPDATE timezone " +
                "TimezoneId=1 " +
                "SunTime1=2359 SunTime2=0 SunTime3=0 " +
                "MonTime1=2359 MonTime2=0 MonTime3=0 " +
                "TueTime1=2359 TueTime2=0 TueTime3=0 " +
                "WedTime1=2359 WedTime2=0 WedTime3=0 " +
                "ThuTime1=2359 ThuTime2=0 ThuTime3=0 " +
                "FriTime1=2359 FriTime2=0 FriTime3=0 " +
                "SatTime1=2359 SatTime2=0 SatTime3=0 " +
                "Hol1Time1=2359 Hol1Time2=0 Hol1Time3=0 " +
                "Hol2Time1=2359 Hol2Time2=0 Hol2Time3=0 " +
                "Hol3Time1=2359 Hol3Time2=0 Hol3Time3=0");
            commands.Add("DATA DELETE holiday *");

            commands.Add("DATA DELETE ReaderWGFormat *");
            commands.Add("SET OPTIONS WGFmtWithSitecodeOn=1");

            commands.Add("DATA DELETE DefaultWGFormat *");
            commands.Add(
                "DATA UPDATE DefaultWGFormat " +
                "ID=2 CardBit=26 SiteCode=0 FormatName=Wiegand Format26 CardFormat=pccccccccccccccccccccccccp:eeeeeeeeeeeeeooooooooooooo " +
                "ID=4 CardBit=34 SiteCode=0 FormatName=Wiegand Format34 CardFormat=pccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeooooooooooooooooo " +
                "ID=6 CardBit=36 SiteCode=0 FormatName=Wiegand Format36 CardFormat=pssssssssssssssssccccccccccccccccccp:oooooooooooooooeeeeeeeeeeeeeeeeeeeee " +
                "ID=7 CardBit=37 SiteCode=0 FormatName=Wiegand Format37 CardFormat=psssssssssssssssscccccccccccccccccccp:eeeeeeeeeeeeeeeeeeboooooooooooooooooo " +
                "ID=9 CardBit=50 SiteCode=0 FormatName=Wiegand Format50 CardFormat=pssssssssssssssssccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeeeeeeeeeooooooooooooooooooooooooo " +
                "ID=10 CardBit=66 SiteCode=0 FormatName=Wiegand Format66 CardFormat=pccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeooooooooooooooooooooooooooooooooo");

            commands.Add("DATA DELETE WGFormat *");
            commands.Add(
                "DATA UPDATE WGFormat " +
                "ID=2 CardBit=26 SiteCode=0 FormatName=Wiegand Format26 CardFormat=pccccccccccccccccccccccccp:eeeeeeeeeeeeeooooooooooooo " +
                "ID=3 CardBit=26 SiteCode=0 FormatName=Wiegand Format26a CardFormat=pssssssssccccccccccccccccp:eeeeeeeeeeeeeooooooooooooo " +
                "ID=4 CardBit=34 SiteCode=0 FormatName=Wiegand Format34 CardFormat=pccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeooooooooooooooooo " +
                "ID=5 CardBit=34 SiteCode=0 FormatName=Wiegand Format34a CardFormat=pssssssssssssssssccccccccccccccccp:eeeeeeeeeeeeeeeeeooooooooooooooooo " +
                "ID=6 CardBit=36 SiteCode=0 FormatName=Wiegand Format36 CardFormat=pssssssssssssssssccccccccccccccccccp:oooooooooooooooeeeeeeeeeeeeeeeeeeeee " +
                "ID=7 CardBit=37 SiteCode=0 FormatName=Wiegand Format37 CardFormat=psssssssssssssssscccccccccccccccccccp:eeeeeeeeeeeeeeeeeeboooooooooooooooooo " +
                "ID=8 CardBit=37 SiteCode=0 FormatName=Wiegand Format37a CardFormat=pmmmmsssssssssssscccccccccccccccccccp:eeeeeeeeeeeeeeeeeeooooooooooooooooooo " +
                "ID=9 CardBit=50 SiteCode=0 FormatName=Wiegand Format50 CardFormat=pssssssssssssssssccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeeeeeeeeeooooooooooooooooooooooooo " +
                "ID=10 CardBit=66 SiteCode=0 FormatName=Wiegand Format66 CardFormat=pccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccccp:eeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeooooooooooooooooooooooooooooooooo");

            commands.Add("DATA DELETE ReaderProperty *");
            commands.Add("DATA DELETE ReaderParameters *");
            commands.Add("DATA DELETE ReaderWGFormat ReaderID=1 DevID=1");
            commands.Add("DATA DELETE ReaderWGFormat ReaderID=2 DevID=1");
            commands.Add(
                "DATA UPDATE ReaderParameters " +
                "ID=1 Name=ReaderWGFmtAutoMatch Value=1 DevID=1 " +
                "ID=1 Name=ReaderSwipCardInterval Value=2 DevID=1 " +
                "ID=1 Name=ReaderVerifyType Value=0000101000010000 DevID=1 " +
                "ID=1 Name=IsSupportInfoReveal Value=0 DevID=1 " +
                "ID=2 Name=ReaderWGFmtAutoMatch Value=1 DevID=1 " +
                "ID=2 Name=ReaderSwipCardInterval Value=2 DevID=1 " +
                "ID=2 Name=ReaderVerifyType Value=0000101000010000 DevID=1 " +
                "ID=2 Name=IsSupportInfoReveal Value=0 DevID=1");
            commands.Add(
                "DATA UPDATE ReaderProperty " +
                "ID=1 DoorID=1 Type=3 Address=1 IPAddress= Port=4376 MAC= InOut=0 Disable=0 VerifyType=0 Multicast= DevID=1 " +
                "ID=2 DoorID=1 Type=3 Address=2 IPAddress= Port=4376 MAC= InOut=1 Disable=0 VerifyType=0 Multicast= DevID=1");
            commands.Add("DATA UPDATE DevParameters ID=1 Name=IsSupportReaderEncrypt Value=0 ID=1 Name=Reader485CommType Value=1");

            return commands;
        }

        private string FormatEc16CardNumber(string cardNumber)
        {
            string formattedCard = cardNumber;
            if (SendCardInHexa)
            {
                if (!long.TryParse(cardNumber, out long rawCardNumber))
                {
                    rawCardNumber = 0;
                }
                else
                {
                    formattedCard = rawCardNumber.ToString("X");
                }
            }
            else if (InvertCardInHexa)
            {
                long rawCardNumber = long.Parse(cardNumber);
                string hexaNumber = rawCardNumber.ToString("x");
                string tempCardNumber = hexaNumber;
                string finalCardNumber = "";

                while (tempCardNumber.Length > 0)
                {
                    if (tempCardNumber.Length == 1)
                    {
                        tempCardNumber = "0" + tempCardNumber;
                    }

                    finalCardNumber += tempCardNumber.Substring(tempCardNumber.Length - 2, 2);
                    tempCardNumber = tempCardNumber.Substring(0, tempCardNumber.Length - 2);
                }

                formattedCard = finalCardNumber;
            }

            return formattedCard.ToLower();
        }

        private List<string> GetEc16SendUserDataCommands(int enrollNumber, string card, string password, string group, string startTime, string endTime, string name)
        {
            var commands = new List<string>();
            commands.Add(string.Format("DATA DELETE biodata Pin={0}\tType=1", enrollNumber));
            commands.Add(string.Format("DATA DELETE user Pin={0}", enrollNumber));
            commands.Add(string.Format("DATA DELETE extuser Pin={0}", enrollNumber));
            commands.Add(string.Format("DATA DELETE mulcarduser Pin={0}", enrollNumber));
            commands.Add(string.Format("DATA UPDATE user CardNo=\tPin={0}\tPassword={1}\tGroup={2}\tStartTime={3}\tEndTime={4}\tName={5}\tSuperAuthorize=0",
                enrollNumber,
                password,
                group,
                startTime,
                endTime,
                name));
            commands.Add(string.Format("DATA UPDATE extuser Pin={0}\tFunSwitch=0\tFirstName={1}\tLastName=", enrollNumber, name));
            commands.Add(string.Format("DATA UPDATE mulcarduser Pin={0}\tCardNo={1}\tLossCardFlag=0\tCardType=0", enrollNumber, card));
            commands.Add(string.Format("DATA DELETE SuperAuthorize Pin={0}", enrollNumber));
            return commands;
        }
    }
}
