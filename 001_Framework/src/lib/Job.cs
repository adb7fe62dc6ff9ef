/*
 * Job adds no members of its own; all its behavior comes from JobBase.
 */
using Framework.lib.baseLib;

namespace Framework.lib
{
    public class Job : JobBase
    {

    }


}
