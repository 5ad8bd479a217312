/*
 * Names two tiling modes, globe and local, backed by int values.
 */
namespace SuperMap.Desktop
{
    internal enum TilingMode:int
    {
        Globe=0,
        Local=1
    }
}
