// Stand-in for the engine's SuperMap.Realspace.Atmosphere: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class Atmosphere
    {
        public bool IsVisible { get; set; }
    }
}
