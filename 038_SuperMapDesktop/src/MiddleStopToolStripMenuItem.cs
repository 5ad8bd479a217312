/*
 * Context-menu item that turns the active TSP stop into a middle stop. If that stop was the begin
 * point (or begin and end), the first other middle stop in the same group becomes the begin point,
 * so the group still has a start. The item only acts when the active instance is a TSP path
 * analysis. The tree is refreshed afterwards.
 */
using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class MiddleStopToolStripMenuItem : ToolStripMenuItemBase
    {
        public MiddleStopToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_MiddleStop)
        {
            m_type = ToolStripMenuItemType.TSPMiddle;
        }

        protected  override void OnClick(EventArgs e)
        {
            if (m_owner.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
            {
                InstanceFindTSPPath tspPath = m_owner.ActiveNetInstance as InstanceFindTSPPath;
                bool isBeginElement = false;
                // The old type is checked before it is overwritten, because it decides whether
                // another stop must be promoted.
                if ((tspPath.ActiveElements[0] as NetElement).ElementType == ElementType.TSPBegin ||
                    (tspPath.ActiveElements[0] as NetElement).ElementType == ElementType.TSPBeginandEnd)
                {
                    isBeginElement = true;
                }
                (tspPath.ActiveElements[0] as NetElement).ElementType = ElementType.TSPMiddle;
                tspPath.SetGeometryStyle(tspPath.ActiveElements[0] as NetElement);
                if (isBeginElement)
                {
                    NetElement oldActiveElement = m_owner.ActiveNetInstance.ActiveElements[0] as NetElement;
                    NetElement parentElement = oldActiveElement.Parent;
                    foreach (NetElement netElement in parentElement.NetElements)
                    {
                        // The element that was just changed is excluded, so it cannot be promoted
                        // straight back to begin.
                        if (netElement.ElementType == ElementType.TSPMiddle && !m_owner.ActiveNetInstance.ActiveElements[0].Equals(netElement))
                        {
                            netElement.ElementType = ElementType.TSPBegin;
                            tspPath.SetGeometryStyle(netElement);
                            break;
                        }
                    }
                }
                // The tree is updated so the changed stop types and styles appear.
                m_owner.UpdateTree(false);
            }
        }
    }
}
