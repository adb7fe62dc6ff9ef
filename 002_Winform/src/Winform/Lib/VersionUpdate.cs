/*
 * Tells whether the release folder under the configured update path holds a newer copy of the
 * given executable, by comparing last write times. Updating can be switched off in settings.
 */
using System.IO;
using System.Windows.Forms;

namespace Winform.lib
{
	public class VersionUpdate
	{
		public bool Changed( string exeFile )
		{
			string filePath = (string) AppSettingsDesktop.UpdatePath;
			if ( AppSettingsDesktop.VersionUpdate == "0")
				return false;

			filePath = filePath + @"\release\";

			FileInfo f1 = new FileInfo(exeFile);
			FileInfo f2 = new FileInfo(filePath + exeFile);
			// A missing release copy shows a message and counts as no change.
			if ( ! f2.Exists )
			{
				MessageBox.Show("Versiyon güncelleme dosyaları bulunamadı!." + filePath);
				return false;
			}
			// Only a strictly newer release copy returns true. Equal times return false.
			if ( f2.LastWriteTime > f1.LastWriteTime)
				return true;
			else
				return false;
            
		}

	}
}
