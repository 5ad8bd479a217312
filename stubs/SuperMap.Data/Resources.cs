// Stand-in for the engine's SuperMap.Data.Resources: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Resources
    {
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public object FillLibrary { get; set; }
        public object LineLibrary { get; set; }
        public object MarkerLibrary { get; set; }
    }
}
