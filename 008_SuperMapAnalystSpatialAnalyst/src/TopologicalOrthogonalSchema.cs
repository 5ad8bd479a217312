/*
 * Exposes the node spacing of an orthogonal schematic layout. It reads and writes the spacing
 * through Module1 on the native schema pointer held in m_pSchema. The setter rejects zero and
 * negative spacing with ArgumentException before any native call.
 */
using System;
using System.Text;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 正交拓扑示意图类
    /// </summary>
    public class TopologicalOrthogonalSchema : TopologicalSchema
    {
        /// <summary>
        /// 获取或设置节点间距。
        /// 正交示意图中的网格由行列组成，节点间距是网格中的行间距或列间距，
        /// 即正交示意图中每行或每列节点的固定间距。
        /// 设置的值必须大于0。
        /// </summary>
        unsafe public double NodeSpacing
        {
            get
            {
                return Module1.awcq((GeoCore.UGSchematicOrthogonal*)m_pSchema);
            }
            set
            {
                // For example, 0 or -1.5 throws, while 0.5 is passed on.
                if (value <= 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustGreaterThanZero), "NodeSpacing");
                }
                Module1.awcp((GeoCore.UGSchematicOrthogonal*)this.m_pSchema, value);
            }
        }

        
    }
}
