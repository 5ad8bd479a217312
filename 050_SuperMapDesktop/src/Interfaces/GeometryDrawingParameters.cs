using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public class GeometryDrawingParameters
    {
        public void Add(global::SuperMap.Desktop.GeometryDrawingParameter p0) { }
        public int Count { get; set; }
        public void RemoveAt(object p0) { }
        public void Clear() { }
        public GeometryDrawingParameter this[int index] { get { return null; } }
    }
}
