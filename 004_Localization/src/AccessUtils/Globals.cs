namespace AccessUtils
{
    /// <summary>
    /// Encoding of the setting files (AppDatabase.txt, AppSettingsMonitor.txt) that the configurator (014), the portal's
    /// FormDatabase and DataLayerAccess read and write. The folder argument does not change the result: 014 decodes its
    /// parent folder's file with its own folder, and the portal passes its root without the trailing separator.
    /// </summary>
    public class EncryptDecryptFiles
    {
        public static string Encode(string text, string rootFolder)
        {
            return CryptorEngine.Encrypt(text);
        }

        public static string Decode(string text, string rootFolder)
        {
            return CryptorEngine.Decrypt(text.Trim());
        }
    }

    /// <summary>
    /// Application-wide values; Globals.Encode/Decode are the setting-file encoding above.
    /// </summary>
    public partial class Globals : EncryptDecryptFiles
    {
    }
}
