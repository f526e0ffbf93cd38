using System;
using System.Collections.Generic;
using System.Data;
using log4net;

namespace AccessUtils
{
    /// <summary>
    /// Helpers of the push server (009): its log, the ZK device families and the EC16 door parameters.
    /// </summary>
    public static partial class AccessUtils
    {
        /// <summary>Log of the push server's conversations with the devices (log4net logger "PushServer").</summary>
        public static readonly ILog LogPush = LogManager.GetLogger("PushServer");

        /// <summary>Devices.type of a ZK InBio controller (two models) and of a ZK EC16 elevator controller.</summary>
        public const string ZkInBioDeviceType = "57da021f-b2a9-4104-93c2-f4a38d73524b";
        public const string ZkInBioProDeviceType = "304014cd-fdd7-4996-ad41-fdcd0e1455f0";
        public const string ZkEc16DeviceType = "EC16";

        public static bool IsZkEc16Device(string type)
        {
            return string.Equals(type, ZkEc16DeviceType, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>InBio controllers and the EC16 built on them: their commands go in batches by table.</summary>
        public static bool IsZkInBioFamily(string type)
        {
            return type == ZkInBioDeviceType || type == ZkInBioProDeviceType || IsZkEc16Device(type);
        }

        /// <summary>True for a "DATA UPDATE DoorParameters ..." command (sent one at a time).</summary>
        public static bool IsDoorParametersDataCommand(string command)
        {
            return command != null && command.TrimStart().StartsWith("DATA UPDATE DoorParameters", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// One "DATA UPDATE DoorParameters" command per floor (floorNumber, doorDriverTime, doorKeepOpenTimeZone, idTimeZones):
        /// the door's drive time, keep-open time zone and valid time zone (the number timeZoneNumber gives for idTimeZones).
        /// </summary>
        public static List<string> BuildEc16DoorParametersPushCommands(DataTable floors, Func<string, int> timeZoneNumber)
        {
            List<string> commands = new List<string>();
            foreach (DataRow row in floors.Rows)
            {
                string floor = row["floorNumber"].ToString();
                commands.Add(string.Format("DATA UPDATE DoorParameters ID={0} Name=Drivertime Value={1} DevID=1 ID={0} Name=KeepOpenTimeZone Value={2} DevID=1 ID={0} Name=ValidTZ Value={3} DevID=1",
                    floor, row["doorDriverTime"], row["doorKeepOpenTimeZone"], timeZoneNumber(row["idTimeZones"] == DBNull.Value ? "" : row["idTimeZones"].ToString())));
            }
            return commands;
        }

        /// <summary>True when one of the cards (rows with "active") is active.</summary>
        public static bool HasEmployeeActiveCard(DataTable cards)
        {
            foreach (DataRow row in cards.Rows)
            {
                if (!cards.Columns.Contains("active") || GetBool(row["active"], false))
                    return true;
            }
            return false;
        }

        /// <summary>A database value as bool (bool, 0/1 or "true"/"false"); defaultValue when null or unreadable.</summary>
        public static bool GetBool(object value, bool defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;
            bool result;
            if (bool.TryParse(value.ToString(), out result))
                return result;
            int number;
            return int.TryParse(value.ToString(), out number) ? number != 0 : defaultValue;
        }

        /// <summary>IndexOf that answers -1 (not found) instead of throwing when startIndex is past the end.</summary>
        public static int IndexOfEx(this string text, string value, int startIndex, StringComparison comparison)
        {
            if (text == null || value == null || startIndex < 0 || startIndex > text.Length)
                return -1;
            return text.IndexOf(value, startIndex, comparison);
        }
    }
}
