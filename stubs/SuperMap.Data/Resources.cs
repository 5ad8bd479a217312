// Stand-in for the engine's SuperMap.Data.Resources: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Resources
    {
        // A new one starts with its three symbol libraries, empty.
        public Resources() { MarkerLibrary = new SymbolMarkerLibrary(); LineLibrary = new SymbolLineLibrary(); FillLibrary = new SymbolFillLibrary(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public SymbolFillLibrary FillLibrary { get; set; }
        public SymbolLineLibrary LineLibrary { get; set; }
        public SymbolMarkerLibrary MarkerLibrary { get; set; }
        public Workspace Workspace { get; set; }
        public void Dispose() { }
    }
}
