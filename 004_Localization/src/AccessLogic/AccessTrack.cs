using System;
using System.Globalization;
using System.Resources;
using DataLayer;

namespace AccessLogic
{
    /// <summary>
    /// The application object a program holds while it runs (the portal keeps it in Session "AcTrack"): the database,
    /// the logged-in user, the parameters, the language and the licence. The programs add their own parts in other
    /// files of this partial class.
    /// </summary>
    public partial class AccessTrack
    {
        public enum VersionType { BLOCK, DEMO, STANDARD, PROFESSIONAL, ENTERPRISE }

        public enum Languages { PT, EN, FR, ES }

        public DataLayerAccess DataLayer { get; private set; }
        public Users Users { get; set; }
        public Parameters Param { get; set; }
        public Languages Language { get; set; }

        public AccessTrack(DataLayerAccess dataLayer)
        {
            this.DataLayer = dataLayer;
            this.Language = GetLanguage(dataLayer == null ? "PT" : dataLayer.Language);
            this.AppVersionType = VersionType.BLOCK;
            this.ExpirationDate = DateTime.MinValue;
            InitializeClassVariables();
        }

        /// <summary>
        /// The application of an account: "" is the local (non-cloud) one. Reads AppDatabase.txt; never throws when
        /// the file is missing or old.
        /// </summary>
        public AccessTrack(string accountId) : this(new DataLayerAccess(accountId, false))
        {
        }

        public void InitializeClassVariables()
        {
            this.Users = new Users(this);
            this.Param = new Parameters(this);
        }

        public void LoadParameters(bool reload)
        {
            if (reload || this.Param.DtAllParameters == null)
                this.Param.LoadAllParameters();
        }

        /// <summary>Culture name of a language: "pt-PT", "en-GB", "fr-FR", "es-ES".</summary>
        public string GetStringLanguage(Languages language)
        {
            switch (language)
            {
                case Languages.EN: return "en-GB";
                case Languages.FR: return "fr-FR";
                case Languages.ES: return "es-ES";
                default: return "pt-PT";
            }
        }

        /// <summary>The resource text of key in language (PT, EN, FR or ES, or a culture name); the key when there is none.</summary>
        public string Rm_GetString(string key, string language)
        {
            try
            {
                string text = Resources.Localization.Resx.ResourceManager.GetString(key, CultureInfo.GetCultureInfo(GetStringLanguage(GetLanguage(language))));
                return text ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }

        /// <summary>Writes a SystemAudit row (idAuditType one of the AuditTypes).</summary>
        public void addSystemAudit(string idAuditType, string description, string idUser, string source)
        {
            try
            {
                this.DataLayer.ExecuteNonQuery(
                    "INSERT INTO SystemAudit (idSystemAudit, idAuditType, description, idUsers, source, date) VALUES (UUID(), @p0, @p1, @p2, @p3, NOW())",
                    idAuditType, description, idUser, source);
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("addSystemAudit: ", ex);
            }
        }

        private static Languages GetLanguage(string language)
        {
            string lang = (language ?? "").ToUpperInvariant();
            if (lang.StartsWith("EN")) return Languages.EN;
            if (lang.StartsWith("FR")) return Languages.FR;
            if (lang.StartsWith("ES")) return Languages.ES;
            return Languages.PT;
        }
    }
}
