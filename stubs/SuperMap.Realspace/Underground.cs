// Stand-in for the engine's SuperMap.Realspace.Underground: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public class Underground
    {
        public bool IsVisible { get; set; }
            public double Depth { get; set; }
}
}
