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
        // Count colours running evenly through the key colours, from the first to the last.
        public static Colors MakeGradient(int count, global::System.Drawing.Color[] gradientColors)
        {
            Colors colors = new Colors();
            if (count <= 0 || gradientColors == null || gradientColors.Length == 0) return colors;
            for (int i = 0; i < count; i++)
            {
                double position = count == 1 ? 0 : (double)i * (gradientColors.Length - 1) / (count - 1);
                int index = Math.Min((int)position, gradientColors.Length - 1);
                global::System.Drawing.Color from = gradientColors[index];
                global::System.Drawing.Color to = gradientColors[Math.Min(index + 1, gradientColors.Length - 1)];
                double t = position - index;
                colors.m_colors.Add(global::System.Drawing.Color.FromArgb(
                    (int)Math.Round(from.A + (to.A - from.A) * t), (int)Math.Round(from.R + (to.R - from.R) * t),
                    (int)Math.Round(from.G + (to.G - from.G) * t), (int)Math.Round(from.B + (to.B - from.B) * t)));
            }
            return colors;
        }
    }
}
