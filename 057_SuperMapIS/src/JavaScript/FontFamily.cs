/*
 * Carries only the name of a System.Drawing.FontFamily into an object with a public name field.
 * Font.ConvertFrom calls ConvertFrom for its fontFamily field. A null family gives null; otherwise
 * Name is copied.
 */
using System.Drawing;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 字体系列
    /// </summary>
    public class FontFamily
    {
        /// <summary>
        /// 字体系列的名称
        /// </summary>
        public string name;

        #region 类型转换
        /// <summary>
        /// 由 System.Drawing.FontFamily 转换
        /// </summary>
        /// <param name="fontFamilyR"></param>
        /// <returns></returns>
        public static FontFamily ConvertFrom(System.Drawing.FontFamily fontFamilyR)
        {
            if (fontFamilyR == null)
            {
                return null;
            }

            FontFamily fontFamilyJ = new FontFamily();
            fontFamilyJ.name = fontFamilyR.Name;
            return fontFamilyJ;
        }
        #endregion
    }
}
