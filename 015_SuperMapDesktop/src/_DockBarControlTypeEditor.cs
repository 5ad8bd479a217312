/*
 * Provides a modal property-grid editor that picks a control type for a dock bar or backstage tab
 * node. It opens _FormCtrlAction with TypeName set to System.Windows.Forms.Control and
 * AssemblyName preset from the node's XML record, and returns the dialog's CtrlActionName.
 * Cancelling the dialog, or a call with no context or provider, returns the incoming value
 * unchanged.
 */
using System;
using System.ComponentModel;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _DockBarControlTypeEditor : System.Drawing.Design.UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            //设置为模式方式显示
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object result = value;
            if (context != null && provider != null)
            {
                // The edited object is expected to be an IProperty, such as the property classes
                // used for tree nodes, so the editor can reach the node and its XML record.
                IProperty nodeProperty = context.Instance as IProperty;
                if (nodeProperty.Node != null)
                {
                    _CustomizeNodeBase nodeDockBar = nodeProperty.Node;
                    _FormCtrlAction frmCtrlAction = new _FormCtrlAction();
                    frmCtrlAction.TypeName = typeof(System.Windows.Forms.Control);
                    string strAssemledyName = string.Empty;
                    XMLCommandBase xmlBase = nodeDockBar.GetXMLBase();
                    // Dock bars supply AssemblyName and backstage tabs supply AssemblyFileName.
                    // Any other command type leaves the name as string.Empty.
                    if (xmlBase.CommandType == XMLCommandType.DockBar)
                    {
                        XMLDockBar xmlDockBar = nodeDockBar.GetXMLBase() as XMLDockBar;
                        strAssemledyName = xmlDockBar.AssemblyName;
                    }
                    else if (xmlBase.CommandType == XMLCommandType.BackstageTab)
                    {
                        XMLBackstageTab xmlBackstageTab = nodeDockBar.GetXMLBase() as XMLBackstageTab;
                        strAssemledyName = xmlBackstageTab.AssemblyFileName;
                    }

                    frmCtrlAction.AssemblyName = strAssemledyName;

                    if (frmCtrlAction.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Only an OK result replaces the value. On any other result, the original
                        // value in "result" is returned.
                        result = frmCtrlAction.CtrlActionName;
                    }
                }
            }
            return result;
        }
    }
}
