using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Web.UI.WebControls;
using DataLayer;
using System.Data.SqlClient;
using System.Net.Http;
using System.Configuration;
using System.Security.AccessControl;
using static AccessUtils.AccessUtils;

namespace PushServer
{
    public partial class PushServer
    {
        #region Process received

        private void ProcessEmployeeFingerPrint(string serialNumber, string pin, string fid, string template, bool isQuery)
        {
            try
            {
                var dtEmployee = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin); //2.8.86
                if (dtEmployee != null && dtEmployee.Rows.Count == 0)
                {
                    dtEmployee = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin); //2.8.25
                }
                if (dtEmployee != null && dtEmployee.Rows.Count == 0)
                {
                    //4.7.21 - Add new user if don't exists
                    LogPush.Debug(serialNumber + ": user does not exist, insert to apply fingerprint");
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmployee = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin);
                }

                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    var idEmployee = dtEmployee.Rows[0]["idEmployees"].ToString();

                    var fidParsed = -1;
                    if (!Int32.TryParse(fid, out fidParsed))
                    {
                        fidParsed = -1;
                    }
                    var dtFingerPrint = dictionaryDeviceDatabase[serialNumber].GetEmployeeFingerPrint(idEmployee, fidParsed, true);
                    if (dtFingerPrint == null || dtFingerPrint.Rows.Count == 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].AddFingerPrint(idEmployee, Convert.ToInt32(fid), template, true, 0, "9db46876-3e0e-4546-9180-c02a9e4c9180", new byte[0]);
                    }
                    else
                    {
                        //Update for lite and pro
                        dictionaryDeviceDatabase[serialNumber].UpdateFingerPrint(dtFingerPrint.Rows[0]["idFingerPrint"].ToString(), fidParsed, template);
                    }

                    //Update usersInDeviceFlags
                    UpsertUsersInDeviceFlags(serialNumber, idEmployee, pin, hasFingerPrint: 1, enable: 1);
                    if(!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0); //5.1.8
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("ProcessEmployeeFingerPrint: " + ex.Message, ex);
            }
        }
        #endregion

        private void getrequestProcess(string sHttpVersion, string sMimeType1, ref Socket remoteSocket, string serialNumber, bool pushVersionEqualOrGreaterTo3, DateTime dateNow)
        {
            int send = 0;
            string sBuffer = "";

            #region 4.7.0 - Reconfigure devices from sepecific ip
            if (sBuffer == "" && devicesToReconfigure.Contains(serialNumber) && !string.IsNullOrEmpty(ipToSet) && !string.IsNullOrEmpty(portToSet))
            {
                sBuffer += FormatToCommand(399, "SET OPTIONS WebServerIP=" + ipToSet + ",WebServerPort=" + portToSet);
                _commandSendToDevice.Add(399+":");

                sBuffer += FormatToCommand(223, "CONTROL DEVICE 03000000");
                _commandSendToDevice.Add(223 + ":");

                LogPush.Debug("send to " + serialNumber + " cmdstring: " + sBuffer);

                // Convert the reply to an array of bytes
                byte[] bSendData = Encoding.GetEncoding("gb2312").GetBytes(sBuffer);
                send = bSendData.Length;

                // Send data to ZK device (with http header)
                SendHeader(serialNumber, sHttpVersion, sMimeType1, send, " 200 OK", dateNow, ref remoteSocket);
                SendToBrowser(serialNumber, bSendData, ref remoteSocket);

                //Shutdown and Close Socket connection
                remoteSocket.Close();
                sBuffer = "";
            }
            #endregion
            else
            {

                #region Set request to zkdevice

                #region process dictionaryDeviceInformation
                //get dictionaryDeviceInformation
                bool sendRequestCommand = false;
                bool deleteAttLogAfterImport = false;
                var dtDevicesInformation = dictionaryDeviceInformation[serialNumber];
                var type_vp_tcp_ip = "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";
                if (dtDevicesInformation != null && dtDevicesInformation.Rows.Count > 0)
                {
                    type_vp_tcp_ip = dtDevicesInformation.Rows[0]["type"].ToString();
                }
                if (dictionaryDeviceInformation.ContainsKey(serialNumber))
                {
                    //4.7.9.3 - Update device updateat to send again all movements
                    dtDevicesInformation = dictionaryDeviceInformation[serialNumber];
                    if (dtDevicesInformation != null && dtDevicesInformation.Rows.Count > 0)
                    {
                        deleteAttLogAfterImport = Convert.ToBoolean(dtDevicesInformation.Rows[0]["deleteMovimentsAfterImport"]);
                        //update request time
                        if (dtDevicesInformation.Rows[0]["updatedAt"].ToString() == "")
                        {
                            dictionaryDeviceDatabase[serialNumber].UpdateDevicesUpdateAt(serialNumber);

                            sendRequestCommand = true;
                            var dtDevicesInformationUpdated = dictionaryDeviceDatabase[serialNumber].GetDevicesBySerialNumber(serialNumber);
                            if (dtDevicesInformationUpdated != null && dtDevicesInformationUpdated.Rows.Count > 0)
                            {
                                LogPush.Debug("Add device information for device: " + serialNumber);
                                dictionaryDeviceInformation[serialNumber] = dtDevicesInformationUpdated;
                            }
                        }
                        else if (Convert.ToDateTime(dtDevicesInformation.Rows[0]["updatedAt"]).Date < DateTime.Now.Date)
                        {

                            dictionaryDeviceDatabase[serialNumber].UpdateDevicesUpdateAt(serialNumber);
                            sendRequestCommand = true;
                            var dtDevicesInformationUpdated = dictionaryDeviceDatabase[serialNumber].GetDevicesBySerialNumber(serialNumber);
                            if (dtDevicesInformationUpdated != null && dtDevicesInformationUpdated.Rows.Count > 0)
                            {
                                LogPush.Debug("Add device information for device: " + serialNumber);
                                dictionaryDeviceInformation[serialNumber] = dtDevicesInformationUpdated;
                            }
                        }
                    }
                }
                #endregion

                #region reboot device
                var rebootRequest = false;
                
                if (this.rebootTime != "")
                {
                    var sTime = rebootTime;
                    if (sTime.Contains(DateTime.Now.ToString("HH:mm")) && serialNumberDevice.Contains(serialNumber))
                    {
                        try
                        {
                            var command = GetRebootCommand(pushVersionEqualOrGreaterTo3);
                            _commandCount++;
                            sBuffer += FormatToCommand(_commandCount, command);
                            rebootRequest = true;
                        }
                        catch (Exception ex)
                        {
                            LogPush.Error("getrequest: " + ex.Message, ex);
                        }
                    }
                }

                #endregion

                if (!rebootRequest) //2.7.9 - with reboot time, don't need to import logs, is in importLogs.exe
                {
                    if (sendRequestCommand)
                    {
                        try
                        {
                            var command = GetAttLogCommand(pushVersionEqualOrGreaterTo3);
                            _commandCount++;
                            sBuffer += FormatToCommand(_commandCount,command);

                            if (deleteAttLogAfterImport)
                            {
                                if (!dictionaryDeviceDeleteLogs.ContainsKey(serialNumber))
                                {
                                    dictionaryDeviceDeleteLogs.Add(serialNumber, DateTime.Now);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogPush.Error("getrequest: " + ex.Message, ex);
                        }
                    }
                    else
                    {
                        #region Process commands
                        //3.5 MB - In sequential mode, an ID6XX command can,t answer with commands
                        var hasCommand = false;
                        int commandCount = 0;
                        var queries = dictionaryDeviceDatabase[serialNumber];

                        //2.8.25 - Get only 10 per pages (push process, many devices connected order all devices by lastsend)
                        var dtCommandsDeviceToSend = queries.GetCommands(10, new DateTime(), new DateTime(), "", "", false, serialNumber, "", "", 600, 0);
                        if (dtCommandsDeviceToSend != null)
                        {
                            //4.5.10 - 2 commands with the same type, need to wait for scanner finish
                            if (AccessUtils.AccessUtils.IsZkInBioFamily(type_vp_tcp_ip) && dictionaryPendingCommands.ContainsKey(serialNumber) && dictionaryPendingCommands[serialNumber].Count > 0)
                            {
                                LogPush.Debug("type C3/inbio, have pending commands " + serialNumber);
                                List<string> dictionaryPendingCommandsToSend = dictionaryPendingCommands[serialNumber];
                                List<string> dictionaryPendingCommandsToSendCopy = new List<string>();
                                dictionaryPendingCommandsToSendCopy.AddRange(dictionaryPendingCommandsToSend);
                                foreach (var item in dictionaryPendingCommandsToSend)
                                {
                                    var itemSplit = item.Split('|');
                                    var itemCommand = itemSplit[0];
                                    var itemIdCommandDevice = itemSplit[1];

                                    if (AccessUtils.AccessUtils.IsDoorParametersDataCommand(itemCommand))
                                    {
                                        if (sBuffer.IndexOf("DATA UPDATE DoorParameters", StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            //don't remove because is in sequence
                                            continue;
                                        }
                                        _commandCount++;
                                        sBuffer += string.Format("C:{0}:{1}\t\r\n", _commandCount, itemCommand);
                                        LogPush.Debug(serialNumber + ": Add command to send (pending) - " + _commandCount + ":" + itemIdCommandDevice);
                                        _commandSendToDevice.Add(_commandCount + ":" + itemIdCommandDevice);
                                        dictionaryPendingCommandsToSendCopy.Remove(item);
                                        break;
                                    }


                                    if (!sBuffer.Contains("C:"))//2.8.62 - new append
                                    {
                                        _commandCount++;

                                        sBuffer += string.Format("C:{0}:", _commandCount, itemCommand);
                                    }
                                    else
                                    {

                                        if (sBuffer.Contains("DATA UPDATE"))
                                        {
                                            if (!itemCommand.Contains("DATA UPDATE"))
                                            {
                                                continue;
                                            }
                                            var itemSplit2 = itemCommand.Split(' ');
                                            if (!sBuffer.Contains(" " + itemSplit2[2] + " "))
                                            {
                                                continue;
                                            }
                                            itemCommand = itemSplit2[itemSplit2.Length - 1];

                                        }
                                        else if (sBuffer.Contains("DATA DELETE"))
                                        {
                                            if (!itemCommand.Contains("DATA DELETE"))
                                            {
                                                continue;
                                            }
                                            var itemSplit2 = itemCommand.Split(' ');
                                            if (!sBuffer.Contains(" " + itemSplit2[2] + " "))
                                            {
                                                continue;
                                            }
                                            itemCommand = itemSplit2[itemSplit2.Length - 1];
                                        }
                                        else if (sBuffer.Contains("DATA QUERY"))
                                        {
                                            if (!itemCommand.Contains("DATA QUERY"))
                                            {
                                                continue;
                                            }
                                            var itemSplit2 = itemCommand.Split(' ');
                                            itemCommand = itemSplit2[itemSplit2.Length - 1];
                                        }
                                        else if (sBuffer.Contains("SET OPTIONS"))
                                        {
                                            continue;
                                        }
                                    }


                                    //if last one isn't add command
                                    if (itemCommand.Contains("SET OPTIONS"))
                                    {
                                        sBuffer += string.Format("{0}", itemCommand);
                                    }
                                    else
                                    {
                                        sBuffer += string.Format("{0}\t\r\n", itemCommand);
                                    }

                                    dictionaryPendingCommandsToSendCopy.Remove(item);

                                    LogPush.Debug(serialNumber + ": Add command to send - " + _commandCount + ":" + itemIdCommandDevice);
                                    _commandSendToDevice.Add(_commandCount + ":" + itemIdCommandDevice);
                                }
                                dictionaryPendingCommands[serialNumber] = dictionaryPendingCommandsToSendCopy;
                            }
                            else
                            {
                                bool breakCommand = false;

                                for (int i = 0; i < dtCommandsDeviceToSend.Rows.Count; i++)
                                {
                                    hasCommand = true;
                                    var idCommandDevice = dtCommandsDeviceToSend.Rows[i]["idCommandsDevices"].ToString();
                                    var commandString = ProcessCommandToDevices(pushVersionEqualOrGreaterTo3, dtCommandsDeviceToSend.Rows[i], serialNumber);
                                    foreach (var cmdItem in commandString)
                                    {
                                        if (AccessUtils.AccessUtils.IsZkInBioFamily(type_vp_tcp_ip))
                                        {

                                            var cmdItem2 = cmdItem;
                                            if (AccessUtils.AccessUtils.IsDoorParametersDataCommand(cmdItem2))
                                            {
                                                if (sBuffer.IndexOf("DATA UPDATE DoorParameters", StringComparison.OrdinalIgnoreCase) > -1)
                                                {
                                                    if (dictionaryPendingCommands.ContainsKey(serialNumber))
                                                    {
                                                        dictionaryPendingCommands[serialNumber].Add(cmdItem2 + "|" + idCommandDevice);
                                                    }
                                                    else
                                                    {
                                                        dictionaryPendingCommands.Add(serialNumber, new List<string>() { cmdItem2 + "|" + idCommandDevice });
                                                    }
                                                    continue;
                                                }
                                                _commandCount++;
                                                sBuffer += string.Format("C:{0}:{1}\t\r\n", _commandCount, cmdItem2);
                                                LogPush.Debug(serialNumber + ": Add command to send - " + _commandCount + ":" + idCommandDevice);
                                                _commandSendToDevice.Add(_commandCount + ":" + idCommandDevice);
                                                commandCount++;
                                                continue;
                                            }

                                            if (!sBuffer.Contains("C:"))//2.8.62 - new append
                                            {
                                                _commandCount++;

                                                sBuffer += string.Format("C:{0}:", _commandCount, cmdItem2);
                                            }
                                            else
                                            {

                                                if (sBuffer.Contains("DATA UPDATE"))
                                                {
                                                    if (!cmdItem2.Contains("DATA UPDATE"))
                                                    {
                                                        breakCommand = true; break;
                                                    }
                                                    var itemSplit2 = cmdItem2.Split(' ');
                                                    if (!sBuffer.Contains(" " + itemSplit2[2] + " "))
                                                    {
                                                        //4.5.9 - Put command in pending
                                                        if (dictionaryPendingCommands.ContainsKey(serialNumber))
                                                        {
                                                            dictionaryPendingCommands[serialNumber].Add(cmdItem2 +"|"+ idCommandDevice);
                                                        }
                                                        else
                                                        {
                                                            var cmdItems = new List<string>();
                                                            cmdItems.Add(cmdItem2 + "|" + idCommandDevice);
                                                            dictionaryPendingCommands.Add(serialNumber, cmdItems);
                                                        }
                                                        continue;

                                                    }
                                                    cmdItem2 = itemSplit2[itemSplit2.Length-1];

                                                }
                                                else if (sBuffer.Contains("DATA DELETE"))
                                                {
                                                    if (!cmdItem2.Contains("DATA DELETE"))
                                                    {
                                                        breakCommand = true; break;
                                                    }
                                                    var itemSplit2 = cmdItem2.Split(' ');
                                                    if (!sBuffer.Contains(" " + itemSplit2[2] + " "))
                                                    {
                                                        //4.5.9 - Put command in pending
                                                        if (dictionaryPendingCommands.ContainsKey(serialNumber))
                                                        {
                                                            dictionaryPendingCommands[serialNumber].Add(cmdItem2 + "|" + idCommandDevice);
                                                        }
                                                        else
                                                        {
                                                            var cmdItems = new List<string>();
                                                            cmdItems.Add(cmdItem2 + "|" + idCommandDevice);
                                                            dictionaryPendingCommands.Add(serialNumber, cmdItems);
                                                        }
                                                        continue;

                                                    }
                                                    cmdItem2 = itemSplit2[itemSplit2.Length-1];
                                                }
                                                else if (sBuffer.Contains("DATA QUERY"))
                                                {
                                                    if (!cmdItem2.Contains("DATA QUERY"))
                                                    {
                                                        breakCommand = true; break;
                                                    }
                                                    var itemSplit2 = cmdItem2.Split(' ');
                                                    cmdItem2 = itemSplit2[itemSplit2.Length - 1];
                                                }
                                                else if (sBuffer.Contains("SET OPTIONS"))
                                                {
                                                    //4.5.9 - Put command in pending
                                                    if (dictionaryPendingCommands.ContainsKey(serialNumber))
                                                    {
                                                        dictionaryPendingCommands[serialNumber].Add(cmdItem2 + "|" + idCommandDevice);
                                                    }
                                                    else
                                                    {
                                                        var cmdItems = new List<string>();
                                                        cmdItems.Add(cmdItem2 + "|" + idCommandDevice);
                                                        dictionaryPendingCommands.Add(serialNumber, cmdItems);
                                                    }
                                                    breakCommand = true;

                                                    continue;
                                                }
                                            }


                                            //if last one isn't add command
                                            if (cmdItem2.Contains("SET OPTIONS"))
                                            {
                                                sBuffer += string.Format("{0}", cmdItem2);
                                            }
                                            else
                                            {
                                                sBuffer += string.Format("{0}\t\r\n", cmdItem2);
                                            }

                                            LogPush.Debug(serialNumber + ": Add command to send - " + _commandCount + ":" + idCommandDevice);
                                            _commandSendToDevice.Add(_commandCount + ":" + idCommandDevice);
                                        }
                                        else
                                        {
                                            _commandCount++;
                                            var idCommand = "";
                                            if (pushVersionEqualOrGreaterTo3)
                                            {
                                                idCommand = string.Format("{0}", _commandCount);
                                            }
                                            else
                                            {
                                                idCommand = string.Format("ID6{0}", _commandCount.ToString("D2"));
                                            }
                                            sBuffer += string.Format("C:{0}:{1}\n", idCommand, cmdItem);
                                            LogPush.Debug(serialNumber + ": Add command to send - " + idCommand + ":" + idCommandDevice);
                                            _commandSendToDevice.Add(idCommand + ":" + idCommandDevice);
                                        }

                                        commandCount++;
                                    }
                                    if (commandCount >= 20 || breakCommand)
                                    {
                                        break;
                                    }
                                }
                            }

                        }


                        //If don't have commands in commandDevice, get from CommandsGRPS (old commands)
                        if (!hasCommand && !pushVersionEqualOrGreaterTo3) //4.7.12 - Just processed with old firmwares
                        {
                            dtCommandsDeviceToSend = dictionaryDeviceDatabase[serialNumber].getCommandsToExecute(serialNumber);
                            if (dtCommandsDeviceToSend != null)
                            {
                                for (int i = 0; i < dtCommandsDeviceToSend.Rows.Count; i++)
                                {
                                    var commandString = string.Concat(dtCommandsDeviceToSend.Rows[i]["Command"]);
                                    var idCommandDevice = dtCommandsDeviceToSend.Rows[i]["idCommandsGRPS"].ToString();
                                    if (commandString.Contains("C:20:CHECK"))
                                    {
                                        sBuffer += commandString;
                                        LogPush.Debug(serialNumber + ": Add command to send - " + "20" + ":" + idCommandDevice);
                                        _commandSendToDevice.Add(20 + ":" + idCommandDevice);
                                    }
                                    else
                                    {
                                        _commandCount++;
                                        var idCommand = string.Format("ID6{0}", _commandCount.ToString("D2"));
                                        sBuffer += string.Format("C:{0}:{1}\n", idCommand, commandString);
                                        LogPush.Debug(serialNumber + ": Add request to send - " + idCommand + ":" + idCommandDevice);
                                        _commandSendToDevice.Add(idCommand + ":" + idCommandDevice);
                                    }
                                    if (i > 20)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                #region 4.5.6 - Sync date in sequential protocol (5.2+)
                if (sBuffer == "" && pushVersionEqualOrGreaterTo3)
                {
                    //each 30 minute's
                    if (!dictionarySyncDate.ContainsKey(serialNumber))
                    {
                        _commandCount++;
                        sBuffer += FormatToCommand(_commandCount, "SET OPTIONS DateTime=" + GetDateToDevice(dateNow));
                        dictionarySyncDate.Add(serialNumber, DateTime.Now);
                    }
                    else
                    {
                        if (DateTime.Now > dictionarySyncDate[serialNumber].AddMinutes(30))
                        {
                            _commandCount++;
                            sBuffer += FormatToCommand(_commandCount, "SET OPTIONS DateTime=" + GetDateToDevice(dateNow));
                            dictionarySyncDate[serialNumber] = DateTime.Now;
                        }
                    }
                }
                #endregion

                #region No commands
                if (sBuffer == "")
                {
                    try
                    {
                        if ((dictionaryDeviceDeleteLogs.ContainsKey(serialNumber) && dictionaryDeviceDeleteLogs[serialNumber] < DateTime.Now.AddMinutes(-30)))
                        {
                            _commandCount++;
                            sBuffer += FormatToCommand(_commandCount, GetAttLogCommand(pushVersionEqualOrGreaterTo3));

                            _commandCount++;
                            sBuffer += FormatToCommand(_commandCount, GetDeleteLogCommand(pushVersionEqualOrGreaterTo3));

                            dictionaryDeviceDeleteLogs.Remove(serialNumber);
                        }
                        else if (ConfigurationManager.AppSettings["commandsToGet"] != null)
                        {
                            //If exists commands to get, send here
                            sBuffer = ConfigurationManager.AppSettings["commandsToGet"].ToString();
                            if (!sBuffer.Contains("C:"))
                            {
                                _commandCount++;
                                sBuffer = string.Format("C:{0}:{1}", _commandCount, sBuffer);
                            }
                        }
                        else
                        {
                            sBuffer = "OK";
                        }

                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                        sBuffer = "OK";
                    }
                }
                #endregion

                LogPush.Debug("send to " + serialNumber + " cmdstring: " + sBuffer);

                // Convert the reply to an array of bytes
                byte[] bSendData = Encoding.GetEncoding("gb2312").GetBytes(sBuffer);
                send = bSendData.Length;

                // Send data to ZK device (with http header)
                SendHeader(serialNumber, sHttpVersion, sMimeType1, send, " 200 OK", dateNow, ref remoteSocket);
                SendToBrowser(serialNumber, bSendData, ref remoteSocket);

                //Shutdown and Close Socket connection
                remoteSocket.Close();
                sBuffer = "";
                #endregion


            }
        }
    }
}
