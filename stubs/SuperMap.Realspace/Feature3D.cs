// Stand-in for the engine's SuperMap.Realspace.Feature3D: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Feature3D
    {
        public Feature3D()
        {
        }

        // A copy of the feature's values; the geometry and camera are shared.
        public Feature3D(Feature3D feature)
        {
            ID = feature.ID;
            Name = feature.Name;
            IsVisible = feature.IsVisible;
            Description = feature.Description;
            Geometry = feature.Geometry;
            Camera = feature.Camera;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public bool IsVisible { get; set; }

        public string Description { get; set; }

        public Geometry3D Geometry { get; set; }

        public Camera Camera { get; set; }

        /// <summary>
        /// Writes the feature's changes back to its layer; the stand-in keeps them on the feature.
        /// </summary>
        public void UpdateData()
        {
        }

        // Writing KML needs the 3D engine: the stand-in writes no file.
        public bool ToKMLFile(string fileName)
        {
            return false;
        }
        // The stand-in holds no engine handle: nothing to free.
        public void Dispose() { }
    }
}
