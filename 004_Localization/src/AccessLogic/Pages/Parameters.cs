/*
 * Exposes the configuration parameters as typed, read-only properties. Each property reads its
 * text value through GetValue, and GetInt and GetBool turn that text into numbers or flags.
 * LoadAccessConfigurationParameters loads all parameters only while DtAllParameters is null.
 * ChangeParameters writes one value through Roles.Run, which logs any exception and returns -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AccessLogic
{
    /// <summary>The typed parameters of the portal's configuration page (table Parameters).</summary>
    public partial class Parameters
    {
        /// <summary>
        /// Company and server fields pass "" to GetValue as their fallback and return the text
        /// unchanged.
        /// </summary>
        public string CompanyLogo { get { return GetValue("companyLogo", ""); } }
        public string CompanyName { get { return GetValue("companyName", ""); } }
        public string CompanyZipCode { get { return GetValue("companyZipCode", ""); } }
        public string CompanyEmail { get { return GetValue("companyEmail", ""); } }
        public string CompanyNIF { get { return GetValue("companyNIF", ""); } }
        public string CompanyCity { get { return GetValue("companyCity", ""); } }
        public string CompanyPhone { get { return GetValue("companyPhone", ""); } }
        public string CompanyAddress { get { return GetValue("companyAddress", ""); } }
        public string CompanyCountry { get { return GetValue("companyCountry", ""); } }
        public string CompanyFax { get { return GetValue("companyFax", ""); } }
        public string IpServer { get { return GetValue("ipServer", ""); } }
        /// <summary>
        /// Numbers go through GetInt, so unparsable text falls back to the default shown here, e.g.
        /// 0 for the server port.
        /// </summary>
        public int ServerPort { get { return GetInt("serverPort", 0); } }
        public int MinIntervalVisitors { get { return GetInt("minIntervalVisitors", 0); } }
        public int MaxIntervalVisitors { get { return GetInt("maxIntervalVisitors", 0); } }
        public string SmtpServer { get { return GetValue("smtpServer", ""); } }
        /// <summary>
        /// SMTP defaults differ from the others: port 25 and timeout 100 when the stored text is
        /// not an integer.
        /// </summary>
        public int SmtpPort { get { return GetInt("smtpPort", 25); } }
        /// <summary>
        /// Flags go through GetBool, so anything other than "1" or "true" reads as false.
        /// </summary>
        public bool SmtpRelay { get { return GetBool("smtpRelay"); } }
        public bool SendEmailsInHtml { get { return GetBool("sendEmailsInHtml"); } }
        public bool SmtpSsl { get { return GetBool("smtpSsl"); } }
        public bool SmtpUseCredentials { get { return GetBool("smtpUseCredentials"); } }
        public string SmtpLogin { get { return GetValue("smtpLogin", ""); } }
        public string SmtpPassword { get { return GetValue("smtpPassword", ""); } }
        public int SmtpTimeout { get { return GetInt("smtpTimeout", 100); } }
        public string SmtpEmail { get { return GetValue("smtpEmail", ""); } }
        public string SmtpName { get { return GetValue("smtpName", ""); } }

        /// <summary>How many days back the evacuation report looks for the last clocking (parameter numberOfDaysToCalcCapacity, 1 when unset).</summary>
        public int NumberOfDaysToCalcCapacity { get { return GetInt("numberOfDaysToCalcCapacity", 1); } }

        /// <summary>Whether the schedules ignore holidays (parameter ignoreHolidays).</summary>
        public bool IgnoreHolidays { get { return GetBool("ignoreHolidays"); } }

        /// <summary>The years a year list offers: ten before this one to ten after it.</summary>
        public ICollection Years
        {
            // Gives 21 strings starting ten years before the current year, so the current year
            // sits at index 10.
            get { return Enumerable.Range(DateTime.Now.Year - 10, 21).Select(y => y.ToString()).ToList(); }
        }

        /// <summary>The twelve month names in the application's language (index 0 = January).</summary>
        public IList Months
        {
            get
            {
                // The culture name comes from the application's language;
                // CultureInfo.GetCultureInfo throws CultureNotFoundException for an unknown name.
                CultureInfo culture = CultureInfo.GetCultureInfo(this.acTrack.GetStringLanguage(this.acTrack.Language));
                // DateTimeFormat.MonthNames has 13 entries, the last empty for 13-month calendars,
                // so Take(12) keeps only the real months.
                return culture.DateTimeFormat.MonthNames.Take(12).ToList();
            }
        }

        /// <summary>Sets a parameter's value; the rows changed, -1 on error.</summary>
        public int ChangeParameters(string idParameters, string value)
        {
            // idParameters binds to @p0 and value to @p1, matching the SQL's placeholders.
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Parameters SET value = @p1 WHERE idParameters = @p0", idParameters, value), "ChangeParameters");
        }

        /// <summary>Makes sure the parameters the typed properties read are loaded.</summary>
        public void LoadAccessConfigurationParameters()
        {
            // Loads only the first time; later calls reuse DtAllParameters.
            if (this.DtAllParameters == null)
                LoadAllParameters();
        }

        private int GetInt(string name, int defaultValue)
        {
            int value;
            // int.TryParse fails on "" and non-numeric text, e.g. "abc" gives defaultValue while
            // "25" gives 25.
            return int.TryParse(GetValue(name, ""), out value) ? value : defaultValue;
        }

        private bool GetBool(string name)
        {
            string value = GetValue(name, "false");
            // "1" or "true" in any case is true; "yes" and the "false" fallback both give false.
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
