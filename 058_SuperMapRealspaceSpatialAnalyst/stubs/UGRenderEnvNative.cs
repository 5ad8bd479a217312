// Stand-in for the native engine core's UGRenderEnvNative (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGRenderEnvNative
{
    internal static unsafe int RemoveObliquePhotoModel_OnStepped(long p0, void* p1) { return default; }
}
