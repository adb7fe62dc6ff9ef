/*
 * Adds a query that selects the SYS_RAP_KRIT_DETAY rows for one KRITDET_HEADER_ID, optionally
 * keeping only rows whose KRITDET_LISTELENECEK_SAHA is 1.
 */
using Framework.lib.baseLib;

namespace Framework.lib
{
	public class RaporKriterDetay: RaporKriterDetayBase
    {
        public static string SelectAllSql(int KriterID, bool SadeceListelenecek)
        {
            string sqlString =
                    "SELECT *\r\n" +
                    "                    FROM SYS_RAP_KRIT_DETAY\r\n" +
                    "                    WHERE KRITDET_HEADER_ID = " + KriterID;
            if (SadeceListelenecek)
                sqlString = sqlString + " AND KRITDET_LISTELENECEK_SAHA = 1";
            return sqlString;
        }
    }

}
