/*
 * Hides the base SelectSql with a query listing code and description for every tax code, sorted by
 * code.
 */
using System;
using Framework;
using Framework.lib;
using Winform.lib;
using Beyan.Lib.baseLib;

namespace Beyan.Lib
{
    public class VergiKod : VergiKodBase
    {
        new public static String SelectSql()
        {
            return @"SELECT VK_KOD, VK_ACIKLAMA
FROM BEY_VERGI_KOD
ORDER BY BEY_VERGI_KOD.VK_KOD;";
        }
    }
}
