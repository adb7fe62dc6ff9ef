/*
 * Builds SQL text for reading permission records and calls database functions and the yetki_kaydet
 * procedure to save and check permissions for users and groups. The methods that return strings
 * leave running the SQL to the caller, while YetkiKaydet, GetYetki, GetYetkiDurumu and YetkiList
 * run their own queries through DataUtil, DBObject.DB or MdlYetki. GetYetki checks the logged-in
 * user from User.CurrentUser, and the other checks take a user id or a group id, preferring the
 * user id when it is non-zero.
 */
namespace Framework.yetki
{
  
    using System;
    using System.Collections;
    using System.Data;
    using Framework.lib;
    using Framework.yetki.baseLib;

    #region YetkiBase clası
    public class Yetkilendirme : YetkiBase
    {
        /// <summary>
        /// Instances use the main database connection settings from AppSettings.MainDB.
        /// </summary>
        public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }

        /// <summary>
        /// Lists every permission row of one definition with its group name, the user's real name
        /// and the texts of the type and state enums, ordered by group, user and type.
        /// </summary>
        public static string YetkiDurumListesiSql(int YetkiTanimID)
        {
            string sql = @"SELECT YETKI_ID as idsi, 
(SELECT sg.GRUP_ADI FROM SYS_GRUP sg WHERE sg.GRUP_ID= YETKI_GRUP_ID) AS Grup, 
(SELECT  su.USER_REAL_NAME   FROM SYS_USERS su WHERE su.[USER_ID] = YETKI_USER_ID) AS [Kullanıcı],
dbo.gen_getEnumDetayAciklama('YETKI_TIPI', YETKI_TIP) AS [Yetki Tipi], 

dbo.gen_getEnumDetayAciklama('YETKI_DURUMU',YETKI_DEGER) AS [Yetki Durumu]
FROM SYS_YETKI 
WHERE YETKI_YETKI_TANIM_ID = " + YetkiTanimID + @" ORDER BY YETKI_GRUP_ID, YETKI_USER_ID, YETKI_TIP ";

            return sql;
        }

        /// <summary>
        /// Saves one permission through the yetki_kaydet procedure and returns the integer in the
        /// first cell of its result; it returns -1 without touching the database when userID and
        /// grupID are both zero.
        /// </summary>
        public static int YetkiKaydet(int userID, int grupID, int yetkiTanimID, YETKI_TIPI yetkiTipi, YETKI_DURUMU deger)
        {
            if (userID == 0 && grupID == 0) return -1;

            string sql = "yetki_kaydet " + userID.ToString() + ", " + grupID.ToString() + ", " + yetkiTanimID.ToString() + ", " + ((int)yetkiTipi).ToString() + ", " + ((int)deger).ToString();
            dataTable dt = DataUtil.dataTable(sql);
            int ret = DataUtil.zeroOrInt(dt.Rows[0][0]);

            return ret;
        }

        public static string SelectAllSql(int userID, int grupID, int yetkiTip)
        {
            string sql = "SELECT * FROM SYS_YETKI";

            // A non-zero userID takes precedence and grupID is then ignored; a yetkiTip of -1 adds
            // no type filter, so every type is returned.
            if (userID != 0)
            {
                sql += " WHERE YETKI_USER_ID = " + userID.ToString();
            }
            else
            {
                sql += " WHERE YETKI_GRUP_ID = " + grupID.ToString();
            }

            if (yetkiTip != -1)
            {
                sql += " AND YETKI_TIP = " + yetkiTip.ToString();
            }

            return sql;
        }

        public static string SelectAllYetkiTanimUser(int userID)
        {
            string sql = @" SELECT YT_ID, dbo.yetki_getNesneYetkiDeger(" + userID + @",YT_KEY, 0) FROM SYS_YETKI_TANIM ";
            return sql;
        }

        public static string SelectAllYetkiTanimGrup(int grupID)
        {
            string sql = @" SELECT YT_ID, dbo.yetki_getNesneYetkiGrup (" + grupID + @", YT_ID,   0)  FROM SYS_YETKI_TANIM ";
            return sql;
        }

        public static bool GetYetki(string key, YETKI_TIPI YetkiTipi)
        {
            // The key "public" grants access without any query.
            if (key == "public") return true;

            // Single quotes are doubled so the key stays within one SQL string literal.
            string guvenliKey = (key == null) ? null : key.Replace("'", "''");

            string sql = @" SELECT dbo.yetki_getNesneYetki (" + User.CurrentUser.ID.ToString() + @", '" + guvenliKey + @"', " + (int)YetkiTipi + @") ";
            dataTable dt = DBObject.DB.dataTable(sql);
            // Access is granted only when the function returns 1; no row or any other value denies
            // it, and the table is closed on each path.
            if (dt.Rows.Count == 0)
            {
                dataTable.CloseDataTable(ref dt);
                return false;
            }

            if (DataUtil.zeroOrInt(dt.Rows[0][0]) == 1)
            {
                dataTable.CloseDataTable(ref dt);
                return true;
            }
            else
            {
                dataTable.CloseDataTable(ref dt);
                return false;
            }
        }

        public static Framework.yetki.YETKI_DURUMU GetYetkiDurumu(int userID, int grupID, int yetkiTanimID, YETKI_TIPI yetkiTipi)
        {
            // A zero userID switches to the group function, with grupID as the id; the resulting
            // integer is cast to YETKI_DURUMU without a range check.
            int id = userID;
            string fun = "yetki_getNesneYetkiUser";

            if (userID == 0)
            {
                fun = "yetki_getNesneYetkiGrup";
                id = grupID;
            }

            string sql = @"select dbo." + fun + @"(" + id + "," + yetkiTanimID + "," + (int)yetkiTipi + ")";

            dataTable dt = DataUtil.dataTable(sql);
            int intYetki = DataUtil.zeroOrInt(dt.Rows[0][0]);
            Framework.yetki.YETKI_DURUMU yetki = (Framework.yetki.YETKI_DURUMU)intYetki;

            return yetki;
        }

        /// <summary>
        /// Returns the keyi values from the first table that MdlYetki.yetki_getAll returns for the
        /// user, closing the DataSet afterwards.
        /// </summary>
        public static ArrayList YetkiList(int userID)
        {
            ArrayList ary = new ArrayList();
            DataSet ds = MdlYetki.yetki_getAll(DBObject.DB, userID);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ary.Add(dr["keyi"].ToString());
            }

            DataUtil.closeDataSet(ref ds);
            return ary;
        }
    }
    #endregion



}
