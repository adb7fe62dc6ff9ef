/*
 * Runs the yetki_getAll stored procedure for a user id through the supplied DBObject and returns
 * its DataSet.
 */
using System.Data;
using Framework.lib;


namespace Framework.yetki
{
    public class MdlYetki : MdlyetkiBase
    {

		
		public static DataSet yetki_getAll(DBObject db, int userID)
		{
			string sqlstr = "exec yetki_getAll " + userID;
			return db.DataSet(sqlstr);
		}
    }
}
