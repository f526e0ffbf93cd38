using System;
using System.Security.Cryptography;
using System.Text;

namespace AccessUtils
{
    /// <summary>
    /// Reversible encryption of the texts the application keeps encrypted (dates of birth, e-mails, companies, the
    /// setting files): TripleDES with the application key, Base64 text.
    /// </summary>
    public static class CryptorEngine
    {
        private const string SecurityKey = "AccessTrack.CryptorEngine.Key";

        public static string Encrypt(string toEncrypt)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(toEncrypt);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider())
            using (ICryptoTransform transform = tdes.CreateEncryptor())
            {
                byte[] result = transform.TransformFinalBlock(bytes, 0, bytes.Length);
                return Convert.ToBase64String(result, 0, result.Length);
            }
        }

        public static string Decrypt(string cipherString)
        {
            if (cipherString == "")
                return cipherString;
            byte[] bytes = Convert.FromBase64String(cipherString);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider())
            using (ICryptoTransform transform = tdes.CreateDecryptor())
            {
                byte[] result = transform.TransformFinalBlock(bytes, 0, bytes.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        private static TripleDESCryptoServiceProvider CreateProvider()
        {
            byte[] key;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                key = md5.ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
            }
            return new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
        }
    }
}
