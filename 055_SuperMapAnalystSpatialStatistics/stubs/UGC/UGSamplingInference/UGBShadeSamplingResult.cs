// Stand-in for the native engine core's UGC.UGSamplingInference.UGBShadeSamplingResult (part 055): plain, no native engine behind it.
namespace UGC.UGSamplingInference
{
    internal unsafe struct UGBShadeSamplingResult
    {
    }
}
