using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AccountSys
{
    /// <summary>
    /// DES with a fixed key, used for the trial start date kept in the registry. Encrypt returns
    /// Base64 text, Decrypt takes that text back to the original string.
    /// </summary>
    public static class DesEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("AcSy2008");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("RegInfo1");

        public static string Encrypt(string text)
        {
            using (DES des = DES.Create())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(Transform(des.CreateEncryptor(Key, IV), data));
            }
        }

        public static string Decrypt(string text)
        {
            using (DES des = DES.Create())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(Key, IV), data));
            }
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
