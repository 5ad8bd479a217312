/*
 * Lets the user change the trace path-finding settings of a network-analysis instance and then
 * applies them to that instance. The settings are whether tracing works on nodes or edges, the
 * path-finding type and whether loops are valid. The constructor hands the instance to the
 * embedded settings control, and Load swaps the designer captions for resource strings. On OK, the
 * control's choices are compared with the instance's current parameters: a changed factor type
 * rebuilds the top-level element list and datasets, and then a changed path type adds or drops the
 * end element. Only after both checks are the new values written back, and exceptions at each
 * stage are logged to the application output rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 跟踪连通分析，查找路径设置窗口
    /// </summary>
    public class _FormTraceFindPathSetting : UIForm
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The embedded settings control holds the instance being edited in CurrentInstace and
        /// exposes the user's choices as FactorType, TraceFindPathType and IsLoopValid, which the
        /// OK handler reads.
        /// </summary>
        private _ControlTraceAnalystSetting m_ControlTraceAnalystSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Backing field for ActiveInstance; the OK handler works on the settings control's
        /// CurrentInstace, not on this field.
        /// </summary>
        private NetInstance m_activeInstance;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so this branch runs only if
            // something else sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ControlTraceAnalystSetting = new SuperMap.Desktop._ControlTraceAnalystSetting();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_ControlTraceAnalystSetting);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(330, 167);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_ControlTraceAnalystSetting
            // 
            this.m_ControlTraceAnalystSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ControlTraceAnalystSetting.CurrentInstace = null;
            this.m_ControlTraceAnalystSetting.IsCheckBoxVisiable = true;
            this.m_ControlTraceAnalystSetting.IsFactorEndVisiable = true;
            this.m_ControlTraceAnalystSetting.IsFactorsVisiable = true;
            this.m_ControlTraceAnalystSetting.Location = new System.Drawing.Point(6, 20);
            this.m_ControlTraceAnalystSetting.Name = "m_ControlTraceAnalystSetting";
            this.m_ControlTraceAnalystSetting.Size = new System.Drawing.Size(318, 140);
            this.m_ControlTraceAnalystSetting.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonOK.Location = new System.Drawing.Point(180, 197);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(261, 197);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormTraceFindPathSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 228);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTraceFindPathSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormTraceFindPathSetting";
            this.Load += new System.EventHandler(this._FormTraceFindPathSetting_Load);
            this.m_groupBoxSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 当前网络分析实例
        /// </summary>
        internal NetInstance ActiveInstance
        {
            get
            {
                return this.m_activeInstance;
            }
            set
            {
                this.m_activeInstance = value;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="activeInstance">当前网络分析实例</param> 
        internal _FormTraceFindPathSetting(NetInstance activeInstance)
        {
            // InitializeComponent must run first: it creates the settings control and sets its
            // CurrentInstace to null, which the next line replaces with the real instance.
            InitializeComponent();
            this.m_ControlTraceAnalystSetting.CurrentInstace = activeInstance;
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender">窗口</param>
        /// <param name="e">事件</param>
        private void _FormTraceFindPathSetting_Load(object sender, System.EventArgs e)
        {
            // A failure during localization is logged as a stack trace, and the form still opens
            // with its designer captions.
            try
            {
                //资源化
                this.InitializeResource();

            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                // Resource strings overwrite the English designer texts for the title, the group
                // box and both buttons.
                this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_TraceFindPath_Setting;
                this.m_groupBoxSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Parameters_Setting;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">事件</param>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            // The steps run in sequence inside one try, so anything completed before an exception
            // stays applied while the error is only logged.
            try
            {
                #region 追踪图层因素类型
                //追踪图层因素类型的修改
                if (this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType != m_ControlTraceAnalystSetting.FactorType)
                {
                    //清除网络分析实例的几何图形
                    foreach (NetElement netElement in this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements)
                    {
                        // Elements with child elements have their geometry removed from the
                        // instance and their children cleared, so picks made under the old factor
                        // type do not survive the rebuild.
                        if (netElement.NetElements.Count > 0)
                        {
                            this.m_ControlTraceAnalystSetting.CurrentInstace.RemoveGeometry(netElement);
                            netElement.NetElements.Clear();
                        }
                    }

                    //修改实例
                    switch (m_ControlTraceAnalystSetting.FactorType)
                    {
                        // For node tracing the top-level list is rebuilt in the order begin stop,
                        // optional end stop, result root, and the begin stop becomes the only
                        // active element.
                        case TraceAnalystParameter.FactorType.Node:
                            {
                                this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
                                NetElement startNetElement = this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BeginNode, ElementType.BeginStop);
                                this.m_ControlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
                                this.m_ControlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(startNetElement);
                                // This reads the instance's current path type, not the newly
                                // chosen one; the path-type block below then adds or removes the
                                // end element if the choice differs. For example, switching from
                                // Node with TraceFindPath to Edge with another type first builds
                                // an end edge here and then removes it there.
                                if (this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFindPathType == TraceFindPathType.TraceFindPath)
                                {
                                    this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EndNode, ElementType.EndStop);
                                }
                                this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
                                break;
                            }
                        // The edge case mirrors the node case, using begin and end edge element
                        // types instead of stops.
                        case TraceAnalystParameter.FactorType.Edge:
                            {
                                this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
                                NetElement startNetElement = this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_StartEdge, ElementType.BeginEdge);
                                this.m_ControlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
                                this.m_ControlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(startNetElement);
                                if( this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFindPathType==TraceFindPathType.TraceFindPath)
                                {
                                    this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EndEdge,ElementType.EndEdge);
                                }
                                this.m_ControlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
                                break;
                            }
                    }

                    ((InstanceTraceFindPath)this.m_ControlTraceAnalystSetting.CurrentInstace).DeleteDatasetByFactorType(m_ControlTraceAnalystSetting.FactorType);
                    ((InstanceTraceFindPath)this.m_ControlTraceAnalystSetting.CurrentInstace).CreatDatasetByFactorType(m_ControlTraceAnalystSetting.FactorType, m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFindPathType);

                    // The network form is refreshed so the rebuilt element list is shown.
                    this.m_ControlTraceAnalystSetting.CurrentInstace.NetLayer.NetForm.Refresh();
                }
                #endregion

                #region 追踪图层查找路径类型

                //修改查找路径类型
                if (this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFindPathType != m_ControlTraceAnalystSetting.TraceFindPathType)
                {
                    //修改实例
                    switch (this.m_ControlTraceAnalystSetting.TraceFindPathType)
                    {
                        // Switching to path finding inserts the end element at index 1, directly
                        // after the begin element that the rebuild always places at index 0.
                        case TraceFindPathType.TraceFindPath:
                            {
                                if (this.m_ControlTraceAnalystSetting.FactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    // The element is built by hand with a null Parent, unlike the
                                    // CreateNetElement calls above.
                                    NetElement endNetElement = new NetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EndStop, this.m_ControlTraceAnalystSetting.CurrentInstace);
                                    endNetElement.ElementType = ElementType.EndStop;
                                    endNetElement.Parent = null;
                                    this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements.Insert(1, endNetElement);
                                }
                                else if (this.m_ControlTraceAnalystSetting.FactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    NetElement endNetElement = new NetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EndEdge, this.m_ControlTraceAnalystSetting.CurrentInstace);
                                    endNetElement.ElementType = ElementType.EndEdge;
                                    endNetElement.Parent = null;
                                    this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements.Insert(1, endNetElement);
                                }
                                break;
                            }
                        // Any other path type removes the end element, whether it is an end stop
                        // or an end edge.
                        default:
                            {
                                foreach (NetElement netElement in this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements)
                                {
                                    if (netElement.ElementType == ElementType.EndStop || netElement.ElementType == ElementType.EndEdge)
                                    {
                                        // Stopping right after Remove means the loop never goes on
                                        // enumerating a modified collection, and at most one end
                                        // element is removed.
                                        this.m_ControlTraceAnalystSetting.CurrentInstace.NetElements.Remove(netElement);
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                    //修改几何图形
                    ((InstanceTraceFindPath)this.m_ControlTraceAnalystSetting.CurrentInstace).ResetEndDatasetByFindPathType(m_ControlTraceAnalystSetting.TraceFindPathType, m_ControlTraceAnalystSetting.FactorType);
                }
                #endregion

                //将设置添加到实例中
                this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType = this.m_ControlTraceAnalystSetting.FactorType;
                // The parameters are written last because both comparisons above read the old
                // values from Parameter; writing them earlier would make both blocks see no
                // change.
                this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFindPathType = this.m_ControlTraceAnalystSetting.TraceFindPathType;
                this.m_ControlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.IsLoopsValid = this.m_ControlTraceAnalystSetting.IsLoopValid;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The finally block sets DialogResult to OK on every path, including after a
                // logged exception, and this also closes the modal dialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">事件</param>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves the instance untouched, and because this button is the form's
            // CancelButton, pressing Escape ends up here as well.
            this.Close();
        }
    }
}
