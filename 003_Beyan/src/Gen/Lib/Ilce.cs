/*
 * Builds a GEN_ILCE code and name query for one ILCE_IL_KOD; null becomes empty and single quotes
 * are doubled.
 */
using System;

using Framework.lib;

namespace Gen.Lib
{
public class Ilce : baseLib.IlceBase
{
    public static string SelectSql(string ilKod)
    {
        string sql = @"SELECT ILCE_KOD AS idsi, ILCE_AD AS Ad FROM  GEN_ILCE WHERE ILCE_IL_KOD = '" + (ilKod ?? "").Replace("'", "''") + "'";
        return sql;
    }
}
}
