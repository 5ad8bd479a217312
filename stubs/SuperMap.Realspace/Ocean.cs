// Stand-in for the engine's SuperMap.Realspace.Ocean: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class Ocean
    {
        public bool IsVisible { get; set; }
    }
}
