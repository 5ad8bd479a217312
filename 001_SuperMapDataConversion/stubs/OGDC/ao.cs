// Stand-in for the native engine core's OGDC.ao (part 001): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct ao
    {
    }
}
