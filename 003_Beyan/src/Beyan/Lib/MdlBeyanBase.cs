/*
 * Declares MdlBeyanBase, an empty class with no members or behaviour.
 */
using Framework.lib;
using Winform.lib;

namespace Beyan.Lib
{
    public class MdlBeyanBase
    {
    }
}
