using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Framework.lib.secure
{
    /// <summary>
    /// Triple-DES of a text with a key and IV derived from a password and salt, as Base64 text.
    /// </summary>
    public class TripDes
    {
        private static ICryptoTransform transform(string password, byte[] salt, bool encrypt)
        {
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, salt);
            TripleDES des = TripleDES.Create();
            des.Key = pdb.GetBytes(24);
            des.IV = pdb.GetBytes(8);
            return encrypt ? des.CreateEncryptor() : des.CreateDecryptor();
        }

        private static byte[] run(byte[] data, ICryptoTransform t)
        {
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, t, CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            cs.FlushFinalBlock();
            return ms.ToArray();
        }

        public static string Encrypt(string text, string password, byte[] salt)
        {
            byte[] data = Encoding.Unicode.GetBytes(text);
            return Convert.ToBase64String(run(data, transform(password, salt, true)));
        }

        public static string Decrypt(string cipher, string password, byte[] salt)
        {
            byte[] data = Convert.FromBase64String(cipher);
            return Encoding.Unicode.GetString(run(data, transform(password, salt, false)));
        }
    }
}
