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

        public void SetTrack(GeoLine3D track)
        {
            m_track = track;
        }
    }
}
