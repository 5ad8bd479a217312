// Stand-in for the engine's SuperMap.UI.ObjectEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class ObjectEventArgs : EventArgs
    {
            public ObjectEventArgs(SuperMap.Realspace.Layer3D layer, int id) { Layer = layer; ID = id; }
        public SuperMap.Realspace.Layer3D Layer { get; private set; }
        public int ID { get; private set; }
}
}
