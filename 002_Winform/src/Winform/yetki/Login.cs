using System.Windows.Forms;
using Framework.lib;

namespace Winform.yetki
{
  /// <summary>
	/// Yetki Formu, Admin Modülleri ve Raporlar için Kullanılıyor!
	/// </summary>
  public class Login
  {
    #region Girisi Ayarlar..
    /// <summary>
    /// Blocks until the login dialog closes. On failure it starts application shutdown and returns
    /// false, so the caller should not continue.
    /// </summary>
    public static bool ShowLogin(string ver)
    {
      frmLogin f = new frmLogin(ver);

      f.ShowDialog();
      if (f.IsSuccess == false)
      {
        Application.Exit();
        return false;
      }

      return true;
    }
    #endregion

  }
}
