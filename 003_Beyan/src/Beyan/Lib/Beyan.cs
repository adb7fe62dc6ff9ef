/*
 * Declares the Beyan library class, adding nothing to baseLib.BeyanBase.
 */
using Framework;

namespace Beyan.Lib
{
    public class Beyan : baseLib.BeyanBase
    {
    }
}
