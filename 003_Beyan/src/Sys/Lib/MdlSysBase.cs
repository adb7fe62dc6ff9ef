/*
 * Declares an empty MdlSysBase class with no base type or members.
 */
using Framework;
using Framework.lib;

namespace Sys.Lib
{
    public class MdlSysBase 
    {
    }
}
