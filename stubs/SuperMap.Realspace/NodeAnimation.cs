// Stand-in for the engine's SuperMap.Realspace.NodeAnimation: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class NodeAnimation
    {
        public PlayMode PlayMode { get; set; }
    }
}
