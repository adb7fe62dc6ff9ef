/*
 * Declares Exceptions with no members beyond those of ExceptionsBase.
 */
using Framework;
using Framework.lib;
using Gen.Lib.baseLib;

namespace Gen.Lib
{
    public class Exceptions : ExceptionsBase
    {
    }
}
