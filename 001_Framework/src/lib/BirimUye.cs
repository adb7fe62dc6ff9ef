/*
 * Extends BirimUyeBase with SelectSql, which returns SQL listing BIRIMUYE_ID as idsi and
 * BIRIMUYE_AD as Ad for one GorevTipID.
 */
namespace Framework.lib
{
    using Framework.lib.baseLib;

    public class BirimUye : BirimUyeBase
    {
        public static string SelectSql(int GorevTipID)
        {
            string result = @"SELECT BIRIMUYE_ID AS idsi, BIRIMUYE_AD AS Ad  FROM SYS_BIRIM_UYE  WHERE BIRIMUYE_GOREV_TIP_ID = " + GorevTipID;

            return result;
        }


    }
}
