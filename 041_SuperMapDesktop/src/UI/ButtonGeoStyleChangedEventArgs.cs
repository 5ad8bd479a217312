/*
 * Event data for a button whose GeoStyle changed. It carries the style from before and after the
 * change; both are set only in the constructor and exposed read-only.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// icGeoStyle按钮样式更改时的事件参数（迁移）
    /// </summary>
    public class ButtonGeoStyleChangedEventArgs : EventArgs
    {
        private GeoStyle m_oldStyle;
        private GeoStyle m_newStyle;
        /// <summary>
        /// 按钮更改前的样式
        /// </summary>
        public GeoStyle OldStyle
        {
            get { return m_oldStyle; }
        }
        /// <summary>
        /// 按钮更改后的样式
        /// </summary>
        public GeoStyle NewStyle
        {
            get { return m_newStyle; }
        }

        /// <summary>
        /// 按钮样式更改的事件参数
        /// </summary>
        /// <param name="oldStyle">更改前的样式</param>
        /// <param name="newStyle">更改后的样式</param>
        public ButtonGeoStyleChangedEventArgs(GeoStyle oldStyle, GeoStyle newStyle)
        {
            // Both values are stored exactly as passed, with no null check.
            m_oldStyle = oldStyle;
            m_newStyle = newStyle;
        }
    }
}
