/*
 * Menu action for contour-map analysis in a 3D scene. It shows the dock bar that hosts the
 * realspace spatial analyst controls, selects the ContourMap type node in it, adds a new analyst
 * instance and activates the dock bar. Exceptions are written to the application output as stack
 * traces.
 */
using System;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionContourMapAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        public _CtrlActionContourMapAnalyst()
        {
        }
        public _CtrlActionContourMapAnalyst(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Reports this action's analysis type to the shared realspace analyst base class.
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.ContourMap;
            }
        }

        public override void Run()
        {
            try
            {
                // The dock bar is looked up by its control type; if it is not registered, Run does
                // nothing.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                if (dockBar != null)
                {
                    dockBar.Visible = true;
                    RealspaceSpatialAnalystControlsContainer container = dockBar.Control as RealspaceSpatialAnalystControlsContainer;
                    // The type node is selected before AddAnalystInstance is called on the same
                    // container.
                    container.SelectAnalystTypeNode(RealspaceSpatialAnalystType.ContourMap);
                    container.AddAnalystInstance();
                    dockBar.Active();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
