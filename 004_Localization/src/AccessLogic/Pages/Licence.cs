using System;

namespace AccessLogic
{
    /// <summary>What the licence allows the portal's employee and visitor pages.</summary>
    public partial class AccessTrack
    {
        /// <summary>The temperature module (off unless a licence turns it on).</summary>
        public bool ModuleTemperature { get; set; }

        /// <summary>How many employees and visitors the licence allows (0 without a licence); NumberUsersCloud for a cloud account.</summary>
        public int NumberUsers { get; set; }
        public int NumberUsersCloud { get; set; }

        /// <summary>The name of the licence's version (DEMO, STANDARD ...).</summary>
        public string AppVersionName { get { return this.AppVersionType.ToString(); } }

        /// <summary>True when the enabled employees and visitors, with extra more, reach the licence's number.</summary>
        public bool HasReachedUsersLimit(int extra)
        {
            int count = Convert.ToInt32(this.DataLayer.ExecuteScalar(
                "SELECT (SELECT COUNT(*) FROM Employees WHERE enable = 1) + (SELECT COUNT(*) FROM Visitors WHERE enable = 1)"));
            return count + extra >= this.NumberUsers;
        }
    }
}

namespace DataLayer
{
    public partial class DataLayerAccess
    {
        /// <summary>The enabled employees of this (cloud) account's database.</summary>
        public int GetNumberOfUsersCloud()
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM Employees WHERE enable = 1"));
        }
    }
}
