/*
 * Builds the SQL for listing approved BEY_SORGU records with optional filters, and sets one print
 * or e-mail flag on a record. SorguSql only returns text for the caller to run, while Update runs
 * its statement through the given DBObject and returns the affected row count.
 */
using System;
using Beyan.Lib.baseLib;
using Framework.lib;

namespace Beyan.Lib
{
    public class Sorgu : SorguBase
    {
        public static string SorguSql(int UyeID, string vergiTCKimlikNo, int DonemAy, int DonemYil, string BeyanTip)
        {
            // The base query keeps only rows whose status is 'Onaylandı'. SORGU_ID <> 0 gives
            // every later filter a WHERE clause to append ' AND ...' to.
            string ssql = @"SELECT SORGU_ID, SORGU_VK_KOD AS [Beyan Tipi], SORGU_DONEM AS [Dönem], 
SORGU_VD as [Vergi Dairesi], SORGU_VNO as [Vergi TC No], SORGU_UNVAN as [Unvan], SORGU_BEYAN_ID, SORGU_TAHAKKUK_ID, SORGU_DOSYA_AD, 
SORGU_PRINT_BEYAN as [Beyan Yazdırıldı], SORGU_PRINT_TAH as [Tahakkuk Yazdırıldı], 
SORGU_EPOSTA_BEYAN as [Beyan EPosta], SORGU_EPOSTA_TAH as [Tahakkuk EPosta],
SORGU_BEYAN_DURUM as [Durum]  " +
                   @" FROM BEY_SORGU WHERE SORGU_ID <> 0  AND SORGU_BEYAN_DURUM='Onaylandı'";

            // Zero or negative numbers mean no filter. For example, UyeID 7 with DonemAy 0 adds
            // only ' AND SORGU_UYE_ID = 7'.
            if (UyeID > 0)
            {
                ssql = ssql + " AND SORGU_UYE_ID = " + UyeID;
            }

            if (vergiTCKimlikNo != "")
            {
                // Single quotes are doubled so the value stays inside the SQL literal. A null
                // value passes the check above and becomes an empty literal.
                ssql = ssql + " AND SORGU_VNO = '" + (vergiTCKimlikNo ?? "").Replace("'", "''") + "'";
            }

            if (DonemAy > 0)
            {
                ssql = ssql + " AND SORGU_DONEM_AY = " + DonemAy;
            }

            if (DonemYil > 0)
            {
                ssql = ssql + " AND SORGU_DONEM_YIL = " + DonemYil;
            }

            if (BeyanTip != "")
            {
                ssql = ssql + " AND SORGU_VK_KOD = '" + (BeyanTip ?? "").Replace("'", "''") + "'";
            }


            return ssql;
        }

        public static int Update(DBObject db, int SorguID, int field)
        {
            string sql = "";
            // Codes 1 and 2 pick the BEYAN and TAH print columns, and codes 3 and 4 pick the BEYAN
            // and TAH e-mail columns.
            switch (field)
            {
                case 1: sql = "SORGU_PRINT_BEYAN"; break;
                case 2: sql = "SORGU_PRINT_TAH"; break;
                case 3: sql = "SORGU_EPOSTA_BEYAN"; break;
                case 4: sql = "SORGU_EPOSTA_TAH"; break;
            }
            // Sets the chosen flag to 1 only on the row with the given SorguID.
            string sqlupdate = "UPDATE BEY_SORGU  SET " + sql + "=1 WHERE BEY_SORGU.SORGU_ID=" + SorguID;
            int rowaffected = db.Execute(sqlupdate);
            return rowaffected;
        }
    }
}
