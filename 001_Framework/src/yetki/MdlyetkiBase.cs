/*
 * Runs the yetki_getAll stored procedure for a user id through DataUtil.DataSet and returns the
 * resulting DataSet.
 */
using System.Data;
using Framework.lib;

namespace Framework.yetki
{
    public class MdlyetkiBase
    {


        public static DataSet yetki_getAll(int userID)
        {
            string sqlstr = "exec yetki_getAll " + userID;
            return DataUtil.DataSet(sqlstr);
        }
    }
}
