// Stand-in for the native engine core's OGDC.CziHandle (part 036): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct CziHandle
    {
    }
}
