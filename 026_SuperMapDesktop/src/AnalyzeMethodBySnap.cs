/*
 * Trims the first part of a partially drawn line from its end until its last point lies within the
 * node-snap tolerance of the line being edited, then returns the remaining points.
 */
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 捕捉分析法（比较简单）
    /// </summary>
    internal class AnalyzeMethodBySnap : AnalyzeMethod
    {
        // 当前编辑的操作类
        private PartialUpdate m_partialUpdate;
        public AnalyzeMethodBySnap(PartialUpdate partialUpdate)
        {
            m_partialUpdate = partialUpdate;
        }

        public override List<Point2D> Execute(GeoLine partialLine)
        {
            // 虚线的尾点不能距离最近的节点小于节点捕捉，从首节点开始计算出good的虚线段。
            List<Point2D> temAnalyze = new List<Point2D>(partialLine[0].ToArray());
            //节点捕捉处理連续曲线之部份更新问题
            while (temAnalyze.Count > 1 && !m_partialUpdate.SubGeoLine.HitTest(temAnalyze[temAnalyze.Count - 1], m_partialUpdate.Tolerance.NodeSnap))
            {
                temAnalyze.Remove(temAnalyze[temAnalyze.Count - 1]);
            }
            // If no point hits, the loop stops with only the first point left; an empty first part
            // returns an empty list.
            return temAnalyze;
        }
    }
}
