// Stand-in for the engine's SuperMap.Data.Projection: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Projection
    {
        public ProjectionType Type { get; set; }
        public string Name { get; set; }
        public Projection() { }
        public Projection(ProjectionType type) { Type = type; }
    }
}
