////////////////////////////////////////////////////////////////////////////////
//                        ds_messenger
////////////////////////////////////////////////////////////////////////////////
using Framework.lib;
using Framework.yetki.baseLib;

namespace Framework.yetki
{
  /// <summary>
  /// YetkiTanim reads and writes SYS_YETKI_TANIM through the main database.
  /// </summary>
  public class YetkiTanim : Framework.yetki.baseLib.YetkiTanimBase
  {
    public override DBConnectParams DBConnectParams
    {
      get { return AppSettings.MainDB; }
    }

    public static string SelectAllSql()
    {
      // Ordering by YT_PARENT_ID first groups rows under each parent, with the children in YT_ID
      // order.
      string sql = @"
            SELECT YT_ID, YT_PARENT_ID, YT_ACIKLAMA
            FROM SYS_YETKI_TANIM
            ORDER BY YT_PARENT_ID, YT_ID ";
      return sql;
    }

    /// <summary>
    /// Exposes the protected BuildInsertSql so outside code can get the insert text.
    /// </summary>
    public string GetInsertSql()
    {
      return BuildInsertSql();
    }
  }
}
