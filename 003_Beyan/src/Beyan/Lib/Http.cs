/*
 * Downloads a file from a URL into a folder through the Chilkat HTTP component. Each call retries
 * a failed download up to three times.
 */
using Chilkat;
using Framework.lib;
using System.Security.Cryptography;

namespace Beyan.Lib
{
    public class Http
    {
        /// <summary>
        /// Returns false at once if the component cannot be unlocked. Otherwise it makes up to
        /// three Download attempts, stops at the first success, and returns the result of the last
        /// attempt. The destination path is folder + "\" + Filename.
        /// </summary>
        public static bool downloadFile(string folder, string Filename, string sURL)
        {
            bool ok = false;
            Chilkat.Http http = new Chilkat.Http();
            bool success = http.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (!success)
            {
                return false;
            }

            // Cookies are kept in memory and saved from responses but not sent on requests.
            http.CookieDir = "memory";
            http.SaveCookies = true;
            http.SendCookies = false;

            http.SessionLogFilename = "";

            http.DebugLogFilePath = "";

            // The request headers are set again before every attempt.
            for (var i = 0; i < 3; i++)
            {
                http.AcceptLanguage = "tr";
                http.AcceptCharset = "1254";
                http.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)";
                http.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-powerpoint, application/vnd.ms-excel, application/msword, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
                http.AllowGzip = true;
                http.AutoAddHostHeader = true;
                ok = http.Download(sURL, folder + "\\" + Filename);
                if (ok)
                {
                    break;
                }
            }
            return ok;
        }
    }
}
