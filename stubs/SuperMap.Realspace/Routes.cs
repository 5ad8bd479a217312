// Stand-in for the engine's SuperMap.Realspace.Routes: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public class Routes
    {
        public Route CurrentRoute { get; set; }
    }
}
