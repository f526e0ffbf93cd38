using System.Data;

namespace AccessLogic
{
    /// <summary>Access zones (tables AccessZones, AccessZonesDevices).</summary>
    public class Zones
    {
        private readonly AccessTrack acTrack;

        public Zones(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>The enabled zones: [idAccessZones, name, maxCapacity].</summary>
        public DataTable GetAllAccessZonesEnabled()
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idAccessZones, name, maxCapacity FROM AccessZones WHERE enable = 1 ORDER BY name");
        }

        /// <summary>The enabled zones a user sees (those with a device of UsersDevices): [idAccessZones, name, maxCapacity].</summary>
        public DataTable getAccessZonesByUsers(string idUser)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT z.idAccessZones, z.name, z.maxCapacity FROM AccessZones z WHERE z.enable = 1 AND EXISTS (SELECT 1 FROM AccessZonesDevices zd " +
                "JOIN UsersDevices ud ON ud.idDevices = zd.idDevices WHERE zd.idAccessZones = z.idAccessZones AND ud.idUsers = @p0) ORDER BY z.name", idUser);
        }

        /// <summary>The devices of a zone: [idDevices].</summary>
        public DataTable GetAllAccessZonesDevices(string idAccessZones)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idDevices FROM AccessZonesDevices WHERE idAccessZones = @p0", idAccessZones);
        }
    }
}
