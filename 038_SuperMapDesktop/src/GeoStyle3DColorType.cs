/*
 * Picks one of two colour slots of a style: line (0) or fill (1).
 */
namespace SuperMap.Desktop
{
    internal enum GeoStyle3DColorType
    {
        LineColor = 0,
        FillColor = 1
    }
}
