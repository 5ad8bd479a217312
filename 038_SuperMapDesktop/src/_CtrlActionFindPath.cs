/*
 * Starts a path-finding network analysis in 2D or 3D. When the instance type properties are read,
 * each one records that the path-finding function was run. The AddElements overloads build the
 * same tree of elements for a new instance: stops, barrier nodes and a result root, with only the
 * stop group made active. Enable turns the command on when the active form has a network form with
 * a 2D or 3D network layer.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFindPath : _CtrlActionInstance
    {
        /// <summary>
        /// Every read of this property records a run of the path-finding function, not just the
        /// first one.
        /// </summary>
        public override SuperMap.Desktop.InstanceType InstanceType
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetAnaly_FindPath);
                return SuperMap.Desktop.InstanceType.FindPath;
            }
        }

        /// <summary>
        /// Like the 2D property, this records a run of the path-finding function on every read.
        /// </summary>
        public override SuperMap.Desktop.Instance3DType InstanceType3D
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetAnaly_FindPath);
                return Instance3DType.FindPath;
            }
        }

        public _CtrlActionFindPath()
        {
        }

        /// <summary>
        /// The stop element must be created before the active list is cleared and filled, so that
        /// it ends up as the only active element.
        /// </summary>
        protected override void AddElements(SuperMap.Desktop.NetInstance networkInstance)
        {
            NetElement stopElement = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_Stop, ElementType.Stop);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(stopElement);
            // The barrier and result elements are created but not made active, so only the stop
            // group starts out active.
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SetBarrierNode, ElementType.BarrierStop);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindPath(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Mirrors the 2D overload using the 3D element types, so both views get the same element
        /// tree.
        /// </summary>
        protected override void AddElements(NetInstance3D networkInstance)
        {
            NetElement3D stopElement = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_Stop, Element3DType.Stop);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(stopElement);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SetBarrierNode, Element3DType.BarrierStop);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_AnalstResult, Element3DType.ResultRoot);
        }

        /// <summary>
        /// Checks the 3D and 2D layers separately; either one is enough to enable the command.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (null != Application.ActiveForm)
                {
                    // If the lookup throws, the empty catch below leaves the command disabled.
                    NetForm netform = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (null != netform && netform.ActiveNetLayer3D != null)
                    {
                        enable = true;
                    }
                    if (null != netform && netform.ActiveNetLayer != null)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
