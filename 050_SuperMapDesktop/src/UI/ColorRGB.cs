using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 颜色类
    /// </summary>
    internal class ColorRGB
    {
        /// <summary>
        /// 颜色
        /// </summary>
        private Color m_color;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ColorRGB()
        {
            // Color.Empty has R, G and B all 0, so ToColor on a new instance gives opaque black.
            m_color = Color.Empty;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rgb"></param>
        internal ColorRGB(ColorRGB rgb)
        {
            // The copy goes through ToColor, so the copy always has alpha 255, whatever the source
            // held.
            m_color = rgb.ToColor();
        }

        /// <param name="color"></param>
        public void FromColor(Color color)
        {
        }

        /// <summary>
        /// 表示ColorRGB类型的变量转为Color类型
        /// </summary>
        public System.Drawing.Color ToColor()
        {
            // Only R, G and B are passed on. Color.FromArgb with three components sets alpha to
            // 255, so transparency is always dropped.
            System.Drawing.Color color = Color.FromArgb(m_color.R, m_color.G, m_color.B);

            return color;
        }

        /// <param name="xml"></param>
        public void FromXML(string xml)
        {
        }

        /// <summary>
        /// 返回空字符串
        /// </summary>
        public string ToXML()
        {
            return string.Empty;
        }

    }
}
