using System;
using System.Configuration;
using System.IO;

namespace Framework.lib
{
    /// <summary>
    /// Process-wide settings: the main connection and the values of the program's config file
    /// (appSettings). A folder argument names the folder whose copy of the config file is used;
    /// "" means the program's own.
    /// </summary>
    public class AppSettings
    {
        private static DBConnectParams mainDB;
        public static DBConnectParams MainDB
        {
            get { return mainDB; }
            set { mainDB = value; }
        }
        public static string ExeFile = "";
        public static string OdaPath = "";
        private static string dbServer;
        private static string edys;

        private static Configuration config(string klasor)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (!string.IsNullOrEmpty(klasor))
                file = Path.Combine(klasor, Path.GetFileName(file));
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = file;
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The value of key, or "" when it is not set.
        /// </summary>
        public static string getConfigValue(string key, string klasor)
        {
            KeyValueConfigurationElement el = config(klasor).AppSettings.Settings[key];
            return el == null || el.Value == null ? "" : el.Value;
        }

        public static void SaveConfigValue(string key, string value, string klasor)
        {
            Configuration cfg = config(klasor);
            if (cfg.AppSettings.Settings[key] == null)
                cfg.AppSettings.Settings.Add(key, value);
            else
                cfg.AppSettings.Settings[key].Value = value;
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static string getValue(string key)
        {
            return getConfigValue(key, "");
        }

        public static string LogDBName()
        {
            return getValue("LogDBName");
        }

        public static string DBServer
        {
            get
            {
                if (dbServer == null) dbServer = getValue("DBServer");
                return dbServer;
            }
        }

        public static int Edys
        {
            get
            {
                if (edys == null) edys = getValue("EDYS");
                return DataUtil.zeroOrInt(edys);
            }
        }

        /// <summary>
        /// Forgets the values read so far, so that the next read sees the saved ones.
        /// </summary>
        public static void Clear()
        {
            dbServer = null;
            edys = null;
        }
    }
}
