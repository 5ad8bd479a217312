// Stand-in for the engine's SuperMap.Realspace.RouteStop: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class RouteStop
    {
        public Camera Camera { get; set; }
    }
}
