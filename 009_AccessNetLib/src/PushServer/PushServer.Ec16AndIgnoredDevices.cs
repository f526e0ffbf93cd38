using System;
using AccessUtils;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using DataLayer;
using System.Security.Cryptography;
using AccessUtils.Roots.Model;
using DataLayer.Utils;
using Microsoft.ApplicationBlocks.Data;

namespace PushServer {
    public partial class PushServer {

        private static bool Working = true;

        private void AddEc16UserEleAuthorizeCommands (List<string> result, int enrollNumber, DataTable dtSchedules, int doorsInBio, DataTable dtDevices, string serialNumber) {
            result.Add (string.Format ("DATA DELETE usereleauthorize Pin={0}", enrollNumber));
            Dictionary<string, int> floorsByTimeZone = new Dictionary<string, int> ();
            if (dtSchedules != null && dtSchedules.Rows.Count > 0) {
                foreach (DataRow row in dtSchedules.Rows) {
                    string idTimeZone = row["idTimeZones"].ToString ();
                    DataTable timeZone = dictionaryDeviceDatabase[serialNumber].GetTimeZones (idTimeZone);
                    if (timeZone == null || timeZone.Rows.Count == 0) {
                        continue;
                    }
                    string timeZoneNumber = timeZone.Rows[0]["number"].ToString ();
                    int floorsMask = 0;
                    if (row.Table.Columns.Contains ("floorsInEc16") && row["floorsInEc16"] != DBNull.Value) {
                        floorsMask = Convert.ToInt32 (row["floorsInEc16"]);
                    }
                    if (floorsMask < 1) {
                        floorsMask = doorsInBio;
                    }
                    if (floorsMask <= 0) {
                        continue;
                    }
                    if (floorsByTimeZone.ContainsKey (timeZoneNumber)) {
                        floorsByTimeZone[timeZoneNumber] |= floorsMask;
                    } else {
                        floorsByTimeZone[timeZoneNumber] = floorsMask;
                    }
                }
            } else if (dtDevices != null && dtDevices.Rows.Count > 0) {
                string defaultTimeZoneId = dtDevices.Rows[0]["defaultTimeZones"].ToString ();
                if (defaultTimeZoneId != "") {
                    DataTable timeZone = dictionaryDeviceDatabase[serialNumber].GetTimeZones (defaultTimeZoneId);
                    if (timeZone != null && timeZone.Rows.Count > 0) {
                        int floorsMask = doorsInBio > 0 ? doorsInBio : 1;
                        floorsByTimeZone[timeZone.Rows[0]["number"].ToString ()] = floorsMask;
                    }
                } else if (Convert.ToBoolean (dtDevices.Rows[0]["isTimeDevice"]) && !Convert.ToBoolean (dtDevices.Rows[0]["isAccessDevice"])) {
                    int floorsMask = doorsInBio > 0 ? doorsInBio : 1;
                    floorsByTimeZone["1"] = floorsMask;
                }
            }
            foreach (var kvp in floorsByTimeZone) {
                result.Add (string.Format ("DATA UPDATE usereleauthorize Pin={0}\tAuthorizeTimezoneId={1}\tAuthorizeFloorId=0\tAuthorizeFloors={2}\tDevID={3}\tStartTime=0\tEndTime=0", enrollNumber, kvp.Key, kvp.Value, 1));
            }
        }

        private void ProccessDevicesToIgnore (string strReceive, string serialNumber, string sHttpVersion, string sMimeType1, ref System.Net.Sockets.Socket remoteSocket) {

            if (strReceive.IndexOfEx ("getrequest?", 0, StringComparison.OrdinalIgnoreCase) > 0 && listSerialNumbers.Contains (serialNumber)) {

                AccessUtils.AccessUtils.LogPush.Debug ("SerialNumber to change settings. Ignore device: " + serialNumber);
                string cmdString = FormatToCommand (399, "SET OPTIONS WebServerPort=8084");
                _commandSendToDevice.Add (string.Concat (399, ":"));

                cmdString += FormatToCommand (223, "CONTROL DEVICE 03000000");
                _commandSendToDevice.Add (string.Concat (223, ":"));

                AccessUtils.AccessUtils.LogPush.Debug ("send to " + serialNumber + " cmdstring: " + cmdString);
                Byte[] bResult = Encoding.GetEncoding ("gb2312").GetBytes (cmdString);
                int iTotBytes = bResult.Length;

                SendHeader (serialNumber, sHttpVersion, sMimeType1, iTotBytes, " 200 OK", DateTime.Now, ref remoteSocket);
                SendToBrowser (serialNumber, bResult, ref remoteSocket);
                remoteSocket.Close ();
            } else if (strReceive.IndexOfEx ("registry?", 0, StringComparison.OrdinalIgnoreCase) > 0 && listSerialNumbers.Contains (serialNumber)) {
                AccessUtils.AccessUtils.LogPush.Debug ("SerialNumber to change settings. registry: " + serialNumber);
                RegisterDevice (sHttpVersion, sMimeType1, ref remoteSocket, serialNumber, DateTime.Now);
            } else {
                //resend default command ok
                Byte[] bResult = Encoding.GetEncoding ("gb2312").GetBytes ("OK");
                int iTotBytes = bResult.Length;

                SendHeader ("", sHttpVersion, sMimeType1, iTotBytes, " 200 OK", DateTime.Now, ref remoteSocket);
                SendToBrowser ("", bResult, ref remoteSocket);
                remoteSocket.Close ();
            }
        }

    }
}
