/*
 * Runs a critical-element network analysis between one start stop and one end stop picked on the
 * map. The picked points enter the begin and end groups through CreateNetElement. Check and
 * SetDataAndParameter turn the first stop of each group into from and to node IDs, and Excute asks
 * TransportationAnalyst for critical nodes and/or edges. SaveResult then writes those IDs into the
 * temporary result dataset with their styles. A set of private graph routines builds per-node
 * adjacency records (CriticalElement), labels nodes by breadth-first distance from the start,
 * walks one shortest route back from the end and tests its nodes or edges with depth-first
 * searches.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// Network analysis instance whose inputs are two top-level groups of stops (CRTBegin and
    /// CRTEnd) and whose output goes under the result parent element.
    /// </summary>
    internal class InstanceFindCriticalElement:NetInstance
    {
        /// <summary>
        /// 关键元素分析算法所需的基本元素
        /// ndID为节点ID
        /// NbIDs二次指针保存了与该节点相连的节点ID
        /// RouteIDs二次指针保存了对应节点相连的弧段ID
        /// NoNbNums二次指针保存与该节点相连节点的结构下标，便于算法遍历
        /// </summary>
        internal class CriticalElement:IDisposable
        {
            /// <summary>
            /// Node ID read from the from/to node fields of the edge records; it is also the key of
            /// the record in each matrix dictionary.
            /// </summary>
            private int m_nodeID;
            /// <summary>
            /// Dense index handed out in order of first appearance (0, 1, 2, ...). It indexes the
            /// level arrays used by the searches, so it must stay below their length.
            /// </summary>
            private int m_noNum;
            /// <summary>
            /// Number of neighbours a depth-first search still has to visit from this node. The
            /// next neighbour sits at position Count - LeftNb, so the searches reset it to the
            /// neighbour count just before pushing the node.
            /// </summary>
            private int m_leftNb;
            /// <summary>
            /// Undirected adjacency used by FindCriticalTow, IsCritiCalEdge and IsCriticalNode.
            /// NbIDs, RouteIDs and NoNbNums are parallel: entry k gives the neighbour's node ID,
            /// the edge joining the two nodes and the neighbour's NoNum.
            /// </summary>
            private List<int> m_nbIDs;
            private List<int> m_routeIDs;
            private List<int> m_noNbNums;
            /// <summary>
            /// Directed adjacency used by FindCriticalElement and TestNode. The Fore lists describe
            /// outgoing edges (neighbour at the to end) and the Back lists incoming edges
            /// (neighbour at the from end); each triple of node ID, NoNum and edge ID lists is kept
            /// parallel by index.
            /// </summary>
            private List<int> m_foreNbIDs;
            private List<int> m_foreNoNbIDs;
            private List<int> m_foreRouteIDs;
            private List<int> m_backNbIDs;
            private List<int> m_backNoNbIDs;
            private List<int> m_backRouteIDs;

            internal int NodeID
            {
                get
                {
                    return m_nodeID;
                }
                set
                {
                    m_nodeID = value;
                }
            }

            internal int NoNum
            {
                get
                {
                    return m_noNum;
                }
                set
                {
                    m_noNum = value;
                }
            }

            internal int LeftNb
            {
                get
                {
                    return m_leftNb;
                }
                set
                {
                    m_leftNb = value;
                }
            }

            internal List<int> NbIDs
            {
                get
                {
                    return m_nbIDs;
                }
                set
                {
                    m_nbIDs = value;
                }
            }

            internal List<int> RouteIDs
            {
                get
                {
                    return m_routeIDs;
                }
                set
                {
                    m_routeIDs = value;
                }
            }

            internal List<int> NoNbNums
            {
                get
                {
                    return m_noNbNums;
                }
                set
                {
                    m_noNbNums = value;
                }
            }

            internal List<int> ForeNbIDs
            {
                get
                {
                    return m_foreNbIDs;
                }
                set
                {
                    m_foreNbIDs = value;
                }
            }

            internal List<int> ForeNoNbIDs
            {
                get
                {
                    return m_foreNoNbIDs;
                }
                set
                {
                    m_foreNoNbIDs = value;
                }
            }

            internal List<int> ForeRouteIDs
            {
                get
                {
                    return m_foreRouteIDs;
                }
                set
                {
                    m_foreRouteIDs = value;
                }
            }

            internal List<int> BackNbIDs
            {
                get
                {
                    return m_backNbIDs;
                }
                set
                {
                    m_backNbIDs = value;
                }
            }

            internal List<int> BackNoNbIDs
            {
                get
                {
                    return m_backNoNbIDs;
                }
                set
                {
                    m_backNoNbIDs = value;
                }
            }

            internal List<int> BackRouteIDs
            {
                get
                {
                    return m_backRouteIDs;
                }
                set
                {
                    m_backRouteIDs = value;
                }
            }

            /// <summary>
            /// Every list starts empty, so the builders can append to them without null checks.
            /// </summary>
            internal CriticalElement()
            {
                m_nbIDs = new List<int>();
                m_routeIDs = new List<int>();
                m_noNbNums = new List<int>();
                m_foreNbIDs = new List<int>();
                m_foreNoNbIDs = new List<int>();
                m_foreRouteIDs = new List<int>();
                m_backNbIDs = new List<int>();
                m_backNoNbIDs = new List<int>();
                m_backRouteIDs = new List<int>();
            }

            /// <summary>
            /// Only empties the lists; the record stays usable afterwards. The algorithms call it
            /// on every record of a matrix once a search has finished.
            /// </summary>
            public void Dispose()
            {
                m_nbIDs.Clear();
                m_routeIDs.Clear();
                m_noNbNums.Clear();
                m_foreNbIDs.Clear();
                m_foreNoNbIDs.Clear();
                m_foreRouteIDs.Clear();
                m_backNbIDs.Clear();
                m_backNoNbIDs.Clear();
                m_backRouteIDs.Clear();
            }
        }



        #region 必须实现的方法

        /// <summary>
        /// The constructor also uses this value to fetch this instance's style from the layer's
        /// style manager.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.FindCriticalElement;
            }
        }



        public InstanceFindCriticalElement(NetLayer netLayer)
            : base(netLayer)
        {
            m_name = NetworkAnalystResources.String_FindCriticalElement;
            // The instance gets a new style object built from the style that the layer's style
            // manager holds for this instance type.
            m_style = new InstanceStyleFindCriticalElement(this.NetLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindCriticalElement);
        }



        /// <summary>
        /// 添加数据之前的检查
        /// </summary>
        /// <returns>true:通过  false:没有通过</returns>
        public override bool Check()
        {

            // 在两个子元素中都要判断 
            // 如果在起始子元素或在此子元素下没有结点，返回false
            foreach (NetElement ele in this.NetElements)
            {
                // Only top-level groups are examined; stops nested under them are not part of this
                // test.
                if (ele.Parent == null)
                {
                    // 判断起始子元素是否为空
                    if (ele.ElementType == ElementType.CRTBegin && ele.NetElements.Count <= 0)
                    {
                        // A missing start stop replaces any earlier message and ends the check at
                        // once, so the end group may never be looked at.
                        m_message = NetworkAnalystResources.String_NoStartStop;
                        return false;
                    }
                    // 判断终止子元素是否为空
                    if (ele.ElementType == ElementType.CRTEnd && ele.NetElements.Count <= 0)
                    {
                        // The end-stop message is appended after a line break, so any text already
                        // in m_message is kept.
                        if (!string.IsNullOrEmpty(m_message))
                        {
                            m_message += System.Environment.NewLine;
                        }
                        m_message += NetworkAnalystResources.String_NoEndStop;
                        return false;
                    }
                }
            }
            // Also reached when a group is not present at top level at all, since only groups that
            // exist and are empty fail the check.
            return true;
        }



        /// <summary>
        /// 创建网络元素,返回值是NetElement
        /// </summary>
        /// <param name="parentElement">网络元素所属父元素</param>
        /// <param name="geometry">天网元素在天派上的几何显示</param>
        /// <param name="networkGeometry">地物在网络数据集中对应的几何对象</param>
        /// <param name="relatedID">几何对象在静态图层中对应的地物的ID</param>
        /// <returns>返回生成的网络元素</returns>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            // Stays null, and null is returned, unless the parent is a begin or end group, both
            // geometries are given and the network geometry is a point.
            NetElement element = null;
            Geometry netGeo = null;
            try
            {
                // 如果parentElement不能（为null或节点属性值不符合），返回null
                if (parentElement != null)
                {
                    // 对网络几何对象和显示几何对象进行判断
                    // 如果任何一个为null，或者networkGeometry的类型不为点类型，返回null
                    // 克隆
                    if (geometry != null && networkGeometry != null && networkGeometry.Type == GeometryType.GeoPoint)
                    {
                        // Works on a clone, so the style set below goes on the copy rather than on
                        // networkGeometry.
                        netGeo = networkGeometry.Clone();

                        //  parentElement类型为终止结点或起始结点
                        if (parentElement.ElementType == ElementType.CRTBegin || parentElement.ElementType == ElementType.CRTEnd)
                        {
                            GeoStyle style = null;
                            // parentElement为终止结点
                            if (parentElement.ElementType == ElementType.CRTEnd)
                            {
                                // A new GeoStyle is built from the instance's end-stop or
                                // start-stop style, depending on which group receives the point.
                                style = new GeoStyle((this.Style as InstanceStyleFindCriticalElement).EndStopStyle);
                            }
                            // parentElement为起始结点
                            else
                            {
                                style = new GeoStyle((this.Style as InstanceStyleFindCriticalElement).StartStopStyle);
                            }
                            // 如果parentElement下已经有元素了
                            if (parentElement.NetElements.Count > 0)
                            {
                                // A group keeps a single stop. Picking again moves the existing
                                // first stop to the new point and related ID, updates it in the
                                // collection and returns it, instead of adding a second stop.
                                netGeo.Style = style;
                                netGeo = this.GetShownGeometry(parentElement.NetElements[0].Caption, netGeo);
                                parentElement.NetElements[0].Geometry = netGeo;
                                parentElement.NetElements[0].RelatedID = relatedID;
                                parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                                element = parentElement.NetElements[0];
                            }
                            else // 如果parentElement下还没有元素
                            {
                                // 如果m_netElements中包含对象parentElement
                                foreach (NetElement ele in this.m_netElements)
                                {
                                    // A new stop is created only when the parent is one of this
                                    // instance's own top-level elements; otherwise element stays
                                    // null.
                                    if (ele.Equals(parentElement))
                                    {
                                        // The stop is named after its group. Its element type is
                                        // copied from the first active element rather than from
                                        // the parent, and its related type marks it as a node.
                                        string strName = parentElement.Name;
                                        // 创建NetElement，设置属性
                                        element = new SuperMap.Desktop.NetElement(strName, this);
                                        element.Parent = parentElement;
                                        netGeo.Style = style;
                                        if (netGeo.Type == GeometryType.GeoPoint)
                                        {
                                            netGeo = this.GetShownGeometry(element.Caption, netGeo);
                                        }
                                        element.Geometry = netGeo;
                                        element.RelatedID = relatedID;
                                        element.RelatedType = NeededGeometryType.Node;
                                        element.ElementType = this.ActiveElements[0].ElementType;
                                        // 在parentElement下添加这个NetElement
                                        parentElement.NetElements.Add(element);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any failure is logged with its stack trace, and the element built so far,
                // possibly null, is still returned.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return element;
        }




        #endregion
        #region 算法

        /// <summary>
        /// 返回和给定节点相连的所有弧段ID和节点ID
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="nodeID"></param>
        /// <param name="direction"></param>
        /// <param name="edgeIDList"></param>
        /// <param name="nodeIDList"></param>
        /// <returns></returns>
        private bool FindAdjacentElement(DatasetVector dataset, int nodeID, TraceDirection direction, List<int> edgeIDList, List<int> nodeIDList)
        {
            // Queries the edge dataset for edges touching nodeID in the given direction and fills
            // the two lists. Returns true when at least one edge was found and false when an
            // argument is null or no edge matches.
            bool result = false;

            if ((dataset != null) && (nodeIDList != null) && (edgeIDList != null))
            {
                // Both lists are cleared first, so callers can reuse the same buffers for every
                // node they expand.
                nodeIDList.Clear();
                edgeIDList.Clear();

                string strFnodeIDs = this.NetLayer.NetEnvironment.FNodeIDField;
                string strTnodeIDs = this.NetLayer.NetEnvironment.TNodeIDField;
                string strted = this.NetLayer.NetEnvironment.EdgeIDField;
                string strwhere = string.Empty;

                // 拼SQL字符串,查询条件根据追踪方向不同而变化
                //从节点往下游查
                if (direction == TraceDirection.FT)
                {
                    // FT follows edges out of the node. For nodeID 12 the filter is "<from
                    // field>=12", and each match contributes its to node as the neighbour.
                    strwhere = strFnodeIDs + "=" + nodeID.ToString();
                }
                // 反方向追踪
                else if (direction == TraceDirection.TF)
                {
                    // TF follows edges into the node: the to-node field is matched, and each match
                    // contributes its from node as the neighbour.
                    strwhere = strTnodeIDs + "=" + nodeID.ToString();
                }
                // 双向追踪
                else if (direction == TraceDirection.TwoWay)
                {
                    // TwoWay matches edges that have the node at either end.
                    strwhere = string.Format("{0}={1} or {2}={3}", strFnodeIDs, nodeID, strTnodeIDs, nodeID);
                }

                Recordset recordset = dataset.Query(strwhere, CursorType.Static);
                if (recordset != null)
                {
                    try
                    {
                        while (!recordset.IsEOF)
                        {
                            // Each record is parsed in its own try. A record whose node or edge
                            // field cannot be parsed as an integer is skipped, and the cursor
                            // advances on both paths so the loop always moves on.
                            try
                            {
                                // 得到子图的起始、终止结点的id
                                int fid = int.Parse(recordset.GetFieldValue(strFnodeIDs).ToString());
                                int tid = int.Parse(recordset.GetFieldValue(strTnodeIDs).ToString());
                                // 得到子图的弧段id
                                int eid = int.Parse(recordset.GetFieldValue(strted).ToString());
                                // 根据遍历方向 把相应的结点id保存到nodeIDList
                                if (direction == TraceDirection.FT)
                                {
                                    // For FT and TF one neighbour is added per edge, so nodeIDList
                                    // and edgeIDList stay parallel by index.
                                    nodeIDList.Add(tid);
                                }
                                else if (direction == TraceDirection.TF)
                                {
                                    nodeIDList.Add(fid);
                                }
                                else if (direction == TraceDirection.TwoWay)
                                {
                                    // 得到和指定节点相连的下一个节点的ID值
                                    int nSize = nodeIDList.Count;
                                    int i = 0;
                                    if (nodeID == fid)
                                    {
                                        for (i = 0; i < nSize; i++)
                                        {
                                            if (nodeIDList[i] == tid)
                                            {
                                                break;
                                            }
                                        }
                                        if (i >= nSize)
                                        {
                                            nodeIDList.Add(tid);
                                        }
                                    }
                                    else if (nodeID == tid)
                                    {
                                        for (i = 0; i < nSize; i++)
                                        {
                                            if (nodeIDList[i] == fid)
                                            {
                                                break;
                                            }
                                        }
                                        if (i >= nSize)
                                        {
                                            nodeIDList.Add(fid);
                                        }
                                    }
                                }
                                // 把弧段id保存到edgeIDList
                                edgeIDList.Add(eid);
                                // 移到下一记录
                                recordset.MoveNext();
                            }
                            catch
                            {
                                //其它原因失败，略过此记录
                                recordset.MoveNext();
                            }
                        }
                    }
                    finally
                    {
                        // Released in finally, so the recordset is freed even when the loop
                        // throws.
                        CommonToolkit.ReleaseRecordset(ref  recordset);
                    }
                }
                // A node with no matching edge returns false with both lists left empty.
                if (edgeIDList.Count > 0)
                {
                    result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// 追踪路由至某节点（从节点向一个 方向追踪，得到其相连的弧段ID）
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="nodeID"></param>
        /// <param name="edgeIDs"></param>
        /// <param name="arrSE"></param>
        private void FindConnectEP(DatasetVector dataset, int nodeID, TraceDirection direction, List<int> edgeIDs, List<int> arrSE)
        {
            //追踪起始结点至给定某条弧段的 connectReach(nodeID)，将其作为矢量图
            //获取完整的联通弧段集合，然后在断开类型列表中依次剔除存在的结点
            if (dataset != null)
            {
                // Breadth-first queue of nodes still to expand. It starts with nodeID; each pass
                // expands the front entry and then removes it.
                List<int> arrNodeIDs = new List<int>();
                //追踪过的结点做一个备份记录
                List<int> arrHavede = new List<int>();

                // Buffers filled by FindAdjacentElement for the node being expanded; they are
                // overwritten on every pass.
                List<int> arrTemp = new List<int>();
                List<int> arrTempNodes = new List<int>();
                arrNodeIDs.Add(nodeID);
                // The start node is marked visited up front, so an edge leading back to it does
                // not queue it again.
                arrHavede.Add(nodeID);
                bool isSearching = true;
                while (isSearching)
                {
                    // 序列的长度
                    int idCount, nodeCount, i, j = 0;
                    // Edges of the front node are appended to edgeIDs, and a (from, to) pair is
                    // appended to arrSE for each, so arrSE holds two entries per edge ID. Tracing
                    // FT from node 1 over e1 (1→2) and e2 (2→3): after node 1, edgeIDs is [e1] and
                    // arrSE [1, 2]; after node 2, they are [e1, e2] and [1, 2, 2, 3].
                    if (this.FindAdjacentElement(dataset, arrNodeIDs[0], direction, arrTemp, arrTempNodes))
                    {
                        idCount = arrTemp.Count;
                        nodeCount = arrTempNodes.Count;
                        if (direction == TraceDirection.FT)
                        {
                            for (i = 0; i < idCount; i++)
                            {
                                edgeIDs.Add(arrTemp[i]);
                                arrSE.Add(arrNodeIDs[0]);
                                arrSE.Add(arrTempNodes[i]);
                            }
                        }
                        else if (direction == TraceDirection.TF)
                        {
                            // For TF the current node is the to end, so the pair is written as
                            // (neighbour, current). This keeps the same from-then-to order that FT
                            // produces.
                            for (i = 0; i < idCount; i++)
                            {
                                edgeIDs.Add(arrTemp[i]);
                                arrSE.Add(arrTempNodes[i]);
                                arrSE.Add(arrNodeIDs[0]);
                            }
                        }
                        // Neighbours not seen before are queued and marked, so each node is
                        // expanded at most once.
                        for (i = 0; i < nodeCount; i++)
                        {
                            int nHaveSize = arrHavede.Count;
                            for (j = 0; j < nHaveSize; j++)
                            {
                                if (arrTempNodes[i] == arrHavede[j])
                                {
                                    break;
                                }
                            }
                            if (j >= nHaveSize)
                            {
                                arrNodeIDs.Add(arrTempNodes[i]);
                                arrHavede.Add(System.Math.Abs(arrTempNodes[i]));
                            }
                        }
                    }
                    // The search ends when the queue empties. The output lists are only appended
                    // to and never cleared here.
                    arrNodeIDs.RemoveAt(0);
                    if (arrNodeIDs.Count <= 0)
                    {
                        isSearching = false;
                    }
                }
            }
        }


        /// <summary>
        /// 查找关键的结点或者弧段（nStartID和nEndID既可以是结点ID，也可以是弧段ID）
        /// 如何判断所查的是结点还是弧段？可以传入一个参数 判断所查的是结点还是弧段
        /// </summary>
        /// <param name="arrSE"></param>
        /// <param name="nStartID"></param>
        /// <param name="nEndID"></param>
        /// <param name="elementIDs"></param>
        /// <param name="bIsNode"></param>
        /// <returns></returns>
        private int FindCriticalElement(DatasetVector dataset, int nStartID, int nEndID, List<int> elementIDs, bool bIsNode)
        {
            int i;
            // arrSS and arrSE hold the edges and (from, to) pairs reachable downstream of the
            // start; arrES and arrEE hold those that reach the end from upstream; arrSD and arrED
            // collect the edges and pairs common to both.
            List<int> arrSS = new List<int>();
            List<int> arrSE = new List<int>();
            List<int> arrES = new List<int>();
            List<int> arrEE = new List<int>();

            List<int> arrED = new List<int>();
            List<int> arrSD = new List<int>();
            //从起始结点，往下游搜寻结点
            FindConnectEP(dataset, nStartID, TraceDirection.FT, arrSS, arrSE);
            //从终止结点，往上游追踪结点
            FindConnectEP(dataset, nEndID, TraceDirection.TF, arrES, arrEE);
            int nSize1 = arrSS.Count;
            int nSize2 = arrES.Count;

            //对综合搜寻的结果进行整理,将弧段较多的部分拆分
            if (nSize1 < nSize2)
            {
                while (nSize1 > 0)
                {
                    i = nSize2 - 1;
                    while (i >= 0)
                    {
                        if (arrSS[0] == arrES[i])
                        {
                            arrSD.Add(arrSS[0]);
                            // Pairs come from arrEE in this branch and from arrSE in the other.
                            // Both are stored as (from, to), so arrED reads the same either way.
                            arrED.Add(arrEE[2 * i]);
                            arrED.Add(arrEE[2 * i + 1]);
                            arrEE.RemoveRange(2 * i, 2);
                            arrES.RemoveAt(i);
                            nSize2--;
                            break;
                        }
                        i--;
                    }
                    arrSS.RemoveAt(0);
                    nSize1--;
                }
            }
            else
            {
                while (nSize2 > 0)
                {
                    i = nSize1 - 1;
                    while (i >= 0)
                    {
                        if (arrES[0] == arrSS[i])
                        {
                            arrSD.Add(arrES[0]);
                            arrED.Add(arrSE[2 * i]);
                            arrED.Add(arrSE[2 * i + 1]);
                            arrSE.RemoveRange(2 * i, 2);
                            arrSS.RemoveAt(i);
                            nSize1--;
                            break;
                        }
                        i--;
                    }
                    arrES.RemoveAt(0);
                    nSize2--;
                }
            }


            CriticalElement NodeS = null;
            CriticalElement NodeE = null;
            Dictionary<int, CriticalElement> testMatrix = new Dictionary<int, CriticalElement>();

            int nIndex = 0;
            int nCount = arrSD.Count;
            //如果没有找到相交的弧段，这表明起始结点和终止结点之间没有相互关联，不可以进行关键弧段的搜寻
            if (nCount == 0)
            {
                // Returning 0 leaves elementIDs as it was passed in.
                return 0;
            }
            //以下是对已经收集的弧段集，以及集合中结点之间的关系进行矩阵化管理
            for (i = 0; i < nCount; i++)
            {
                // Each common edge gets a record at both ends: the to node gains a Back entry
                // (neighbour = from node, route = edge) and the from node gains a Fore entry. New
                // records receive the next NoNum, to node first, so for a first edge 3→4, node 4
                // gets NoNum 0 and node 3 gets NoNum 1.
                int nNodeID = arrED[2 * i + 1];
                if (testMatrix.ContainsKey(nNodeID))
                {
                    NodeE = testMatrix[nNodeID];
                    testMatrix[nNodeID].BackNbIDs.Add(arrED[2 * i]);
                    testMatrix[nNodeID].BackRouteIDs.Add(arrSD[i]);
                }
                else
                {
                    NodeE = new CriticalElement();
                    NodeE.BackNbIDs.Add(arrED[2 * i]);
                    NodeE.BackRouteIDs.Add(arrSD[i]);
                    NodeE.NodeID = arrED[2 * i + 1];
                    NodeE.NoNum = nIndex;
                    testMatrix.Add(nNodeID, NodeE);
                    nIndex++;
                }
                //对ND进行矩阵化管理
                nNodeID = arrED[2 * i];
                if (testMatrix.ContainsKey(nNodeID))
                {
                    NodeS = testMatrix[nNodeID];
                    testMatrix[nNodeID].ForeNbIDs.Add(arrED[2 * i + 1]);
                    testMatrix[nNodeID].ForeRouteIDs.Add(arrSD[i]);
                }
                else
                {
                    NodeS = new CriticalElement();
                    NodeS.ForeNbIDs.Add(arrED[2 * i + 1]);
                    NodeS.ForeRouteIDs.Add(arrSD[i]);
                    NodeS.NodeID = arrED[2 * i];
                    NodeS.NoNum = nIndex;
                    testMatrix.Add(nNodeID, NodeS);
                    nIndex++;
                }
                // NodeS and NodeE hold the two ends of the current edge, whether newly created or
                // already in the matrix.
                NodeS.ForeNoNbIDs.Add(NodeE.NoNum);
                NodeE.BackNoNbIDs.Add(NodeS.NoNum);
            }

            // nIndex now counts the distinct nodes and sizes the level array; -1 marks a node the
            // search has not reached.
            nCount = nIndex;
            int[] nodeLevel = new int[nCount];
            for (i = 0; i < nCount; i++)
            {
                nodeLevel[i] = -1;
            }
            CriticalElement endNode = null;
            List<CriticalElement> queTest = new List<CriticalElement>();

            CriticalElement reachNB;

            // Breadth-first search over Fore links from the start. A node's level is the number of
            // edges on a shortest directed route from the start. testMatrix must contain nStartID
            // here, or the lookup throws KeyNotFoundException.
            NodeS = testMatrix[nStartID];
            nodeLevel[NodeS.NoNum] = 0;
            queTest.Add(NodeS);
            int nNbCC;
            int nCurNodeIndex = 0;
            int nNextNodeID;
            int nCurLevel = 0;
            while (queTest.Count > 0)
            {
                nNbCC = queTest[0].ForeNbIDs.Count;
                for (i = 0; i < nNbCC; i++)
                {
                    nCurNodeIndex = queTest[0].ForeNoNbIDs[i];
                    if (nodeLevel[nCurNodeIndex] == -1)
                    {
                        nodeLevel[nCurNodeIndex] = nodeLevel[queTest[0].NoNum] + 1;
                        nNextNodeID = queTest[0].ForeNbIDs[i];
                        NodeS = testMatrix[nNextNodeID];
                        queTest.Add(NodeS);

                        // Reaching the end node records it and its level. If it is never reached,
                        // endNode stays null and nCurLevel stays 0, so the backward walk below
                        // does not run.
                        if (nNextNodeID == nEndID)
                        {
                            endNode = NodeS;
                            nCurLevel = nodeLevel[nCurNodeIndex];
                        }
                    }
                }
                queTest.RemoveAt(0);
            }

            List<CriticalElement> queRoad = new List<CriticalElement>();
            // Walks back from the end, each step taking the first Back neighbour that is one level
            // lower. It stops at level 1, so queRoad holds the interior nodes of one shortest
            // route, listed from the end side and excluding both ends. With levels S=0, A=1, B=2
            // and E=3, queRoad becomes [B, A].
            queTest.Add(endNode);


            nIndex = nCurLevel;
            while (nCurLevel > 1)
            {
                nNbCC = queTest[0].BackNbIDs.Count;
                for (i = 0; i < nNbCC; i++)
                {
                    if (nodeLevel[queTest[0].BackNoNbIDs[i]] == nCurLevel - 1)
                    {
                        reachNB = testMatrix[queTest[0].BackNbIDs[i]];
                        queRoad.Add(reachNB);
                        queTest.Add(reachNB);
                        queTest.RemoveAt(0);
                        nCurLevel--;
                        nIndex--;
                        break;
                    }
                }
            }
            int nNo1 = -1, nNo2 = 0;
            for (i = 0; i < queRoad.Count; i++)
            {
                if (bIsNode)
                {
                    // Node mode reports every node on that walk, in walk order.
                    elementIDs.Add(queRoad[i].NodeID);
                }
                else
                {
                    // Edge mode looks at the node just above each position: the end node first,
                    // then the previous queRoad entry. That node's incoming edge is reported when
                    // it has exactly one within the common-edge graph.
                    nNo2 = i;
                    if (i == 0)
                    {
                        NodeE = endNode;
                    }
                    else
                    {
                        NodeE = queRoad[i - 1];
                    }
                    // nNo1 trails i by exactly one on every pass, so this condition holds each
                    // time.
                    if (nNo2 - nNo1 == 1)
                    {
                        if (NodeE.BackRouteIDs.Count == 1)
                        {
                            elementIDs.Add(NodeE.BackRouteIDs[0]);
                        }
                    }
                    nNo1 = i;
                }
            }
            // The last node of the walk is handled here, because the loop only checks the node
            // above each position.
            if (!bIsNode && endNode != null)
            {
                // After the loop, i equals queRoad.Count, so this reads the last node on the walk;
                // an empty walk (the end node next to the start) reads the end node.
                NodeE = queRoad.Count > 0 ? queRoad[i - 1] : endNode;
                if (NodeE.BackRouteIDs.Count == 1)
                {
                    elementIDs.Add(NodeE.BackRouteIDs[0]);
                }
            }

            // Records are emptied before returning. The returned count includes any IDs that
            // elementIDs already held on entry.
            foreach (KeyValuePair<int, CriticalElement> kvp in testMatrix)
            {
                if (kvp.Value != null)
                {
                    kvp.Value.Dispose();
                }
            }
            return elementIDs.Count;
        }


        private bool FindCriticalTow(DatasetVector dataset, int nStartID, int nEndID, ref List<int> arrIDs, bool bIsNode)
        {
            bool result = false;
            if (dataset != null)
            {
                //ATE功能，新加网络关键要素查询模块 20110818
                string strFnodeID = this.NetLayer.NetEnvironment.FNodeIDField;
                string strTnodeID = this.NetLayer.NetEnvironment.TNodeIDField;
                string strEdgeID = this.NetLayer.NetEnvironment.EdgeIDField;

                // Undirected adjacency matrix keyed by node ID, built from every edge record in
                // the dataset.
                Dictionary<int, CriticalElement> testMatrix = new Dictionary<int, CriticalElement>();

                //结点序列
                List<int> tRoad = new List<int>();
                CriticalElement NodeS = null;
                CriticalElement NodeE = null;
                int fromID = 0;
                int toID = 0;
                int id = 0;

                // Reads all records of the dataset; a null recordset ends the method with false.
                Recordset recordset = dataset.GetRecordset(false, CursorType.Static);
                if (recordset == null)
                {
                    return false;
                }
                //对结点和弧段的关系进行矩阵化初始化
                int nDT = 0;
                // noDT hands out NoNum values while the matrix is built. Later it is reused as a
                // swap temporary, a neighbour index and an edge-ID carrier.
                int noDT = 0;

                fromID = recordset.RecordCount;
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    try
                    {
                        // 得到弧段对应的起始结点ID和终止节点ID
                        fromID = int.Parse(recordset.GetFieldValue(strFnodeID).ToString());
                        toID = int.Parse(recordset.GetFieldValue(strTnodeID).ToString());
                        // 得到弧段ID
                        id = int.Parse(recordset.GetFieldValue(strEdgeID).ToString());
                        //相关联的结点未进行构造过的初始化
                        //起始结点
                        if (!testMatrix.ContainsKey(fromID))
                        {
                            // Each edge is entered at both ends with the same edge ID: the from
                            // node lists the to node, and the to node lists the from node. The
                            // first sight of a node creates its record with the next NoNum.
                            NodeE = new CriticalElement();
                            NodeE.NbIDs.Add(toID);//和该结点相邻的结点ID
                            NodeE.RouteIDs.Add(id);//通过的弧段跳
                            NodeE.NodeID = fromID;
                            NodeE.NoNum = noDT;
                            testMatrix.Add(fromID, NodeE);
                            noDT++;
                        }
                        // 如果已经存在
                        else
                        {
                            NodeE = testMatrix[fromID];
                            NodeE.NbIDs.Add(toID);
                            NodeE.RouteIDs.Add(id);
                        }
                        //终止结点
                        if (!testMatrix.ContainsKey(toID))
                        {
                            NodeS = new CriticalElement();
                            NodeS.NbIDs.Add(fromID);
                            NodeS.RouteIDs.Add(id);
                            NodeS.NodeID = toID;
                            NodeS.NoNum = noDT;
                            testMatrix.Add(toID, NodeS);
                            noDT++;
                        }
                        else
                        {
                            NodeS = testMatrix[toID];
                            NodeS.NbIDs.Add(fromID);
                            NodeS.RouteIDs.Add(id);
                        }
                        // Each end stores the other end's NoNum at the same position as the
                        // neighbour ID and edge ID just added, so NbIDs, RouteIDs and NoNbNums
                        // stay parallel.
                        NodeE.NoNbNums.Add(NodeS.NoNum);
                        NodeS.NoNbNums.Add(NodeE.NoNum);
                        // 移到下一记录
                        recordset.MoveNext();
                    }
                    catch
                    {
                        //其它原因，略过此记录
                        recordset.MoveNext();
                    }
                }
                // Once every edge is in the matrix the recordset is released, and the rest of the
                // method works on the in-memory records.
                CommonToolkit.ReleaseRecordset(ref recordset);
                nDT = noDT;
                //结点层数表
                int[] nodeLevel = new int[nDT];
                for (int i = 0; i < nDT; i++)
                {
                    nodeLevel[i] = -1;
                }
                int curLevel;
                int nodeIDNext;
                List<CriticalElement> queTest = new List<CriticalElement>();
                // Undirected breadth-first search from the start gives each reachable node its hop
                // count from the start. nStartID must appear in some parsed edge, or the lookup
                // throws KeyNotFoundException.
                NodeS = testMatrix[nStartID];
                nodeLevel[NodeS.NoNum] = 0;
                queTest.Add(NodeS);
                int nNbCC = 0;
                int curNoID;
                int nHaveE = 0;
                while (queTest.Count > 0)
                {
                    nNbCC = queTest[0].NbIDs.Count;
                    curNoID = queTest[0].NoNum;
                    curLevel = nodeLevel[curNoID];
                    for (int i = 0; i < nNbCC; i++)
                    {
                        noDT = queTest[0].NoNbNums[i];
                        if (nodeLevel[noDT] == -1)
                        {
                            nodeLevel[noDT] = curLevel + 1;
                            nodeIDNext = queTest[0].NbIDs[i];
                            NodeS = testMatrix[nodeIDNext];
                            queTest.Add(NodeS);
                            //如果到达目的结点，得到其节点序列
                            if (nodeIDNext == nEndID)
                            {
                                // NodeE keeps the end node's record for the backward walk, and
                                // nHaveE flags that the end was reached.
                                NodeE = NodeS;
                                nHaveE = 1;
                            }
                        }
                    }
                    queTest.RemoveAt(0);
                }

                //如果没有找到相互关联的结点之间的路径，则不予处理
                if (nHaveE == 0)
                {
                    // When the end is unreachable, the records are emptied and false is returned,
                    // leaving arrIDs unchanged.
                    foreach (KeyValuePair<int, CriticalElement> kvp in testMatrix)
                    {
                        kvp.Value.Dispose();
                    }
                    return false;
                }
                // Sorts each node's neighbours by level, lowest first. The three parallel lists
                // are swapped together so entry k still describes one edge; neighbours at levels
                // [3, 1, 2] end up ordered [1, 2, 3].
                foreach (KeyValuePair<int, CriticalElement> kvp in testMatrix)
                {
                    CriticalElement curNode = kvp.Value;
                    nNbCC = curNode.NoNbNums.Count;
                    if (nNbCC > 1)
                    {
                        //用起泡排序法根据结点层次数对弧段关系数（也是对结点关系数排）
                        for (int i = 0; i < nNbCC - 1; i++)
                        {
                            for (int j = nNbCC - 1; j > i; j--)
                            {
                                int n2 = curNode.NoNbNums[j];
                                int n1 = curNode.NoNbNums[j - 1];
                                if (nodeLevel[n2] < nodeLevel[n1])
                                {
                                    noDT = curNode.NoNbNums[j - 1];
                                    curNode.NoNbNums[j - 1] = curNode.NoNbNums[j];
                                    curNode.NoNbNums[j] = noDT;
                                    noDT = curNode.NbIDs[j - 1];
                                    curNode.NbIDs[j - 1] = curNode.NbIDs[j];
                                    curNode.NbIDs[j] = noDT;
                                    //同时要进行弧段索引的交换
                                    noDT = curNode.RouteIDs[j - 1];
                                    curNode.RouteIDs[j - 1] = curNode.RouteIDs[j];
                                    curNode.RouteIDs[j] = noDT;
                                }
                            }
                        }
                    }
                }

                // From the end's level, the walk takes the first neighbour one level lower at each
                // step. tRoad collects the interior nodes of one shortest route, from the end side
                // towards the start, and stops before level 0.
                curLevel = nodeLevel[NodeE.NoNum];

                queTest.Add(NodeE);
                while (curLevel > 1)
                {
                    nNbCC = queTest[0].NoNbNums.Count;
                    for (int i = 0; i < nNbCC; i++)
                    {
                        noDT = queTest[0].NoNbNums[i];
                        if (nodeLevel[noDT] == curLevel - 1)
                        {
                            NodeS = testMatrix[queTest[0].NbIDs[i]];
                            tRoad.Add(NodeS.NodeID);
                            queTest.Add(NodeS);
                            queTest.RemoveAt(0);
                            curLevel--;
                            break;
                        }
                    }
                }
                // Node mode keeps each interior node that IsCriticalNode confirms.
                if (bIsNode)
                {
                    for (int i = 0; i < tRoad.Count; i++)
                    {
                        //如果是关键结点（在目的结点层之前入度和出度为1）
                        if (IsCriticalNode(testMatrix, nEndID, tRoad[i], nodeLevel, nDT))
                        {
                            arrIDs.Add(tRoad[i]);
                        }
                    }
                }
                else
                {
                    // Edge mode tests each consecutive pair of the full route [end, ..., start].
                    // noDT goes in as the level-table length and comes back holding the tested
                    // edge's ID, so it is reset to nDT before the next call.
                    noDT = nDT;
                    tRoad.Insert(0, nEndID);
                    tRoad.Add(nStartID);
                    for (int i = 0; i < tRoad.Count - 1; i++)
                    {
                        if (IsCritiCalEdge(testMatrix, tRoad[i], tRoad[i + 1], nodeLevel, ref noDT))
                        {
                            arrIDs.Add(noDT);
                        }
                        noDT = nDT;
                    }
                }

                foreach (KeyValuePair<int, CriticalElement> kvp in testMatrix)
                {
                    if (kvp.Value != null)
                    {
                        kvp.Value.Dispose();
                    }
                }
                // True means the end was reachable, even when no critical element was found.
                result = true;
            }
            return result;
        }

        private bool IsCritiCalEdge(Dictionary<int, CriticalElement> pCriticalEdges, int nEndNode, int nTestNode, int[] pNodeLevel, ref int nCount2)
        {
            // Level value that marks a node as visited. It cannot collide with a real level,
            // because levels are at least -1.
            const int f_nFlag = -2;
            int i, j, nB, nIDB, nodeIndex, point, nStackSize;
            CriticalElement nd0 = null;
            CriticalElement ndB = null;
            CriticalElement nd = null;
            List<int> nodeChange = new List<int>();
            // Works on a copy of the levels, so the visit marks do not touch the caller's table.
            // nCount2 is still the table length at this point; it is overwritten with the edge ID
            // only later.
            for (i = 0; i < nCount2; i++)
            {
                nodeChange.Add(pNodeLevel[i]);
            }
            nd0 = pCriticalEdges[nEndNode];
            nB = nd0.NbIDs.Count;
            int nCount = 0;
            // Two or more links from nEndNode to nTestNode are parallel edges, so removing one
            // still leaves a link; the edge is then reported as not critical.
            for (i = 0; i < nB; i++)
            {
                if (nd0.NbIDs[i] == nTestNode)
                {
                    nCount++;
                }
                if (nCount > 1)
                {
                    nodeChange.Clear();
                    return false;
                }
            }

            nd = pCriticalEdges[nTestNode];


            // Depth-first search from nEndNode, which is marked visited first so it is never
            // pushed again. That keeps the tested-edge check below limited to the bottom of the
            // stack.
            nodeChange[nd0.NoNum] = f_nFlag;

            List<CriticalElement> criStack = new List<CriticalElement>();

            nd0.LeftNb = nd0.NbIDs.Count;
            criStack.Add(nd0);
            //先进后出
            while (criStack.Count > 0)
            {
                nStackSize = criStack.Count;
                // LeftNb counts down, so point = Count - LeftNb visits neighbours 0, 1, 2, ... in
                // order; a node is popped once its count reaches 0.
                nB = criStack[nStackSize - 1].LeftNb;
                if (nB > 0)
                {
                    ndB = criStack[nStackSize - 1];
                    point = ndB.NbIDs.Count - nB;
                    // The tested edge itself is not followed, and its ID is passed back through
                    // nCount2. A true result comes only after every neighbour of nEndNode was
                    // visited, so nCount2 then holds the ID whenever nTestNode is one of those
                    // neighbours.
                    if (ndB.NodeID == nEndNode && ndB.NbIDs[point] == nTestNode)
                    {
                        // ndB is the start node here, so its route at point is the tested edge.
                        nCount2 = ndB.RouteIDs[point];
                    }
                    else
                    {
                        nIDB = ndB.NbIDs[point];
                        nodeIndex = ndB.NoNbNums[point];
                        // Meeting the test node by another route, or any node at its level,
                        // returns false. Levels differ by at most one across an undirected edge,
                        // so every route from here to the start crosses that level. If no such
                        // node is ever met, the tested edge is the only way across and true is
                        // returned.
                        if (nodeChange[nodeIndex] == nodeChange[nd.NoNum])
                        {
                            return false;
                        }
                        if (nodeChange[nodeIndex] != f_nFlag)
                        {
                            nd0 = pCriticalEdges[nIDB];
                            nodeChange[nodeIndex] = f_nFlag;
                            nd0.LeftNb = nd0.NbIDs.Count;
                            criStack.Add(nd0);
                        }
                    }
                    ndB.LeftNb--;
                }
                else
                {
                    criStack.RemoveRange(criStack.Count - 1, 1);
                }
            }
            return true;
        }


        private bool IsCriticalNode(Dictionary<int, CriticalElement> pCriticalNode, int nEndNode, int nJudgeNode, int[] pNodeLevel, int nCount1)
        {
            const int f_nFlag = -2;
            CriticalElement nd0 = null;
            CriticalElement ndb = null;
            CriticalElement nd = null;
            int i;
            // Copy of the levels, used to hold visit marks without touching the caller's table.
            List<int> nodeChange = new List<int>();
            List<CriticalElement> criStack = new List<CriticalElement>();
            for (i = 0; i < nCount1; i++)
            {
                nodeChange.Add(pNodeLevel[i]);
            }
            // nd is the judged node; the search starts at the end node and never enters nd.
            nd = pCriticalNode[nJudgeNode];
            nd0 = pCriticalNode[nEndNode];
            nd0.LeftNb = nd0.NbIDs.Count;
            criStack.Add(nd0);
            while (criStack.Count > 0)
            {
                int stackSize = criStack.Count;
                int nB = criStack[stackSize - 1].LeftNb;

                if (nB > 0)
                {
                    ndb = criStack[stackSize - 1];
                    // The next neighbour is taken at Count - LeftNb, as in IsCritiCalEdge.
                    int nIDB = ndb.NbIDs[ndb.NbIDs.Count - nB];
                    nd0 = pCriticalNode[nIDB];
                    // Skipping the judged node removes it from the graph for this search; the
                    // counter still advances past it.
                    if (nd0 != nd)
                    {
                        // Any other node at the judged node's level ends the test with false.
                        // Levels change by at most one per edge, so every route from the end to
                        // the start passes a node at that level, and reaching one means a route
                        // around the judged node exists. If no such node is met, the judged node
                        // lies on every route and true is returned.
                        if (nodeChange[nd0.NoNum] == nodeChange[nd.NoNum])
                        {
                            return false;
                        }
                        if (nodeChange[nd0.NoNum] != f_nFlag)
                        {
                            nodeChange[nd0.NoNum] = f_nFlag;
                            nd0.LeftNb = nd0.NbIDs.Count;
                            criStack.Add(nd0);
                        }
                        ndb.LeftNb--;
                    }
                    else
                    {
                        ndb.LeftNb--;
                    }
                }
                else
                {
                    criStack.RemoveAt(stackSize - 1);
                }
            }
            return true;
        }

        // 当结点不关键时返回false，关键时返回true
        private bool TestNode(Dictionary<int, CriticalElement> pTestMatrix, int nEndNodeID, int nTestNodeID, int[] pNodeLevel, int nCount)
        {
            // Directed counterpart of IsCriticalNode for matrices built with Back lists, as in
            // FindCriticalElement. It searches depth-first from the end node along incoming links
            // and skips the tested node.
            const int f_nFlag = -2;
            List<int> nodeLevel = new List<int>();
            int i;
            for (i = 0; i < nCount; i++)
            {
                nodeLevel.Add(pNodeLevel[i]);
            }
            List<CriticalElement> queTest = new List<CriticalElement>();
            CriticalElement nodeA;
            CriticalElement nodeB;
            CriticalElement nodeC;
            int curLevel = 0;
            int nNbIDC = 0;
            int nNCC = 0;
            nodeC = pTestMatrix[nTestNodeID];
            nodeA = pTestMatrix[nEndNodeID];
            nodeLevel[nodeA.NoNum] = f_nFlag;
            // LeftNb counts the incoming links still to visit; the next one is at BackNbIDs.Count
            // - LeftNb.
            nodeA.LeftNb = nodeA.BackNbIDs.Count;
            queTest.Add(nodeA);
            while (queTest.Count > 0)
            {

                curLevel = queTest[queTest.Count - 1].LeftNb;
                if (curLevel > 0)
                {
                    nodeB = queTest[queTest.Count - 1];
                    nNCC = nodeB.BackNbIDs.Count - curLevel;
                    nNbIDC = nodeB.BackNbIDs[nNCC];
                    if (nNbIDC != nTestNodeID)
                    {
                        // Reaching an upstream node whose copied level equals the tested node's
                        // level returns false.
                        if (nodeLevel[nodeB.BackNoNbIDs[nNCC]] == nodeLevel[nodeC.NoNum])
                        {
                            return false;
                        }
                        // Only nodes whose copied level is not the marker are pushed for further
                        // search.
                        if (nodeLevel[nodeB.BackNoNbIDs[nNCC]] != f_nFlag)
                        {
                            nodeLevel[nodeA.NoNum] = f_nFlag;
                            nodeA = pTestMatrix[nNbIDC];
                            nodeA.LeftNb = nodeA.BackNbIDs.Count;
                            queTest.Add(nodeA);
                        }
                    }
                    // 减一下 
                    nodeB.LeftNb--;
                }
                else
                {
                    queTest.RemoveAt(queTest.Count - 1);
                }
            }
            // When the search runs out without such a meeting, the tested node is reported as
            // critical.
            return true;
        }

        #endregion


        /// <summary>
        /// 设置算法参数
        /// </summary>
        /// <returns></returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            // Returns true only when both groups hold a stop. FNodeID may already be written when
            // the end group turns out to be empty.
            bool result = false;
            try
            {
                //取起始结点和终止结点中的第一个结点
                NetElement ne = this.NetElements[NetworkAnalystResources.String_BeginNode];
                if (ne != null)
                {
                    if ((ne.NetElements != null) && (ne.NetElements.Count > 0))
                    {
                        // RelatedID is the relatedID that was passed to CreateNetElement when the
                        // stop was placed.
                        this.Parameter.CriticalElementAnalystParameter.FNodeID = ne.NetElements[0].RelatedID;

                        ne = this.NetElements[NetworkAnalystResources.String_EndNode];
                        if (ne != null)
                        {
                            if ((ne.NetElements != null) && (ne.NetElements.Count > 0))
                            {
                                this.Parameter.CriticalElementAnalystParameter.TNodeID = ne.NetElements[0].RelatedID;
                                result = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // An exception is logged against funID and leaves the result false.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, funID);
            }
            return result;
        }

        /// <summary>
        /// 调用算法
        /// </summary>
        /// <returns></returns>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                //清空已有结果
                NetElement resultParent = this.NetElements[NetworkAnalystResources.String_AnalstResult];
                // Previous result geometry and child elements are removed, and a fresh result
                // object replaces the old one, so results from an earlier run do not survive.
                this.RemoveGeometry(resultParent);
                resultParent.NetElements.Clear();
                this.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                // Nodes and edges are requested independently; either flag, both flags or neither
                // may be set.
                if (this.Parameter.CriticalElementAnalystParameter.IsFindCriticalNodes)
                {
                    List<int> arrLSN = new List<int>();
                    //关键要素分析算法调用 20110818

                    int lnFNode = this.Parameter.CriticalElementAnalystParameter.FNodeID;
                    int lnTNode = this.Parameter.CriticalElementAnalystParameter.TNodeID;

                    arrLSN = TransportationAnalyst.FindCriticalNodes(lnFNode, lnTNode);

                    // An empty list leaves Nodes as the fresh result object has it; the same holds
                    // for Edges below.
                    if (arrLSN.Count > 0)
                    {
                        Result.CustomFacilityAnalystResult.Nodes = arrLSN.ToArray();
                    }
                }

                if (this.Parameter.CriticalElementAnalystParameter.IsFindCriticalEdges)
                {
                    List<int> arrLSE = new List<int>();

                    int lnFNode = this.Parameter.CriticalElementAnalystParameter.FNodeID;
                    int lnTNode = this.Parameter.CriticalElementAnalystParameter.TNodeID;

                    arrLSE = TransportationAnalyst.FindCriticalEdges(lnFNode, lnTNode);

                    if (arrLSE.Count > 0)
                    {
                        Result.CustomFacilityAnalystResult.Edges = arrLSE.ToArray();
                    }
                }

                //如果既没有关键结点，也没有关键弧段
                if (((Result.CustomFacilityAnalystResult.Nodes == null) || (Result.CustomFacilityAnalystResult.Nodes.Length <= 0))
                    && ((Result.CustomFacilityAnalystResult.Edges == null) || (Result.CustomFacilityAnalystResult.Edges.Length <= 0)))
                {
                    // When neither nodes nor edges came back there is nothing to save, so the run
                    // fails with the ResultIsNull message.
                    this.m_message = NetworkAnalystResources.String_ResultIsNull;
                    return false;
                }
            }
            catch (ArgumentException exception)
            {
                // An ArgumentException is shown by its message only and clears the result object;
                // any other exception is logged in full and keeps the result object.
                Application.ActiveApplication.Output.Output(exception.Message);
                Result.CustomFacilityAnalystResult = null;
                return false;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, funID);
                return false;
            }
            return true;
        }

        protected override bool SaveResult(FunctionID funID)
        {
            // OnRunFinished is called first, before anything is written.
            bool result = true;
            try
            {
                //完成分析
                this.OnRunFinished();
                NetElement resultParent = this.NetElements[NetworkAnalystResources.String_AnalstResult];

                // The result parent must be a top-level element; a missing or nested one aborts
                // the save with an error message.
                if (resultParent == null || resultParent.Parent != null)
                {
                    this.m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
                    return false;
                }

                DatasetVector dataset = this.GetTempDataset(ElementType.ResultRoot);

                //再添加, 需要进行数据维护
                if (dataset != null)
                {
                    // One batch wraps all result records, so they are committed together by the
                    // Update below.
                    Recordset resultRecordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    resultRecordset.Batch.Begin();

                    //如果计算的时候选择的是关键弧段
                    if (this.Parameter.CriticalElementAnalystParameter.IsFindCriticalEdges)
                    {
                        // Edges are written before nodes, each with its style from the instance
                        // style. Each kind also gets its own child element under the result
                        // parent.
                        AddRecordToTempDataset(this.Result.CustomFacilityAnalystResult.Edges, ElementType.ResultLine, (this.Style as InstanceStyleFindCriticalElement).CriticalEdgeStyle);
                        NetElement ne = new SuperMap.Desktop.NetElement(NetworkAnalystResources.String_CriticalEdge, this);
                        ne.ElementType = ElementType.ResultLine;
                        ne.Parent = resultParent;
                        resultParent.NetElements.Add(ne);
                    }
                    //弧段放完后放结点
                    if (this.Parameter.CriticalElementAnalystParameter.IsFindCriticalNodes)
                    {
                        AddRecordToTempDataset(this.Result.CustomFacilityAnalystResult.Nodes, ElementType.ResultPoint, (this.Style as InstanceStyleFindCriticalElement).CriticalNodeStyle);
                        NetElement ne = new SuperMap.Desktop.NetElement(NetworkAnalystResources.String_CriticalNode, this);
                        ne.ElementType = ElementType.ResultPoint;
                        ne.Parent = resultParent;
                        resultParent.NetElements.Add(ne);
                    }

                    // 放入数据库中
                    // 完成  
                    resultRecordset.Batch.Update();
                    CommonToolkit.ReleaseRecordset(ref  resultRecordset);
                }
                else
                {
                    // Without the result dataset nothing is written, and false is returned without
                    // a message.
                    result = false;
                }

                if (result)
                {
                    // The success line reports the analysis name together with Result.TotalTime.
                    Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_Run_ExcuteSuccess, NetworkAnalystResources.String_FindCriticalElement, Result.TotalTime));
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, funID);
                result = false;
            }
            return result;

        }

        public override void CreateTempDatasets()
        {
            DatasetVector dataset = null;
            try
            {
                //创建结果数据集
                CreateResultDataset();

                // Stop datasets are CAD datasets named from the instance name plus a suffix.
                // GetAvailableDatasetName adjusts the name when it is already taken in the
                // temporary datasource.
                string standardName = string.Format("{0}{1}", Name, "_CRTEnd");
                string datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(standardName);
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                dataset = this.NetLayer.TempDatasource.Datasets.Create(datasetInfo);
                if (dataset != null)
                {
                    // Each created dataset is added as a layer on the network form, registered
                    // under its element type and added to m_inputDatasets.
                    this.NetLayer.NetForm.AddLayer(dataset);
                    this.m_tempDatasetNames.Add(ElementType.CRTEnd, dataset.Name);
                    this.m_inputDatasets.Add(dataset);
                }

                standardName = string.Format("{0}{1}", Name, "_CRTBegin");
                datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(standardName);
                datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                dataset = this.NetLayer.TempDatasource.Datasets.Create(datasetInfo);
                if (dataset != null)
                {
                    this.NetLayer.NetForm.AddLayer(dataset);
                    this.m_tempDatasetNames.Add(ElementType.CRTBegin, dataset.Name);
                    this.m_inputDatasets.Add(dataset);
                }
            }
            catch (System.Exception exception)
            {
                // Failures are logged with their stack trace; a dataset created before the failure
                // stays registered.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnStyleChanged()
        {
            // Restyles the start-stop, end-stop and result datasets. Nothing happens when the
            // style is of another type or the begin-stop dataset is missing.
            InstanceStyleFindCriticalElement style = this.m_style as InstanceStyleFindCriticalElement;
            if (style != null)
            {
                DatasetVector dataset = this.GetTempDataset(ElementType.BeginStop);
                if (dataset != null)
                {
                    SetGeometryStyle(dataset, style.StartStopStyle);
                    SetTextStyle(dataset, style.TextStyle);
                    dataset = this.GetTempDataset(ElementType.EndStop);
                    SetGeometryStyle(dataset, style.EndStopStyle);
                    SetTextStyle(dataset, style.TextStyle);

                    dataset = this.GetTempDataset(ElementType.ResultRoot);
                    // The result dataset holds both edges and nodes, so each element type gets its
                    // own style.
                    SetGeometryStyle(dataset, ElementType.ResultLine, style.CriticalEdgeStyle);
                    SetGeometryStyle(dataset, ElementType.ResultPoint, style.CriticalNodeStyle);
                }
            }
        }

        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                // The first element decides whether the whole collection is saved as points or as
                // lines; other types are not saved.
                if (elements[0].ElementType == ElementType.ResultPoint)
                {
                    //结果为关键结点
                    base.SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == ElementType.ResultLine)
                {
                    //关键弧段
                    base.SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0) return;
                // Splits the elements into edge and node collections; elements of any other type
                // are left out.
                NetElementCollection resultLine = new SuperMap.Desktop.NetElementCollection();
                NetElementCollection resultPoint = new SuperMap.Desktop.NetElementCollection();
                foreach (NetElement element in elements)
                {
                    if (element.ElementType == ElementType.ResultLine)
                    {
                        resultLine.Add(element);
                    }
                    else if (element.ElementType == ElementType.ResultPoint)
                    {
                        resultPoint.Add(element);
                    }
                }

                // Opens the export dialog modally with both collections and their resource
                // captions.
                FormExportFacilityAnalystResult formSaveResult = new FormExportFacilityAnalystResult(resultLine, NetworkAnalystResources.String_ResultEdge, resultPoint, NetworkAnalystResources.String_ResultNode, this);
                formSaveResult.ShowDialog();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
