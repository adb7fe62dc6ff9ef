/*
 * Builds SQL listing BEY_VD codes and names, as idsi and Ad, whose VD_IL_KOD equals the given
 * code; null becomes an empty code.
 */
using System;
using Beyan.Lib.baseLib;
using Framework.lib;

namespace Beyan.Lib
{
    public class Vd : VdBase
    {
        
        public static  string SelectSql(string ilKod)
        {
            string ssql = @"SELECT VD_KOD AS idsi, VD_AD as Ad " +
                @" FROM BEY_VD WHERE VD_IL_KOD = '" + (ilKod ?? "").Replace("'", "''") + "'";
            return ssql;
        }
    }
}
