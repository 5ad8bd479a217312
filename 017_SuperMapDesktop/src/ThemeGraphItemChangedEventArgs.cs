/*
 * Carries the payload of a theme graph item change event: the index of the affected item and a
 * ChangedContent code naming what changed. The constructor stores both values, and the two
 * read-only properties return them, so a handler reads exactly what the raiser passed in.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对专题图项进行各种操作事件参数
    /// </summary>
    public class ThemeGraphItemChangedEventArgs : EventArgs
    {

        private int m_themeGraphItemIndex;
        private ChangedContent m_changedContent;

        /// <summary>
        /// 对专题图项进行各种操作事件参数的构造器
        /// </summary>
        /// <param name="itemIndex">专题图项的索引</param>
        /// <param name="changedContent">专题图项的改变内容</param>
        public ThemeGraphItemChangedEventArgs(int itemIndex, ChangedContent changedContent)
        {
            m_themeGraphItemIndex = itemIndex;
            m_changedContent = changedContent;
        }

        /// <summary>
        /// 专题图项的索引
        /// </summary>
        public int ThemeGraphItemIndex
        {
            get
            {
                return m_themeGraphItemIndex;
            }
        }

        /// <summary>
        /// 专题图项的改变内容
        /// </summary>
        public ChangedContent Content
        {
            get
            {
                return m_changedContent;
            }
        }

        /// <summary>
        /// 专题图项的改变内容的枚举
        /// </summary>
        public enum ChangedContent
        {
            Expression = 0x0001,
            Caption = 0x0002,
            StyleFill = 0x0004,
            StyleLine = 0x0008,
            /// <summary>
            /// The values are separate bits, so Style (0x000C) equals StyleFill (0x0004) plus
            /// StyleLine (0x0008) and stands for a fill-and-line change.
            /// </summary>
            Style = 0x000C,
            ItemNew = 0x0010,
            ItemDeleted = 0x0020,
            ItemPosition = 0x0040,
            /// <summary>
            /// All (0x007F, 127) is the sum of every single bit above: 1+2+4+8+16+32+64.
            /// </summary>
            All = 0x007F
        }
    }
}
