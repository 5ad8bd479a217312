/*
 * A dialog edits the multi-source trace settings of one network-analysis instance. The constructor
 * passes the instance to the embedded settings control, and the Load event swaps in localized
 * texts. On OK, a changed factor type rebuilds the instance's elements. Summary children and their
 * geometry are removed, a single Node or Edge root is created and made active, and the datasets
 * are recreated for the new type. A result root is added and the net form is refreshed. The factor
 * type, multi type and loop flag are then written back to the parameter. Any exception is written
 * to the output window as a stack trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.Diagnostics;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    //! @brief 追踪分析设置窗口类。
    //! @brief Trace Analyst setting window class.
    //! @brief 定义了追踪分析的设置界面。
    public partial class _FormTraceMulti : SuperMap.Desktop.UI.UIForm
    {
        //! @brief 追踪分析设置窗口类的构造函数。
        //! @brief Constructor of Trace Analyst setting window class.
        //! @param activeInstance 当前追踪分析的实例。
        //! @param activeInstance The trace analyst instance of current set.
        internal _FormTraceMulti(NetInstance activeInstance)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the control and sets its
            // CurrentInstace to null.
            this.m_controlTraceAnalystSetting.CurrentInstace = activeInstance;
        }
        //！ @初始化窗口资源文件
        //! @ initialize the resource
        private void InitializeResource()
        {
            // If a resource lookup throws, the remaining designer texts stay as they are and the
            // stack trace is sent to the output.
            try
            {
                this.Text = NetworkAnalystResources.String_TraceMulti_Setting;
                this.m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //！ @更新数据集事件
        //! @ update the dataset event
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored factor type is compared before the assignments below overwrite it, so
                // the rebuild runs only when the user picked a different type.
                if (this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType != this.m_controlTraceAnalystSetting.FactorType)
                {
                    // Only elements that have children lose their drawn geometry and their child
                    // list here; the switch below then clears the whole top-level list.
                    foreach (NetElement element in this.m_controlTraceAnalystSetting.CurrentInstace.NetElements)
                    {
                        //遍历分析起中止点，如果有汇总节点，则清空汇总节点
                        if (element.NetElements.Count > 0)
                        {
                            //图层中删除元素
                            this.m_controlTraceAnalystSetting.CurrentInstace.RemoveGeometry(element);
                            //树节点清除
                            element.NetElements.Clear();
                        }
                    }
                    #region  重新对追踪多源分析进行设置
                    {
                        // Node and Edge each clear the list, create one root of the matching
                        // element type and make it the only active element; any other value leaves
                        // the list and active set untouched.
                        switch (this.m_controlTraceAnalystSetting.FactorType)
                        {
                            case TraceAnalystParameter.FactorType.Node:
                                this.m_controlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
                                //根节点相关设置,创建根元素
                                NetElement element = m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(NetworkAnalystResources.String_Node, ElementType.NodeStop);
                                //新节点的激活状态
                                this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
                                this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(element);
                                break;
                            case TraceAnalystParameter.FactorType.Edge:
                                this.m_controlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
                                //根节点相关设置,创建根元素
                                NetElement edgeElement = m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(NetworkAnalystResources.String_Edge, ElementType.Edge);
                                //新节点的激活状态
                                this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
                                this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(edgeElement);
                                break;
                            default:
                                break;
                        }
                        (this.m_controlTraceAnalystSetting.CurrentInstace as InstanceTraceMulti).DeleteDatasetByFactorType(this.m_controlTraceAnalystSetting.FactorType);
                        (this.m_controlTraceAnalystSetting.CurrentInstace as InstanceTraceMulti).CreatDatasetByFactorType(this.m_controlTraceAnalystSetting.FactorType);
                        // The result root is created after the datasets are recreated, so it
                        // follows the new stop or edge root.
                        this.m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
                        //刷新
                        this.m_controlTraceAnalystSetting.CurrentInstace.NetLayer.NetForm.Refresh();
                    } 
                    #endregion
                }
                //当前参数的设置。
                this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType = this.m_controlTraceAnalystSetting.FactorType;
                // These assignments run whether or not the factor type changed.
                this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceMultiType = this.m_controlTraceAnalystSetting.TraceMulti;
                this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.IsLoopsValid = this.m_controlTraceAnalystSetting.IsLoopValid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Because this is in finally, the dialog returns OK even after an exception was
                // caught and reported.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so closing here yields Cancel.
            this.Close();
        }

        private void _FormTraceMulti_Load(object sender, EventArgs e)
        {
            // Localized texts replace the designer defaults once the form loads.
            InitializeResource();
        }
    }
}
