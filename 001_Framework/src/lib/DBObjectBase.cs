/*
 * Empty class with only a public parameterless constructor and no state.
 */
using System.Data.SqlClient;

namespace Framework.lib
{
    public class DBObjectBase
    {
        public DBObjectBase() { }
    }
}
