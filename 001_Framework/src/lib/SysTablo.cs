/*
 * Concrete, instantiable form of SysTabloBase that adds no members of its own.
 */
using System.Data.SqlClient;
using Framework.lib.baseLib;
using Framework.lib;

namespace Framework.lib
{
    public class SysTablo: Framework.lib.baseLib.SysTabloBase
    {
        public SysTablo()
         {}
	}
}
