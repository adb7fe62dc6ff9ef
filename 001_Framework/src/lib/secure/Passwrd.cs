/*
 * Wraps TripDes with a salt and a password held in static fields, so callers encrypt with Sifrele
 * and decrypt with SifreCoz without handling keys.
 */
using System.Text;

namespace Framework.lib.secure
{
    public class Passwrd
    {
        #region Şifreleme
        private static byte[] DESSalt = Encoding.Unicode.GetBytes("CHANGE_ME_DES_SALT");
        private static string DESPassword = "CHANGE_ME_DES_PASSWORD";
        public Passwrd()
        { }
        public static string Sifrele(string metin)
        {
            string formString = metin;
            string cryptString = TripDes.Encrypt(formString, DESPassword, DESSalt);

            return cryptString;
        }
        public static string SifreCoz(string metin)
        {
            // An empty input returns empty without calling TripDes; Sifrele has no such check.
            if (metin == "") return "";
            string decryptString = TripDes.Decrypt(metin, DESPassword, DESSalt);

            return decryptString;
        }
        #endregion
    }
}
