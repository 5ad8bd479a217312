// Stand-in for the native engine core's UGProjectionImageNative (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGProjectionImageNative
{
    internal static unsafe int UGC__UGProjectionImage_ClearClipRegions(void* p0) { return default; }
    internal static unsafe int UGC__UGProjectionImage_GetHasHomonymyPoint(void* p0) { return default; }
    internal static unsafe double* UGC__UGProjectionImage_GetHeading(void* p0) { return (double*)NativeZero.Block; }
    internal static unsafe int UGC__UGProjectionImage_GetHintLineLength(void* p0) { return default; }
    internal static unsafe double* UGC__UGProjectionImage_GetHorizontalFov(void* p0) { return (double*)NativeZero.Block; }
    internal static unsafe int UGC__UGProjectionImage_GetIsVideo(void* p0) { return default; }
    internal static unsafe double* UGC__UGProjectionImage_GetPitch(void* p0) { return (double*)NativeZero.Block; }
    internal static unsafe int UGC__UGProjectionImage_GetRenderToGlobe(void* p0) { return default; }
    internal static unsafe int UGC__UGProjectionImage_GetShowHintLine(void* p0) { return default; }
    internal static unsafe double* UGC__UGProjectionImage_GetVerticalFov(void* p0) { return (double*)NativeZero.Block; }
    internal static unsafe int UGC__UGProjectionImage_LocateToShootingPosition(void* p0) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetClipMode(void* p0, global::UGC.UGKeepType p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetHasHomonymyPoint(void* p0, int p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetHintLineLength(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetImage(void* p0, void* p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetIsVideo(void* p0, byte p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetRenderToGlobe(void* p0, byte p1) { return default; }
    internal static unsafe int UGC__UGProjectionImage_SetShowHintLine(void* p0, byte p1) { return default; }
}
