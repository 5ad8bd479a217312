/*
 * Brings up the geometry graph page of the property panel for the active map. Run builds the
 * property dock bar and then checks three cases in order, each switching to the geometry graph
 * node and returning. The cases are a hidden dock bar, a dock bar showing another kind of tree, or
 * the geometry tree on another node. When none applies, the panel already shows geometry graph
 * properties and nothing changes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleProperty : _CtrlActionTextStyle
    {
        public _CtrlActionTextStyleProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;

                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(UI.PropertyControl)];
                dockBar.Build();

                UI.PropertyControl property = dockBar.Control as UI.PropertyControl;

                if (!dockBar.Visible)
                {
                    property.CurrentNodeType = UI.PropertyTreeNodeType.GeometryGraph;
                    formMap.GeometryPropertyManager.ShowGeometryProperty(true);
                    return;
                }

                //当前显示的不是几何对象属性
                if ((property.LeftControl is UI.GeometryPropertyTreeControl) == false)
                {
                    property.CurrentNodeType = UI.PropertyTreeNodeType.GeometryGraph;
                    formMap.GeometryPropertyManager.ShowGeometryProperty(true);
                    return;
                }

                if (property.CurrentNodeType != UI.PropertyTreeNodeType.GeometryGraph)
                {
                    // The geometry tree is already shown, so only its selected node is reset
                    // rather than calling ShowGeometryProperty again.
                    property.CurrentNodeType = UI.PropertyTreeNodeType.GeometryGraph;
                    (property.LeftControl as UI.GeometryPropertyTreeControl).ResetSelectedNode(UI.PropertyTreeNodeType.GeometryGraph);
                    return;
                }
            }

            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
