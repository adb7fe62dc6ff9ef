/*
 * Resolves the update folder and the data folder from the application's configuration, keeping
 * them in static fields until Clear resets them. UpdatePath falls back to OdaPath when its own
 * setting is empty. OdaPath calls WinUtil.ShowClientParameters when its setting is empty, then
 * reads the setting again. Every lookup passes Environment.CurrentDirectory to
 * AppSettings.getConfigValue.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using Framework.lib;

namespace Winform.lib
{
	/// <summary>
	/// Summary description for AppSettings.
	/// </summary>
	public class AppSettingsDesktop
	{
		/// <summary>
		/// An empty string means "not loaded yet"; Clear sets it back to this.
		/// </summary>
		private static string updatePath="";

        public static string UpdatePath
		{
			get
			{
				if(updatePath!="" && updatePath!=null)
					return updatePath;
				else
				{
					updatePath=AppSettings.getConfigValue("UpdatePath", Environment.CurrentDirectory);
					// The empty result stays in updatePath, so every later call reads the
					// configuration again and falls back to OdaPath.
					if (updatePath == "")
                        return OdaPath;

				}
				return updatePath;
			}
		}

        public static string OdaPath
        {
            get
            {
                if (AppSettings.OdaPath != "")
                {
                    return AppSettings.OdaPath;
                }
                else
                {
                    AppSettings.OdaPath = AppSettings.getConfigValue("OdaPath", Environment.CurrentDirectory);

                    if (AppSettings.OdaPath == null || AppSettings.OdaPath == "")
                    {
                        WinUtil.ShowClientParameters();
                        AppSettings.OdaPath = AppSettings.getConfigValue("OdaPath", Environment.CurrentDirectory);  
                    }
                }
                // This runs on every call, even when the cached value was non-empty, so the path
                // returned is whatever the configuration holds at the time of the call.
                AppSettings.OdaPath = AppSettings.getConfigValue("OdaPath", Environment.CurrentDirectory);
                return AppSettings.OdaPath;
            }
        }

        public static void Clear()
        {
            AppSettings.OdaPath = "";
            updatePath = "";

        }
		public static string	DebugMod								{ get { return ConfigurationManager.AppSettings["DebugMod"]; } }
        public static string VersionUpdate
        {
            get
            {
                return AppSettings.getConfigValue("VersionUpdate", Environment.CurrentDirectory);
            }
        }
	}
}
