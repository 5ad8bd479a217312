/*
 * Event data that carries a SuperMap map object, which is set once in the constructor and read
 * through Map.
 */
using System;

namespace SuperMap.Desktop
{
    internal class NetMapEventArgs : EventArgs
    {
        private SuperMap.Mapping.Map m_map;

        public NetMapEventArgs(SuperMap.Mapping.Map map)
        {
            m_map = map;
        }

        public SuperMap.Mapping.Map Map
        {
            get { return m_map; }
        }
    }
}
