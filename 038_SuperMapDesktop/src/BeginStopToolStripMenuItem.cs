/*
 * Handles the menu command that makes the selected element the start of a TSP path. It retypes the
 * first active element as TSPBegin, demotes one earlier start in the same list to TSPMiddle,
 * restyles both and refreshes the tree.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class BeginStopToolStripMenuItem : ToolStripMenuItemBase
    {

        public BeginStopToolStripMenuItem(_AnalystParameter owner)
            : base(owner, Properties.NetworkAnalystResources.String_StartStop)
        {
            m_type = ToolStripMenuItemType.TSPStart;
        }

        protected override void OnClick(EventArgs e)
        {
            // Only a FindTSPPath instance reacts; for any other instance type the click does
            // nothing. ActiveElements must hold at least one element.
            if (m_owner.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
            {
                SuperMap.Desktop.InstanceFindTSPPath instance = m_owner.ActiveNetInstance as SuperMap.Desktop.InstanceFindTSPPath;

                instance.ActiveElements[0].ElementType = SuperMap.Desktop.ElementType.TSPBegin;
                instance.SetGeometryStyle(instance.ActiveElements[0]);

                SuperMap.Desktop.NetElement currentListItem = instance.ActiveElements[0].Parent;
                if (currentListItem != null)
                {
                    foreach (SuperMap.Desktop.NetElement element in currentListItem.NetElements)
                    {
                        if (element.ElementType == SuperMap.Desktop.ElementType.TSPBegin || element.ElementType == SuperMap.Desktop.ElementType.TSPBeginandEnd)
                        {
                            // The ID check keeps the new start from being demoted, and the break
                            // stops after the first earlier start is found, so only one element
                            // changes.
                            if (element.ID != instance.ActiveElements[0].ID)
                            {
                                element.ElementType = SuperMap.Desktop.ElementType.TSPMiddle;
                                instance.SetGeometryStyle(element);
                                break;
                            }
                        }
                    }
                }

                m_owner.UpdateTree(false);
            }
        }
    }
}
