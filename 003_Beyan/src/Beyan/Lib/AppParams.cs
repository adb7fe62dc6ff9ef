/*
 * Static application-wide state: the current user, a debug flag, and lookups that build database
 * and file paths from the application's configuration.
 */
using System;
using System.Windows.Forms;
using System.Configuration
;
using Sys.Lib;
using Framework.lib;
namespace Beyan.Lib
{
    public class AppParams
    {
        public static Users CurrentUser;
        public static bool DebugMode = false;
        /// <summary>
        /// Builds new connection parameters on every call; the database name is read from the
        /// dbpath app setting, so a missing key leaves DBName null.
        /// </summary>
        public static DBConnectParams GetMainDBWebPosUser()
        {
            DBConnectParams lwPosDBConnectParams = new DBConnectParams();
            lwPosDBConnectParams.UserName = "admin";
            lwPosDBConnectParams.DBName = ConfigurationSettings.AppSettings["dbpath"];
            lwPosDBConnectParams.ProviderType = PROVIDERTYPE.SQL;

            return lwPosDBConnectParams;
        }

        public static String DebugFile
        {
            get
            {
                // The file sits in the folder the executable started from.
                return Application.StartupPath + @"\debug.txt";
            }
        }

        public static string PDFPath
        {
            get
            {
                // Read again on every access rather than cached.
                string path = Framework.lib.AppSettings.getConfigValue("pdfpath", "");
                return path;

            }
        }

    }
}
