/*
 * Context menu items that reassign the roles of stops in a TSP path analysis. Each click acts only
 * when the active net instance is a FindTSPPath instance, and it works on the first active element
 * and its siblings under the same parent. Every element whose type changes is restyled through
 * SetGeometryStyle, and the owner's tree is then refreshed.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 旅行商起点是站点菜单项
    /// </summary>
    internal class BeginandendStopToolStripMenuItem : ToolStripMenuItemBase
    {
        /// <summary>
        /// 旅行商起点是站点菜单项
        /// </summary>
        public BeginandendStopToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_StartEndStop)
        {
            this.m_type = ToolStripMenuItemType.TSPStartEnd;
        }

        /// <summary>
        /// 菜单项点击事件
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // ActiveNetInstance must be non-null and have at least one active element; only the
            // first active element is used.
            if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
            {
                InstanceFindTSPPath instanceFindTSPPath = this.m_owner.ActiveNetInstance as InstanceFindTSPPath;
                instanceFindTSPPath.ActiveElements[0].ElementType = ElementType.TSPBeginandEnd;
                instanceFindTSPPath.SetGeometryStyle(instanceFindTSPPath.ActiveElements[0]);
                // Every other stop under the same parent becomes a middle stop, leaving one
                // combined start-and-end stop. For example, with A begin, B middle, C end and B
                // active, B becomes begin-and-end while A and C become middle.
                NetElement parent = instanceFindTSPPath.ActiveElements[0].Parent;
                if (parent != null)
                {
                    foreach (NetElement element in parent.NetElements)
                    {
                        if (element.ID != instanceFindTSPPath.ActiveElements[0].ID)
                        {
                            element.ElementType = ElementType.TSPMiddle;
                            instanceFindTSPPath.SetGeometryStyle(element);
                        }
                    }
                }
                this.m_owner.UpdateTree(false);
            }
         }
    }

    /// <summary>
    /// 旅行商终点是站点菜单项
    /// </summary>
    internal class EndStopToolStripMenuItem : ToolStripMenuItemBase
    {
        /// <summary>
        /// 旅行商终点是站点菜单项
        /// </summary>
        public EndStopToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_EndStop)
        {
            this.m_type = ToolStripMenuItemType.TSPEnd;
        }

        /// <summary>
        /// 菜单项点击事件
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
            {
                InstanceFindTSPPath instanceFindTSPPath = this.m_owner.ActiveNetInstance as InstanceFindTSPPath;
                // Marks the active stop as the end stop; the loop below demotes the first other
                // sibling that was end or begin-and-end.
                instanceFindTSPPath.ActiveElements[0].ElementType = ElementType.TSPEnd;

                instanceFindTSPPath.SetGeometryStyle(instanceFindTSPPath.ActiveElements[0]);
                NetElement parent = this.m_owner.ActiveNetInstance.ActiveElements[0].Parent;
                if (parent != null)
                {
                    foreach (NetElement element in parent.NetElements)
                    {
                        if (element.ElementType == ElementType.TSPEnd || element.ElementType == ElementType.TSPBeginandEnd)
                        {
                            if (element.ID != this.m_owner.ActiveNetInstance.ActiveElements[0].ID)
                            {
                                element.ElementType = ElementType.TSPMiddle;
                                instanceFindTSPPath.SetGeometryStyle(element);
                                // The break means at most one previous end stop is demoted.
                                break;
                            }
                        }
                    }

                    // Demoting a begin-and-end stop can leave the group with no begin stop; in
                    // that case the first middle sibling in collection order is promoted. For
                    // example, with A begin-and-end, B and C middle and C made end, A becomes
                    // middle and is then promoted to begin as the first middle.
                    bool hasBeginStop = false;
                    foreach (NetElement sibling in parent.NetElements)
                    {
                        if (sibling.ElementType == ElementType.TSPBegin)
                        {
                            hasBeginStop = true;
                            break;
                        }
                    }
                    if (!hasBeginStop)
                    {
                        foreach (NetElement sibling in parent.NetElements)
                        {
                            if (sibling.ElementType == ElementType.TSPMiddle)
                            {
                                sibling.ElementType = ElementType.TSPBegin;
                                instanceFindTSPPath.SetGeometryStyle(sibling);
                                break;
                            }
                        }
                    }
                    // The tree refresh runs only when the active element has a parent.
                    this.m_owner.UpdateTree(false);
                }
            }
       }
    }

}
