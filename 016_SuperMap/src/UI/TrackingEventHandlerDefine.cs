/*
 * Defines two event argument types for interactive tracking on the map. TrackedEventArgs carries
 * the finished result: the geometry plus its length, angle, azimuth and area. TrackingEventArgs
 * carries a snapshot taken while tracking is under way: the current point, the current length,
 * angle and azimuth, and running totals for length and area, together with the geometry being
 * tracked. Both are read-only after construction, and both format their numbers with the current
 * culture in ToString.
 */
using System;
using System.Globalization;
using System.Text;
using Data = SuperMap.Data;

namespace SuperMap.UI
{
	/// <summary>
	/// 地图对象操作完结时发生的事件参数类
	/// 用于作为对象被操作完成之后事件的参数
	/// </summary>
    /// <seealso cref="MapControl.Tracked"/>
    /// <seealso cref="TrackingEventArgs"/>
    /// <seealso cref="TrackingEventHandler"/>
    public class TrackedEventArgs : EventArgs
    {
        private Data.Geometry m_geometry;
        /// <summary>
        /// The four measurements are stored exactly as passed; nothing here derives them from the
        /// geometry or checks them against each other.
        /// </summary>
        private double m_length;
        private double m_angle;
        private double m_azimuth;
        private double m_area;

        /// <summary>
        /// 构造一个对象操作完结时发生的事件参数实例
        /// </summary>
        /// <param name="geometry">操作对象</param>
        /// <param name="length">长度值</param>
        /// <param name="angle">夹角</param>
        /// <param name="azimuth">方位角</param>
        /// <param name="area">面积</param>
        public TrackedEventArgs(Data.Geometry geometry, double length, double angle, double azimuth, double area)
        {
            this.m_geometry = geometry;
            this.m_length = length;
            this.m_angle = angle;
            this.m_azimuth = azimuth;
            this.m_area = area;
        }

        /// <summary>
        /// 获取操作的对象
        /// </summary>
        /// <value>操作的对象</value>
        public Data.Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }

        /// <summary>
        /// 获取长度
        /// </summary>
        /// <value>长度</value>
        public double Length
        {
            get
            {
                return m_length;
            }
        }

        /// <summary>
        /// 获取角度
        /// </summary>
        /// <value>角度</value>
        public double Angle
        {
            get
            {
                return m_angle;
            }
        }

        /// <summary>
        /// 获取方位角
        /// </summary>
        /// <value>方位角</value>
        public double Azimuth
        {
            get
            {
                return m_azimuth;
            }
        }

        /// <summary>
        /// 获取面积
        /// </summary>
        /// <value>面积</value>
        public double Area
        {
            get
            {
                return m_area;
            }
        }

