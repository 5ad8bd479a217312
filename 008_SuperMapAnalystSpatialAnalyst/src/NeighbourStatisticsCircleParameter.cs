/*
 * Holds the settings for a circular neighbourhood statistic. It adds a single radius to the shared
 * options from NeighbourStatisticsParameter; the radius starts at 0.0 and is stored as set.
 * ShapeType always returns NeighbourShapeType.Circle.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 圆形邻域统计分析的参数类
    /// 根据圆形内栅格中心点的值以及圆形邻域指定的统计类型进行统计，生成的目标栅格数据集。
    /// </summary>
    public class NeighbourStatisticsCircleParameter : NeighbourStatisticsParameter
    {

        private double m_Radius;

        /// <summary>
        /// 拷贝构造函数，根据给定的圆形分析参数创建新的实例
        /// </summary>
        public NeighbourStatisticsCircleParameter(NeighbourStatisticsCircleParameter parameter)
            : base(parameter)
        {
            // The base constructor has already checked and copied the shared fields, so only the
            // radius is copied here.
            m_Radius = parameter.m_Radius;
        }

        /// <summary>
        /// 创建圆形分析参数实例
        /// </summary>
        public NeighbourStatisticsCircleParameter()
            : base() 
        {
            // Zero stays in effect until Radius is assigned.
            m_Radius = 0.0;
        }

        /// <summary>
        /// 获取或设置圆形邻域的半径值，不能小于等于0
        /// </summary>
        /// <value>半径值</value>
        public double Radius
        {
            get
            {
                return m_Radius;
            }
            set
            {
                m_Radius = value;
            }
        }

        /// <summary>
        /// 获取邻域形状类型，实际类型为圆形 <see cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShapeType"/>。
        /// </summary>
        /// <value>NeighbourShapeType.Circle, 不能更改该值</value>
        public override NeighbourShapeType ShapeType
        {
            get
            {
                return NeighbourShapeType.Circle;
            }
        }
    }
}
