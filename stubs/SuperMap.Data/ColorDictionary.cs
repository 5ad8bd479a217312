// Stand-in for the engine's SuperMap.Data.ColorDictionary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class ColorDictionary
    {
        internal static global::SuperMap.Data.ColorDictionary CreateObjectsManagedInstance() { return new global::SuperMap.Data.ColorDictionary(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        private readonly System.Collections.Generic.SortedDictionary<double, global::System.Drawing.Color> m_colors = new System.Collections.Generic.SortedDictionary<double, global::System.Drawing.Color>();
        public int Count { get { return m_colors.Count; } }
        public void Clear() { m_colors.Clear(); }
        public double[] Keys() { return new System.Collections.Generic.List<double>(m_colors.Keys).ToArray(); }
        public global::System.Drawing.Color this[double key] { get { return m_colors[key]; } set { m_colors[key] = value; } }
        public void Dispose() { }
        public global::System.Drawing.Color[] Colors() { return new System.Collections.Generic.List<global::System.Drawing.Color>(m_colors.Values).ToArray(); }
    }
}
