using System.Data;

namespace AccessLogic
{
    /// <summary>Roles (tables Roles, UsersRoles, RolesFunctions, Functions).</summary>
    public partial class Roles
    {
        private readonly AccessTrack acTrack;

        public Roles(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>The roles of a user: [idRoles, name].</summary>
        public DataTable GetUserRoles(string idUser)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT r.idRoles, r.name FROM UsersRoles ur JOIN Roles r ON r.idRoles = ur.idRoles WHERE ur.idUsers = @p0 ORDER BY r.name", idUser);
        }

        /// <summary>The functions a role may use: [idFunctions, name].</summary>
        public DataTable GetRoleFunctions(string idRoles)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT f.idFunctions, f.name FROM RolesFunctions rf JOIN Functions f ON f.idFunctions = rf.idFunctions WHERE rf.idRoles = @p0 ORDER BY f.name", idRoles);
        }
    }

    /// <summary>The application's auxiliary tables (functions, device commands ...).</summary>
    public partial class AllAuxTables
    {
        private readonly AccessTrack acTrack;

        public AllAuxTables(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>Every function: [idFunctions, name].</summary>
        public DataTable Functions
        {
            get { return this.acTrack.DataLayer.ExecuteQuery("SELECT idFunctions, name FROM Functions ORDER BY name"); }
        }

        /// <summary>Queues a command for a device (table CommandsDevices, read by the device services); -1 on error.</summary>
        public int CreateCommand(string idDevices, string idCommandsDevicesType, string parameters, string idUser, string description)
        {
            try
            {
                return this.acTrack.DataLayer.ExecuteNonQuery(
                    "INSERT INTO CommandsDevices (idCommandsDevices, idDevices, idCommandsDevicesType, parameters, idUsers, description, requestDate, done) " +
                    "VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, NOW(), 0)", idDevices, idCommandsDevicesType, parameters, idUser, description);
            }
            catch (System.Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("CreateCommand: ", ex);
                return -1;
            }
        }
    }

    public partial class Parameters
    {
        private AllAuxTables allAuxTab;

        public AllAuxTables AllAuxTab
        {
            get { return allAuxTab ?? (allAuxTab = new AllAuxTables(this.acTrack)); }
            set { allAuxTab = value; }
        }

        /// <summary>Rule a new portal password must match (parameter portalPasswordRegex; at least 4 characters when unset).</summary>
        public string PortalPasswordRegex
        {
            get { return GetValue("portalPasswordRegex", "^.{4,}$"); }
        }
    }
}
