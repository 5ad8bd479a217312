using System.Drawing;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 字体
    /// </summary>
    public class Font
    {
        /// <summary>
        /// 字体系列
        /// </summary>
        public FontFamily fontFamily;

        /// <summary>
        /// 字体是否为粗体
        /// </summary>
        public bool bold;

        /// <summary>
        /// 字体是否为斜体
        /// </summary>
        public bool italic;

        /// <summary>
        /// 字体名称
        /// </summary>
        public string name;

        /// <summary>
        /// 字体是否有删除线
        /// </summary>
        public bool strikeout;

        /// <summary>
        /// 字体是否有下划线
        /// </summary>
        public bool underline;

        /// <summary>
        /// 字体的单位大小
        /// </summary>
        public float size;

        #region 类型转换
        /// <summary>
        /// 由 System.Drawing.Font 转换
        /// </summary>
        /// <param name="fontR"></param>
        /// <returns></returns>
        public static Font ConvertFrom(System.Drawing.Font fontR)
        {
            // A null font maps to null so callers can pass an optional font straight through
            // without checking it first.
            if (fontR == null)
            {
                return null;
            }

            // This conversion only goes from the server type to the script type; the script side
            // never builds a System.Drawing.Font here.
            Font fontJ = new Font();
            // The family goes through its own converter, which also maps null to null, so the
            // family is a separate script object carrying only its name.
            fontJ.fontFamily = JavaScript.FontFamily.ConvertFrom(fontR.FontFamily);
            fontJ.bold = fontR.Bold;
            fontJ.italic = fontR.Italic;
            fontJ.name = fontR.Name;
            fontJ.strikeout = fontR.Strikeout;
            fontJ.underline = fontR.Underline;
            fontJ.size = fontR.Size;
            return fontJ;
        }
        #endregion
    }
}
