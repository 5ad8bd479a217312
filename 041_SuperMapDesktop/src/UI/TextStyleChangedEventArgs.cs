/*
 * Event data that carries one TextStyle, set in the constructor and exposed read-only, for
 * reporting a changed text style.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class TextStyleChangedEventArgs : EventArgs
    {
        private TextStyle m_textStyle;

        public TextStyleChangedEventArgs(TextStyle textStyle)
        {
            m_textStyle = textStyle;
        }

        public TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
        }
    }
}
