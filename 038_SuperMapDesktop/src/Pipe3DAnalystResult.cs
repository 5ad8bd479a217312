/*
 * Holds one pipe network analysis result (cost, node IDs and edge IDs), built either straight from
 * its values or by combining several part results. The combining constructor gathers the arrays
 * and costs of the non-null parts. Merge then joins the ID arrays, dropping repeats after the
 * first non-empty part, and sums the costs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 管网三维分析算法结果类。
    /// </summary>
    public class Pipe3DAnalystResult
    {
        /// <summary>
        /// Per-part node arrays, edge arrays and costs, filled only by the combining constructor.
        /// </summary>
        private List<Int32[]> m_nodes;
        private List<Int32[]> m_edges;
        private List<double> m_costs;

        ///<summary>
        ///路径权值。
        ///</summary>
        public double Cost { get; private set; }

        ///<summary>
        ///路径所经过的弧段 ID 数组。
        ///</summary>
        public Int32[] Edges { get; private set; }

        /// <summary>
        /// 路径所经过的节点 ID 数组。
        /// </summary>
        public Int32[] Nodes { get; private set; }

        public Pipe3DAnalystResult(Pipe3DAnalystResult[] resultParts)
        {
            m_nodes = new List<int[]>();
            m_edges = new List<int[]>();
            m_costs = new List<double>();

            // A null parts array leaves Cost at 0 and Nodes and Edges null. Null parts are
            // skipped, so they add neither IDs nor cost.
            if (resultParts != null)
            {
                for (int i = 0; i < resultParts.Length; i++)
                {
                    if (resultParts[i] != null)
                    {
                        m_nodes.Add(resultParts[i].Nodes);
                        m_edges.Add(resultParts[i].Edges);
                        m_costs.Add(resultParts[i].Cost);
                    }
                }
                double sum = resultParts.Select(item => (item == null ? 0 : item.Cost)).Sum();
                Merge();
            }
        }

        public Pipe3DAnalystResult(double cost, Int32[] nodes, Int32[] edges)
        {
            Cost = cost;
            Nodes = nodes;
            Edges = edges;
        }

        private void Merge()
        {
            Nodes = MergeInt32Array(m_nodes);
            Edges = MergeInt32Array(m_edges);
            // The cost is the plain sum of the part costs, so an edge shared by two parts is
            // counted in both costs.
            Cost = m_costs.Sum();
        }
        /// <summary>
        /// The first non-empty array is copied whole, including any repeats. Later arrays add only
        /// IDs not already present. For example, [1,2,2], null, [2,3] gives [1,2,2,3], and a null
        /// or all-empty list gives an empty array.
        /// </summary>
        private Int32[] MergeInt32Array(List<Int32[]> list)
        {
            List<Int32> mergedNodesList = new List<Int32>();
            if (list != null && list.Count > 0)
            {
                int startIndex = -1;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] != null && list[i].Length>0)
                    {
                        mergedNodesList.AddRange(list[i]);
                        startIndex = i + 1;
                        break;
                    }
                }

                if (startIndex > 0)
                {
                    for (int i = startIndex; i < list.Count; i++)
                    {
                        if (list[i] != null && list[i].Length > 0)
                        {
                            for (int j = 0; j < list[i].Length; j++)
                            {
                                if (!mergedNodesList.Contains(list[i][j]))
                                {
                                    mergedNodesList.Add(list[i][j]);
                                }
                            }
                        }
                    }
                }
            }

            return mergedNodesList.ToArray();

        }
    }
}
