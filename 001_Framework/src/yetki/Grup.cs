/*
 * Group class bound to the main database, with builders for SQL text: all groups whose GRUP_ODA_ID
 * equals odaID, and the groups a user is or is not linked to through SYS_USER_GRUP.
 */
namespace Framework.yetki
{
    using Framework.lib;
    using Framework.yetki.baseLib;

    #region GrupBase sınıfı

    public class Grup : GrupBase
    {
        public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }

        public static string SelectAllSql(int odaID)
        {
            string result = @"
            select GRUP_ID, GRUP_ADI  FROM SYS_GRUP
            WHERE GRUP_ODA_ID = " + odaID.ToString() + @"";
            return result;
        }

        public static string SelectAllUserGrup(int userID, bool Dahil)
        {
            string dahilField = "";
            // A false Dahil inserts NOT, turning the query into the groups that have no
            // SYS_USER_GRUP row for the user.
            if (!Dahil) dahilField = " NOT ";

            string result = @"
                    SELECT * FROM SYS_GRUP 
                    WHERE " + dahilField + @" EXISTS  (SELECT * FROM SYS_USER_GRUP  WHERE UG_GRUP_ID = GRUP_ID  AND UG_USER_ID = " + userID.ToString() + @" ) ";

            return result;
        }
    }
    #endregion

}
