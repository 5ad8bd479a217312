/*
 * Carries a message string and a Geometry as event data; both setters are internal, so outside
 * this assembly the values are fixed once the object is built.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    public class GeometryPropertyEventArgs : EventArgs
    {
        private string m_message;
        private Geometry m_geometry;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GeometryPropertyEventArgs()
        {
            // Message starts empty rather than null, while Geometry stays null; the two-argument
            // constructor stores whatever it is given, null included.
            m_message = string.Empty;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">相关的属性的消息字符串</param>
        /// <param name="geometry">相关的Geometry</param>
        public GeometryPropertyEventArgs(string message, Geometry geometry)
        {
            m_message = message;
            m_geometry = geometry;
        }

        /// <summary>
        /// 获取或设置相关的属性消息传递的消息字符串
        /// </summary>
        public string Message
        {
            get { return m_message; }
            internal set { m_message = value; }
        }

        /// <summary>
        /// 获取或设置相关的Geometry对象
        /// </summary>
        public Geometry Geometry
        {
            get { return m_geometry; }
            internal set { m_geometry = value; }
        }
    }
}
