// Stand-in for the native engine core's UGGeoUserDefinedDrawingListener (part 036): plain, no native engine behind it.
using System;

    internal unsafe struct UGGeoUserDefinedDrawingListener
    {
    }
