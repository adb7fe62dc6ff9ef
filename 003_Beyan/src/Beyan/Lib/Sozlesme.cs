/*
 * Builds the query that lists one mukellef's BEY_SOZLESME rows joined to that mukellef's
 * BEY_MUKELLEF row.
 */
using Framework.lib;
using Beyan.Lib.baseLib;

namespace Beyan.Lib
{
    public class Sozlesme : SozlesmeBase
    {
        #region Methods

        /// <summary>
        /// Takes a parameter, so it overloads the parameterless SelectSql inherited from
        /// SozlesmeBase; MukellefID is an int and is appended as digits.
        /// </summary>
        public static string SelectSql(int MukellefID)
        {
            return
            @"SELECT bs.SOZ_ID, bs.SOZ_NO AS [No], bs.SOZ_BASLANGIC AS [Başlangıç], bs.SOZ_BITIS AS [Bitiş],BM.MKL_UNVAN AS Unvan 
FROM BEY_SOZLESME bs, BEY_MUKELLEF bm
WHERE bs.SOZ_MKL_ID = bm.MKL_ID 
AND bs.SOZ_MKL_ID = " + MukellefID;
        }
        #endregion
    }
}
