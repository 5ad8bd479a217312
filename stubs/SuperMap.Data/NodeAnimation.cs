// Stand-in for the engine's SuperMap.Data.NodeAnimation: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class NodeAnimation
    {
        private GeoLine3D m_track;

        /// <summary>
        /// The path that the model follows; none until one is set.
        /// </summary>
        public GeoLine3D GetTrack()
        {
            return m_track;
        }

        // The animation runs along the line: its length is the line's.
        public void SetTrack(Geometry3D track) { SetTrack(track as GeoLine3D); }
        public void SetTrack(GeoLine3D track)
        {
            m_track = track;
            Length = track == null ? 0 : track.Length;
        }
        public PlayMode PlayMode { get; set; }
        public bool IsEnabled { get; set; }
        public double TimePostition { get; set; }
        public double Length { get; set; }
        public event TimePositionChangedEventHandler TimePositionChanged;
        // Where the animated node stands and looks (part 043's dynamic viewshed); no renderer moves it, so these stay as set.
        public Point3D Postition { get; set; }
        public double Direction { get; set; }
        public double Pitch { get; set; }
    }
}
