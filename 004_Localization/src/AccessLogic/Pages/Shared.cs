using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DataLayer;

namespace AccessLogic
{
    /// <summary>Work the pages hand over whole: assigning week schedules to many people at once, and random QR codes.</summary>
    public static class Shared
    {
        /// <summary>
        /// Gives the employees (kind 0), groups (1) or visitors (2) of ids the week schedule idTimeZones on the devices of devices
        /// (idDevices → door mask, 0 = every door) from start to end (withoutEnd: for 50 years). With sync, each device is sent the
        /// week schedule. The rows written, or -1 no device, -2 nobody, -3 no user, -5 start after end, -6 start before today,
        /// -7 no week schedule, -8 the week schedule cannot be loaded.
        /// </summary>
        public static int AssignSchedulesToEmployeesVisitorsOrGroups(string clientId, string idUser, int kind, string idTimeZones, Dictionary<string, int> devices,
            List<string> ids, DateTime start, DateTime end, bool withoutEnd, bool sync)
        {
            if (devices == null || devices.Count == 0) return -1;
            if (ids == null || ids.Count == 0) return -2;
            if (string.IsNullOrEmpty(idUser)) return -3;
            if (withoutEnd) end = start.AddYears(50);
            if (start.Date > end.Date) return -5;
            if (start.Date < DateTime.Now.Date) return -6;
            if (string.IsNullOrEmpty(idTimeZones)) return -7;
            DataLayerAccess dataLayer = new DataLayerAccess(clientId, false);
            AccessEntities.AccessTimeZone timeZone = new AccessEntities.AccessTimeZone(dataLayer);
            try
            {
                if (!timeZone.LoadAccessTimeZone(idTimeZones)) return -8;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AssignSchedulesToEmployeesVisitorsOrGroups: ", ex);
                return -8;
            }
            string table = kind == 1 ? "GroupsTimeZones" : kind == 2 ? "VisitorsTimeZones" : "EmployeesTimeZones";
            string idColumn = kind == 1 ? "idGroups" : kind == 2 ? "idVisitors" : "idEmployees";
            int rows = 0;
            foreach (string id in ids)
            {
                foreach (KeyValuePair<string, int> device in devices)
                {
                    dataLayer.ExecuteNonQuery("DELETE FROM " + table + " WHERE " + idColumn + " = @p0 AND idDevices = @p1", id, device.Key);
                    rows += dataLayer.ExecuteNonQuery("INSERT INTO " + table + " (" + idColumn + ", idDevices, idTimeZones, doorsInBio, startDate, endDate) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", id, device.Key, idTimeZones, device.Value == 0 ? 15 : device.Value, start.Date, end.Date.AddDays(1).AddSeconds(-1));
                }
            }
            if (sync)
            {
                foreach (string idDevices in devices.Keys)
                    dataLayer.CreateCommand(idDevices, "0f11008f-8e34-454e-94c5-f1e5d3041204", idTimeZones, idUser, string.Format("Enviar horário {0} para o terminal", timeZone.Name));
            }
            return rows;
        }

        /// <summary>
        /// Gives an employee (isEmployee) or a visitor a new random QR code text (table EmployeesQRCode; the image is made by whoever prints it).
        /// Returns the text, "" on error.
        /// </summary>
        public static string GetQrCodeRandomGeneration(string clientId, string idEmployees, string idVisitors, bool isEmployee)
        {
            try
            {
                string text = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
                DataLayerAccess dataLayer = new DataLayerAccess(clientId, false);
                string owner = isEmployee ? idEmployees : idVisitors;
                dataLayer.ExecuteNonQuery("REPLACE INTO EmployeesQRCode (idEmployees, idVisitors, text, imageName, imageBytes) VALUES (@p0, @p1, @p2, @p3, NULL)",
                    owner, isEmployee ? null : idVisitors, text, "qrcode_" + owner + ".png");
                return text;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetQrCodeRandomGeneration: ", ex);
                return "";
            }
        }
    }
}

namespace AccessUtils
{
    public static partial class AccessUtils
    {
        /// <summary>The largest side a stored photo keeps.</summary>
        public const int MaxPhotoSide = 480;

        /// <summary>The image scaled down to at most MaxPhotoSide on its larger side (changed tells whether it was); the same image when it is small enough.</summary>
        public static Bitmap ScaleImage(Bitmap image, out bool changed)
        {
            changed = false;
            if (image == null || (image.Width <= MaxPhotoSide && image.Height <= MaxPhotoSide))
                return image;
            double ratio = (double)MaxPhotoSide / Math.Max(image.Width, image.Height);
            changed = true;
            return new Bitmap(image, Math.Max(1, (int)(image.Width * ratio)), Math.Max(1, (int)(image.Height * ratio)));
        }
    }
}
