/*
 * Holds the settings for a ring-shaped neighbourhood statistic. It combines the shared source,
 * target, unit, statistics mode and no-value options inherited from NeighbourStatisticsParameter
 * with an inner and an outer radius. Both radii start at 0.0 and are stored exactly as set.
 * ShapeType always reports NeighbourShapeType.Annulus, which lets code holding a
 * NeighbourStatisticsParameter identify the ring shape.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary> 邻域环形统计分析的参数类
    /// 根据环形内栅格中心点的值以及邻域环形指定的统计类型进行统计，生成的目标栅格数据集。</summary>
    public class NeighbourStatisticsAnnulusParameter : NeighbourStatisticsParameter
    {
        private double m_InnerRadius;
        private double m_OuterRadius;

        /// <summary>
        /// copy构造函数
        /// 深拷背不成原来的对象,所有的变量都属于本类型自己的
        /// </summary>
        /// <param name="parameter">需要拷贝的环形参数</param>
        public NeighbourStatisticsAnnulusParameter(NeighbourStatisticsAnnulusParameter parameter)
            : base(parameter)
        {
            // The base copy constructor has already enum-checked and copied the shared settings,
            // so only the two radii remain. A null parameter throws NullReferenceException inside
            // the base constructor.
            m_InnerRadius = parameter.m_InnerRadius;
            m_OuterRadius = parameter.m_OuterRadius;
        }

        /// <summary>
        /// 创建邻域环形分析参数实例
        /// </summary>
        public NeighbourStatisticsAnnulusParameter()
            : base()
        {
            // A new instance describes a ring with zero size until both radii are assigned.
            m_InnerRadius = 0.0;
            m_OuterRadius = 0.0;
        }

        /// <summary>
        /// 获取或设置环形内侧半径，必须大于0.
        /// </summary>
        /// <value>内侧半径</value>
        public double InnerRadius
        {
            get
            {
                return m_InnerRadius;
            }
            set
            {
                m_InnerRadius = value;
            }
        }

        /// <summary>
        /// 获取或设置环形外侧半径，注意外侧半径必须大于内侧半径，同时大于等于0.
        /// </summary>
        /// <value>外侧半径</value>
        public double OuterRadius
        {
            get
            {
                return m_OuterRadius;
            }
            set
            {
                m_OuterRadius = value;
            }
        }

        /// <summary>
        /// 获取邻域形状ShapeType，实际类型为环形 <see cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShapeType"/>。
        /// </summary>
        /// <value>NeighbourShapeType.Annulus, 不能更改该值</value>
        public override NeighbourShapeType ShapeType
        {
            get
            {
                // This is a constant with no setter, so the shape cannot change after
                // construction.
                return NeighbourShapeType.Annulus;
            }
        }
    }
}
