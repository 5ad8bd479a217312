/*
 * Supplies three context-menu items for the 3D network analysis panel; each is built from the
 * shared owner object and a resource caption, and records its kind in m_type. Saving a result
 * looks at the owner's active analysis instance and its first active element. It builds a name
 * from the instance name and a caption, then either saves the elements straight to a dataset or
 * opens a route or stop export dialog. Renaming and moving to the end hand the click to the
 * owner's tree operations.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    internal class SaveResultToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public SaveResultToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_SaveResultToDataset)
        {
            m_type = ToolStripMenuItem3DType.SaveResult;
        }
        protected override void OnClick(EventArgs e)
        {
            try
            {
                // The first active element decides every branch below; an empty collection throws
                // here and is caught at the end, so nothing is saved.
                NetElement3D netElement = m_owner.ActiveNetInstance.ActiveElements[0];
                NetElement3DCollection saveElements = new NetElement3DCollection(m_owner.ActiveNetInstance);
                //未存储的结果集
                if (netElement.Parent == null)
                {
                    // An element without a parent is itself an unsaved result set, so all its
                    // child elements are saved; otherwise the owner's current tree selection is
                    // used.
                    saveElements = netElement.NetElements;
                }
                else
                {
                    saveElements = m_owner.GetSelectElements();
                }
                string strName = m_owner.ActiveNetInstance.Name;
                string strPath = string.Empty;
                // The instance name and an underscore prefix the name, except for a
                // closest-facility result where exactly one child element is selected.
                if (!(m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindClosestFacility && netElement.Parent != null && saveElements.Count == 1))
                {
                    strPath = strName + "_";
                }
                string strCaption = string.Empty;

                // A result set uses its own caption, a selection of several elements takes the
                // parent's caption, and a single closest-facility element has its arrow turned
                // into "To". Example: in instance "Net", a single selected closest-facility
                // element "A→B" gives "AToB", while the same element in another instance type
                // gives "Net_A→B".
                if (netElement.Parent == null)
                {
                    strCaption = netElement.Caption;
                }
                else if (saveElements.Count > 1)
                {
                   strCaption = netElement.Parent.Caption;
                }
                //近似设施点
                else if (m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindClosestFacility)
                {
                    strCaption = netElement.Caption.Replace("→", "To");
                }
                else
                {
                   strCaption = netElement.Caption;
                }
                strPath = strPath + strCaption;              
                bool isRouteResult = false;

                // One route element among those to save is enough to take the route branch.
                foreach (NetElement3D element in saveElements)
                {
                    if (element.ElementType == Element3DType.ResultRoute)
                    {
                        isRouteResult = true;
                        break;
                    }
                }
            

                if (isRouteResult)
                {

                    // Service-area routes go straight to a dataset, and other route results open
                    // the route export dialog; the return keeps the stop export dialog below from
                    // opening as well.
                    if (m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindServiceArea)
                    {
                        m_owner.ActiveNetInstance.SaveResultDataset(saveElements, strPath);
                    }
                    else
                    {
                        FormExport3DRoute formSaveRoute = new FormExport3DRoute(saveElements, m_owner.ActiveNetInstance, strPath);
                        formSaveRoute.ShowDialog();
                    }
                    return;
                }

                //追踪分析-寻找路径结果画报-保存为数据集
                if (m_owner.ActiveNetInstance.InstanceType == Instance3DType.TraceFindPath || m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindClosestElement ||
                    m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindConnectedElement || m_owner.ActiveNetInstance.InstanceType == Instance3DType.TraceSingle ||
                    m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindCriticalFacilities || m_owner.ActiveNetInstance.InstanceType == Instance3DType.PipeAnalyst)
                {
                    // For these trace and connectivity results, two or more elements are saved
                    // straight to a dataset; a single element falls through to the stop export
                    // dialog.
                    if (saveElements.Count > 1)
                    {                      
                        m_owner.ActiveNetInstance.SaveResultDataset(saveElements, strPath);                    
                        return;
                    }
                }

                FormExportStop3D formExportStop = new FormExportStop3D(m_owner, false, strPath);
                formExportStop.ExportElements = saveElements;
                formExportStop.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, including an empty active element list, only writes the stack trace
                // to the output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }
    }

    internal class RenameToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public RenameToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_Rename)
        {
            m_type = ToolStripMenuItem3DType.Rename;
        }

        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, then the owner renames its selected tree node when an
            // owner is set.
            base.OnClick(e);

            if (m_owner != null)
            {
                m_owner.RenameSelectedTreeNode();
            }
        }
    }

    /// <summary>
    /// 到末端菜单项
    /// </summary>
    internal class MoveToEndToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public MoveToEndToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_MoveToEnd)
        {
            m_type = ToolStripMenuItem3DType.MoveToEnd;
        }

        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, then the owner moves its selected tree node.
            base.OnClick(e);

            m_owner.MoveToEndSelectedTreeNode();            
        }
    }
}
