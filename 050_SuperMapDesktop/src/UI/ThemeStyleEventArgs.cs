/*
 * Event data for a theme switch. Both classes hold the style in use before the change and the
 * style being applied, fixed at construction and exposed read-only. The Changing variant derives
 * from CancelEventArgs, so a handler can set Cancel to ask that the switch not go ahead; the
 * Changed variant only reports a switch already made.
 */
using System;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    /// <summary>风格改变后触发SkinStyleChanged事件事件数据类型</summary>
    public class ThemeStyleChangedEventArgs : EventArgs
    {
        /// <summary>
        /// References are stored as given, so changes a handler makes to these styles reach the
        /// same objects the raiser holds.
        /// </summary>
        private ThemeStyle m_preStyle;
        private ThemeStyle m_Style;

        /// <summary>风格改变后触发ControlStyleChanged事件事件数据类型</summary>
        /// <param name="preStyle">更换前控件的风格.</param>
        /// <param name="style">更换后控件的风格</param>   
        public ThemeStyleChangedEventArgs(ThemeStyle preStyle, ThemeStyle style)
        {
            m_preStyle = preStyle;
            m_Style = style;
        }

        /// <summary>更换前的控件风格</summary>   
        public ThemeStyle PreThemeStyle
        {
            get { return m_preStyle; }
        }

        /// <summary>更换后的控件风格</summary>   
        public ThemeStyle ThemeStyle
        {
            get { return m_Style; }
        }
    }
    /// <summary>风格将要改变时触发ControlStyleChanging事件事件数据类型</summary>
    public class ThemeStyleChangingEventArgs : CancelEventArgs
    {
        private ThemeStyle m_preStyle;
        private ThemeStyle m_Style;

        /// <summary>风格将要改变时触发ControlStyleChanging事件事件数据类型</summary>
        /// <param name="preStyle">更换前控件的风格.</param>   
        /// <param name="style">更换后控件的风格.</param>   
        public ThemeStyleChangingEventArgs(ThemeStyle preStyle, ThemeStyle style)
        {
            m_preStyle = preStyle;
            m_Style = style;
        }

        /// <summary>更换前的控件风格</summary>   
        public ThemeStyle PreThemeStyle
        {
            get { return m_preStyle; }
        }

        /// <summary>更换后的控件风格</summary>   
        public ThemeStyle ThemeStyle
        {
            get { return m_Style; }
        }
    }
}
