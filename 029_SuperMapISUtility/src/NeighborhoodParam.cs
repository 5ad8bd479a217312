/*
 * Describes the neighborhood used by neighborhood statistics: an annulus, circle, rectangle or
 * wedge, each with its own size fields, plus the analysis unit type. Each Set method picks a mode
 * and fills that shape's fields in one call, leaving the fields of other shapes untouched. All ten
 * fields are written and read through ISerializable whatever the active mode, so a serialized
 * object keeps leftover values from shapes set earlier.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 邻域统计参数设置类。
    /// </summary>
    [Serializable]
    public class NeighborhoodParam : ISerializable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NeighborhoodParam()
        {
        }

        /// <summary>
        /// <para>设置邻域统计模式为环形邻域，并指定环形邻域的内环半径、外环半径和分析单元。</para>
        /// <para>统计范围为以外环与内环的半径的圆所包含的区域。</para>
        /// </summary>
        /// <param name="innerRadius">环形邻域的内环半径。</param>
        /// <param name="outerRadius">环形邻域的外环半径。</param>
        /// <param name="analysisUnitsType">分析单元类型。</param>
        public void SetAnnulus(double innerRadius, double outerRadius, AnalysisUnitsType analysisUnitsType)
        {
            // Both radii are stored as given; this method places no limit on their order or sign.
            this.NeighborhoodMode = NeighborhoodMode.Annulus;
            this.InnerRadius = innerRadius;
            this.OuterRadius = outerRadius;
            this.AnalysisUnitsType = analysisUnitsType;
        }

        /// <summary>
        /// <para>设置邻域统计模式为圆形邻域，并指定圆形邻域的半径和分析单元。</para>
        /// </summary>
        /// <param name="radius">邻域半径。</param>
        /// <param name="analysisUnitsType">分析单元类型。</param>
        public void SetCircle(double radius, AnalysisUnitsType analysisUnitsType)
        {
            // Only Radius and the unit type change. SetCircle(5, u) after SetRectangle(2, 3, u)
            // leaves Width 2 and Height 3 in place while the mode becomes Circle, so readers must
            // check NeighborhoodMode to know which fields apply.
            this.NeighborhoodMode = NeighborhoodMode.Circle;
            this.Radius = radius;
            this.AnalysisUnitsType = analysisUnitsType;
        }

        /// <summary>
        /// <para>设置邻域统计模式为矩形邻域，并指定矩形邻域的宽度、高度和分析单元。</para>
        /// </summary>
        /// <param name="width">矩形邻域的宽度。</param>
        /// <param name="height">矩形邻域的高度。</param>
        /// <param name="analysisUnitsType">分析单元类型。</param>
        public void SetRectangle(double width, double height, AnalysisUnitsType analysisUnitsType)
        {
            this.NeighborhoodMode = NeighborhoodMode.Rectangle;
            this.Width = width;
            this.Height = height;
            this.AnalysisUnitsType = analysisUnitsType;
        }

        /// <summary>
        /// <para>使用扇形邻域，并指定扇形邻域的半径、起始角度、终止角度和分析单元。</para>
        /// </summary>
        /// <param name="pieRadius">扇形邻域半径</param>
        /// <param name="startAngle">扇形邻域起始角度</param>
        /// <param name="endAngle">扇形邻域终止角度</param>
        /// <param name="analysisUnitsType">分析单元类型。</param>
        public void SetWedge(double pieRadius, double startAngle, double endAngle, AnalysisUnitsType analysisUnitsType)
        {
            // The angles are stored unchanged; the documented 0 to 360 range and
            // clockwise-from-right convention are not checked here.
            this.NeighborhoodMode = NeighborhoodMode.Wedge;
            this.PieRadius = pieRadius;
            this.StartAngle = startAngle;
            this.EndAngle = endAngle;
            this.AnalysisUnitsType = analysisUnitsType;
        }

        #region 内部变量
        /// <summary>
        /// 邻域统计分析的模式。
        /// <para> 指定是环形或矩形或扇形或采样点或给定单元数范围的圆形邻域。</para>
        /// </summary>
        public NeighborhoodMode NeighborhoodMode;

        /// <summary>
        /// 分析区域。
        /// </summary>
        public AnalysisUnitsType AnalysisUnitsType;

        /// <summary>
        /// 环形邻域范围内环的半径。
        /// </summary>
        public double InnerRadius;

        /// <summary>
        /// 环形邻域范围外环的半径。 
        /// </summary>
        public double OuterRadius;

        /// <summary>
        /// 圆形邻域范围的半径。
        /// </summary>
        public double Radius;

        /// <summary>
        /// 矩形邻域范围的宽度。
        /// </summary>
        public double Width;

        /// <summary>
        /// 矩形邻域范围的高度。 
        /// </summary>
        public double Height;

        /// <summary>
        /// 扇形邻域范围的半径。
        /// </summary>
        public double PieRadius;

        /// <summary>
        /// 扇形邻域范围起始角度。 
        /// <para>取值范围为 [0~360]。</para>
        /// <para>以水平向右为0度，以顺时针方向定义分析范围的边界角度。</para>
        /// </summary>
        public double StartAngle;

        /// <summary>
        /// 扇形邻域范围结束角度 。
        /// <para>取值范围为 [0~360]。</para>
        /// <para>以水平向右为0度，以顺时针方向定义分析范围的边界角度。</para>
        /// </summary>
        public double EndAngle;
        #endregion
        #region 重载基类方法

        /// <summary>
        /// 序列化函数 
        /// </summary>
        /// <param name="info">序列化时需要的数据。</param>
        /// <param name="context">序列化时所需的上下文。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Every shape's fields are written, not just those of the current mode. The keys must
            // match the ones read in the private constructor, and the two enums are stored as
            // boxed objects.
            info.AddValue("NM", this.NeighborhoodMode);//邻域统计分析的模式
            info.AddValue("AT", this.AnalysisUnitsType);//分析区域
            info.AddValue("IR", this.InnerRadius);//环形邻域范围内环的半径
            info.AddValue("OR", this.OuterRadius);//环形邻域范围外环的半径
            info.AddValue("R", this.Radius);//圆形邻域范围的半径 
            info.AddValue("W", this.Width);//矩形邻域范围的宽度
            info.AddValue("H", this.Height);//矩形邻域范围的高度
            info.AddValue("PR", this.PieRadius);//扇形邻域范围的半径 
            info.AddValue("SA", this.StartAngle);//扇形邻域范围起始角度
            info.AddValue("EA", this.EndAngle);//扇形邻域范围结束角度
        }

        /// <summary>
        /// The serialization infrastructure calls this constructor through ISerializable. It
        /// restores each field by key, so the read order need not follow the write order, and an
        /// absent key makes SerializationInfo throw.
        /// </summary>
        private NeighborhoodParam(SerializationInfo info, StreamingContext context)
        {
            // The enums come back through GetValue and a cast because they were written as objects
            // rather than with a typed overload.
            this.NeighborhoodMode = (NeighborhoodMode)info.GetValue("NM", typeof(NeighborhoodMode));
            this.AnalysisUnitsType = (AnalysisUnitsType)info.GetValue("AT", typeof(AnalysisUnitsType));
            this.InnerRadius = info.GetDouble("IR");
            this.OuterRadius = info.GetDouble("OR");
            this.Radius = info.GetDouble("R");
            this.Width = info.GetDouble("W");
            this.Height = info.GetDouble("H");
            this.PieRadius = info.GetDouble("PR");
            this.StartAngle = info.GetDouble("SA");
            this.EndAngle = info.GetDouble("EA");
        }
        #endregion
    }
}
