/*
 * Holds a mutable X/Y/Z point passed to handlers during point input; each coordinate can be read
 * and overwritten. It is built either from given coordinates or with Double.MinValue on each axis.
 * ToString formats the three values with the current culture.
 */
using System;
using System.Text;
using System.Globalization;

namespace SuperMap.UI
{
	/// <summary>
	/// 地图输入点过程中发生的事件的参数类
	/// </summary>
    /// <seealso cref="MapControl.GetPoint"/>
    public class PointInputEventArgs : EventArgs
    {
        private double m_x;
        private double m_y;
        private double m_z;

        /// <summary>
        /// 构造一个地图输入点过程中发生的事件参数实例
        /// </summary>
        /// <param name="x">X 坐标</param>
        /// <param name="y">Y 坐标</param>
        /// <param name="z">Z 坐标</param>
        public PointInputEventArgs(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        /// <summary>
        /// 构造一个地图输入点过程中发生事件的参数实例
        /// </summary>
        public PointInputEventArgs()
        {
            // Double.MinValue, the most negative double, is used instead of 0, so a coordinate
            // that was never assigned cannot be mistaken for a real point at the origin.
            m_x = Double.MinValue;
            m_y = Double.MinValue;
            m_z = Double.MinValue;
        }

        /// <summary>
        /// 获取或设置 X 坐标
        /// </summary>
        /// <value>X坐标</value>
        public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        /// <summary>
        /// 获取或设置Y 坐标
        /// </summary>
        /// <value>Y 坐标</value>
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        /// <summary>
        /// 获取或设置 Z 坐标
        /// </summary>
        /// <value>Z 坐标</value>
        public double Z
        {
            get
            {
                return m_z;
            }
            set
            {
                m_z = value;
            }
        }

        /// <summary>
        /// 返回表示当前地图输入点操作事件的参数实例的字符串
        /// </summary>
        /// <returns>表示当前地图输入点操作事件对象的字符串</returns>
        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{X = ");
            // Each value uses the current culture, so 1.5 prints as 1.5 under en-US but as 1,5
            // under de-DE. There the decimal comma sits beside the field-separating commas, as in
            // {X = 1,5,Y = 2,Z = 0}.
            builder.Append(m_x.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(",Y = ");
            builder.Append(m_y.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(",Z = ");
            builder.Append(m_z.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append("}");

            return builder.ToString();
        }
	}
}
