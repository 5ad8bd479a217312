// Stand-in for the engine's SuperMap.Data.Colors: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Colors
    {
        internal static global::SuperMap.Data.Colors CreateObjectsManagedInstance() { return new global::SuperMap.Data.Colors(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public void Reset(global::SuperMap.Data.Colors p0) { global::System.Drawing.Color[] colors = p0.m_colors.ToArray(); m_colors.Clear(); m_colors.AddRange(colors); }
        private readonly System.Collections.Generic.List<global::System.Drawing.Color> m_colors = new System.Collections.Generic.List<global::System.Drawing.Color>();
        public Colors() { }
        public Colors(global::System.Drawing.Color[] colors) { AddRange(colors); }
        public int Count { get { return m_colors.Count; } }
        public global::System.Drawing.Color this[int index] { get { return m_colors[index]; } set { m_colors[index] = value; } }
        public void AddRange(global::System.Drawing.Color[] colors) { if (colors != null) { m_colors.AddRange(colors); } }
        public void Add(global::System.Drawing.Color color) { m_colors.Add(color); }
        // Evenly spaced colours through the key colours of the gradient kind, reversed when asked.
        public static global::SuperMap.Data.Colors MakeGradient(int count, ColorGradientType type, bool reverse) { global::System.Drawing.Color[] keys; switch (type) { case ColorGradientType.Rainbow: keys = new global::System.Drawing.Color[] { global::System.Drawing.Color.Red, global::System.Drawing.Color.Orange, global::System.Drawing.Color.Yellow, global::System.Drawing.Color.Green, global::System.Drawing.Color.Blue, global::System.Drawing.Color.Indigo, global::System.Drawing.Color.Violet }; break; case ColorGradientType.YellowRed: keys = new global::System.Drawing.Color[] { global::System.Drawing.Color.Yellow, global::System.Drawing.Color.Red }; break; case ColorGradientType.GreenWhite: keys = new global::System.Drawing.Color[] { global::System.Drawing.Color.Green, global::System.Drawing.Color.White }; break; case ColorGradientType.Terrain: keys = new global::System.Drawing.Color[] { global::System.Drawing.Color.DarkGreen, global::System.Drawing.Color.Khaki, global::System.Drawing.Color.SaddleBrown, global::System.Drawing.Color.White }; break; default: keys = new global::System.Drawing.Color[] { global::System.Drawing.Color.Black, global::System.Drawing.Color.White }; break; } if (reverse) { global::System.Array.Reverse(keys); } return MakeGradient(count, keys); }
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
        public bool Remove(int index) { if (index < 0 || index >= m_colors.Count) { return false; } m_colors.RemoveAt(index); return true; }
            // Count colours picked at random.
        public static Colors MakeRandom(int count)
        {
            Colors colors = new Colors();
            System.Random random = new System.Random();
            for (int i = 0; i < count; i++) colors.Add(global::System.Drawing.Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
            return colors;
        }
        public Colors(Colors colors) { if (colors != null) { m_colors.AddRange(colors.m_colors); } }
        // Count colours picked at random along the gradient through the key colours.
        public static Colors MakeRandom(int count, global::System.Drawing.Color[] keyColors)
        {
            if (keyColors == null || keyColors.Length == 0) return MakeRandom(count);
            Colors gradient = MakeGradient(256, keyColors);
            Colors colors = new Colors();
            System.Random random = new System.Random();
            for (int i = 0; i < count; i++) colors.Add(gradient[random.Next(gradient.Count)]);
            return colors;
        }
}
}
