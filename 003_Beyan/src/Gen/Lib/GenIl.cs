/*
 * Hides GenIlBase's SelectSql with a query returning IL_KOD as idsi and IL_AD as Ad from GEN_IL.
 */
using System;
using Framework;
using Framework.lib;
using Winform.lib;
using Gen.Lib.baseLib;

namespace Gen.Lib
{
    public class GenIl : GenIlBase
    {
        new public static String SelectSql()
        {
            return "SELECT " + "IL_KOD" + " AS idsi, " + "IL_AD" + " as Ad FROM " + "GEN_IL";
        }
    }
}
