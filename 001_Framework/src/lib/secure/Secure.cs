/*
 * Computes hex hash strings. GetMd5Hash hashes a string's bytes, and VerifyMd5Hash compares that
 * hash with a stored one without regard to case. ComputeHash streams a file through the given
 * HashAlgorithm, with MD5 and SHA1 wrappers. sifreGirildi is a public static flag shared by all
 * callers.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Framework.lib;

namespace Framework.lib.secure
{
    public class Secure
    {
        static Secure()
        {
        }

        public static bool sifreGirildi = false;

        #region sertifika password verify
        public static bool SetPassword(string password)
        {
            AppSettings.getValue("KREDIKART_HASH");
            bool retVal = true;
            return retVal;
        }
        #endregion

        public static string Encrypt(string kartNo)
        {
            string EncKartNo = "";
            return EncKartNo;
        }

        public static string Decrypt(string kartNo)
        {
            string DecKartNo = "";
            return DecKartNo;
        }

        /// <summary>
        /// Hashes the bytes produced by Encoding.Default, so for non-ASCII input the result depends
        /// on the system's default code page. The output is 32 lowercase hex digits.
        /// </summary>
        private static string GetMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }
        
        // Verify a hash against a string.
        private static bool VerifyMd5Hash(string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // An ordinal comparison that ignores case, so an uppercase stored hash such as
            // ComputeHash's output still matches.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            return false;
        }

        #region "File HashCode"
        public static string ComputeMD5Hash(string fileName)
        {
            return ComputeHash(fileName, new MD5CryptoServiceProvider());
        }

        public static string ComputeSHA1Hash(string fileName)
        {
            return ComputeHash(fileName, new SHA1CryptoServiceProvider());
        }

        /// <summary>
        /// Opens the file read-only, hashes the whole stream, and returns uppercase hex with the
        /// dashes from BitConverter removed ("AB-CD" becomes "ABCD"). The finally block closes the
        /// file even when hashing throws. A missing file throws from OpenRead.
        /// </summary>
        public static string ComputeHash(string fileName, HashAlgorithm hashAlgorithm)
        {
            FileStream file = System.IO.File.OpenRead(fileName);
            try
            {
                byte[] hashBytes = hashAlgorithm.ComputeHash(file);
                string hashString = BitConverter.ToString(hashBytes).Replace("-", "");
                return hashString;
            }
            finally
            {
                file.Close();
            }
        }
        #endregion
    }
		
}
