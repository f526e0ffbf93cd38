using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Data;
using System.Threading.Tasks;
using Microsoft.ApplicationBlocks.Data;
using System.Web;
using DataLayer;
using AccessUtils;
using static AccessUtils.AccessUtils;

namespace PushServer
{
    public partial class PushServer
    {
        private void ProcessQueryData(string sHttpVersion, string sMimeType1, string strReceive, ref Socket remoteSocket, string serialNumber, DateTime dateNow)
        {
            string responseReceipt = "OK";

            if (strReceive.Contains("tablename=transaction"))
            {
                responseReceipt = "transaction=" + strReceive.Substring(strReceive.IndexOfEx("count=", 0, StringComparison.OrdinalIgnoreCase) + 6).Split('&')[0];

                string[] lines = strReceive.Split('\n');

                foreach (string line in lines)
                {
                    if (line.StartsWith("transaction"))
                    {
                        string parsedLine = line.Replace("\r", "");
                        string[] transactionParts = parsedLine.Split('\t');

                        #region parameters
                        string userId = "";
                        string attendTime = "";
                        string status1 = "0";
                        string workCode = "0";
                        string maskflag = "";
                        string temperature = "";
                        string inoutstatus = "0";
                        string cardNumber = "";
                        string eventaddr = "-1";
                        string doorid = "-1";
                        string eventcode = "-1";
                        #endregion

                        #region process each part
                        foreach (string transactionPart in transactionParts)
                        {
                            if (transactionPart.Contains("time_second="))
                            {
                                int ttime = Convert.ToInt32(transactionPart.Split('=')[1]);
                                int second = ttime % 60; ttime /= 60;
                                int minute = ttime % 60; ttime /= 60;
                                int hour = ttime % 24; ttime /= 24;
                                int day = ttime % 31 + 1; ttime /= 31;
                                int month = ttime % 12 + 1; ttime /= 12;
                                int year = ttime + 2000;
                                DateTime tDateTime = DateTime.MinValue;
                                try
                                {
                                    tDateTime = new DateTime(year, month, day, hour, minute, second);
                                }
                                catch (Exception) { }
                                attendTime = CommonDBMethods.DateTimeToString(tDateTime);
                            }
                            else if (transactionPart.Contains("pin="))
                                userId = transactionPart.Split('=')[1];
                            else if (transactionPart.Contains("workcode="))
                                workCode = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("maskflag="))
                                maskflag = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("temperature="))
                                temperature = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("inoutstatus="))
                                inoutstatus = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("cardno="))
                                cardNumber = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("eventaddr="))
                                eventaddr = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("doorid="))
                                doorid = transactionPart.Split(new char[] { '=' }, 2)[1];
                            else if (transactionPart.Contains("event="))
                                eventcode = transactionPart.Split(new char[] { '=' }, 2)[1];
                        }
                        #endregion

                        if (doorid == "-1" && eventaddr != "-1")
                            doorid = eventaddr;

                        if (userId != "" && userId != "0")
                        {
                            Task task1 = ProcessMovementAsync(serialNumber, userId, attendTime, status1, workCode, inoutstatus, cardNumber, "", "", doorid, eventcode);
                        }

                        if (temperature != "" && temperature != "255")
                        {
                            ProcessTemperature(serialNumber, userId, attendTime, maskflag, temperature);
                        }
                    }
                }
            }
            else if (strReceive.Contains("tablename=user"))
            {
                responseReceipt = "user=" + strReceive.Substring(strReceive.IndexOfEx("count=", 0, StringComparison.OrdinalIgnoreCase) + 6).Split('&')[0];

                DataTable deviceData = dictionaryDeviceInformation[serialNumber];

                if (deviceData != null && deviceData.Rows.Count > 0)
                {
                    string idDevices = deviceData.Rows[0]["idDevices"].ToString();
                    string[] lines = strReceive.Split('\n');

                    foreach (string line in lines)
                    {
                        if (line.Contains("uid=") && line.Contains("pin="))
                        {
                            string parsedLine = line.Replace("\r", "");
                            string[] userParts = parsedLine.Split('\t');

                            string userId = "";
                            string name = "0";
                            string password = "";
                            string cardNumber = "";
                            int privilege = 0;

                            foreach (string userPart in userParts)
                            {
                                if (userPart.Contains("pin="))
                                    userId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("cardno="))
                                    cardNumber = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("password="))
                                    password = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("name="))
                                    name = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("privilege="))
                                    privilege = Convert.ToInt32(userPart.Split(new char[] { '=' }, 2)[1]);
                            }

                            if (userId != "")
                            {
                                ProcessUser(serialNumber, userId, name, password, cardNumber, idDevices, privilege, true);
                            }
                        }
                    }
                }
            }
            else if (strReceive.Contains("tablename=biodata"))
            {
                string countNumber = strReceive.Substring(strReceive.IndexOfEx("count=", 0, StringComparison.OrdinalIgnoreCase) + 6).Split('&')[0];
                responseReceipt = "biodata=" + countNumber;
                int countLines = 0;

                DataTable deviceData = dictionaryDeviceInformation[serialNumber];

                if (deviceData != null && deviceData.Rows.Count > 0)
                {

                    string[] lines = strReceive.Split('\n');

                    foreach (string line in lines)
                    {
                        if (line.Contains("biodata") && line.Contains("pin="))
                        {
                            countLines++;

                            string parsedLine = line.Replace("\r", "");
                            string[] userParts = parsedLine.Split('\t');

                            string userId = "";
                            string fingerId = "0";
                            string type = "";
                            string tempTemplate = "";

                            int majorVer = 58;
                            int minorVer = 8;

                            foreach (string userPart in userParts)
                            {
                                if (userPart.Contains("pin="))
                                    userId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("index="))
                                    fingerId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("tmp="))
                                    tempTemplate = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("type="))
                                    type = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("majorver="))
                                    majorVer = Convert.ToInt32(userPart.Split(new char[] { '=' }, 2)[1]);
                                else if (userPart.Contains("minorver="))
                                    minorVer = Convert.ToInt32(userPart.Split(new char[] { '=' }, 2)[1]);
                            }

                            if (type == "0" || type == "1")
                            {
                                ProcessEmployeeFingerPrint(serialNumber, userId, fingerId, tempTemplate, true);
                            }
                            else if (type == "2")
                            {
                                ProcessEmployeeFace(serialNumber, userId, tempTemplate, Convert.ToInt32(fingerId), true);
                            }
                            else if (type == "3")
                            {
                                continue;
                            }
                            else if (type == "4")
                            {
                                continue;
                            }
                            else if (type == "5")
                            {
                                continue;
                            }
                            else if (type == "6")
                            {
                                continue;
                            }
                            else if (type == "7")
                            {
                                continue;
                            }
                            else if (type == "8")
                            {
                                ProcessEmployeePalm(serialNumber, userId, tempTemplate, Convert.ToInt32(fingerId), true);
                            }
                            else if (type == "9")
                            {
                                ProcessEmployeeFaceVisibleLight(serialNumber, userId, tempTemplate, Convert.ToInt32(fingerId), majorVer, minorVer, true);
                            }
                        }
                    }
                }
                LogPush.Debug(string.Format("{0}: count header: {1}, count lines: {2}, response: {3}", serialNumber, countNumber, countLines, responseReceipt));
            }
            else if (strReceive.Contains("tablename=biophoto"))
            {
                responseReceipt = "biophoto=" + strReceive.Substring(strReceive.IndexOfEx("count=", 0, StringComparison.OrdinalIgnoreCase) + 6).Split('&')[0];

                LogPush.Debug(serialNumber + ": response: " + responseReceipt);

                DataTable deviceData = dictionaryDeviceInformation[serialNumber];

                if (deviceData != null && deviceData.Rows.Count > 0)
                {
                    string[] lines = strReceive.Split('\n');
                    foreach (string line in lines)
                    {
                        if (line.Contains("biophoto") && line.Contains("pin="))
                        {
                            string parsedLine = line.Replace("\r", "");
                            string[] userParts = parsedLine.Split('\t');

                            string userId = "";
                            string fileName = "";
                            string type = "";
                            string size = "";
                            string photoData = "";

                            foreach (string userPart in userParts)
                            {
                                if (userPart.Contains("pin="))
                                    userId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("filename="))
                                    fileName = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("type="))
                                    type = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("size="))
                                    size = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("content="))
                                    photoData = userPart.Split(new char[] { '=' }, 2)[1];
                            }

                            ProcessEmployeeBioPhoto(serialNumber, userId, fileName, type, size, photoData, true);
                        }
                    }
                }
            }
            else if (strReceive.Contains("tablename=templatev10")) // fingerprint templates
            {
                string countNumber = strReceive.Substring(strReceive.IndexOfEx("count=", 0, StringComparison.OrdinalIgnoreCase) + 6).Split('&')[0];
                responseReceipt = "templatev10=" + countNumber;
                int countLines = 0;

                DataTable deviceData = dictionaryDeviceInformation[serialNumber];

                if (deviceData != null && deviceData.Rows.Count > 0)
                {
                    string[] lines = strReceive.Split('\n');

                    foreach (string line in lines)
                    {
                        if (line.Contains("templatev10") && line.Contains("pin="))
                        {
                            countLines++;

                            string parsedLine = line.Replace("\r", "");
                            string[] userParts = parsedLine.Split('\t');

                            string userId = "";
                            string fingerId = "0";
                            string tempTemplate = "";

                            foreach (string userPart in userParts)
                            {
                                if (userPart.Contains("pin="))
                                    userId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("fingerid="))
                                    fingerId = userPart.Split(new char[] { '=' }, 2)[1];
                                else if (userPart.Contains("template="))
                                    tempTemplate = userPart.Split(new char[] { '=' }, 2)[1];
                            }

                            ProcessEmployeeFingerPrint(serialNumber, userId, fingerId, tempTemplate, true);
                        }
                    }
                }

                LogPush.Debug(string.Format("{0}: count header: {1}, count lines: {2}, response: {3}", serialNumber, countNumber, countLines, responseReceipt));
            }

            byte[] bSendData = Encoding.GetEncoding("gb2312").GetBytes(responseReceipt);
            int iTotBytes = bSendData.Length;

            SendHeader(serialNumber, sHttpVersion, sMimeType1, iTotBytes, " 200 OK", dateNow, ref remoteSocket);
            SendToBrowser(serialNumber, bSendData, ref remoteSocket);

            remoteSocket.Close();
        }

        private string GetDateFormated(DateTime dateNow)
        {
            string day = (dateNow.DayOfWeek.ToString()).Remove(3);
            string month = (dateNow.Month).ToString();

            switch (month)
            {
                case "1":
                    month = "Jan";
                    break;
                case "2":
                    month = "Feb";
                    break;
                case "3":
                    month = "Mar";
                    break;
                case "4":
                    month = "Apr";
                    break;
                case "5":
                    month = "May";
                    break;
                case "6":
                    month = "Jun";
                    break;
                case "7":
                    month = "Jul";
                    break;
                case "8":
                    month = "Aug";
                    break;
                case "9":
                    month = "Sep";
                    break;
                case "10":
                    month = "Oct";
                    break;
                case "11":
                    month = "Nov";
                    break;
                case "12":
                    month = "Dec";
                    break;
            }

            string hour = (dateNow.Hour).ToString();
            string minute = (dateNow.Minute).ToString();
            string sec = (dateNow.Second).ToString();
            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }

            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }

            if (sec.Length == 1)
            {
                sec = "0" + sec;
            }

            return "Date: " + day + ", " + dateNow.Day + " " + month + " " + dateNow.Year + " " + hour + ":" + minute + ":" + sec + " GMT";
        }

        private void WaitForPostData()
        {
            Thread.Sleep(this.timeSleep);
        }

        public void SendHeader(string serialNumber, string sHttpVersion, string sMIMEHeader, int iTotBytes, string sStatusCode, DateTime dateNow, ref Socket mySocket)
        {
            string sBuffer = null;
            if (sMIMEHeader.Length == 0)
            {
                sMIMEHeader = "text/html";  // Default Mime Type is text/html
            }

            sBuffer = sBuffer + sHttpVersion + sStatusCode + "\r\n";
            sBuffer = sBuffer + "Server: cx1193719-b\r\n";
            sBuffer = sBuffer + "Content-Type: " + sMIMEHeader + "\r\n";
            sBuffer = sBuffer + "Accept-Ranges: bytes\r\n";
            sBuffer = sBuffer + GetDateFormated(dateNow) + "\r\n";
            sBuffer = sBuffer + "Content-Length: " + iTotBytes + "\r\n\r\n";

            byte[] bSendData = Encoding.GetEncoding("gb2312").GetBytes(sBuffer);
            SendToBrowser(serialNumber, bSendData, ref mySocket);
        }

        public void SendToBrowser(string serialNumber, byte[] bSendData, ref Socket mySocket)
        {
            int numBytes = 0;
            try
            {
                if (mySocket.Connected)
                {
                    if ((numBytes = mySocket.Send(bSendData, bSendData.Length, SocketFlags.None)) == -1)
                        LogPush.Debug("Socket Error: Cannot Send Packet");
                }
                else
                    LogPush.Debug("Link Failed...");
            }
            catch (Exception ex)
            {
                LogPush.Error(string.Concat("SendToBrowser error ", serialNumber, ": ", ex.Message), ex);
            }
        }

        public void getnumber(string sBuffer, ref string numberstr)
        {
            try
            {
                numberstr = "";
                for (int i = 0; i < sBuffer.Length; i++)
                {
                    if ((sBuffer[i] > '/') && (sBuffer[i] < ':'))
                        numberstr += sBuffer[i];
                    else
                        break;
                }
            }
            catch (Exception ex)
            {
                LogPush.Debug("Error in getnumber: " + ex.Message, ex);
            }
        }

        public void getnumberWithChars(string sBuffer, ref string numberstr)
        {
            try
            {
                numberstr = "";
                for (int i = 0; i < sBuffer.Length; i++)
                {
                    if ((sBuffer[i] != '&') && (sBuffer[i] != ' '))
                        numberstr += sBuffer[i];
                    else
                        break;
                }
            }
            catch (Exception ex)
            {
                LogPush.Debug("Error in getnumber: " + ex.Message, ex);
            }
        }
    }
}
