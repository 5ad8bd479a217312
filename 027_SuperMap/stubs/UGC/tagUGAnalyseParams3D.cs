// Stand-in for the native engine core's UGC.tagUGAnalyseParams3D (part 027): the analysis parameters' result flags.
using System;

namespace UGC
{
    internal unsafe struct tagUGAnalyseParams3D
    {
        internal int Flag;
    }
}
