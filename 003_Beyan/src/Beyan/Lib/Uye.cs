/*
 * Adds lookup SQL to UyeBase: SelectSql gives each id with the joined name, and SifreSql adds the
 * GIB user name and two blank columns.
 */
using Framework.lib;

namespace Beyan.Lib
{
public class Uye : baseLib.UyeBase
{
	public static string SelectSql()
	{
		string sql = @"SELECT UYE_ID as idsi, UYE_AD + ' ' + UYE_SOYAD as Ad
                    FROM BEY_UYE";
		return sql;
	}

	public static string SifreSql()
	{
		string sql = @"SELECT UYE_ID, UYE_AD as Ad, UYE_SOYAD as Soyad, UYE_GIB_USER_NAME as [GİB Kullanıcı Adı], '' AS [Parola], '' AS [Şifre]  FROM BEY_UYE";
		return sql;
	}
}
}
