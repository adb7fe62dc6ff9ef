/*
 * Declares an empty internal class with no fields or methods.
 */
using Framework.lib;
namespace Framework.lib.sms
{
    class DBObjectAccess
    {
    }
}
