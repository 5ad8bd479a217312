// Stand-in for the native engine core's UGC.UGNetworkAnalystEnv (part 027): the result flags, valued as the callers' bit shifts read them.
using System;

namespace UGC
{
    internal unsafe struct UGNetworkAnalystEnv
    {
        internal enum UGResultInfoType
        {
            RIT_ROUTE = 1,
            RIT_PATHGUIDES = 2,
            RIT_EDGES = 4,
            RIT_NODES = 8,
            RIT_STOPINDEXES = 128,
        }
    }
}
