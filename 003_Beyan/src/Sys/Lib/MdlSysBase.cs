using Framework;
using Framework.lib;
using Framework.lib.web;
using Framework.lib.db;
using Framework.lib.db.DataBasePoolingManaged;
using Framework.lib.db.sql;

namespace Sys.Lib
{
    /// <summary>
    /// Empty class; it adds no members of its own.
    /// </summary>
    public class MdlSysBase 
    {
    }
}
