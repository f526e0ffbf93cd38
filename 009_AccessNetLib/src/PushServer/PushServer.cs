using log4net;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DataLayer;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Diagnostics;

namespace PushServer
{
    using AccessUtils;
    using static AccessUtils.AccessUtils;

    public partial class PushServer
    {
        #region ProcessMovement

        private async Task ProcessMovementAsync(string serialNumber, string pin, string time, string verify, string workCode, string status, string cardno, string latitude, string longitude, string doorId, string deviceEvent)
        {
            try
            {
                if (string.IsNullOrEmpty(workCode))
                {
                    workCode = "0";
                }
                if (string.IsNullOrEmpty(doorId))
                {
                    doorId = "-1";
                }
                if (!int.TryParse(doorId, out int aux))
                {
                    doorId = "-1";
                }

                DataTable dt = dictionaryDeviceInformation[serialNumber];
                if (dt != null && dt.Rows.Count > 0)
                {
                    bool proccess = true;
                    try
                    {
                        if (UseCloud)
                        {
                            if (devicesDemo.ContainsKey(serialNumber))
                            {
                                if (Convert.ToBoolean(devicesDemo[serialNumber]))
                                {
                                    int movsCount = dictionaryDeviceDatabase[serialNumber].GetMovimentsCount();
                                    if (movsCount != -1)
                                    {
                                        if (movsCount > 1000)
                                        {
                                            proccess = false;
                                            AccessUtils.LogPush.Debug($"Cloud of device {serialNumber}, in demo mode, reach movs limit");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogPush.Error("", e);
                    }

                    string idDevice = dt.Rows[0]["idDevices"].ToString();
                    DateTime date = Convert.ToDateTime(time);
                    int imported = 0;
                    if (proccess)
                    {
                        DataTable dtEmployee = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                        if (dtEmployee != null && dtEmployee.Rows.Count == 0)
                        {
                            dtEmployee = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                        }
                        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                        {
                            if (Convert.ToBoolean(dt.Rows[0]["exclusiveTaskDevice"]))
                            {
                                if (workCode == "0" || workCode == "1" || workCode == "2" || workCode == "3" || workCode == "4" || workCode == "5" || workCode == "6" || workCode == "7" || workCode == "8" || workCode == "9" || workCode == "10" || workCode == "")
                                {
                                    workCode = "11";
                                }
                            }
                            string idEmployees = dtEmployee.Rows[0]["idEmployees"].ToString();

                            DataTable dtMov = dictionaryDeviceDatabase[serialNumber].GetUserMoviment(idEmployees, date, idDevice);
                            if (dtMov == null || dtMov.Rows.Count == 0)
                            {
                                string clientId = "";
                                if (UseCloud)
                                {
                                    if (devicesClientId.ContainsKey(serialNumber))
                                    {
                                        clientId = devicesClientId[serialNumber].ToString();
                                    }
                                    else
                                    {
                                        clientId = "-1";
                                    }
                                }

                                //Cloud Fleet
                                try
                                {
                                    bool fleetIsActive = Convert.ToBoolean(dt.Rows[0]["fleetActive"].ToString());
                                    if (fleetIsActive)
                                    {
                                        AccessUtils.Log.Debug("fleet.track integration active for device");
                                        URL_CloudFleet = string.Format(dt.Rows[0]["fleetURL"].ToString());
                                        URL_CloudFleet = URL_CloudFleet.EndsWith("/") ? URL_CloudFleet : URL_CloudFleet + "/";
                                        HttpMessageHandler handler = new HttpClientHandler();
                                        client = new HttpClient(handler)
                                        {
                                            BaseAddress = new Uri(URL_CloudFleet),
                                            Timeout = new TimeSpan(0, 1, 0)
                                        };
                                        client.DefaultRequestHeaders.Add("ContentType", "application/json");
                                        AccessUtils.Log.Debug($"fleet.track integration URL: {URL_CloudFleet}");

                                        if (await LoginAndTestConnectionAsync(dt.Rows[0]["fleetUsername"].ToString(), dt.Rows[0]["fleetPassword"].ToString()))
                                        {
                                            AccessUtils.Log.Debug($"fleet.track integration IMEI: {dt.Rows[0]["fleetImei"].ToString()}");
                                            string URL_GetDevices = $"https://cloudfleet.track.pt/api/get_devices?lang=pt&user_api_hash={cloudFleetToken}&imei={dt.Rows[0]["fleetImei"].ToString()}";
                                            var content = new StringContent(JsonConvert.SerializeObject(new
                                            {
                                                lang = Thread.CurrentThread.CurrentCulture,
                                                user_api_hash = cloudFleetToken
                                            }));
                                            var response = await client.PostAsync(URL_GetDevices, content).ConfigureAwait(false);
                                            if (response.IsSuccessStatusCode)
                                            {
                                                var result = await response.Content.ReadAsStringAsync();
                                                var devices = JsonConvert.DeserializeObject<IEnumerable<Devices>>(result);
                                                if (devices != null && devices.Count() > 0)
                                                {
                                                    latitude = devices.FirstOrDefault().items[0].lat.ToString().Replace(",", ".");
                                                    longitude = devices.FirstOrDefault().items[0].lng.ToString().Replace(",", ".");
                                                    AccessUtils.Log.Debug($"fleet.track integration latitude: {latitude}");
                                                    AccessUtils.Log.Debug($"fleet.track integration longitude: {longitude}");
                                                }
                                            }
                                        }

                                    }
                                }
                                catch (Exception e)
                                {
                                    AccessUtils.Log.Error($"fleet.track integration error: ", e);
                                }

                                DataTable dtAuthenticationPathDevices = dictionaryDeviceDatabase[serialNumber].GetControlAuthenticationPathDevicesById(idDevice);
                                if (dtAuthenticationPathDevices != null && dtAuthenticationPathDevices.Rows.Count > 0)
                                {
                                    if (OnPushEvent != null && clientId != "-1")
                                    {
                                        OnPushEvent(this, new PushEventArgs(serialNumber, idDevice, idEmployees, date, Convert.ToInt32(status), cardno, clientId));
                                    }
                                }
                                else if (dictionaryDeviceDatabase[serialNumber].insertEmployeesMoviment(idEmployees, date, idDevice, workCode, Convert.ToBoolean(dt.Rows[0]["isTimeDevice"].ToString()), Convert.ToBoolean(dt.Rows[0]["isAccessDevice"].ToString()), dt.Rows[0]["idMovimentsDirection"].ToString(), status, Convert.ToBoolean(dt.Rows[0]["isIntegrated"]), dt.Rows[0]["integrationDevice"].ToString(), Convert.ToInt32(dt.Rows[0]["secondsToIgnoreMovementsFromIntegrationDevice"]), latitude, longitude, doorId, deviceEvent) == 0)
                                {
                                    if (OnPushEvent != null && clientId != "-1")
                                    {
                                        OnPushEvent(this, new PushEventArgs(serialNumber, idDevice, idEmployees, date, Convert.ToInt32(status), cardno, clientId));
                                    }

                                    imported = 1;
                                }
                                else
                                {
                                    AccessUtils.LogPush.Debug(serialNumber + ": Error no gravar picagem: ");
                                }
                            }
                        }
                        else
                        {
                            DataTable dtVisitor = dictionaryDeviceDatabase[serialNumber].GetVisitorFromNumber(pin);
                            if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                            {
                                AccessUtils.LogPush.Debug(serialNumber + ": Movement from visitor");

                                string idVisitors = dtVisitor.Rows[0]["idVisitors"].ToString();
                                DataTable dtMov = dictionaryDeviceDatabase[serialNumber].GetVisitorMoviment(idVisitors, date);
                                if (dtMov == null || dtMov.Rows.Count == 0)
                                {
                                    if (dictionaryDeviceDatabase[serialNumber].insertVisitorsMoviment(idVisitors, date, idDevice, dt.Rows[0]["idMovimentsDirection"].ToString()) == 0)
                                    {
                                        imported = 1;
                                    }
                                    else
                                    {
                                        AccessUtils.LogPush.Debug(serialNumber + ": Error no gravar picagem: ");
                                    }
                                }
                            }
                            else
                            {
                                AccessUtils.LogPush.Debug($"{serialNumber}: Employee and visitor not found, number, check tasks: {pin}");

                                DataTable dtP = dictionaryDeviceDatabase[serialNumber].GetParameters("tasksAreExportedAsEmployees");
                                if (dtP != null && dtP.Rows.Count > 0)
                                {
                                    if (Convert.ToBoolean(dtP.Rows[0]["value"]))
                                    {
                                        DataTable dtTask = dictionaryDeviceDatabase[serialNumber].GetTaskManagementByCode(pin);
                                        if (dtTask != null && dtTask.Rows.Count > 0)
                                        {
                                            DataTable dtP2 = dictionaryDeviceDatabase[serialNumber].GetParameters("toleranceForAssigningTasksToEmployees");
                                            if (dtP2 != null && dtP2.Rows.Count > 0)
                                            {
                                                DataTable dtMov = dictionaryDeviceDatabase[serialNumber].GetLastMovimentsExclusiveOfTaskdevices(date.AddSeconds(-Convert.ToInt32(dtP2.Rows[0]["value"])), date);
                                                if (dtMov != null && dtMov.Rows.Count > 0)
                                                {
                                                    if (dictionaryDeviceDatabase[serialNumber].UpdateMovimentWorkCode(dtMov.Rows[0]["idMoviments"].ToString(), pin) >= 0)
                                                    {
                                                        AccessUtils.Log.Debug(serialNumber + ": Moviment from employee " + dtMov.Rows[0]["number"].ToString() + " updated to WorkCode " + pin + " on date " + dtMov.Rows[0]["date"].ToString());

                                                        imported = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        dtMov = dictionaryDeviceDatabase[serialNumber].GetLastMovimentsExclusiveOfTaskdevices(date, date.AddSeconds(20));
                                                        if (dtMov != null && dtMov.Rows.Count > 0)
                                                        {
                                                            AccessUtils.Log.Debug(serialNumber + ": Does not exist movs before, but exist after (20 seconds)");
                                                            for (int k = dtMov.Rows.Count - 1; k >= 0; k--)
                                                            {
                                                                if (dtMov.Rows[k]["device"].ToString() != idDevice)
                                                                {
                                                                    if (dtMov.Rows[k]["workCode"].ToString() == "0" || dtMov.Rows[k]["workCode"].ToString() == "1" || dtMov.Rows[k]["workCode"].ToString() == "11")
                                                                    {
                                                                        // Neste caso o mov é de outro device e o código de trabalho é 0, 1 ou 11, alteramos para pin. 
                                                                        AccessUtils.Log.Debug(serialNumber + ": Mov is from another device, and workcode is 0, 1 or 11");

                                                                        if (dictionaryDeviceDatabase[serialNumber].UpdateMovimentWorkCode(dtMov.Rows[k]["idMoviments"].ToString(), pin) >= 0)
                                                                        {
                                                                            AccessUtils.Log.Debug(serialNumber + ": Moviment from employee " + dtMov.Rows[k]["number"].ToString() + " updated to WorkCode " + pin + " on date " + dtMov.Rows[k]["date"].ToString());

                                                                            imported = 1;
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception x)
                                                    {
                                                        AccessUtils.Log.Error("", x);
                                                    }

                                                }

                                            }

                                        }

                                    }
                                }
                            }
                        }

                    }
                    try
                    {
                        dictionaryDeviceDatabase[serialNumber].AddMovimentsFromDevice(idDevice, pin, verify, status, workCode, date, doorId, "-1", "", imported);
                    }
                    catch (Exception ex)
                    {
                        LogPush.Debug(serialNumber + ": " + ex.Message, ex);
                    }
                }
                else
                {
                    AccessUtils.LogPush.Debug(serialNumber + ": NOT FOUND DEVICE");
                }
            }
            catch (Exception thr)
            {
                LogPush.Debug(serialNumber + ": ProcessMovement error: " + thr.Message, thr);
            }
        }
        #endregion

        #region procesTemperature

        private void ProcessTemperature(string serialNumber, string pin, string time, string mask, string temperature)
        {
            try
            {
                string idEmployees = "2f890c23-f934-4b95-ad6d-8a7cbda52b22";
                if (pin != "" && pin != "0")
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                    if (dt != null && dt.Rows.Count == 0)
                    {
                        dt = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        idEmployees = dt.Rows[0]["idEmployees"].ToString();
                    }
                    else
                    {
                        AccessUtils.LogPush.Debug(serialNumber + ": Employee not found, number: " + pin);
                    }
                }
                DateTime date = Convert.ToDateTime(time);

                DataTable dtMov = dictionaryDeviceDatabase[serialNumber].CheckDuplicateTemperatureRecord(date);
                if (dtMov == null || dtMov.Rows.Count == 0)
                {
                    string idDevices = "1b427d1e-48e0-43b4-b960-30020af78eaa";
                    if (dictionaryDeviceInformation.ContainsKey(serialNumber))
                    {
                        idDevices = dictionaryDeviceInformation[serialNumber].Rows[0]["idDevices"].ToString();
                    }
                    dictionaryDeviceDatabase[serialNumber].AddTemperatureRecord(idEmployees, idDevices, date, pin, mask, temperature);
                }
            }
            catch (Exception thr)
            {
                LogPush.Debug(serialNumber + ": ProcessTemperature error: " + thr.Message, thr);
            }
        }
        #endregion

        #region devicecmdProcess

        void devicecmdProcess(string strReceive, string serialNumber)
        {
            try
            {
                string[] list = strReceive.Split('\n');
                List<string> _commandSendToDeviceToRemove = new List<string>();
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].StartsWith("ID="))
                    {
                        string[] strCmd = list[i].Split('&');
                        string ID = strCmd[0].Replace("ID=", "").Trim();

                        for (int j = 0; j < _commandSendToDevice.Count; j++)
                        {
                            if (_commandSendToDevice[j].StartsWith(ID + ":"))
                            {
                                string[] strC = _commandSendToDevice[j].Split(':');
                                string idCommands = strC[1];
                                int retCommand = dictionaryDeviceDatabase[serialNumber].UpdateCommand(idCommands, 1, "", list[i]);
                                _commandSendToDeviceToRemove.Add(_commandSendToDevice[j]);
                            }
                        }
                    }
                }
                foreach (string str in _commandSendToDeviceToRemove)
                {
                    _commandSendToDevice.Remove(str);
                }
            }
            catch (Exception exc)
            {
                LogPush.Error("ParseCommandPostMessage: " + exc.Message, exc);
            }
        }
        #endregion

        #region enfacelog
        void enfacelog(string sBuffer, string serialNumber)
        {
            string[] list = sBuffer.Split('\n');

            string[] strH = list[0].Split('&');
            for (int i = 7; i < list.Length - 1; i++)
            {
                string[] strT = list[i].Split('\t');
                if (strT.Length > 4)
                {
                    if (strT[0].Contains("FACE PIN"))
                    {
                        string pin = strT[0].Split('=')[1];
                        int index = Convert.ToInt32(strT[1].Split('=')[1]);
                        string template = strT[4].Split(new[] { '=' }, 2)[1];

                        //Apanhar template facial a partir da conversação push push

                        ProcessEmployeeFace(serialNumber, pin, template, index, false);
                    }
                }
            }
        }
        #endregion

        #region CheckSendToOthersDevice

        private void CheckSendToOthersDevice(string serialNumber, string pin, int privilege)
        {
            try
            {
                DataTable dtDeviceOrigin = dictionaryDeviceInformation[serialNumber];
                if (dtDeviceOrigin != null && dtDeviceOrigin.Rows.Count > 0)
                {
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetDevicesSynchronization(dtDeviceOrigin.Rows[0]["idDevices"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        //0	idCommandsTypes	Char (36)
                        //1	idDevicesToSync	Char (36)
                        //2	idDevices	Char (36)
                        //3	blockChangesAfterSyncConfigured	Bit(1)
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            LogPush.Debug(serialNumber + ": send user " + pin + " to device " + dt.Rows[i]["idDevicesToSync"].ToString());
                            //para todos os devices do sync list criar um comando Users do respetivo utilizador
                            dictionaryDeviceDatabase[serialNumber].CreateCommand(dt.Rows[i]["idDevicesToSync"].ToString(), "add7ddcc-15c5-44a1-a766-b4a42aefc29a", string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}|{13}|{14}|{15}", pin, true, true, true, true, true, privilege, 15, true, true, true, true, true, true, true, true), "4a4ba34f-3395-4544-843c-db227dd9c1fb", string.Format("Enviar utilizador número {0} para o terminal", pin));
                        }
                    }
                }
            }
            catch (Exception thr)
            {
                LogPush.Error("CheckSendToOthersDevice: " + thr.Message, thr);
            }
        }
        #endregion

        #region ProcessIdentityCard
        private string GetDeviceIdFromSerial(string serialNumber)
        {
            if (!dictionaryDeviceInformation.ContainsKey(serialNumber))
            {
                return "";
            }

            DataTable dtDevice = dictionaryDeviceInformation[serialNumber];
            if (dtDevice == null || dtDevice.Rows.Count == 0)
            {
                return "";
            }

            return dtDevice.Rows[0]["idDevices"].ToString();
        }

        private DataTable GetEmployeeByPin(string serialNumber, string pin)
        {
            DataTable dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
            if (dtEmp != null && dtEmp.Rows.Count == 0)
            {
                dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
            }
            return dtEmp;
        }

        private DataTable GetSchedulesFromGroups(string serialNumber, string idDevices, DataTable dtGroups, DateTime date, string deviceType)
        {
            if (dtGroups == null || dtGroups.Rows.Count == 0)
            {
                return null;
            }

            bool isZkInBioFamily = AccessUtils.IsZkInBioFamily(deviceType);

            DataTable aux = null;

            foreach (DataRow drGroup in dtGroups.Rows)
            {
                DataTable dtSchedules = dictionaryDeviceDatabase[serialNumber].GetTimeZonesGroupSchedulesFromEmployeeAndDeviceAndDate(drGroup["idGroups"].ToString(), date, idDevices);
                if (dtSchedules == null || dtSchedules.Rows.Count == 0)
                {
                    continue;
                }

                if (isZkInBioFamily)
                {
                    if (aux == null)
                    {
                        aux = dtSchedules.Clone();
                    }

                    foreach (DataRow drSchedule in dtSchedules.Rows)
                    {
                        aux.ImportRow(drSchedule);
                    }
                }
                else
                {
                    // applies only the first time in function "not ZKInBio devices"
                    aux = dtSchedules;
                    break;
                }
            }

            return aux;
        }

        private void UpsertUsersInDeviceFlags(string serialNumber, string idEmployees, string pin, int hasPassword = -1, int hasCard = -1, int hasFingerPrint = -1, int hasFace = -1, int hasPalm = -1, int hasFaceVisibleLight = -1, int hasBiophoto = -1, int privilege = -1, int enable = -1)
        {
            string idDevice = GetDeviceIdFromSerial(serialNumber);
            if (idDevice == "" || idEmployees == "")
            {
                return;
            }

            int aux = 0;
            int.TryParse(pin, out aux);

            dictionaryDeviceDatabase[serialNumber].UpsertUserInDeviceFlags(
                idDevice,
                idEmployees,
                aux,
                hasPassword,
                hasCard,
                hasFingerPrint,
                hasFace,
                hasPalm,
                hasFaceVisibleLight,
                hasBiophoto,
                privilege,
                enable,
                15
            );
        }
        private string NormalizeCardNumber(string card)
        {
            if (string.IsNullOrWhiteSpace(card))
            {
                return card;
            }

            string cardAux = card.Trim();

            if (cardAux.Contains("["))
            {
                cardAux = cardAux.Replace("[", "");
                cardAux = cardAux.Replace("]", "");

                string aux = cardAux.Substring(8, 2);
                aux += cardAux.Substring(6, 2);
                aux += cardAux.Substring(4, 2);
                aux += cardAux.Substring(2, 2);
                aux += cardAux.Substring(0, 2);
                cardAux = Convert.ToInt64(aux.ToString(), 16).ToString();
            }

            return cardAux;
        }
        private void ProcessIdentityCard(string serialNumber, string pin, string card, bool isQuery)
        {
            try
            {
                DataTable dtEmp = GetEmployeeByPin(serialNumber, pin);

                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp == null || dtEmp.Rows.Count == 0)
                {
                    return;
                }

                string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                string cardAux = NormalizeCardNumber(card);

                DataTable dtCard = dictionaryDeviceDatabase[serialNumber].getRfidCard(idEmployees);
                if (dtCard != null && dtCard.Rows.Count > 0)
                {
                    dictionaryDeviceDatabase[serialNumber].UpdateEmployeeRfidCard(dtCard.Rows[0]["idRfidCards"].ToString(), cardAux);
                }
                else
                {
                    dictionaryDeviceDatabase[serialNumber].AddRfidCard(idEmployees, Convert.ToInt32(pin), cardAux, true, "bf77c7a5-301c-41d2-bd5f-1ffae2229e33", "", 0, -1, "");
                }

                UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasCard: 1, enable: 1);
                if (!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0);
            }
            catch (Exception e)
            {
                LogPush.Error("ProcessIdentityCard: " + e.Message, e);
            }
        }
        private void ProcessExtUser(string serialNumber, string pin, string name, string password)
        {
            try
            {
                DataTable dtEmp = GetEmployeeByPin(serialNumber, pin);

                if (dtEmp == null || dtEmp.Rows.Count == 0)
                {
                    // Password extuser deve criar utilizador/colaborador se não existe!!

                    CreateUpdateUser(pin, name, serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp == null || dtEmp.Rows.Count == 0)
                {
                    return;
                }

                string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                if (!string.IsNullOrWhiteSpace(password))
                {
                    dictionaryDeviceDatabase[serialNumber].UpdateUserPassword(idEmployees, password);
                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasPassword: 1, enable: 1);
                }
            }
            catch (Exception e)
            {
                LogPush.Error("ProcessExtUser: " + e.Message, e);
            }
        }
        private void ProcessEmployeePalm(string serialNumber, string pin, string template, int index, bool isQuery)
        {
            try
            {
                DataTable dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    AccessUtils.LogPush.Debug(serialNumber + ": user does not exist, insert to apply face");
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetUserPalm(idEmployees, index);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].AddPalm(idEmployees, index, template, true);
                    }
                    else
                    {
                        dictionaryDeviceDatabase[serialNumber].UpdatePalm(dt.Rows[0]["idPalm"].ToString(), index, template);
                    }

                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasPalm: 1, enable: 1);
                    if (!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0);
                }
            }
            catch (Exception thr)
            {
                LogPush.Error("ProcessEmployeeFace: " + thr.Message, thr);
            }
        }
        private void ProcessEmployeeFace(string serialNumber, string pin, string template, int index, bool isQuery)
        {
            try
            {
                DataTable dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    AccessUtils.LogPush.Debug(serialNumber + ": user does not exist, insert to apply face");
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetUserFace(idEmployees, index);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].AddFace(idEmployees, index, template, true, new byte[0], 0, 0, 0, new byte[0]);
                    }
                    else
                    {
                        dictionaryDeviceDatabase[serialNumber].UpdateFace(dt.Rows[0]["idFace"].ToString(), index, template, true, new byte[0], 0, 0, 0, new byte[0]);
                    }

                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasFace: 1, enable: 1);
                    if (!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0);
                }
            }
            catch (Exception thr)
            {
                LogPush.Error("ProcessEmployeeFace: " + thr.Message, thr);
            }
        }
        private void ProcessEmployeeFaceVisibleLight(string serialNumber, string pin, string template, int index, int majorVer, int minorVer, bool isQuery)
        {
            try
            {
                DataTable dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    AccessUtils.LogPush.Debug(serialNumber + ": user does not exist, insert to apply FaceVisibleLight");
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetUserFaceVisibleLight(idEmployees, index);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].AddFaceVisibleLight(idEmployees, index, template, true, majorVer, minorVer);
                    }
                    else
                    {
                        dictionaryDeviceDatabase[serialNumber].UpdateFaceVisibleLight(dt.Rows[0]["idFaceVisibleLight"].ToString(), index, template, true);
                    }

                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasFaceVisibleLight: 1, enable: 1);
                    if (!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0);
                }
            }
            catch (Exception thr)
            {
                LogPush.Error("ProcessEmployeeFaceVisibleLight: " + thr.Message, thr);
            }
        }
        private void ProcessEmployeeBioPhoto(string serialNumber, string pin, string filename, string type, string size, string content, bool isQuery)
        {
            try
            {
                DataTable dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromDeviceNumber(pin, false);
                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count == 0)
                {
                    AccessUtils.LogPush.Debug(serialNumber + ": user does not exist, insert to apply BioPhoto");
                    CreateUpdateUser(pin, "", serialNumber, true, "-1");
                    dtEmp = dictionaryDeviceDatabase[serialNumber].GetEmployeeFromNumber(pin, false);
                }

                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    string idEmployees = dtEmp.Rows[0]["idEmployees"].ToString();
                    DataTable dt = dictionaryDeviceDatabase[serialNumber].GetUserBioPhoto(idEmployees);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dictionaryDeviceDatabase[serialNumber].AddBioPhoto(idEmployees, Convert.ToInt32(type), Convert.ToInt32(size), filename, content);
                    }
                    else
                    {
                        dictionaryDeviceDatabase[serialNumber].UpdateBioPhoto(dt.Rows[0]["idBioPhoto"].ToString(), content);
                    }

                    UpsertUsersInDeviceFlags(serialNumber, idEmployees, pin, hasBiophoto: 1, enable: 1);
                    if (!isQuery) CheckSendToOthersDevice(serialNumber, pin, 0);
                }
            }
            catch (Exception thr)
            {
                LogPush.Error("ProcessEmployeeBioPhoto: " + thr.Message, thr);
            }
        }
        #endregion

        #region enfplog
        void enfplog(string sBuffer, string serialNumber)
        {
            string[] list = sBuffer.Split('\n');
            string[] strH = list[0].Split('&');
            for (int i = 7; i < list.Length - 1; i++)
            {
                if (list[i].Contains("FP PIN"))
                {
                    string[] strT = list[i].Split('\t');
                    string pin = strT[0].Split('=')[1];
                    string index = strT[1].Split('=')[1];
                    string template = strT[4].Replace("TMP=", "");

                    ProcessEmployeeFingerPrint(serialNumber, pin, index, template, false);
                }
            }
        }
        #endregion
    }
}
