/*
 * Adds to the application object lazily created helpers for roles, departments, employees and
 * alerts, the bought SMS count read from parameters, and a machine identifier. Alerts counts the
 * sent SMS rows in AlertsSended; if the query fails, it logs the error and returns 0. NumberSMS
 * goes through Param.GetValue, so it reads 0 until the parameters are loaded.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace AccessLogic
{
    /// <summary>The parts of the application object the portal's login, menu and About pages use.</summary>
    public partial class AccessTrack
    {
        private Roles roles;
        private Departments departments;
        private Employees employees;
        private Alerts alerts;

        /// <summary>
        /// Each getter builds its helper with this object on first read and keeps it; assigning
        /// null makes the next read build a new one.
        /// </summary>
        public Roles Roles { get { return roles ?? (roles = new Roles(this)); } set { roles = value; } }
        public Departments Departments { get { return departments ?? (departments = new Departments(this)); } set { departments = value; } }
        public Employees Employees { get { return employees ?? (employees = new Employees(this)); } set { employees = value; } }
        public Alerts Alerts { get { return alerts ?? (alerts = new Alerts(this)); } set { alerts = value; } }

        /// <summary>SMS bought (parameter numberSMS).</summary>
        public int NumberSMS
        {
            get
            {
                int n;
                // A missing, unloaded or non-numeric value gives 0; for example "abc" fails
                // TryParse and returns 0.
                return int.TryParse(this.Param.GetValue("numberSMS", "0"), out n) ? n : 0;
            }
        }

        /// <summary>Identifier of this machine: a hash of its name and of its network cards' addresses.</summary>
        public static string GetHardwareID()
        {
            string macs = "";
            try
            {
                // Loopback cards are skipped and the addresses sorted, so the order in which the
                // system lists cards does not change the ID.
                macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(m => m));
            }
            catch (Exception ex)
            {
                // On failure macs stays empty, so the ID is hashed from the machine name alone.
                AccessUtils.AccessUtils.Log.Error("GetHardwareID: ", ex);
            }
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + macs));
                // Only the first 8 of the 32 hash bytes are used: 16 hex characters, cut into four
                // groups of 4 joined by dashes.
                string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
        }
    }

    /// <summary>Alerts the application sends (table AlertsSended).</summary>
    public partial class Alerts
    {
        private readonly AccessTrack acTrack;

        public Alerts(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>SMS sent so far.</summary>
        public int GetTotalOfSMSSended()
        {
            try
            {
                return Convert.ToInt32(this.acTrack.DataLayer.ExecuteScalar("SELECT COUNT(*) FROM AlertsSended WHERE isSMS = 1"));
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetTotalOfSMSSended: ", ex);
                return 0;
            }
        }
    }
}
