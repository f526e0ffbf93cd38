using System;
using System.Net.Sockets;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using DataLayer;
using System.Collections;
using System.Collections.Generic;
using AccessUtils;
using System.Net.Http;
using Newtonsoft.Json;

namespace PushServer
{
    public partial class PushServer
    {
        private List<string> ProcessCommandToDevices(Boolean pushVersionEqualOrGreaterTo3, System.Data.DataRow dr, String serialNumber)
        {
            List<string> lstDeviceCommands = new List<string>();
            String idCommandsDevices = dr["idCommandsDevices"].ToString();
            String idDevices = dr["idDevices"].ToString();
            String idCommandsDevicesType = dr["idCommandsDevicesType"].ToString();
            String command = dr["command"].ToString();

            DataTable deviceInfo = dictionaryDeviceInformation[serialNumber];
            string deviceType;
            if (deviceInfo != null && deviceInfo.Rows.Count > 0)
            {
                deviceType = deviceInfo.Rows[0]["type"].ToString();
            }
            else
            {
                return lstDeviceCommands;
            }


            if (idCommandsDevicesType == "6836ad22-94ad-4fc4-a224-44c427df0883") // CONNECTION_TO_ADMS
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, comunica automaticamente", "");
            }
            else if (idCommandsDevicesType == "b7c30de8-bbfc-473a-8aef-c72b5fdc827a") // DELETE_OPERATION_LOG
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "2e29a153-d60f-4904-a477-ed4ddee32390") // DELETE_ACCESS_RECORD
            {
                lstDeviceCommands.Add("DATA DELETE inoutfun " + command);
            }
            else if (idCommandsDevicesType == "9ade2240-66c5-470b-8f2d-3683878151fd") // DELETE_ALL_ATT_LOG
            {
                lstDeviceCommands.Add(GetDeleteLogCommand(pushVersionEqualOrGreaterTo3));
            }
            else if (idCommandsDevicesType == "1a76a818-5086-4d40-8ec5-f0917758f475") // DELETE_FIRST_CARD
            {
                lstDeviceCommands.Add("DATA DELETE multimcard Index=" + command);
            }
            else if (idCommandsDevicesType == "81cc691b-22a2-4b42-8e55-370511a927bb") // DELETE_ONE_USER
            {
                dictionaryDeviceDatabase[serialNumber].DelUserInDevice(idDevices, "-1", command);
                if (pushVersionEqualOrGreaterTo3)
                {
                    if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                    {
                        lstDeviceCommands.Add("DATA DELETE biodata Pin=" + command + "\tType=1");
                        lstDeviceCommands.Add("DATA DELETE user Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE extuser Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE mulcarduser Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE SuperAuthorize Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE usereleauthorize Pin=" + command);
                    }
                    else
                    {
                        lstDeviceCommands.Add("DATA DELETE mulcarduser Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE userauthorize Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE templatev10 Pin=" + command);
                        lstDeviceCommands.Add("DATA DELETE user Pin=" + command);
                    }
                }
                else
                {
                    lstDeviceCommands.Add("DELETE USERINFO PIN=" + command);
                    lstDeviceCommands.Add("DATA DEL_USER PIN=" + command);
                }


                DataTable employeeTable = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(command.ToString(), false);
                if (employeeTable != null && employeeTable.Rows.Count == 0)
                {
                    employeeTable = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(command.ToString(), false);
                }
                
                if (employeeTable != null && employeeTable.Rows.Count > 0)
                {
                    dictionaryDeviceDatabase[serialNumber].DelUserInDevice(idDevices, employeeTable.Rows[0]["idEmployees"].ToString(), command);
                }
                else
                {
                    DataTable visitorTable = dictionaryDeviceDatabase[serialNumber].GetVisitorFromNumber(command);
                    if (visitorTable != null && visitorTable.Rows.Count > 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].DelVisitorInDevice(visitorTable.Rows[0]["idVisitors"].ToString(), idDevices);
                    }
                }
            }
            else if (idCommandsDevicesType == "c30c74d3-cec3-4357-90dd-500d439d353a") // DELETE_PROC_INFO
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "99320812-c2c9-4ef2-b328-31e3d35329bc") // REFRESH_OPTION
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "e14d30a5-ec57-4c23-b450-ffffbb0a9078") // REQUEST_ATT_LOG
            {
                lstDeviceCommands.Add(GetAttLogCommand(pushVersionEqualOrGreaterTo3));
            }
            else if (idCommandsDevicesType == "d32be881-fadb-4622-b80b-daa66d11d4a3") // REQUEST_CPU_INFORMATION
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "f080e568-b1bc-48ad-a13e-3d2baeed800f") // REQUEST_USER
            {
                lstDeviceCommands.Add(GetUserCommand(pushVersionEqualOrGreaterTo3));

                string[] arrayCommand = command.Split(new Char[] { '|' });
                Boolean deleteAllUsers = Convert.ToBoolean(arrayCommand[1]);
                if (deleteAllUsers)
                {
                    if (dictionaryDeviceInformation.ContainsKey(serialNumber))
                    {
                        dictionaryDeviceDatabase[serialNumber].DeleteAllUsersInDevice(dictionaryDeviceInformation[serialNumber].Rows[0]["idDevices"].ToString());
                    }
                }
                if (Convert.ToBoolean(arrayCommand[2]) && !AccessUtils.AccessUtils.IsZkInBioFamily(deviceType))
                {
                    lstDeviceCommands.Add(GetTemplateCommand(pushVersionEqualOrGreaterTo3));
                    lstDeviceCommands.Add(GetBiodataCommand(pushVersionEqualOrGreaterTo3));
                    lstDeviceCommands.Add(GetBiophotoCommand(pushVersionEqualOrGreaterTo3));
                }
            }
            else if (idCommandsDevicesType == "8fe7c711-c634-447f-8c12-a7ee75424ec6") // REQUEST_USERINFO
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "d3d2366e-534b-4bd2-b47c-45610355e557") // REQUEST_VERIFY_INFO
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "65a0021e-39ce-48f9-848d-e876a34e51f1") // REQUEST_VERSION
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "b93fb58c-a207-4c97-b970-2ba7dad41eb0") // REQUEST_WORKCODE
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "de90a658-eff5-4202-8e63-53bea3e7a890") // SEND_WORKCODE
            {
                if (!string.IsNullOrWhiteSpace(command))
                {
                    string[] arrayCommand = command.Split(new Char[] { '|' });
                    if (arrayCommand.Length >= 2)
                    {
                        string code = arrayCommand[0].Trim();
                        string name = arrayCommand[1].Trim();

                        if (code.Length > 0)
                        {
                            lstDeviceCommands.Add("DATA UPDATE WORKCODE CODE=" + code + "\tNAME=" + name);
                            lstDeviceCommands.Add("DATA UPDATE WORKCODE CODE=" + code + "\tName=" + name);
                        }
                    }
                }
            }
            else if (idCommandsDevicesType == "de90a658-eff5-4202-8e63-53bea3e7a891") // DELETE_WORKCODE
            {
                string code = command?.Trim();
                if (!string.IsNullOrEmpty(code))
                {
                    lstDeviceCommands.Add("DATA DELETE WORKCODE CODE=" + code);
                }
            }
            else if (idCommandsDevicesType == "add7ddcc-15c5-44a1-a766-b4a42aefc29a") // SEND_USER
            {
                try
                {
                    string[] s = command.Split(new Char[] { '|' });
                    int numberEnroll = Convert.ToInt32(s[0]);
                    bool hasPassword = Convert.ToBoolean(s[1]);
                    bool hasCard = Convert.ToBoolean(s[2]);
                    bool hasFingerPrint = Convert.ToBoolean(s[3]);
                    bool hasFace = Convert.ToBoolean(s[4]);
                    bool hasAccess = Convert.ToBoolean(s[5]);
                    int privilege = Convert.ToInt32(s[6]);
                    int doorsInBio = Convert.ToInt32(s[7]);
                    bool hasPalm = Convert.ToBoolean(s[8]);
                    // Novos parâmetros (índices 9-15) - multibiometria
                    bool hasFaceVisibleLight = true;
                    bool hasBioPhoto = true;
                    bool sendPassword = s.Length > 9 ? Convert.ToBoolean(s[9]) : true;
                    bool sendCard = s.Length > 10 ? Convert.ToBoolean(s[10]) : true;
                    bool sendFingerPrint = s.Length > 11 ? Convert.ToBoolean(s[11]) : true;
                    bool sendFace = s.Length > 12 ? Convert.ToBoolean(s[12]) : true;
                    bool sendPalm = s.Length > 13 ? Convert.ToBoolean(s[13]) : true;
                    bool sendVisibleLight = s.Length > 14 ? Convert.ToBoolean(s[14]) : true;
                    bool sendBioPhoto = s.Length > 15 ? Convert.ToBoolean(s[15]) : true;

                    AccessUtils.AccessUtils.LogPush.Debug(string.Format("send user: enrollNumber {0}; hasPassword {1}; hasCard {2}; hasFingerPrint {3}; hasFace {4}; hasAccess {5}; privilege {6}; doorsInBio {7}; hasPalm {8}; hasFaceVisibleLight {9}; hasBioPhoto {10}; sendPassword {11}; sendCard {12}; sendFingerPrint {13}; sendFace {14}; sendPalm {15}; sendVisibleLight {16}; sendBioPhoto {17};", numberEnroll, hasPassword, hasCard, hasFingerPrint, hasFace, hasAccess, privilege, doorsInBio, hasPalm, hasFaceVisibleLight, hasBioPhoto, sendPassword, sendCard, sendFingerPrint, sendFace, sendPalm, sendVisibleLight, sendBioPhoto));

                    if (doorsInBio == 0 && !AccessUtils.AccessUtils.IsZkInBioFamily(deviceType))
                        doorsInBio = 1;

                    if (dictionaryDeviceMultiBioData.ContainsKey(serialNumber))
                    {
                        string dataStr = dictionaryDeviceMultiBioData[serialNumber];
                        string[] data = dataStr.Split(':');
                        if (data.Length > 1)
                            hasFingerPrint = data[1] == "1";
                        if (data.Length > 2)
                            hasFace = data[2] == "1";
                        if (data.Length > 8)
                            hasPalm = data[8] == "1";
                        if (data.Length > 9)
                            hasFaceVisibleLight = data[9] == "1";
                    }

                    if (dictionaryDeviceMultiBioPhoto.ContainsKey(serialNumber))
                    {
                        string photoStr = dictionaryDeviceMultiBioPhoto[serialNumber];
                        string[] data = photoStr.Split(':');
                        if (data.Length > 9)
                            hasBioPhoto = data[9] == "1";
                    }

                    DataTable employeeTable = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(numberEnroll.ToString(), false);
                    if (employeeTable != null && employeeTable.Rows.Count == 0)
                    {
                        employeeTable = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(numberEnroll.ToString(), false);
                    }
                    
                    if (employeeTable != null && employeeTable.Rows.Count > 0)
                    {
                        string idEmployees = employeeTable.Rows[0]["idEmployees"].ToString();
                        string name = employeeTable.Rows[0]["devicename"].ToString();
                        if (name == "")
                            name = employeeTable.Rows[0]["name"].ToString();

                        string privilegeAttribute = "0";
                        if (privilege == 1)
                            privilegeAttribute = "2";
                        else if (privilege == 2 || privilege == 3)
                            privilegeAttribute = "14";
                        else
                            privilegeAttribute = privilege.ToString();
                        string password = string.Empty;
                        if (hasPassword && sendPassword)
                            password = employeeTable.Rows[0]["password"].ToString();

                        string cardString = "0";
                        string nCardNumber = "";                        
                        DataTable employeeCard = dictionaryDeviceDatabase[serialNumber].GetEmployeeRfidCard(idEmployees, true);
                        if (employeeCard != null && employeeCard.Rows.Count > 0 && hasCard && sendCard)
                        {
                            Boolean hasActiveCard = AccessUtils.AccessUtils.HasEmployeeActiveCard(employeeCard);
                            if (hasActiveCard)
                            {
                                try
                                {
                                    nCardNumber = employeeCard.Rows[0]["number"].ToString();
                                    cardString = Convert.ToInt64(nCardNumber).ToString("X2");
                                    if (cardString.Length >= 6)
                                    {
                                        string cardByte1 = cardString.Substring(0, 2);
                                        string cardByte2 = cardString.Substring(2, 2);
                                        string cardByte3 = cardString.Substring(4, 2);
                                        cardString = cardByte3 + cardByte2 + cardByte1;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AccessUtils.AccessUtils.LogPush.Error("", ex);
                                }
                            }
                        }

                        DataTable employeeFingerPrint = null;
                        if (hasFingerPrint && sendFingerPrint && deviceType != "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                            employeeFingerPrint = dictionaryDeviceDatabase[serialNumber].GetEmployeeFingerPrint(idEmployees, -1, true);
                        DataTable employeeFace = null;
                        if (hasFace && sendFace && deviceType != "304014cd-fdd7-4996-ad41-fdcd0e1455f0" && deviceType != "57da021f-b2a9-4104-93c2-f4a38d73524b")
                            employeeFace = dictionaryDeviceDatabase[serialNumber].GetUserFace(idEmployees, -1);
                        DataTable employeeFaceVisibleLight = null;
                        if (hasFaceVisibleLight && sendVisibleLight && deviceType != "304014cd-fdd7-4996-ad41-fdcd0e1455f0" && deviceType != "57da021f-b2a9-4104-93c2-f4a38d73524b")
                            employeeFaceVisibleLight = dictionaryDeviceDatabase[serialNumber].GetUserFaceVisibleLight(idEmployees, -1);
                        DataTable employeeBioPhoto = null;
                        if (hasBioPhoto && sendBioPhoto && deviceType != "304014cd-fdd7-4996-ad41-fdcd0e1455f0" && deviceType != "57da021f-b2a9-4104-93c2-f4a38d73524b")
                            employeeBioPhoto = dictionaryDeviceDatabase[serialNumber].GetUserBioPhoto(idEmployees);
                        DataTable employeePalm = null;
                        if (hasPalm && sendPalm && deviceType != "304014cd-fdd7-4996-ad41-fdcd0e1455f0" && deviceType != "57da021f-b2a9-4104-93c2-f4a38d73524b")
                            employeePalm = dictionaryDeviceDatabase[serialNumber].GetUserPalm(idEmployees, -1);

                        string defaultGroup = "1";
                        string defaultStartTime = "0";
                        string defaultEndTime = "0";

                        if (pushVersionEqualOrGreaterTo3)
                        {
                            bool useGroups = true;
                            if (deviceInfo != null && deviceInfo.Rows.Count > 0)
                            {
                                try
                                {
                                    useGroups = Convert.ToBoolean(deviceInfo.Rows[0]["useGroups"]);
                                }
                                catch { }
                            }
                            // Check if employee has group
                            DataTable employeeGroupsTable = null;
                            DataTable schedulesTable = null;
                            if (useGroups)
                            {
                                employeeGroupsTable = dictionaryDeviceDatabase[serialNumber].GetAllGroupsFromOneEmployee(idEmployees);
                            }
                            if (employeeGroupsTable != null && employeeGroupsTable.Rows.Count > 0)
                            {
                                AccessUtils.AccessUtils.LogPush.Debug(serialNumber + ": Employees has group, check schedule of group");
                                // Employee has group, check schedule of group
                                schedulesTable = GetSchedulesFromGroups(serialNumber, idDevices, employeeGroupsTable, DateTime.Now, deviceType);
                            }
                            else
                            {
                                // Get employee schedule
                                schedulesTable = dictionaryDeviceDatabase[serialNumber].GetTimeZonesEmployeesSchedulesFromEmployeeAndDeviceAndDate(idEmployees, DateTime.Now, idDevices);
                            }
                            // Check schedule date
                            if (schedulesTable != null && schedulesTable.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in schedulesTable.Rows)
                                {
                                    DateTime startDate = Convert.ToDateTime(dr2["startDate"]);
                                    DateTime endDate = Convert.ToDateTime(dr2["endDate"]);
                                    if (startDate <= DateTime.Now && DateTime.Now <= endDate)
                                    {
                                        defaultStartTime = startDate.ToString("yyyyMMdd");
                                        defaultEndTime = endDate.ToString("yyyyMMdd");
                                        break;
                                    }
                                }
                            }
                            if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                            {
                                string ec16CardNo = FormatEc16CardNumber(nCardNumber);
                                lstDeviceCommands.AddRange(GetEc16SendUserDataCommands(numberEnroll,
                                    ec16CardNo,
                                    password,
                                    defaultGroup,
                                    defaultStartTime,
                                    defaultEndTime,
                                    name));
                            }
                            else if (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                            {
                                string cardForDevice = nCardNumber;
                                if (SendCardInHexa)
                                {
                                    long longCardNumber;
                                    if (!long.TryParse(nCardNumber, out longCardNumber))
                                    {
                                        longCardNumber = 0;
                                    }
                                    else
                                    {
                                        cardForDevice = longCardNumber.ToString("X");
                                    }

                                }
                                else
                                {
                                    if (InvertCardInHexa && nCardNumber.Length > 0)
                                    {
                                        long cardNumberLong = long.Parse(nCardNumber);
                                        String cardHexa = cardNumberLong.ToString("x");
                                        String cardInverted = cardHexa;
                                        String cardInvertedAux = "";
                                        while (cardInverted.Length > 0)
                                        {
                                            if (cardInverted.Length == 1)
                                            {
                                                cardInverted = "0" + cardInverted;
                                            }
                                            cardInvertedAux = cardInvertedAux + cardInverted.Substring(cardInverted.Length - 2, 2);
                                            cardInverted = cardInverted.Substring(0, cardInverted.Length - 2);
                                        }
                                        cardForDevice = cardInvertedAux;
                                    }
                                }
                                lstDeviceCommands.Add(string.Format("DATA UPDATE user CardNo={0}\tPin={1}\tPassword={2}\tGroup={3}\tStartTime={4}\tEndTime={5}", cardForDevice.ToLower(), numberEnroll, password, defaultGroup, defaultStartTime, defaultEndTime));
                                lstDeviceCommands.Add(string.Format("DATA UPDATE mulcarduser Pin={1}\tCardNo={0}\tLossCardFlag=0\tCardType=0", cardForDevice.ToLower(), numberEnroll));
                            }
                            else
                            {
                                lstDeviceCommands.Add(string.Format("DATA UPDATE user CardNo={0}\tPin={1}\tPassword={2}\tGroup={3}\tStartTime={4}\tEndTime={5}\tName={6}\tPrivilege={7}", nCardNumber, numberEnroll, password, defaultGroup, defaultStartTime, defaultEndTime, name, privilegeAttribute));
                                lstDeviceCommands.Add(string.Format("DATA UPDATE extuser Pin={0}\tFunSwitch={1}\tFirstName={2}\tLastName={3}", numberEnroll, 0, name, ""));

                                // Employee face
                                if (employeeFace != null && employeeFace.Rows.Count > 0)
                                {
                                    foreach (DataRow dr2 in employeeFace.Rows)
                                    {
                                        string tmpFace = dr2["template"].ToString();
                                        string fmt = "0";
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE biodata Pin={0}\tNo={1}\tIndex={2}\tValid={3}\tDuress={4}\tType=2\tMajorVer=58\tMinorVer=10\tFormat=0\tTmp={5}", numberEnroll, fmt, dr2["index"], 1, 0, tmpFace));
                                    }
                                }
                                // Employee face visible light
                                if (employeeFaceVisibleLight != null && employeeFaceVisibleLight.Rows.Count > 0)
                                {
                                    foreach (DataRow dr2 in employeeFaceVisibleLight.Rows)
                                    {
                                        string tmpFace = dr2["template"].ToString();
                                        string majorVer = dr2["majorVer"].ToString();
                                        string minorVer = dr2["minorVer"].ToString();
                                        string fmt = "0";
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE biodata Pin={0}\tNo={1}\tIndex={2}\tValid={3}\tDuress={4}\tType=9\tMajorVer={6}\tMinorVer={7}\tFormat=0\tTmp={5}", numberEnroll, fmt, dr2["index"], 1, 0, tmpFace, majorVer, minorVer));
                                    }
                                }
                                // Employee bioPhoto
                                if (employeeBioPhoto != null && employeeBioPhoto.Rows.Count > 0)
                                {
                                    foreach (DataRow dr2 in employeeBioPhoto.Rows)
                                    {
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE biophoto PIN={0}\tFilename={1}\tType={2}\tSize={3}\tContent={4}", numberEnroll, dr2["filename"].ToString(), dr2["type"].ToString(), dr2["size"].ToString(), dr2["content"].ToString()));
                                    }
                                }
                                // Employee palm
                                if (employeePalm != null && employeePalm.Rows.Count > 0)
                                {
                                    foreach (DataRow dr2 in employeePalm.Rows)
                                    {
                                        string tmpPalm = dr2["template"].ToString();
                                        string fmt = "0";
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE biodata Pin={0}\tNo={1}\tType=8\tIndex={2}\tValid={3}\tDuress={4}\tMajorVer=12\tMinorVer=0\tFormat=0\tTmp={5}", numberEnroll, fmt, dr2["index"], 1, 0, tmpPalm));
                                    }
                                }
                            }
                            
                            // Employee fingerprint
                            if (employeeFingerPrint != null && employeeFingerPrint.Rows.Count > 0)
                            {
                                // Devices use protocol 10.0=> the finger print must be saved in the table templatev10
                                foreach (DataRow dr2 in employeeFingerPrint.Rows)
                                {
                                    string tmpFinger = dr2["template"].ToString();
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE templatev10 Pin={0}\tFingerID={1}\tValid={2}\tTemplate={3}", numberEnroll, dr2["index"], 1, tmpFinger));
                                }
                            }

                            if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                            {
                                AddEc16UserEleAuthorizeCommands(lstDeviceCommands, numberEnroll, schedulesTable, doorsInBio, deviceInfo, serialNumber);
                            }
                            else
                            {
                                bool schedulesSent = false;
                                if (schedulesTable != null && schedulesTable.Rows.Count > 0)
                                {
                                    AccessUtils.AccessUtils.LogPush.Error("User has schedule");
                                    // Terminais InBio: só uma autorização por porta.
                                    HashSet<int> seenEc16Doors = (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0") ? new HashSet<int>() : null;
                                    foreach (DataRow dr2 in schedulesTable.Rows)
                                    {
                                        string idTimeZones = dr2["idTimeZones"].ToString();
                                        int doorsInSchedule = Convert.ToInt32(dr2["doorsInBio"]);
                                        if (doorsInSchedule < 1)
                                        {
                                            doorsInSchedule = doorsInBio;
                                        }
                                        if (doorsInSchedule != -1)
                                        {
                                            if (seenEc16Doors != null && seenEc16Doors.Contains(doorsInSchedule))
                                            {
                                                continue;
                                            }
                                            //Verificar se tem marcações nesse schedulesTable
                                            DataTable dttimeZones = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idTimeZones);
                                            if (dttimeZones != null && dttimeZones.Rows.Count > 0)
                                            {
                                                if (seenEc16Doors != null)
                                                    seenEc16Doors.Add(doorsInSchedule);
                                                lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId={1}\tAuthorizeDoorId={2}", numberEnroll, dttimeZones.Rows[0]["number"].ToString(), doorsInSchedule));
                                                schedulesSent = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (deviceInfo != null && deviceInfo.Rows.Count > 0)
                                    {
                                        // Device has default schedule
                                        string idDefaultTimeZone = deviceInfo.Rows[0]["defaultTimeZones"].ToString();
                                        if (idDefaultTimeZone != "")
                                        {
                                            DataTable defaultScheduleTable = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idDefaultTimeZone);
                                            if (defaultScheduleTable != null && defaultScheduleTable.Rows.Count > 0)
                                            {
                                                AccessUtils.AccessUtils.LogPush.Debug("Device has default schedule, send user with that schedule");
                                                lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId={1}\tAuthorizeDoorId={2}", numberEnroll, defaultScheduleTable.Rows[0]["number"].ToString(), doorsInBio));
                                                schedulesSent = true;
                                            }
                                        }
                                        else if(Convert.ToBoolean(deviceInfo.Rows[0]["isTimeDevice"]) && !Convert.ToBoolean(deviceInfo.Rows[0]["isAccessDevice"]))
                                        {
                                            // Device is Time Device
                                            AccessUtils.AccessUtils.LogPush.Debug("Device is only time, send default device schedule");
                                            lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId=1\tAuthorizeDoorId={1}", numberEnroll, doorsInBio));
                                            schedulesSent = true;
                                        }

                                       
                                    }                        
                                }
                                // Sem schedule e sem device default: remover userauthorize
                                // antigo (revogação ao utilizador no device).
                                if (!schedulesSent)
                                {
                                    lstDeviceCommands.Add("DATA DELETE userauthorize Pin=" + numberEnroll);
                                }
                            }
                        }
                        else
                        {
                            lstDeviceCommands.Add(string.Format("DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard={4}\tGrp={5}\tTZ=0000000100000000", numberEnroll, name, privilegeAttribute, password, nCardNumber, defaultGroup, 1));
                            // Employee fingerprint
                            if (employeeFingerPrint != null && employeeFingerPrint.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in employeeFingerPrint.Rows)
                                {
                                    string tmpFinger = dr2["template"].ToString();
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}", numberEnroll, dr2["index"], tmpFinger.Length, 1, tmpFinger));
                                }
                            }
                            // Employee face
                            if (employeeFace != null && employeeFace.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in employeeFace.Rows)
                                {
                                    string tmpFace = dr2["template"].ToString();
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE FACE PIN={0}\tFID={1}\tSIZE={2}\tVALID={3}\tTMP={4}", numberEnroll, dr2["index"], tmpFace.Length, 1, tmpFace));
                                }
                            }
                            // Employee face visible light
                            if (employeeFaceVisibleLight != null && employeeFaceVisibleLight.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in employeeFaceVisibleLight.Rows)
                                {
                                    string tmpFace = dr2["template"].ToString();
                                    string majorVer = dr2["majorVer"].ToString();
                                    string minorVer = dr2["minorVer"].ToString();
                                    string fmt = "0";
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE BIODATA Pin={0}\tNo={1}\tIndex={2}\tValid={3}\tDuress={4}\tType=9\tMajorVer={6}\tMinorVer={7}\tFormat=0\tTmp={5}", numberEnroll, fmt, dr2["index"], 1, 0, tmpFace, majorVer, minorVer));
                                }
                            }
                            // Employee palm
                            if (employeePalm != null && employeePalm.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in employeePalm.Rows)
                                {
                                    string tmpPalm = dr2["template"].ToString();
                                    string fmt = "0";
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE BIODATA Pin={0}\tNo={1}\tType=8\tIndex={2}\tValid={3}\tDuress={4}\tMajorVer=12\tMinorVer=0\tFormat=0\tTmp={5}", numberEnroll, fmt, dr2["index"], 1, 0, tmpPalm));
                                }
                            }
                            // Employee bioPhoto
                            if (employeeBioPhoto != null && employeeBioPhoto.Rows.Count > 0)
                            {
                                foreach (DataRow dr2 in employeeBioPhoto.Rows)
                                {
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE biophoto PIN={0}\tFilename={1}\tType={2}\tSize={3}\tContent={4}", numberEnroll, dr2["filename"].ToString(), dr2["type"].ToString(), dr2["size"].ToString(), dr2["content"].ToString()));
                                }
                            }
                        }

                        bool passwordUsed = hasPassword && sendPassword;
                        bool cardUsed = hasCard && sendCard;
                        bool fpUsed = hasFingerPrint && sendFingerPrint;
                        bool faceUsed = hasFace && sendFace;
                        bool palmUsed = hasPalm && sendPalm;
                        bool faceVlUsed = hasFaceVisibleLight && sendVisibleLight;
                        bool bioPhotoUsed = hasBioPhoto && sendBioPhoto;

                        dictionaryDeviceDatabase[serialNumber].AddUserToDevice(idDevices, idEmployees, doorsInBio, privilege, Convert.ToInt32(passwordUsed), Convert.ToInt32(cardUsed), Convert.ToInt32(fpUsed), Convert.ToInt32(faceUsed), Convert.ToInt32(palmUsed), 1, numberEnroll, Convert.ToInt32(faceVlUsed), Convert.ToInt32(bioPhotoUsed));
                    }
                    else
                    {
                        //Verificar se existe user visitor
                        DataTable dtVisitor = dictionaryDeviceDatabase[serialNumber].GetVisitorFromNumber(numberEnroll.ToString());
                        if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                        {                            
                            AccessUtils.AccessUtils.LogPush.Debug(serialNumber + ": user is visitor");
                            string idVisitor = dtVisitor.Rows[0]["idVisitors"].ToString();
                            string name = dtVisitor.Rows[0]["name"].ToString();
                            string privilegeAttribute = "0";
                            privilege = 0;
                            string password = string.Empty;
                            if (hasPassword && sendPassword)
                                password = dtVisitor.Rows[0]["password"].ToString();

                            string cardString = "0";
                            string cardNumber = "";
                            String idVisitorCardRequisition = dtVisitor.Rows[0]["idVisitorCardRequisition"].ToString();
                            if (idVisitorCardRequisition != "")
                            {
                                Guid idVisitorCardRequisitionGuid;
                                bool isGuid = System.Guid.TryParse(idVisitorCardRequisition, out idVisitorCardRequisitionGuid);
                                if (isGuid)
                                {
                                    DataTable visitorCard = dictionaryDeviceDatabase[serialNumber].GetVisitorCardRequisition(idVisitorCardRequisition);
                                    if (visitorCard != null && visitorCard.Rows.Count > 0  && hasCard && sendCard)
                                    {
                                        try
                                        {
                                            cardNumber = visitorCard.Rows[0]["cardNumber"].ToString();
                                            cardString = Convert.ToInt64(cardNumber).ToString("X2");
                                            if (cardString.Length >= 6)
                                            {
                                                string cardByte1 = cardString.Substring(0, 2);
                                                string cardByte2 = cardString.Substring(2, 2);
                                                string cardByte3 = cardString.Substring(4, 2);
                                                cardString = cardByte3 + cardByte2 + cardByte1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            AccessUtils.AccessUtils.LogPush.Error("", ex);
                                        }
                                    }                                   
                                }
                            }

                            string defaultGroup = "1";
                            string defaultStartTime = "0";
                            string defaultEndTime = "0";

                            if (pushVersionEqualOrGreaterTo3)
                            {
                                bool useGroups = true;
                                if (deviceInfo != null && deviceInfo.Rows.Count > 0)
                                {
                                    useGroups = AccessUtils.AccessUtils.GetBool(deviceInfo.Rows[0]["useGroups"], true);
                                }

                                //Check if visitor has group                               
                                DataTable dtGroups =null;
                                DataTable dttimeZones = null;
                                if (useGroups)
                                {
                                    dtGroups = dictionaryDeviceDatabase[serialNumber].GetAllGroupsFromOneVisitor(idVisitor);
                                }                                
                                if (dtGroups != null && dtGroups.Rows.Count > 0)
                                {
                                    AccessUtils.AccessUtils.LogPush.Debug(serialNumber + ": Visitor has group, check schedule of group");
                                    //Visitor has group, check schedule of group
                                    dttimeZones = GetSchedulesFromGroups(serialNumber, idDevices, dtGroups, DateTime.Now, deviceType);
                                }
                                else
                                {
                                    //Get visitor schedule
                                    dttimeZones = dictionaryDeviceDatabase[serialNumber].GetTimeZonesVisitorsSchedulesDate(idVisitor, idDevices, DateTime.Now);
                                }

                                //Check schedule date
                                if (dttimeZones != null && dttimeZones.Rows.Count > 0)
                                {
                                    foreach (DataRow dr2 in dttimeZones.Rows)
                                    {
                                        DateTime startDate = Convert.ToDateTime(dr2["startDate"]);
                                        DateTime endDate = Convert.ToDateTime(dr2["endDate"]);
                                        if (startDate <= DateTime.Now && DateTime.Now <= endDate)
                                        {
                                            defaultStartTime = startDate.ToString("yyyyMMdd");
                                            defaultEndTime = endDate.ToString("yyyyMMdd");
                                            break;
                                        }
                                    }                                   
                                }
                               
                                if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                                {
                                    string ec16CardNo = FormatEc16CardNumber(cardNumber);
                                    lstDeviceCommands.AddRange(GetEc16SendUserDataCommands(numberEnroll,
                                        ec16CardNo,
                                        password,
                                        defaultGroup,
                                        defaultStartTime,
                                        defaultEndTime,
                                        name));
                                }
                                else if (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                                {
                                    string cardForDevice = cardNumber;
                                    if (SendCardInHexa)
                                    {
                                        long longCardNumber;
                                        if (!long.TryParse(cardNumber, out longCardNumber))
                                        {
                                            longCardNumber = 0;
                                        }
                                        else
                                        {
                                            cardForDevice = longCardNumber.ToString("X");
                                        }

                                    }
                                    else
                                    { 
                                        if (InvertCardInHexa && cardNumber.Length > 0)
                                        {
                                            long cardNumberLong = long.Parse(cardNumber);
                                            String cardHexa = cardNumberLong.ToString("x");
                                            String cardInverted = cardHexa;
                                            String cardInvertedAux = "";
                                            while (cardInverted.Length > 0)
                                            {
                                                if (cardInverted.Length == 1)
                                                {
                                                    cardInverted = "0" + cardInverted;
                                                }
                                                cardInvertedAux = cardInvertedAux + cardInverted.Substring(cardInverted.Length - 2, 2);
                                                cardInverted = cardInverted.Substring(0, cardInverted.Length - 2);
                                            }
                                            cardForDevice = cardInvertedAux;
                                        }
                                    }
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE user CardNo={0}\tPin={1}\tPassword={2}\tGroup={3}\tStartTime={4}\tEndTime={5}", cardForDevice, numberEnroll, password, defaultGroup, defaultStartTime, defaultEndTime));
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE mulcarduser Pin={1}\tCardNo={0}\tLossCardFlag=0\tCardType=0", cardForDevice.ToLower(), numberEnroll));
                                }
                                else 
                                {
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE user CardNo={0}\tPin={1}\tPassword={2}\tGroup={3}\tStartTime={4}\tEndTime={5}\tName={6}\tPrivilege={7}", cardNumber, numberEnroll, password, defaultGroup, defaultStartTime, defaultEndTime, name, privilegeAttribute));
                                    lstDeviceCommands.Add(string.Format("DATA UPDATE extuser Pin={0}\tFunSwitch={1}\tFirstName={2}\tLastName={3}", numberEnroll, 0, name, ""));
                                }

                                if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                                {
                                    AddEc16UserEleAuthorizeCommands(lstDeviceCommands, numberEnroll, dttimeZones, doorsInBio, deviceInfo, serialNumber);
                                }
                                else
                                {
                                    bool schedulesSent = false;
                                    //Verificar se tem marcações nesse schedulesTable
                                    if (dttimeZones != null && dttimeZones.Rows.Count > 0)
                                    {
                                        AccessUtils.AccessUtils.LogPush.Debug("Visitor has schedule");
                                        // Terminais InBio: só uma autorização por porta.
                                        HashSet<int> seenVisitorEc16Doors = (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0") ? new HashSet<int>() : null;
                                        foreach (DataRow dr2 in dttimeZones.Rows)
                                        {
                                            string idTimeZones = dr2["idTimeZones"].ToString();
                                            int doorsInSchedule = Convert.ToInt32(dr2["doorsInBio"]);
                                            if (doorsInSchedule < 1)
                                            {
                                                doorsInSchedule = doorsInBio;
                                            }
                                            if (doorsInSchedule != -1)
                                            {
                                                if (seenVisitorEc16Doors != null && seenVisitorEc16Doors.Contains(doorsInSchedule))
                                                {
                                                    continue;
                                                }
                                                //Verificar se tem marcações nesse schedulesTable
                                                DataTable dttimeZonesVisitor = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idTimeZones);
                                                if (dttimeZonesVisitor != null && dttimeZonesVisitor.Rows.Count > 0)
                                                {
                                                    if (seenVisitorEc16Doors != null)
                                                        seenVisitorEc16Doors.Add(doorsInSchedule);
                                                    lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId={1}\tAuthorizeDoorId={2}", numberEnroll, dttimeZonesVisitor.Rows[0]["number"].ToString(), doorsInSchedule));
                                                    schedulesSent = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        AccessUtils.AccessUtils.LogPush.Debug("Visitor does not have schedule");
                                        if (deviceInfo != null && deviceInfo.Rows.Count > 0)
                                        {
                                            //Verificar se o device tem um schedule default
                                            string idDefaultTimeZone = deviceInfo.Rows[0]["defaultTimeZones"].ToString();
                                            if (idDefaultTimeZone != "")
                                            {
                                                DataTable defaultScheduleTable = dictionaryDeviceDatabase[serialNumber].GetTimeZones(idDefaultTimeZone);
                                                if (defaultScheduleTable != null && defaultScheduleTable.Rows.Count > 0)
                                                {
                                                    AccessUtils.AccessUtils.LogPush.Error("Device has default schedule, send visitor with that schedule");
                                                    lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId={1}\tAuthorizeDoorId={2}", numberEnroll, defaultScheduleTable.Rows[0]["number"].ToString(), doorsInBio));
                                                    schedulesSent = true;
                                                }
                                            }
                                            else if (Convert.ToBoolean(deviceInfo.Rows[0]["isTimeDevice"]) && !Convert.ToBoolean(deviceInfo.Rows[0]["isAccessDevice"]))
                                            {
                                                // Device is Time Device
                                                AccessUtils.AccessUtils.LogPush.Error("Device is only time, send default device schedule");
                                                lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId=1\tAuthorizeDoorId={1}", numberEnroll, doorsInBio));
                                                schedulesSent = true;
                                            }
                                        }
                                    }

                                    // Sem schedule e sem device default: remover userauthorize
                                    // antigo (revogação ao visitante no device).
                                    if (!schedulesSent)
                                    {
                                        lstDeviceCommands.Add("DATA DELETE userauthorize Pin=" + numberEnroll);
                                    }

                                }
                            }
                            else
                            {
                                lstDeviceCommands.Add(string.Format("DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard=[{4}]\tGrp={5}\tTZ={6}", numberEnroll, name, privilegeAttribute, password, cardString, defaultGroup, 1));
                                //No need to send employee face, fingerprint, ..., because visitor does not have any of these properties
                            }

                            bool hasFP = hasPassword && sendPassword;
                            bool hasCardFlag = hasCard && sendCard;
                            bool hasFpFlag = hasFingerPrint && sendFingerPrint;
                            bool hasFaceFlag = hasFace && sendFace;
                            bool hasPalmFlag = hasPalm && sendPalm;

                            dictionaryDeviceDatabase[serialNumber].AddVisitorToDevice(idVisitor, idDevices, doorsInBio, privilege, Convert.ToInt32(hasFP), Convert.ToInt32(hasCardFlag), Convert.ToInt32(hasFpFlag), Convert.ToInt32(hasFaceFlag), Convert.ToInt32(hasPalmFlag), 1, numberEnroll);
                        }
                        else
                        {
                            if (privilege == 98)
                            {
                                //Verificar se existe task management com esse codigo
                                DataTable dttask = dictionaryDeviceDatabase[serialNumber].GetTaskManagementByCode(numberEnroll.ToString());
                                if (dttask != null && dttask.Rows.Count > 0)
                                {
                                    if (pushVersionEqualOrGreaterTo3)
                                    {
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE user CardNo={0}\tPin={1}\tPassword={2}\tGroup={3}\tStartTime={4}\tEndTime={5}\tName={6}\tPrivilege={7}", dttask.Rows[0]["card"].ToString(), numberEnroll, "", "", "", "", dttask.Rows[0]["name"].ToString(), 0));
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE extuser Pin={0}\tFunSwitch={1}\tFirstName={2}\tLastName={3}", numberEnroll, 0, dttask.Rows[0]["name"].ToString(), ""));
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE userauthorize Pin={0}\tAuthorizeTimezoneId=1\tAuthorizeDoorId={1}", numberEnroll, doorsInBio));
                                    }
                                    else
                                    {
                                        lstDeviceCommands.Add(string.Format("DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard={4}\tGrp={5}\tTZ={6}", numberEnroll, dttask.Rows[0]["name"].ToString(), 0, "", dttask.Rows[0]["card"].ToString(), "", 1));
                                    }
                                    //No need to update database since user is only for this device
                                }
                            }
                            else
                                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Utilizador não encontrado", "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    AccessUtils.AccessUtils.LogPush.Error("Error send user to device!", ex);
                }
            }
            else if (idCommandsDevicesType == "9b189498-a490-49b4-a3da-1c5a0de4e853") // REQUEST_DEVICEINFO
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "43773ea1-84d6-4de0-a93e-d634213cfcc6") // SEND_EVENT_LOG
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, sincronização automática", "");
            }
            else if (idCommandsDevicesType == "6ff99b06-ac19-40a0-9dbf-fdd070886a0d") // STATUS
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "0a4517cf-8f9e-493e-90ad-e46872986e08") // UPDATE_ACCESS_RECORD
            {
                lstDeviceCommands.Add("DATA UPDATE inoutfun " + command);
            }
            else if (idCommandsDevicesType == "19023c07-3c3b-4a30-b17f-63a8ed6d419f") // EXEC_SQL
            {
                string[] s = command.Split(new Char[] { '|' });
                int commandType = Convert.ToInt32(s[0]);
                string tableName = s[1].ToString();
                string tableData = s[2].ToString();

                if (commandType == 0)
                {
                    lstDeviceCommands.Add("DATA QUERY tablename=" + tableName + ",fielddesc=*,filter=*");
                }
                else if (commandType == 1)
                { 
                    lstDeviceCommands.Add("DATA UPDATE " + tableName + " " + tableData);
                }
                else if (commandType == 2)
                {
                    lstDeviceCommands.Add("DATA DELETE " + tableName + " " + tableData);
                }
            }
            else if (idCommandsDevicesType == "1a4ab30f-d908-4d55-9923-8de1ed05e43e") // UPDATE_FIRST_CARD
            {
                string[] s = command.Split(new Char[] { '|' });
                string index = s[0].ToString();
                string doorId = s[1].ToString();
                string group1 = s[2].ToString();
                string group2 = s[3].ToString();
                string group3 = s[4].ToString();
                string group4 = s[5].ToString();
                string group5 = s[6].ToString();
                lstDeviceCommands.Add("DATA UPDATE multimcard " + string.Format("Index={0}\tDoorId={1}\tGroup1={2}\tGroup2={3}\tGroup3={4}\tGroup4={5}\tGroup5={6}",  index,doorId, group1, group2, group3, group4, group5));
            }
            else if (idCommandsDevicesType == "b0a3e42d-8a76-4406-9765-10eda5a29059") // UPDATE_OPTIONS
            {
                lstDeviceCommands.Add("SET OPTIONS " + command);
            }
            else if (idCommandsDevicesType == "f3e4d5c6-b7a8-4901-82ec-160000000001") // SEND_SECURITY_PARAMETERS
            {
                if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                {
                    lstDeviceCommands.AddRange(GetEc16DoorParametersCommandsFromDevice(idDevices, serialNumber));
                }
            }
            else if (idCommandsDevicesType == "0f11008f-8e34-454e-94c5-f1e5d3041204") // SEND_USER_SCHEDULE
            {
                string commandSchedule = command;
                int outNumber = 0;
                Hashtable scheduleColletion = ConvertSchedulesCollection(serialNumber, commandSchedule, out outNumber);

                ElriTec.DayScheduleBlock tzObj = new ElriTec.DayScheduleBlock();

                string ret = tzObj.GetTZStringZKInBio(scheduleColletion); 
                StringBuilder strTimezoneData = new StringBuilder();
                strTimezoneData.Append("TimezoneId=" + outNumber + "\t");
                strTimezoneData.Append(ret);
                lstDeviceCommands.Add("DATA UPDATE timezone "+ strTimezoneData.ToString());
            }
            else if (idCommandsDevicesType == "e038527a-4e99-4b5e-bca8-7651c9ac6149") // REMOVE_USER_SCHEDULE
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "f99e85a0-24f2-49c7-bc3b-e194e113e0ef") // REMOVE_USER_SCHEDULE
            {
                dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
            }
            else if (idCommandsDevicesType == "19023c07-3c3b-4a30-b17f-63a8ed6d419e") // REBOOT
            {
                lstDeviceCommands.Add(GetRebootCommand(pushVersionEqualOrGreaterTo3));
            }
            else if (idCommandsDevicesType == "9ce0f001-2c14-4790-8dcf-e6831de47aa1") // Delete All Data
            {
                if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                {
                    lstDeviceCommands.AddRange(GetEc16DeleteAllDataCommands());
                }
                else
                {
                    dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommandsDevices, 1, "Terminal em ADMS, função não suportada", "");
                }
            }
            else if (idCommandsDevicesType == "00000000-0000-0000-0000-000000000000") // SHELL COMMAND
            {
                lstDeviceCommands.Add(command.Replace("ttt", "\t"));
            }
            else if (idCommandsDevicesType == "de90a658-eff5-4202-8e63-53bea3e7a8f4") // RESET DEVICE COMMAND - DEVICE DEFAULT SETTINGS
            {
                if (AccessUtils.AccessUtils.IsZkEc16Device(deviceType))
                {
                    string deviceIpAddress = "";
                    if (deviceInfo != null && deviceInfo.Rows.Count > 0)
                    {
                        deviceIpAddress = deviceInfo.Rows[0]["ipAddress"].ToString();
                    }

                    lstDeviceCommands.AddRange(GetEc16DefaultSettingsCommands(serialNumber, deviceIpAddress, idDevices));
                }
                else if (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    lstDeviceCommands.Add("SET OPTIONS Door1CloseAndLock=0,Reader1AutoMatch=1,Door1Drivertime=5,Door1SuperuserBypassLockdown=0,Door1InTimeAPB=0,Door1SensorType=0,Door1Detectortime=15,Door1Intertime=2,Door1REXInput=1,Door1REXTimeOut=,Door1VerifyType=6,Door1DelayOpenTime=0,Door1MultiCardInterTime=10,ExtDoor1DelayDrivertime=5,Door1ValidTZ=1,Door1SupperPassWord=,Door1ForcePassWord=,Door1KeepOpenTimeZone=0");
                    lstDeviceCommands.Add("SET OPTIONS Door2CloseAndLock=0,Reader2AutoMatch=1,Door2Drivertime=5,Door2SuperuserBypassLockdown=0,Door2InTimeAPB=0,Door2SensorType=0,Door2Detectortime=15,Door2Intertime=2,Door2REXInput=1,Door2REXTimeOut=,Door2VerifyType=6,Door2DelayOpenTime=0,Door2MultiCardInterTime=10,ExtDoor2DelayDrivertime=5,Door2ValidTZ=1,Door2SupperPassWord=,Door2ForcePassWord=,Door2KeepOpenTimeZone=0");
                    lstDeviceCommands.Add("SET OPTIONS Door3CloseAndLock=0,Reader3AutoMatch=1,Door3Drivertime=5,Door3SuperuserBypassLockdown=0,Door3InTimeAPB=0,Door3SensorType=0,Door3Detectortime=15,Door3Intertime=2,Door3REXInput=1,Door3REXTimeOut=,Door3VerifyType=6,Door3DelayOpenTime=0,Door3MultiCardInterTime=10,ExtDoor3DelayDrivertime=5,Door3ValidTZ=1,Door3SupperPassWord=,Door3ForcePassWord=,Door3KeepOpenTimeZone=0");
                    lstDeviceCommands.Add("SET OPTIONS Door4CloseAndLock=0,Reader4AutoMatch=1,Door4Drivertime=5,Door4SuperuserBypassLockdown=0,Door4InTimeAPB=0,Door4SensorType=0,Door4Detectortime=15,Door4Intertime=2,Door4REXInput=1,Door4REXTimeOut=,Door4VerifyType=6,Door4DelayOpenTime=0,Door4MultiCardInterTime=10,ExtDoor4DelayDrivertime=5,Door4ValidTZ=1,Door4SupperPassWord=,Door4ForcePassWord=,Door4KeepOpenTimeZone=0");
                    lstDeviceCommands.Add("SET OPTIONS IsSupportReaderEncrypt=0,Reader485CommType=1,Reader1Disable=3,Reader2Disable=3,Reader3Disable=3,Reader4Disable=3");
                    lstDeviceCommands.Add("SET OPTIONS Reader4OfflineRefuse=0,Reader3OfflineRefuse=0,Reader2OfflineRefuse=0,Reader1OfflineRefuse=0,AutoServerMode=0");
                    lstDeviceCommands.Add("SET OPTIONS MachineTZ=+0000");
                    lstDeviceCommands.Add("SET OPTIONS DateTime=" + GetDateToDevice(DateTime.Now));
                    lstDeviceCommands.Add("SET OPTIONS WGFmtWithSitecodeOn=1");
                    lstDeviceCommands.Add("SET OPTIONS UserWithMulCardOn=1");
                    lstDeviceCommands.Add("SET OPTIONS Door1MaskFlag=0");
                    lstDeviceCommands.Add("SET OPTIONS Door1MultiCardOpenDoor=0");
                    lstDeviceCommands.Add("SET OPTIONS Door2MaskFlag=0");
                    lstDeviceCommands.Add("SET OPTIONS Door2MultiCardOpenDoor=0");
                    lstDeviceCommands.Add("SET OPTIONS Door3MaskFlag=0");
                    lstDeviceCommands.Add("SET OPTIONS Door3MultiCardOpenDoor=0");
                    lstDeviceCommands.Add("SET OPTIONS Door4MaskFlag=0");
                    lstDeviceCommands.Add("SET OPTIONS Door4MultiCardOpenDoor=0");
                    lstDeviceCommands.Add("SET OPTIONS IsSupportQRcode=1");
                }
            }
            else if (idCommandsDevicesType == "de90a658-eff5-4202-8e63-53bea3e7a8f7") // Send EMD CARD As Table mul card
            {
                if (AccessUtils.AccessUtils.IsZkInBioFamily(deviceType))
                {
                    string[] arrayCommand = command.Split(new Char[] { '|' });
                    string cardNumber = arrayCommand[0];
                    if (SendCardInHexa)
                    {
                        cardNumber = AccessUtils.AccessUtils.ConvertDecimalToHexa(arrayCommand[0], 0).ToLower();
                    }
                    else
                    {
                        if (InvertCardInHexa)
                        {
                            long cardNumberLong = long.Parse(arrayCommand[0]);
                            String cardHexa = cardNumberLong.ToString("x");
                            String cardInverted = cardHexa;
                            String cardInvertedAux = "";
                            while (cardInverted.Length > 0)
                            {
                                if (cardInverted.Length == 1)
                                {
                                    cardInverted = "0" + cardInverted;
                                }
                                cardInvertedAux = cardInvertedAux + cardInverted.Substring(cardInverted.Length - 2, 2);
                                cardInverted = cardInverted.Substring(0, cardInverted.Length - 2);
                            }
                            cardNumber = cardInvertedAux;
                        }
                    }
                    lstDeviceCommands.Add(string.Format("DATA UPDATE mulcarduser Pin={1}\tCardNo={0}\tLossCardFlag=0\tCardType=0", cardNumber, arrayCommand[1]));
                }
            }
            else if (idCommandsDevicesType == "de90a658-eff5-4202-8e63-53bea3e7a8f8") // Delete EMD CARD from Table mul card
            {
                if (deviceType == "57da021f-b2a9-4104-93c2-f4a38d73524b" || deviceType == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    DateTime timeCommand = Convert.ToDateTime(dr["createdAt"]);
                    if (timeCommand < DateTime.Now.AddMinutes(-1))
                    {
                        string[] arrayCommand = command.Split(new Char[] { '|' });
                        string cardNumber = arrayCommand[0];
                        if (SendCardInHexa)
                        {
                            cardNumber = AccessUtils.AccessUtils.ConvertDecimalToHexa(arrayCommand[0], 0).ToLower();
                        }
                        else
                        {
                            if (InvertCardInHexa)
                            {
                                long cardNumberLong = long.Parse(arrayCommand[0]);
                                String cardHexa = cardNumberLong.ToString("x");
                                String cardInverted = cardHexa;
                                String cardInvertedAux = "";
                                while (cardInverted.Length > 0)
                                {
                                    if (cardInverted.Length == 1)
                                    {
                                        cardInverted = "0" + cardInverted;
                                    }
                                    cardInvertedAux = cardInvertedAux + cardInverted.Substring(cardInverted.Length - 2, 2);
                                    cardInverted = cardInverted.Substring(0, cardInverted.Length - 2);
                                }
                                cardNumber = cardInvertedAux;
                            }
                        }
                        lstDeviceCommands.Add(string.Format("DATA DELETE mulcarduser Pin={1}\tCardNo={0}", cardNumber, arrayCommand[1]));
                    }
                }
            }
            
            return lstDeviceCommands;
        }
    }
}
