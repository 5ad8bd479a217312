/*
 * A map action for single-source tracing in a 3D network: it reports the TraceSingle instance type
 * and seeds each new instance with a begin stop and a result root.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 单源追踪
    /// </summary>
    internal class _CtrlActionTraceSingle3D : _CtrlActionInstance3D
    {
        public override Instance3DType InstanceType
        {
            get
            {
                // Every read of InstanceType also records a run of the single-trace function, so
                // reading the property is not free of side effects.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkTraceAnalystSingle);
                return Instance3DType.TraceSingle;
            }
        }

        public _CtrlActionTraceSingle3D()
        {

        }

        public _CtrlActionTraceSingle3D(IBaseItem caller, IForm form)
            : base(caller, form)
        {

        }

        protected override void AddElements(NetInstance3D networkInstance)
        {
            NetElement3D stop = networkInstance.CreateNetElement(NetworkAnalystResources.String_BeginNode, Element3DType.BeginStop);   
            // The new begin stop becomes the only active element, replacing any earlier ones.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(stop);
            
            networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, Element3DType.ResultRoot);
        }
    }
}
