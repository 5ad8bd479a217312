/*
 * Internal three-state scale choice relative to the original, with NotSet as the zero default.
 */
namespace SuperMap.IS.Web
{
    internal enum PreferedScale
    {
        // Fields
        NotSet = 0,
        BiggerThanOriginal = 1,
        SmallerThanOriginal = 2
    }
}
