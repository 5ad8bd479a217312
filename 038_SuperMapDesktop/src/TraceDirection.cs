/*
 * Three directions take explicit values 0 to 2, and FT is the zero default.
 */
namespace SuperMap.Desktop
{
    internal enum TraceDirection
    {
        FT = 0,
        TF = 1,
        TwoWay = 2
    }
}
