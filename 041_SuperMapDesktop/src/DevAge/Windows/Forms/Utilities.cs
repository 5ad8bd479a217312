/*
 * Converts a ContentAlignment into WinForms alignment values. Each method uses the DevAge.Drawing
 * left/right/top/bottom tests to sort the alignment into one horizontal and, where needed, one
 * vertical bucket.
 */
using System.Windows.Forms;
using DevAge.Drawing;

namespace DevAge.Windows.Forms
{
	/// <summary>
	/// Utilities for DevAge.NET library.
	/// </summary>
	internal class Utilities
	{
		/// <summary>
		/// Converts a ContentAlignment to the corresponding System.Windows.Forms.HorizontalAlignment value
		/// </summary>
		public static HorizontalAlignment ContentToHorizontalAlignment(ContentAlignment a)
		{
			// Left and right are tested first, so an alignment that is neither, such as
			// MiddleCenter, falls through to Center.
			if (DevAge.Drawing.Utilities.IsLeft(a))
				return HorizontalAlignment.Left;
			else if (DevAge.Drawing.Utilities.IsRight(a))
				return HorizontalAlignment.Right;
			else
				return HorizontalAlignment.Center;
		}

        /// <summary>
        /// 将对齐枚举ContentAlignment转换为文本的格式枚举TextFormatFlags
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static TextFormatFlags ContentAligmentToTextFormatFlags(ContentAlignment a)
        {
            // TextFormatFlags.Default is zero, so the top and left branches add nothing.
            // BottomRight yields Bottom | Right, and MiddleCenter yields VerticalCenter |
            // HorizontalCenter.
            TextFormatFlags textFormat = TextFormatFlags.Default;          

            //垂直方向的判断
            if (DevAge.Drawing.Utilities.IsBottom(a))
                textFormat |= TextFormatFlags.Bottom;
            else if(DevAge.Drawing.Utilities.IsTop(a))
                textFormat |= TextFormatFlags.Default;
            else
                textFormat |= TextFormatFlags.VerticalCenter;
            //水平方向的判断
            if (DevAge.Drawing.Utilities.IsLeft(a))
                textFormat |= TextFormatFlags.Default;
            else if (DevAge.Drawing.Utilities.IsRight(a))
                textFormat |= TextFormatFlags.Right;
            else
                textFormat |= TextFormatFlags.HorizontalCenter;

            return textFormat;

        }
	}
}