        /// <summary>
        /// 返回描述此实例值的字符串。
        /// </summary>
        /// <returns>
        ///<see cref="System.String" />，表示地图对象操作的实例。
        /// </returns>
        public override String ToString()
        {
            // Writes Angle, Length, Area, Azimuth in that order, which differs from the
            // constructor's order, and leaves out Geometry. Length 10, angle 90, azimuth 45 and
            // area 0 give Angle=90, Length=10, Area=0, Azimuth=45 under en-US formatting.
            StringBuilder builder = new StringBuilder();
            builder.Append("Angle=");
            builder.Append(Angle.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", Length=");
            builder.Append(Length.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", Area=");
            builder.Append(Area.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", Azimuth=");
            builder.Append(Azimuth.ToString(System.Globalization.CultureInfo.CurrentCulture));

            return builder.ToString();
        }
    }

    /// <summary>
    /// 跟踪点事件参数类。
    /// 用于作为跟踪点事件的参数
    /// </summary>
    /// <seealso cref="MapControl.Tracking"/>
    /// <seealso cref="TrackedEventArgs"/>
    /// <seealso cref="TrackingEventHandler"/>
    public class TrackingEventArgs : EventArgs
    {
        /// <summary>
        /// The x, y and current-* fields describe the latest tracked point, while the total-*
        /// fields hold totals for everything tracked so far.
        /// </summary>
        private double m_x;
        private double m_y;
        private double m_currentLength;
        private double m_totalLength;
        /// <summary>
        /// Backs CurrentAngle.
        /// </summary>
        private double m_currenAngle;
        private double m_totalArea;
        private Data.Geometry m_geometry;
        private double m_currentAzimuth;

        /// <summary>
        /// 构造一个跟踪点事件参数实例。
        /// </summary>
        /// <param name="x">被跟踪点的x坐标。</param>
        /// <param name="y">被跟踪点的y坐标。</param>
        /// <param name="currentLength">当前长度。</param>
        /// <param name="currentAngle">当前角度。</param>
        /// <param name="currentAzimuth">当前方位角。</param>
        /// <param name="totalArea">被跟踪点所形成多边型的总面积。</param>
        /// <param name="totalLength">被跟踪点所形成线的总长度。</param>
        /// <param name="geometry"> <see cref="SuperMap.Data.GeoCircle" /> 或 <see cref="SuperMap.Data.GeoLine" /> 或 <see cref="SuperMap.Data.GeoRegion" /> 正在跟踪对象。</param>
        public TrackingEventArgs(double x, double y, double currentLength, double currentAngle, double currentAzimuth, double totalArea, double totalLength, Data.Geometry geometry)
        {
            // Parameter order here is current length, angle, azimuth, then total area, total
            // length, geometry. Each value goes to its own field by name, so the field order does
            // not follow the parameters.
            m_x = x;
            m_y = y;
            m_currentLength = currentLength;
            m_totalLength = totalLength;
            m_currenAngle = currentAngle;
            m_totalArea = totalArea;
            m_geometry = geometry;
            m_currentAzimuth = currentAzimuth;
        }

        /// <summary>
        /// 构造一个跟踪点事件参数实例。
        /// </summary>
        /// <param name="x">被跟踪点的x坐标。</param>
        /// <param name="y">被跟踪点的y坐标。</param>
        /// <param name="currentLength">当前长度。</param>
        /// <param name="currentAngle">当前角度。</param>
        /// <param name="totalArea">被跟踪点所形成的多边形区域的总面积。</param>
        /// <param name="totalLength">被跟踪点所形成线的总长度。</param>
        /// <param name="geometry"> <see cref="SuperMap.Data.GeoCircle" /> 或<see cref="SuperMap.Data.GeoLine" /> 或 <see cref="SuperMap.Data.GeoRegion" /> 正在跟踪对象。</param>
        /// <param name="currentAzimuth">当前方位角。</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete]
        public TrackingEventArgs(double x, double y, double currentLength, double currentAngle,  double totalArea, double totalLength, Data.Geometry geometry,double currentAzimuth)
        {
            // The obsolete overload takes totalArea, totalLength and geometry before
            // currentAzimuth, which comes last. A call moved to the current constructor must put
            // the azimuth fifth. Keeping the numbers in their old places would send the area into
            // CurrentAzimuth and the total length into TotalArea. Both overloads fill the same
            // fields, so an instance built either way reads back the same.
            m_x = x;
            m_y = y;
            m_currentLength = currentLength;
            m_totalLength = totalLength;
            m_currenAngle = currentAngle;
            m_totalArea = totalArea;
            m_geometry = geometry;
            m_currentAzimuth = currentAzimuth;
        }


        /// <summary>
        /// 获取被跟踪点的x坐标。
        /// </summary>
        /// <value>跟踪点的x坐标。 </value>
        public double X
        {
            get
            {
                return m_x;
            }
        }

        /// <summary>
        /// 获取被跟踪点的y坐标。
        /// </summary>
        /// <value>跟踪点的y坐标。 </value>
        public double Y
        {
            get
            {
                return m_y;
            }
        }

        /// <summary>
        /// 获取当前长度。
        /// </summary>
        /// <value>当前长度。</value>
        public double CurrentLength
        {
            get
            {
                return m_currentLength;
            }
        }

        /// <summary>
        /// 获取总长度。
        /// </summary>
        /// <value>总长度。</value>
        public double TotalLength
        {
            // Unlike CurrentLength, this is the length of the whole line traced so far, as the
            // caller supplied it.
            get
            {
                return m_totalLength;
            }
        }

        /// <summary>
        /// 获取当前角度。
        /// </summary>
        /// <value>当前角度。</value>
        public double CurrentAngle
        {
            get
            {
                return m_currenAngle;
            }
        }

        /// <summary>
        /// 获取总面积。
        /// </summary>
        /// <value>总面积。</value>
        public double TotalArea
        {
            // Area of the polygon formed by the tracked points, as the caller computed it; this
            // class does no calculation.
            get
            {
                return m_totalArea;
            }
        }

        /// <summary>
        /// 获取正在跟踪对象。
        /// </summary>
        /// <value> <see cref="SuperMap.Data.GeoCircle" /> 或  <see cref="SuperMap.Data.GeoLine" /> 或 <see cref="SuperMap.Data.GeoRegion" />。</value>
        public Data.Geometry Geometry
        {
            get
            {
                // Returned as stored, without a copy, so it is the same instance the caller passed
                // in.
                return m_geometry;
            }
        }

        /// <summary>
        /// 获取当前的方位角。
        /// </summary>
        /// <value>当前的方位角。</value>
        public double CurrentAzimuth
        {
            get
            {
                return m_currentAzimuth;
            }
        }


        /// <summary>
        /// 返回描述此实例值的字符串。
        /// </summary>
        /// <returns>
        ///<see cref="System.String"/>，表示跟踪当前的实例。
        /// </returns>
        public override String ToString()
        {
            // Values are read through the properties and written in the order CurrentAngle,
            // CurrentLength, TotalArea, TotalLength, X, Y, CurrentAzimuth, with Geometry left out.
            // Current length 3, angle 30, total area 0, total length 8, point (1, 2) and azimuth
            // 60 give CurrentAngle=30, CurrentLength=3, TotalArea=0, TotalLength=8, X=1, Y=2,
            // CurrentAzimuth=60 under en-US formatting.
            StringBuilder builder = new StringBuilder();
            builder.Append("CurrentAngle=");
            builder.Append(CurrentAngle.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", CurrentLength=");
            builder.Append(CurrentLength.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", TotalArea=");
            builder.Append(TotalArea.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", TotalLength=");
            builder.Append(TotalLength.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", X=");
            builder.Append(X.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", Y=");
            builder.Append(Y.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(", CurrentAzimuth=");
            builder.Append(CurrentAzimuth.ToString(System.Globalization.CultureInfo.CurrentCulture));
            return builder.ToString();
        }

    }
}
