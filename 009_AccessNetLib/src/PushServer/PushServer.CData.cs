using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using System.Web;
using AccessUtils;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PushServer
{
    public partial class PushServer
    {
        private void cdataProcess(
            string sHttpVersion,
            string sMimeType1,
            string strReceive,
            ref Socket remoteSocket,
            string serialNumber,
            bool pushVersionEqualOrGreaterTo3,
            DateTime dateNow,
            string timezone)
        {
            int contentLength = 0;
            if (strReceive.ToLower().Substring(0, 3) == "get")
            {
                string cmdString;
                if (pushVersionEqualOrGreaterTo3)
                {
                    try
                    {
                        if (strReceive.Contains("pushver"))
                        {
                            string versionString = strReceive.Substring(strReceive.IndexOfEx("pushver=", 0, StringComparison.OrdinalIgnoreCase) + "pushver=".Length).Split('&')[0].Split(' ')[0];
                            if (int.TryParse(versionString.Split('.')[0].Replace("EU", ""), out _))
                            {
                                this.dictionaryDeviceVersion[serialNumber] = versionString;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": Error update push server: " + e.Message), e);
                    }
                    cmdString = "OK";
                }
                else
                {
                    int syncTime = 30;
                    if (strReceive.ToLower().Contains("type=time"))
                    {
                        cmdString = "Time=" + dateNow.ToString("yyyy-MM-dd") + "T" + dateNow.ToString("HH:mm:ss") + timezone;
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": type=time: " + cmdString));
                    }
                    else
                    {
                        string deviceNumber = "";
                        string errorDelay = "30";
                        string delay = "60";
                        string transTimes = "01:00;";
                        string transInterval = "1";
                        string transFlag = "100111111101";
                        string realtime = "1";
                        string encrypt = "0";
                        string sn = strReceive.Substring(strReceive.IndexOfEx("sn=", 0, StringComparison.OrdinalIgnoreCase) + "sn=".Length);
                        getnumberWithChars(sn, ref deviceNumber);
                        string stimeout = "60";
                        cmdString = "GET OPTION FROM:" + deviceNumber + "\r\nErrorDelay=" + errorDelay + "\r\nDelay=" + delay + "\r\nTransTimes=" + transTimes + "\r\nTransInterval=" + transInterval + "\r\nTransFlag=" + transFlag + "\r\nRealtime=" + realtime + "\r\nEncrypt=" + encrypt + "\r\nTimeZone=" + timezone + "\r\nTimeout=" + stimeout + "\r\nSyncTime=" + syncTime.ToString() + "\r\n";
                    }
                }
                AccessUtils.AccessUtils.LogPush.Debug((object)("send (cdata get) to " + serialNumber + " cmdstring: " + cmdString));
                byte[] getBytes = Encoding.GetEncoding("gb2312").GetBytes(cmdString);
                contentLength = getBytes.Length;
                this.SendHeader(serialNumber, sHttpVersion, sMimeType1, contentLength, " 200 OK", dateNow, ref remoteSocket);
                this.SendToBrowser(serialNumber, getBytes, ref remoteSocket);
                remoteSocket.Close();
            }
            else if (strReceive.ToLower().Substring(0, 4) == "post")
            {
                string reply = "OK";
                if (pushVersionEqualOrGreaterTo3)
                {
                    if (strReceive.ToLower().Contains("table=rtlog"))
                    {
                        string[] rtlogLines = strReceive.Split('\n');
                        foreach (string rtlogLine in rtlogLines)
                        {
                            if (rtlogLine.ToLower().Contains("time=") && rtlogLine.ToLower().Contains("pin="))
                            {
                                string cleanLine = rtlogLine.Replace("\r", "");
                                string[] fields = cleanLine.Split('\t');
                                string PIN = "";
                                string time = "";
                                string VerifyType = "0";
                                string WorkCode = "0";
                                string MaskFlag = "";
                                string Temperature = "";
                                string EventType = "0";
                                string CardNumber = "0";
                                string EventAddress = "-1";
                                string DoorId = "-1";
                                string EventCode = "-1";
                                foreach (string field in fields)
                                {
                                    if (field.ToLower().Contains("time="))
                                    {
                                        time = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("pin="))
                                    {
                                        PIN = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("verifytype="))
                                    {
                                        VerifyType = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("workcode="))
                                    {
                                        WorkCode = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("maskflag="))
                                    {
                                        MaskFlag = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("temperature="))
                                    {
                                        Temperature = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("inoutstatus="))
                                    {
                                        EventType = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.Contains("cardno="))
                                    {
                                        CardNumber = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.Contains("eventaddr="))
                                    {
                                        EventAddress = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.Contains("doorid="))
                                    {
                                        DoorId = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.Contains("event="))
                                    {
                                        EventCode = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                }

                                if (DoorId == "-1" && EventAddress != "-1")
                                    DoorId = EventAddress;

                                if (PIN != "" && PIN != "0")
                                {
                                    this.ProcessMovementAsync(serialNumber, PIN, time, VerifyType, WorkCode, EventType, CardNumber, "", "", DoorId, EventCode);
                                }
                                else if (CardNumber != "0")
                                {
                                    if (OnPushEvent != null)
                                    {
                                        if (CardNumber != "" && CardNumber != "0")
                                        {
                                            DataTable dataTable = this.dictionaryDeviceInformation[serialNumber];
                                            if (dataTable != null && dataTable.Rows.Count > 0)
                                            {
                                                string deviceIdInCloud = "";
                                                if (this.UseCloud)
                                                {
                                                    if (this.devicesClientId.ContainsKey((object)serialNumber))
                                                    {
                                                        deviceIdInCloud = this.devicesClientId[(object)serialNumber].ToString();
                                                    }
                                                    else
                                                    {
                                                        deviceIdInCloud = "-1";
                                                    }
                                                }
                                                if (deviceIdInCloud != "-1")
                                                {
                                                    OnPushEvent((object)this, new PushEventArgs(serialNumber, dataTable.Rows[0]["idDevices"].ToString(), "-1", Convert.ToDateTime(time), Convert.ToInt32(EventType), CardNumber, deviceIdInCloud));
                                                }
                                            }
                                        }
                                    }
                                }

                                if (Temperature != "" && Temperature != "255")
                                {
                                    this.ProcessTemperature(serialNumber, PIN, time, MaskFlag, Temperature);
                                }
                            }
                        }
                    }
                    else if (!strReceive.ToLower().Contains("table=rtstate"))
                    {
                        if (strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=user") || strReceive.ToLower().Contains("table=user"))
                        {
                            DataTable dataTable = this.dictionaryDeviceInformation[serialNumber];
                            if (dataTable != null && dataTable.Rows.Count > 0)
                            {
                                string deviceID = dataTable.Rows[0]["idDevices"].ToString();
                                string[] userLines = strReceive.Split('\n');
                                foreach (string userLine in userLines)
                                {
                                    if (userLine.ToLower().Contains("uid=") && userLine.ToLower().Contains("pin="))
                                    {
                                        string cleanLine = userLine.Replace("\r", "");
                                        string[] fields = cleanLine.Split('\t');
                                        string PIN = "";
                                        string Name = "0";
                                        string Password = "";
                                        string CardNumber = "";
                                        int AccessGroup = 0;
                                        foreach (string field in fields)
                                        {
                                            if (field.ToLower().Contains("pin="))
                                            {
                                                PIN = field.Split(new char[] { '=' }, 2)[1];
                                            }
                                            else if (field.ToLower().Contains("cardno="))
                                            {
                                                CardNumber = field.Split(new char[] { '=' }, 2)[1];
                                            }
                                            else if (field.ToLower().Contains("password="))
                                            {
                                                Password = field.Split(new char[] { '=' }, 2)[1];
                                            }
                                            else if (field.ToLower().Contains("name="))
                                            {
                                                Name = field.Split(new char[] { '=' }, 2)[1];
                                            }
                                            else if (field.ToLower().Contains("privilege="))
                                            {
                                                AccessGroup = Convert.ToInt32(field.Split(new char[] { '=' }, 2)[1]);
                                            }
                                        }

                                        if (PIN != "")
                                        {
                                            this.ProcessUser(serialNumber, PIN, Name, Password, CardNumber, deviceID, AccessGroup, false);
                                        }
                                    }
                                }
                            }
                        }
                        else if (strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=extuser") || strReceive.ToLower().Contains("table=extuser"))
                        {
                            string[] extUserLines = strReceive.Split('\n');
                            foreach (string extUserLine in extUserLines)
                            {
                                if (extUserLine.ToLower().Contains("uid=") && extUserLine.ToLower().Contains("pin="))
                                {
                                    string cleanLine = extUserLine.Replace("\r", "");
                                    string[] fields = cleanLine.Split('\t');
                                    string PIN = "";
                                    string FirstName = "0";
                                    string LastName = "";
                                    string Password = "";
                                    foreach (string field in fields)
                                    {
                                        if (field.ToLower().Contains("pin="))
                                        {
                                            PIN = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("firstname="))
                                        {
                                            FirstName = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("lastname="))
                                        {
                                            LastName = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("password="))
                                        {
                                            Password = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                    }

                                    if (PIN != "")
                                    {
                                        string name = (FirstName + " " + LastName).Trim();
                                        this.ProcessExtUser(serialNumber, PIN, name, Password);
                                    }
                                }
                            }
                        }
                        else if (strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=identitycard") || strReceive.ToLower().Contains("table=identitycard"))
                        {
                            string[] identityCardLines = strReceive.Split('\n');
                            foreach (string identityCardLine in identityCardLines)
                            {
                                if (!identityCardLine.ToLower().Contains("pin="))
                                {
                                    continue;
                                }
                                string cleanLine = identityCardLine.Replace("\r", "");
                                string[] fields = cleanLine.Split('\t');
                                string PIN = "";
                                string IDCard = "";
                                foreach (string field in fields)
                                {
                                    if (field.ToLower().Contains("pin="))
                                    {
                                        PIN = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                    else if (field.ToLower().Contains("cardno=") || field.ToLower().Contains("cardnumber=") || field.ToLower().Contains("card=") || field.ToLower().Contains("idcard="))
                                    {
                                        IDCard = field.Split(new char[] { '=' }, 2)[1];
                                    }
                                }

                                if (PIN != "" && IDCard != "")
                                {
                                    this.ProcessIdentityCard(serialNumber, PIN, IDCard, false);
                                }
                            }
                        }
                        else if (strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=templatev10") || strReceive.ToLower().Contains("table=templatev10"))
                        {
                            string[] templateLines = strReceive.Split('\n');
                            foreach (string templateLine in templateLines)
                            {
                                if (templateLine.ToLower().Contains("templatev10") && templateLine.ToLower().Contains("pin="))
                                {
                                    string cleanLine = templateLine.Replace("\r", "");
                                    string[] fields = cleanLine.Split('\t');
                                    string PIN = "";
                                    string FingerId = "0";
                                    string Template = "";
                                    foreach (string field in fields)
                                    {
                                        if (field.ToLower().Contains("pin="))
                                        {
                                            PIN = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("fingerid="))
                                        {
                                            FingerId = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("template="))
                                        {
                                            Template = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                    }

                                    this.ProcessEmployeeFingerPrint(serialNumber, PIN, FingerId, Template, false);
                                }
                            }
                        }
                        else if (strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=biophoto") || strReceive.ToLower().Contains("table=biophoto"))
                        {
                            string bioPhotoReply = "biophoto=" + System.Text.RegularExpressions.Regex.Matches(strReceive, "pin=").Count.ToString();
                            string[] bioPhotoLines = strReceive.Split('\n');
                            foreach (string bioPhotoLine in bioPhotoLines)
                            {
                                if (bioPhotoLine.ToLower().Contains("biophoto") && bioPhotoLine.ToLower().Contains("pin="))
                                {
                                    string cleanLine = bioPhotoLine.Replace("\r", "");
                                    string[] fields = cleanLine.Split('\t');
                                    string PIN = "";
                                    string FileName = "";
                                    string Type = "";
                                    string Size = "";
                                    string Content = "";
                                    foreach (string field in fields)
                                    {
                                        if (field.ToLower().Contains("pin="))
                                        {
                                            PIN = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("filename="))
                                        {
                                            FileName = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("type="))
                                        {
                                            Type = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("size="))
                                        {
                                            Size = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                        else if (field.ToLower().Contains("content="))
                                        {
                                            Content = field.Split(new char[] { '=' }, 2)[1];
                                        }
                                    }

                                    this.ProcessEmployeeBioPhoto(serialNumber, PIN, FileName, Type, Size, Content, false);
                                }
                            }

                            byte[] bioPhotoBytes = Encoding.GetEncoding("gb2312").GetBytes(bioPhotoReply);
                            contentLength = bioPhotoBytes.Length;
                            this.SendHeader(serialNumber, sHttpVersion, sMimeType1, contentLength, " 200 OK", dateNow, ref remoteSocket);
                            this.SendToBrowser(serialNumber, bioPhotoBytes, ref remoteSocket);
                            remoteSocket.Close();
                            return;
                        }
                        else
                        {
                            bool isAttPhoto = strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=attphoto") || strReceive.ToLower().Contains("table=attphoto");
                            bool isUserPic = strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=userpic") || strReceive.ToLower().Contains("table=userpic");
                            bool isBiodata = strReceive.ToLower().Contains("table=tabledata") && strReceive.ToLower().Contains("tablename=biodata") || strReceive.ToLower().Contains("table=biodata");
                            if (!isAttPhoto && !isUserPic && isBiodata)
                            {
                                this.handleBiodataTable(serialNumber, strReceive);
                            }
                        }
                    }
                }
                else
                {
                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("OPERLOG", 1, StringComparison.OrdinalIgnoreCase) < 0
                        && strReceive.IndexOfEx("ATTLOG", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("OPLOG", 1, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": attlog"));
                        this.attlog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("OPERLOG", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": oplog"));
                        this.oplog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("FINGERTMP", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": enfplog 1"));
                        this.enfplog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("FACE", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": enfacelog 1"));
                        this.enfacelog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("FP", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": enfplog 2"));
                        this.enfplog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("USERINFO", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": usinlog 1"));
                        this.usinlog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("USER", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("Name", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": usinlog 2"));
                        this.usinlog(strReceive, serialNumber);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("BIODATA", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": table biodata"));
                        this.handleBiodataTable(serialNumber, strReceive);
                    }

                    if (strReceive.IndexOfEx("Stamp", 1, StringComparison.OrdinalIgnoreCase) > 0
                        && strReceive.IndexOfEx("BIOPHOTO", 1, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": table BIOPHOTO"));
                        this.handleBiophotoTable(serialNumber, strReceive);
                    }
                }

                AccessUtils.AccessUtils.LogPush.Debug((object)("send (cdata post) to " + serialNumber + " cmdstring: " + reply));
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                contentLength = bytes.Length;
                this.SendHeader(serialNumber, sHttpVersion, sMimeType1, contentLength, " 200 OK", dateNow, ref remoteSocket);
                this.SendToBrowser(serialNumber, bytes, ref remoteSocket);
                remoteSocket.Close();
            }
        }

        private void handleBiodataTable(string serialNumber, string strReceive)
        {
            string[] lines = strReceive.Split('\n');
            foreach (string line in lines)
            {
                if (line.ToLower().Contains("biodata") && line.ToLower().Contains("pin="))
                {
                    string cleanLine = line.Replace("\r", "");
                    string[] fields = cleanLine.Split('\t');
                    string PIN = "";
                    string FingerId = "0";
                    string Type = "";
                    string Template = "";
                    int majorVer = 58;
                    int minorVer = 8;
                    foreach (string field in fields)
                    {
                        if (field.ToLower().Contains("pin="))
                        {
                            PIN = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("index="))
                        {
                            FingerId = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("tmp="))
                        {
                            Template = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("type="))
                        {
                            Type = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("majorver="))
                        {
                            majorVer = Convert.ToInt32(field.Split(new char[] { '=' }, 2)[1]);
                        }
                        else if (field.ToLower().Contains("minorver="))
                        {
                            minorVer = Convert.ToInt32(field.Split(new char[] { '=' }, 2)[1]);
                        }
                    }

                    if (Type == "0" || Type == "1")
                    {
                        this.ProcessEmployeeFingerPrint(serialNumber, PIN, FingerId, Template, false);
                    }
                    else if (Type == "2")
                    {
                        this.ProcessEmployeeFace(serialNumber, PIN, Template, Convert.ToInt32(FingerId), false);
                    }
                    else if (Type != "3")
                    {
                        if (Type != "4")
                        {
                            if (Type != "5")
                            {
                                if (Type != "6")
                                {
                                    if (Type != "7")
                                    {
                                        if (Type == "8")
                                        {
                                            this.ProcessEmployeePalm(serialNumber, PIN, Template, Convert.ToInt32(FingerId), false);
                                        }
                                        else if (Type == "9")
                                            this.ProcessEmployeeFaceVisibleLight(serialNumber, PIN, Template, Convert.ToInt32(FingerId), majorVer, minorVer, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void handleBiophotoTable(string serialNumber, string strReceive)
        {
            string[] lines = strReceive.Split('\n');
            foreach (string line in lines)
            {
                if (line.ToLower().Contains("biophoto") && line.ToLower().Contains("pin="))
                {
                    string cleanLine = line.Replace("\r", "");
                    string[] fields = cleanLine.Split('\t');
                    string PIN = "";
                    string FileName = "";
                    string Type = "";
                    string Size = "";
                    string Content = "";
                    foreach (string field in fields)
                    {
                        if (field.ToLower().Contains("pin="))
                        {
                            PIN = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("filename="))
                        {
                            FileName = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("type="))
                        {
                            Type = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("size="))
                        {
                            Size = field.Split(new char[] { '=' }, 2)[1];
                        }
                        else if (field.ToLower().Contains("content="))
                        {
                            Content = field.Split(new char[] { '=' }, 2)[1];
                        }
                    }

                    this.ProcessEmployeeBioPhoto(serialNumber, PIN, FileName, Type, Size, Content, false);
                }
            }
        }

        private void attlog(string sBuffer, string serialNumber)
        {
            try
            {
                string empId = "";
                string time = "";
                string status1 = "";
                string status2 = "";
                string Workcode = "";
                string Reserved = "0";
                string[] lines = sBuffer.Split('\n');
                string[] firstLineParts = lines[0].Split('&');
                string[] urlParts = firstLineParts[0].Split('?');
                string[] keyValue = urlParts[1].Split('=');
                Workcode = keyValue[1];
                if (lines.Length > 8)
                {
                    for (int index = 7; index < lines.Length - 1; ++index)
                    {
                        string[] fields = lines[index].Split('\t');
                        if (fields.Length > 3)
                        {
                            empId = fields[0];
                            time = fields[1];
                            status1 = fields[2];
                            status2 = fields[3];
                            Reserved = "0";
                            if (fields.Length > 4)
                                Reserved = fields[4];
                            string MaskFlag = "0";
                            string Temperature = "0";
                            if (fields.Length > 8)
                            {
                                Temperature = fields[7];
                                MaskFlag = fields[8];
                            }
                            
                            if (empId != "0")
                            {
                                this.ProcessMovementAsync(serialNumber, empId, time, status2, Reserved, status1, "", MaskFlag, Temperature, "-1", "0");
                            }
                        }
                    }
                }
                else
                {
                    AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": message does not have size"));
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.LogPush.Debug((object)(serialNumber + ": Error add log: " + ex.Message), ex);
            }
        }

        public async System.Threading.Tasks.Task<bool> LoginAndTestConnectionAsync(string pEmail, string pPassword)
        {
            string encodedPassword = HttpUtility.UrlEncode(pPassword);

            string email = pEmail;
            AccessUtils.AccessUtils.Log.Debug("fleet.track integration Email: " + email);
            string URL_Login = String.Format(URL_CloudFleet + "api/login?email={0}&password={1}", HttpUtility.UrlEncode(email), encodedPassword);
            var content = new StringContent(JsonConvert.SerializeObject(new { email, password = encodedPassword }));
            HttpResponseMessage response = await client.PostAsync(URL_Login, content).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                string result = await response.Content.ReadAsStringAsync();
                LoginCloudFleet = JsonConvert.DeserializeObject<Login>(result);

                cloudFleetToken = LoginCloudFleet.user_api_hash;
                return true;
            }
            else
            {
                return response.IsSuccessStatusCode;
            }
        }
    }
}
