using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Logger;

namespace AccessUtils
{
    /// <summary>005's LPLogger that, like log4net's ILog, also takes any object to Debug (its text is logged).</summary>
    public class AppLogger : LPLogger
    {
        public void Debug(object message)
        {
            base.Debug(Convert.ToString(message));
        }
    }

    /// <summary>
    /// Helpers shared by the portal, the push server and the configurator.
    /// </summary>
    public static partial class AccessUtils
    {
        /// <summary>
        /// Application log (log4net, configured by the host's .config).
        /// </summary>
        public static readonly AppLogger Log = new AppLogger();

        private static Random random = new Random();

        public static string DateTimeNowToString()
        {
            return DateTimeToString(DateTime.Now);
        }

        public static string DateTimeToString(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string DateTimeToStringOnlyDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Decimal number (e.g. a card number) as hexadecimal, left-padded with zeros to length (0 = no padding).
        /// </summary>
        public static string ConvertDecimalToHexa(string decimalText, int length)
        {
            ulong value;
            if (!ulong.TryParse(decimalText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return "";
            return value.ToString("X" + length, CultureInfo.InvariantCulture);
        }

        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            lock (random)
            {
                return new string(Enumerable.Repeat(chars, length).Select(s => s[random.Next(s.Length)]).ToArray());
            }
        }

        public static DataTable OrderDataTable(DataTable dt, string sort)
        {
            DataView dv = dt.DefaultView;
            dv.Sort = sort;
            return dv.ToTable();
        }

        public static byte[] Bitmap2Bytes(Bitmap bmp)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bmp.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
                return memory.ToArray();
            }
        }

        public static Bitmap Bytes2Bitmap(byte[] bytes)
        {
            if (bytes != null)
                return new Bitmap(new MemoryStream(bytes));
            else
                return null;
        }
    }
}
