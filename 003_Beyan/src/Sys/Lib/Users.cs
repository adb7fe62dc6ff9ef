/*
 * Extends the user record with a display query and with password helpers that pass the stored
 * Password through Passwrd.SifreCoz and Passwrd.Sifrele.
 */
using Framework.lib;
using Framework.lib.secure;

namespace Sys.Lib
{
    public class Users:baseLib.UsersBase
    {
        /// <summary>
        /// Tablo adını ve join edilmiş tablo kayıtlarını getirir
        /// </summary>
        /// <returns></returns>
        new public static string SelectSql()
        {
            // Because of new, calls made through Users get this labelled query, while calls made
            // through UsersBase get the base query.
            string cmd = @"SELECT su.[USER_ID], su.USER_LOGIN_NAME AS [Kullanıcı Adı] FROM SYS_USERS su";
            return cmd;
        }
        public string GetPassAcik()
        {
            return Passwrd.SifreCoz(Password);
        }
        public void SetPass(string passAcik)
        {
            Password = Passwrd.Sifrele(passAcik);
        }

    }
}
