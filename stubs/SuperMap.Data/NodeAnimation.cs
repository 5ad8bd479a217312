// Stand-in for the engine's SuperMap.Data.NodeAnimation: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class NodeAnimation
    {
        public PlayMode PlayMode { get; set; }
        public bool IsEnabled { get; set; }
        public double TimePostition { get; set; }
        public double Length { get; private set; }
        public event System.EventHandler<TimePositionChangedEventArgs> TimePositionChanged;
        // The animation runs along the line: its length is the line's.
        public void SetTrack(GeoLine3D track) { Length = track == null ? 0 : track.Length; }
    }
}
