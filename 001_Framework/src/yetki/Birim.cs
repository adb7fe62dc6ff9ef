/*
 * Birim is the concrete SYS_BIRIM record. SelectAllSql(odaID) lists the units of one oda, ordered
 * by parent unit and then by id.
 */
using Framework.lib;
using Framework.yetki.baseLib;

namespace Framework.yetki
{
    public class Birim : BirimBase
    {
        public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }

        public static string SelectAllSql(int odaID)
        {
            string sql = @"
            SELECT BIRIM_ID, BIRIM_UST_BIRIM_ID, BIRIM_AD
            FROM SYS_BIRIM
            WHERE BIRIM_ODA_ID = " + odaID + " ORDER BY BIRIM_UST_BIRIM_ID, BIRIM_ID ";

            return sql;
        }
    }
}
