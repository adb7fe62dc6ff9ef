/*
 * Adds to OdalarBase a query that returns each GEN_ODALAR row's ODA_KOD and ODA_AD as the idsi and
 * Ad columns.
 */
using System;
using Framework;
using Framework.lib;
using Gen.Lib.baseLib;

namespace Gen.Lib
{
    public class Odalar : OdalarBase
    {
        public static String SelectSql()
        {
            String sql = @"SELECT ODA_KOD as idsi, ODA_AD as Ad
                    FROM GEN_ODALAR";
            return sql;
        }

    }
}
