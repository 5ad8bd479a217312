/*
 * Lets the user choose whether network analysis writes node, edge and stop-statistics result
 * datasets, under which names, and whether path guides are returned. InitializeParameter copies a
 * NetInstance's output settings into the check boxes and text boxes, and SaveParameter writes the
 * control values back. Each check box enables or disables its own text box. Each name edit is
 * checked against the target datasource and the other two boxes, and flagged through that box's
 * own ErrorProvider. ButtonOKEnable then raises SomeValueChanged, telling subscribers whether any
 * box still shows an error.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class ResultOutputSetting : UIUserControl
    {
        #region 内部枚举，类
        /// <summary>
        /// 事件参数类，当容器中内容是否为错时引发的参数对象
        /// </summary>
        internal class SomeValueChangedEventArgs : EventArgs
        {
            private bool m_isError;

            /// <summary>
            /// 当前构造函数中
            /// </summary>
            /// <param name="isError"></param>
            public SomeValueChangedEventArgs(bool isError)
            {
                m_isError = isError;
            }

            /// <summary>
            /// True when at least one of the three name boxes held an error text at the moment the
            /// event was raised.
            /// </summary>
            public bool IsError
            {
                get { return m_isError; }
                set { m_isError = value; }
            }
        }

        /// <summary>
        /// 事件代理函数,当容器中的内容改变时引发的代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void SomeValueChangedHandler(object sender, SomeValueChangedEventArgs e);
        #endregion

        #region 字段
        /// <summary>
        /// Raised through ButtonOKEnable after every edge or stop name edit, and after a node edit
        /// through the edge handler it calls.
        /// </summary>
        internal event SomeValueChangedHandler SomeValueChanged;
        #endregion

        #region 构造函数

        public ResultOutputSetting()
        {
            InitializeComponent();
            // The error providers are created here rather than by the designer; the text-changed
            // handlers dereference them, so they must exist before any name text is set.
            m_errorProviderNode = new ErrorProvider();
            m_errorProviderEdge = new ErrorProvider();
            m_errorProviderInfo = new ErrorProvider();

            // Stays null until InitializeParameter runs; while null, the handlers skip validation
            // but still raise SomeValueChanged.
            m_datasource = null;

            // Resource strings replace the designer placeholder captions.
            m_checkBoxSaveNodeInfo.Text = NetworkAnalystResources.String_Control_SaveNodeInfo;
            m_checkBoxSaveEdgeInfo.Text = NetworkAnalystResources.String_Control_SaveEdgeInfo;
            m_checkBoxStopStatisticsInfo.Text = NetworkAnalystResources.String_Control_StopInfo;
            m_checkBoxOpenPathGuide.Text = NetworkAnalystResources.String_OpenPathGuide;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 隐藏中心站查询服务设置中设置“停车统计信息”的控件。
        /// </summary>
        public void HideStopStatisticsInfo()
        {
            // The hidden stop box still takes part in the other boxes' duplicate-name checks
            // through its current Text.
            m_checkBoxStopStatisticsInfo.Visible = false;
            m_textBoxStopStatisticsInfo.Visible = false;
        }

        /// <summary>
        /// 隐藏决策支持条件（包括 最佳路径、最近设施、资源调配）的“路径引导线”的控件。
        /// </summary>
        public void HidePathGuideCheckBox()
        {
            m_checkBoxOpenPathGuide.Visible = false;
        }

        /// <summary>
        /// 初始化控件中的值
        /// </summary>
        /// <param name="netInstance"></param>
        public void InitializeParameter(NetInstance netInstance)
        {
            // Stored even when null, so the NetInstance property returns whatever was passed last.
            this.m_netInstance = netInstance;
            if (m_netInstance != null)
            {
                m_datasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;

                // Setting Checked fires CheckedChanged, which enables or disables the matching
                // text box.
                m_checkBoxSaveNodeInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveNodeDataset;
                // Example: an instance named "Route" with no stored node name proposes
                // "Route_NodeDT", which GetAvailableDatasetName may change if that name is already
                // taken.
                string nodeName = m_netInstance.Name + "_NodeDT";
                if (!m_netInstance.AnalystResultOutput.NodeDtName.Equals(string.Empty))
                {
                    nodeName = m_netInstance.AnalystResultOutput.NodeDtName;
                }
                // Assigning Text fires the validation handler, which now runs because m_datasource
                // is set.
                m_textBoxSaveNodeInfo.Text = m_datasource.Datasets.GetAvailableDatasetName(nodeName);

                m_checkBoxSaveEdgeInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveEdgeDataset;
                string edgeName = m_netInstance.Name + "_EdgeDT";
                if (!m_netInstance.AnalystResultOutput.EdgeDtName.Equals(string.Empty))
                {
                    edgeName = m_netInstance.AnalystResultOutput.EdgeDtName;
                }
                m_textBoxSaveEdgeInfo.Text = m_datasource.Datasets.GetAvailableDatasetName(edgeName);

                // Control.Visible reads false while any parent is not shown, so this check depends
                // on the control being visible when the call is made, not only on
                // HideStopStatisticsInfo.
                if (m_checkBoxStopStatisticsInfo.Visible)
                {
                    m_checkBoxStopStatisticsInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveStopInfoDataset;
                    string stopInfoName = m_netInstance.Name + "_StopInfoDT";
                    if (!m_netInstance.AnalystResultOutput.StopInfoDtName.Equals(string.Empty))
                    {
                        stopInfoName = m_netInstance.AnalystResultOutput.StopInfoDtName;
                    }
                    m_textBoxStopStatisticsInfo.Text = m_datasource.Datasets.GetAvailableDatasetName(stopInfoName);
                }
                // The path-guide flag lives on the transportation analyst parameter, not on the
                // result output settings.
                m_checkBoxOpenPathGuide.Checked = m_netInstance.Parameter.TransportationAnalystParameter.IsPathGuidesReturn;               
            }
        }

        /// <summary>
        /// 存储当前控件的值
        /// </summary>
        /// <param name="netInstance"></param>
        public void SaveParameter(NetInstance netInstance)
        {
            if (netInstance != null)
            {
                // All three names are emptied first, so StopInfoDtName stays empty whenever the
                // stop controls are hidden; node and edge are overwritten just below.
                netInstance.AnalystResultOutput.NodeDtName = "";
                netInstance.AnalystResultOutput.EdgeDtName = "";
                netInstance.AnalystResultOutput.StopInfoDtName = "";

                // Names are saved even when their check box is unchecked, and they are not
                // revalidated here.
                netInstance.AnalystResultOutput.NodeDtName = m_textBoxSaveNodeInfo.Text;
                netInstance.AnalystResultOutput.NeedSaveNodeDataset = m_checkBoxSaveNodeInfo.Checked;
                netInstance.AnalystResultOutput.EdgeDtName = m_textBoxSaveEdgeInfo.Text;
                netInstance.AnalystResultOutput.NeedSaveEdgeDataset = m_checkBoxSaveEdgeInfo.Checked;
                // When hidden, NeedSaveStopInfoDataset keeps its previous value.
                if (m_checkBoxStopStatisticsInfo.Visible)
                {
                    netInstance.AnalystResultOutput.StopInfoDtName = m_textBoxStopStatisticsInfo.Text;
                    netInstance.AnalystResultOutput.NeedSaveStopInfoDataset = m_checkBoxStopStatisticsInfo.Checked;
                }
                netInstance.Parameter.TransportationAnalystParameter.IsPathGuidesReturn = m_checkBoxOpenPathGuide.Checked;
            }

        }

        #endregion

        #region 事件

        private void FormFindPathSetting_Load(object sender, EventArgs e)
        {
        }

        private void m_checkBoxSaveNodeInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling only blocks editing; the text is kept and SaveParameter still stores it.
            this.m_textBoxSaveNodeInfo.Enabled = this.m_checkBoxSaveNodeInfo.Checked;
        }

        private void m_checkBoxSaveEdgeInfo_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxSaveEdgeInfo.Enabled = this.m_checkBoxSaveEdgeInfo.Checked;
        }

        private void m_checkBoxStopStatisticsInfo_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxStopStatisticsInfo.Enabled = this.m_checkBoxStopStatisticsInfo.Checked;
        }

        private void m_textBoxSaveNodeInfo_TextChanged(object sender, EventArgs e)
        {
            string name = m_textBoxSaveNodeInfo.Text;
            if (m_datasource != null)
            {
                // A name fails if the datasource rejects it or if it equals another box's text;
                // for example, node and edge both set to "Route_NodeDT" flag both boxes once both
                // handlers have run.
                if (!m_datasource.Datasets.IsAvailableDatasetName(name)
                    || name.Equals(m_textBoxSaveEdgeInfo.Text)
                    || name.Equals(m_textBoxStopStatisticsInfo.Text))
                {

                    m_errorProviderNode.SetError(this.m_textBoxSaveNodeInfo, NetworkAnalystResources.String_ErrorDatasetName);
                    m_errorProviderNode.SetIconAlignment(this.m_textBoxSaveNodeInfo, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    // Each provider serves a single box, so Clear only removes this box's error.
                    m_errorProviderNode.Clear();
                }
            }
            // The edge box is revalidated as well, so a clash with it fixed by editing this box
            // clears its error too; the stop box keeps whatever state its last edit left.
            m_textBoxSaveEdgeInfo_TextChanged(this.m_textBoxSaveEdgeInfo, e);
        }

        /// <summary>
        /// Also reached from the node handler, which is how node edits reach ButtonOKEnable.
        /// </summary>
        private void m_textBoxSaveEdgeInfo_TextChanged(object sender, EventArgs e)
        {
            string name = m_textBoxSaveEdgeInfo.Text;
            if (m_datasource != null)
            {
                if (!m_datasource.Datasets.IsAvailableDatasetName(name)
                    || name.Equals(m_textBoxSaveNodeInfo.Text)
                    || name.Equals(m_textBoxStopStatisticsInfo.Text))
                {
                    m_errorProviderEdge.SetError(this.m_textBoxSaveEdgeInfo, NetworkAnalystResources.String_ErrorDatasetName);
                    m_errorProviderEdge.SetIconAlignment(this.m_textBoxSaveEdgeInfo, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderEdge.Clear();
                }
            }
            // Raised after the error state of this box is updated, so the event reflects the
            // current edit.
            ButtonOKEnable();
        }

        /// <summary>
        /// Validated only when its own text changes; edits to the node or edge box do not recheck
        /// this box.
        /// </summary>
        private void m_textBoxStopStatisticsInfo_TextChanged(object sender, EventArgs e)
        {
            string name = m_textBoxStopStatisticsInfo.Text;
            if (m_datasource != null)
            {
                if (!m_datasource.Datasets.IsAvailableDatasetName(name)
                    || name.Equals(m_textBoxSaveNodeInfo.Text)
                    || name.Equals(m_textBoxSaveEdgeInfo.Text))
                {
                    m_errorProviderInfo.SetError(this.m_textBoxStopStatisticsInfo, NetworkAnalystResources.String_ErrorDatasetName);
                    m_errorProviderInfo.SetIconAlignment(this.m_textBoxStopStatisticsInfo, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderInfo.Clear();
                }
            }
            ButtonOKEnable();
        }

        /// <summary>
        /// 触发引发引起用户容器是否正确事件
        /// </summary>
        private void ButtonOKEnable()
        {
            // ErrorProvider.GetError returns an empty string for a control with no error, so any
            // non-empty text counts as an error.
            bool isError = false;
            if (!m_errorProviderNode.GetError(m_textBoxSaveNodeInfo).Equals(string.Empty) ||
                !m_errorProviderEdge.GetError(m_textBoxSaveEdgeInfo).Equals(string.Empty) ||
                 !m_errorProviderInfo.GetError(m_textBoxStopStatisticsInfo).Equals(string.Empty))
            {
                isError = true;
            }
            // Without subscribers the event field is null, hence the check before raising.
            if (SomeValueChanged != null)
            {
                SomeValueChanged(this, new SomeValueChangedEventArgs(isError));
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取当前操作的网络分析实例
        /// </summary>
        public NetInstance NetInstance
        {
            // Returns the instance passed to InitializeParameter, or null before that call.
            get { return m_netInstance; }
        }
        #endregion
    }
}
