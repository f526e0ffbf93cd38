using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace AccessLogic
{
    /// <summary>
    /// The licence. A licence is the file access.license beside the application's assemblies, issued and signed by
    /// the licence server (UpdateLicence asks it). Without a valid one the application is BLOCK with no module on.
    /// File: first line "versionType|modulePortal|moduleSport|moduleVisitors|expirationDate(yyyy-MM-dd)|machineName|numberUsers|moduleTemperature",
    /// second line the Base64 RSA-SHA256 signature of the first line by the licence server.
    /// </summary>
    public partial class AccessTrack
    {
        public const string LicenceFileName = "access.license";

        // Public key of the licence server's signature.
        private const string LicencePublicKey =
            "riAkDaxFOGt+5x80/DEXmNBCFOAc+ur6vDHyHrrr4Kxy0WvNsJyiLdqPCXlBdOwViHuVU9lFuNkUOY1OAmJHUogykrirIGkZqZD+LscUg0Bs1VPPG8IZVqs6z1bbHntpHSjtgtbUGB7wPQ381TXmigBOAIFuab315RAS4bYnflc9tHHzmQj7U8M/ts2GQRD7wV0M/W/uJwQQ3bggQrNO5rDHYxzOlBrryaS8i4NOMdGYDu2l7iSY7baZepGw/0liotbRPTd1AhDzkMwkPcRCXVmPSt7Wkq9qeOb8FYMKRoA7bsHWrFz+ykKUtkWZMHaECPf88wr38OMtEdK1u40cKw==";

        public VersionType AppVersionType { get; set; }
        public bool ModulePortal { get; set; }
        public bool ModuleSport { get; set; }
        public bool ModuleVisitors { get; set; }
        public DateTime ExpirationDate { get; set; }
        /// <summary>Cloud account may use the access application (CloudClients.accessCloud).</summary>
        public bool AccessCloud { get; set; }

        /// <summary>Folder of the application's assemblies (the portal's bin), where access.license is kept.</summary>
        public static string LicenceFolder
        {
            get { return Path.GetDirectoryName(new Uri(typeof(AccessTrack).Assembly.CodeBase).LocalPath); }
        }

        /// <summary>Reads access.license; with no valid licence the application is BLOCK and no module is on.</summary>
        public void GetLicenceInfo()
        {
            this.AppVersionType = VersionType.BLOCK;
            this.ModulePortal = false;
            this.ModuleSport = false;
            this.ModuleVisitors = false;
            this.ModuleTemperature = false;
            this.NumberUsers = 0;
            this.ExpirationDate = DateTime.MinValue;

            try
            {
                string path = Path.Combine(LicenceFolder, LicenceFileName);
                if (!File.Exists(path))
                {
                    AccessUtils.AccessUtils.Log.Debug("no licence file " + path);
                    return;
                }

                string[] lines = File.ReadAllText(path).Replace("\r", "").Split('\n');
                if (lines.Length < 2 || !VerifyLicence(lines[0], lines[1]))
                {
                    AccessUtils.AccessUtils.Log.Error("invalid licence file " + path);
                    return;
                }

                string[] split = lines[0].Split('|');
                DateTime expiration = DateTime.ParseExact(split[4], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                if (split[5] != Environment.MachineName || expiration.Date < DateTime.Now.Date)
                {
                    AccessUtils.AccessUtils.Log.Error("licence of another machine or expired: " + lines[0]);
                    return;
                }

                this.AppVersionType = (VersionType)System.Enum.Parse(typeof(VersionType), split[0]);
                this.ModulePortal = Convert.ToBoolean(split[1]);
                this.ModuleSport = Convert.ToBoolean(split[2]);
                this.ModuleVisitors = Convert.ToBoolean(split[3]);
                this.NumberUsers = Convert.ToInt32(split[6]);
                this.ModuleTemperature = Convert.ToBoolean(split[7]);
                this.ExpirationDate = expiration;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetLicenceInfo: ", ex);
            }
        }

        /// <summary>Expiration date and cloud access of a cloud account (CloudClients of the central database).</summary>
        public void GetLicenceInfoCloud(string accountId)
        {
            this.ExpirationDate = DateTime.MinValue;
            this.AccessCloud = false;

            try
            {
                System.Data.DataTable dt = global::DataLayer.DataLayerAccess.ExecuteQueryOn(this.DataLayer.CloudConnectionString ?? this.DataLayer.SqlConnectionString,
                    "SELECT expirationDate, accessCloud FROM CloudClients WHERE accountId = @p0", accountId);
                if (dt.Rows.Count > 0)
                {
                    this.ExpirationDate = Convert.ToDateTime(dt.Rows[0]["expirationDate"]);
                    this.AccessCloud = Convert.ToBoolean(dt.Rows[0]["accessCloud"]);
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetLicenceInfoCloud: ", ex);
            }
        }

        /// <summary>True when the application has no valid licence in force.</summary>
        public bool NeedToRegister()
        {
            return this.AppVersionType == VersionType.BLOCK || this.ExpirationDate.Date < DateTime.Now.Date;
        }

        /// <summary>
        /// Asks the licence server for this machine's licence and, when it grants one, writes it to binFolder and reads it.
        /// </summary>
        /// <returns>True when a licence was granted.</returns>
        public bool UpdateLicence(string binFolder)
        {
            try
            {
                string version = typeof(AccessTrack).Assembly.GetName().Version.ToString();
                LicenceServer.LicenceAnswer answer = LicenceServer.LicenceService.RequestLicence(Environment.MachineName, version);
                if (!answer.Granted)
                {
                    AccessUtils.AccessUtils.Log.Error("UpdateLicence refused: " + answer.Reason);
                    return false;
                }

                File.WriteAllText(Path.Combine(binFolder, LicenceFileName), answer.Licence);
                GetLicenceInfo();
                return true;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("UpdateLicence: ", ex);
                return false;
            }
        }

        private static bool VerifyLicence(string content, string signature)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(LicencePublicKey), Exponent = new byte[] { 1, 0, 1 } });
                return rsa.VerifyData(Encoding.UTF8.GetBytes(content), CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(signature.Trim()));
            }
        }
    }
}
