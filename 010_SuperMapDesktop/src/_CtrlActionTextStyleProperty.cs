/*
 * Shows the text style page of the geometry property panel for the current layout window. Run
 * finds the dock bar that holds the PropertyControl and acts on its state. If the bar is hidden,
 * Run sets the node type to GeoTextInfo and asks the layout's GeometryPropertyManager to show the
 * panel. If it is visible with a layout geometry tree, Run only switches the selected node when
 * needed. If it is visible with another left control, Run shows the panel again as in the hidden
 * case. Errors are logged as stack traces.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本风格属性
    /// </summary>
    internal class _CtrlActionTextStyleProperty : _CtrlActionTextStyle
    {
        public _CtrlActionTextStyleProperty(IBaseItem caller, IForm formClass)
       :base(caller, formClass)	
        {
        }

        /// <summary>
        /// 执行 文本风格属性
        /// </summary>
        public override void Run()
        {
            try
            {
                FormLayout currentLayout = _PluginLayoutView.CurrentFormLayout;

                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // The as cast gives null if the dock bar holds a different control type, and the
                // next member access then throws into the catch.
                PropertyControl property = dockBar.Control as PropertyControl;

                if (dockBar.Visible == false)
                {
                    // The node type is set first, so it is already GeoTextInfo when
                    // ShowGeometryProperty runs.
                    property.CurrentNodeType = PropertyTreeNodeType.GeoTextInfo;
                    currentLayout.GeometryPropertyManager.ShowGeometryProperty(true);
                }
                else
                {
                    if (property.LeftControl is GeometryPropertyTreeMapLayoutControl)
                    {
                        // When the node is already GeoTextInfo, nothing is reset.
                        if (property.CurrentNodeType != PropertyTreeNodeType.GeoTextInfo)
                        {
                            property.CurrentNodeType = PropertyTreeNodeType.GeoTextInfo;
                            (property.LeftControl as GeometryPropertyTreeMapLayoutControl).ResetSelectedNode(PropertyTreeNodeType.GeoTextInfo);
                        }
                    }
                    else
                    {
                        // Another control fills the left side, so the layout's property view is
                        // shown again instead of only switching nodes.
                        property.CurrentNodeType = PropertyTreeNodeType.GeoTextInfo;
                        currentLayout.GeometryPropertyManager.ShowGeometryProperty(true);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
