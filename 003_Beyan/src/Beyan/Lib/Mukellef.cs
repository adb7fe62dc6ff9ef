/*
 * Builds lookup queries over BEY_MUKELLEF and finds the MKL_ID for a number that may match either
 * the TC kimlik or the vergi number column.
 */
using System; 
using Framework.lib; 
using System.Data.SqlClient; 
using Beyan.Lib.baseLib;
using Gen.Lib;

namespace  Beyan.Lib 
{

	public class Mukellef : MukellefBase  
	{
		public static string SelectSql()
		{
			// The join on MKL_VD_KOD = VD_KOD drops any row whose code has no BEY_VD match.
			string sqlStr = "SELECT MKL_ID, MKL_UNVAN AS Unvan, VD_AD AS [Vergi Dairesi], MKL_VD_NO AS [Vergi No], MKL_TC_KIMLIK_NO AS [TC Kimlik No] \r\nFROM BEY_MUKELLEF , BEY_VD \r\nWHERE MKL_VD_KOD = VD_KOD";
			return sqlStr;
		}

		public static string VergiTCNoListe()
		{
			// ISNULL keeps the concatenation from becoming NULL when one of the two numbers is
			// missing.
			string sqlStr = "SELECT ISNULL(MKL_VD_NO,'') + ISNULL(MKL_TC_KIMLIK_NO,'') AS idsi, BEY_MUKELLEF.MKL_UNVAN as Ad\r\nFROM BEY_MUKELLEF\r\nORDER BY BEY_MUKELLEF.MKL_UNVAN;\r\n";
			return sqlStr;
		}

		public static int GetMukellefID(DBObject db, string vergiTCKimlikNo)
		{
			int mklid = 0;
			// Doubling single quotes keeps the value inside the SQL literal; a null argument
			// concatenates as empty text.
			string guvenliNo = vergiTCKimlikNo == null ? null : vergiTCKimlikNo.Replace("'", "''");
			string sqlStr = @"SELECT MKL_ID FROM BEY_MUKELLEF " +
				" WHERE MKL_TC_KIMLIK_NO='" + guvenliNo + "' OR MKL_VD_NO='" +guvenliNo+"'";

			dataTable dTable = db.dataTable(sqlStr);
			// With no match the result stays 0.
			if(dTable.Rows.Count>0)
			{
				mklid = dTable.getInt(0,0);
			}
			dataTable.CloseDataTable(ref dTable);
			return mklid;
		}
	}
}
