// Stand-in for the engine's SuperMap.Data.Feature: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Feature
    {
        public Geometry GetGeometry() { return default; }
    }
}
