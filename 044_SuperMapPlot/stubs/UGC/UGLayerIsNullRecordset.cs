// Stand-in for the native engine core's UGC.UGLayerIsNullRecordset (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGLayerIsNullRecordset
    {
    }
}
