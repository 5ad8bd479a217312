// Stand-in for the engine's SuperMap.Data.Transformation (registration of a dataset by control points): plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Transformation : IDisposable
    {
        public TransformationMode TransformMode { get; set; }
        public Point2Ds OriginalControlPoints { get; set; }
        public Point2Ds TargetControlPoints { get; set; }

        // Rectifying a dataset needs the native engine: the stand-in leaves it as it is.
        public bool Rectify(Dataset dataset) { return false; }

        public void Dispose() { }
    }
}
