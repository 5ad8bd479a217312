// Stand-in for the native engine core's UGC.UGKeepType (part 058): the clip mode, cast from the managed one as it is.
using System;

internal static unsafe partial class UGC
{
    internal enum UGKeepType { }
}
