/*
 * Declares MdlGenBase, a public class with no members and no base type.
 */
namespace Gen.Lib
{
    public class MdlGenBase
    {
    }
}
