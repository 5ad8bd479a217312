/*
 * Sets up single-source trace analysis for both 2D and 3D network instances. Reading either type
 * property records a run of the trace analysis function before returning TraceSingle. AddElements
 * creates a begin-stop element, which becomes the only active element, and a result-data root that
 * is created but not made active. Enable reports whether the active form has a network form with
 * an active 2D or 3D network layer.
 */
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Enums;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTraceSingle : _CtrlActionInstance
    {
        public _CtrlActionTraceSingle()
        {
        }

        public _CtrlActionTraceSingle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override InstanceType InstanceType
        {
            get
            {
                // This runs on every read of the property, not just once, so the FunctionRun call
                // is repeated on each read.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TraceAnalyst);
                return InstanceType.TraceSingle;
            }
        }

        public override Instance3DType InstanceType3D
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TraceAnalyst);
                return Instance3DType.TraceSingle;
            }
        }

        /// <summary>
        /// 添加基准站元素和结果数据元素
        /// </summary>
        /// <param name="networkInstance">当前网络分析实例对象</param>
        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement element = networkInstance.CreateNetElement(NetworkAnalystResources.String_BeginNode,
                ElementType.BeginStop);
            // Clearing before adding means the begin stop replaces any element that was active
            // before.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(element);
            networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
        }

        /// <summary>
        /// 添加三维单源跟踪分析的起始节点元素和结果数据元素
        /// </summary>
        /// <param name="networkInstance">当前网络分析实例对象</param>
        protected override void AddElements(NetInstance3D networkInstance)
        {
            NetElement3D element = networkInstance.CreateNetElement(NetworkAnalystResources.String_BeginNode,
                Element3DType.BeginStop);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(element);
            //添加结果数据到要素数据管理列表
            networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, Element3DType.ResultRoot);
        }

        /// <summary>
        /// 启用单源跟踪分析实例。
        /// </summary>
        /// <returns>成功启用返回true，否则返回false。</returns>
        public override bool Enable()
        {
            bool result = false;

            // Any exception raised while looking up the network form or its layers is swallowed
            // and leaves the result false.
            try
            {
                // Without an active form there is no network form to look up, so the result stays
                // false.
                if (Application.ActiveForm != null)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    // The 3D and 2D checks are independent: either layer is enough on its own, and
                    // having both still gives true.
                    if (netForm != null && netForm.ActiveNetLayer3D != null)
                    {
                        result = true;
                    }

                    if (netForm != null && netForm.ActiveNetLayer != null)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
