// Stand-in for the native engine core's OGDC.dx (part 058): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct dx
    {
    }
}
