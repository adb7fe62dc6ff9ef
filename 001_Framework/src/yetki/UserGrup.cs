////////////////////////////////////////////////////////////////////////////////
//                        ds_messenger
////////////////////////////////////////////////////////////////////////////////
using Framework.lib;
using Framework.yetki.baseLib;

namespace Framework.yetki
{
  /// <summary>
  /// UserGrup links users to groups through the main database. Its static helpers list every
  /// user-group pair in one room and remove all group links of one user, returning the code from
  /// db.ExecuteSql.
  /// </summary>
  public class UserGrup : Framework.yetki.baseLib.UserGrupBase
  {
    public override DBConnectParams DBConnectParams
    {
      get { return AppSettings.MainDB; }
    }
  	
  	#region METHODS
    public static string SelectAllSql(int odaID)
    {
      // The three tables are joined in the WHERE clause, so only links whose group and user both
      // exist are listed, ordered by group id.
      string sql = @"
            SELECT UG_GRUP_ID, UG_USER_ID, 
            GRUP_ADI, USER_LOGIN_NAME
            FROM SYS_GRUP, SYS_USER_GRUP, SYS_USERS
            WHERE UG_GRUP_ID = GRUP_ID
            AND UG_USER_ID = USER_ID
            AND USER_ODA_ID = " + odaID + " ORDER BY UG_GRUP_ID";
            
      return sql;   
    }

    public static int DeleteAllUserGrup(int userID, DBObject db)
    {
      string sql = @"DELETE FROM SYS_USER_GRUP 
                WHERE UG_USER_ID = " + userID;
      
      int rc = db.ExecuteSql(sql);
      return rc;
    }

  	#endregion
  }
}
