using System;
using System.Data;

namespace AccessLogic
{
    /// <summary>
    /// The application's parameters (table Parameters: idParameters, name, value). The programs add their typed
    /// parameters in other files of this partial class, reading them with GetValue.
    /// </summary>
    public partial class Parameters
    {
        private readonly AccessTrack acTrack;

        public Parameters(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>[idParameters, name, value], loaded by LoadAllParameters.</summary>
        public DataTable DtAllParameters { get; set; }

        public void LoadAllParameters()
        {
            try
            {
                this.DtAllParameters = this.acTrack.DataLayer.ExecuteQuery("SELECT idParameters, name, value FROM Parameters ORDER BY name");
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("LoadAllParameters: ", ex);
            }
        }

        /// <summary>The value of the parameter name, or defaultValue when it is not loaded or not there.</summary>
        internal string GetValue(string name, string defaultValue)
        {
            if (this.DtAllParameters == null)
                return defaultValue;
            foreach (DataRow row in this.DtAllParameters.Rows)
            {
                if (string.Equals(row["name"].ToString(), name, StringComparison.OrdinalIgnoreCase))
                    return row["value"].ToString();
            }
            return defaultValue;
        }
    }
}
