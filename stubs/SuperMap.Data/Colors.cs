// Stand-in for the engine's SuperMap.Data.Colors: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Colors
    {
        internal static global::SuperMap.Data.Colors CreateObjectsManagedInstance() { return new global::SuperMap.Data.Colors(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public void Reset(global::SuperMap.Data.Colors p0) { }
        private readonly System.Collections.Generic.List<global::System.Drawing.Color> m_colors = new System.Collections.Generic.List<global::System.Drawing.Color>();
        public Colors() { }
        public Colors(global::System.Drawing.Color[] colors) { AddRange(colors); }
        public int Count { get { return m_colors.Count; } }
        public global::System.Drawing.Color this[int index] { get { return m_colors[index]; } set { m_colors[index] = value; } }
        public void AddRange(global::System.Drawing.Color[] colors) { if (colors != null) { m_colors.AddRange(colors); } }
    }
}
