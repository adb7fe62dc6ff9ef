/*
 * Empty class with no state; it only declares a parameterless constructor.
 */
using System.Data.SqlClient;
using Framework.lib;
using Framework.lib.sms;

namespace Framework.lib.sms
{
    public class DBObjectSql
    {
        public DBObjectSql()
        {
        }
    }    
}
