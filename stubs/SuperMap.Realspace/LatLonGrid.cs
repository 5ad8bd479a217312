// Stand-in for the engine's SuperMap.Realspace.LatLonGrid: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class LatLonGrid
    {
        public bool IsVisible { get; set; }
        public bool IsTextVisible { get; set; }
    }
}
