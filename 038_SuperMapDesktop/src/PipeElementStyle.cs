/*
 * Holds the marker symbol and the 3D marker rotation and scale used to draw pipe network
 * facilities, with a copy constructor that duplicates every value.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 管网设施样式类
    /// </summary>
    class PipeElementStyle
    {
        /// <summary>
        /// 以面要素新增的设施点使用的Marker符号ID
        /// </summary>
        public int MarkerSymbolID { get; set; }

        /// <summary>
        /// 3d矢量标记点沿X轴旋转角度
        /// </summary>
        public double Marker3DRotateX { get; set; }

        /// <summary>
        /// 3d矢量标记点沿Y轴旋转角度
        /// </summary>
        public double Marker3DRotateY { get; set; }

        /// <summary>
        /// 3d矢量标记点沿Z轴旋转角度
        /// </summary>
        public double Marker3DRotateZ { get; set; }

        /// <summary>
        /// 3d矢量标记点沿X轴的缩放比例因子
        /// </summary>
        public double Marker3DScaleX { get; set; }

        /// <summary>
        /// 3d矢量标记点沿Y轴的缩放比例因子
        /// </summary>
        public double Marker3DScaleY { get; set; }

        /// <summary>
        /// 3d矢量标记点沿Z轴的缩放比例因子
        /// </summary>
        public double Marker3DScaleZ { get; set; }

        /// <summary>
        /// 构造函数1
        /// </summary>
        public PipeElementStyle()
        {
            // Scales start at 1, a factor that keeps the marker at its own size, while rotations
            // and MarkerSymbolID stay 0.
            Marker3DScaleX = 1;
            Marker3DScaleY = 1;
            Marker3DScaleZ = 1;
        }

        /// <summary>
        /// 构造函数2
        /// </summary>
        /// <param name="style">管网设施样式类的引用</param>
        public PipeElementStyle(PipeElementStyle style)
        {
            // A null source copies nothing, so every value, the scales included, keeps its type
            // default of 0 instead of the 1 set by the parameterless constructor.
            if (style != null)
            {
                MarkerSymbolID = style.MarkerSymbolID;
                Marker3DRotateX = style.Marker3DRotateX;
                Marker3DRotateY = style.Marker3DRotateY;
                Marker3DRotateZ = style.Marker3DRotateZ;
                Marker3DScaleX = style.Marker3DScaleX;
                Marker3DScaleY = style.Marker3DScaleY;
                Marker3DScaleZ = style.Marker3DScaleZ;
            }
        }
    }
}
