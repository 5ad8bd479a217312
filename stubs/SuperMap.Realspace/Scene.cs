// Stand-in for the engine's SuperMap.Realspace.Scene: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Scene
    {
        public global::SuperMap.Realspace.Camera Camera { get; set; }
        public void Fly(global::SuperMap.Realspace.Camera p0, int p1) { }
        public void EnsureVisible(object p0, int p1) { }
        public void Fly(global::SuperMap.Realspace.Camera p0) { }
        public void EnsureVisible(object p0) { }
    }
}
