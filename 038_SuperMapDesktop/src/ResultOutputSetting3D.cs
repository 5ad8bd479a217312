/*
 * Edits how the result of a 3D network analysis is saved: whether node, edge and stop-info
 * datasets are written and under which names, plus a path-guide flag. InitializeParameter copies
 * these values from a NetInstance3D into the checkboxes and text boxes, and SaveParameter writes
 * them back. Each name edit is checked against the datasource and against the other two boxes, and
 * the result is shown through one ErrorProvider per box. ButtonOKEnable then reports through
 * SomeValueChanged whether any box still holds an error. Call HideStopStatisticsInfo before
 * InitializeParameter and SaveParameter, because both read or write the stop-info fields only
 * while that checkbox is visible.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 路径查询操作参数设置用户控件。
    /// </summary>
    partial class ResultOutputSetting3D : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Datasource of the network layer's dataset. It stays null until InitializeParameter gets
        /// a non-null instance, and while it is null the TextChanged handlers skip validation but
        /// still raise SomeValueChanged.
        /// </summary>
        private Datasource m_datasource;

        /// <summary>
        /// Returns the instance last passed to InitializeParameter, which may be null.
        /// </summary>
        public NetInstance3D NetInstance
        {
            get { return m_netInstance; }
        }

        /// <summary>
        /// Each text box has its own provider, so calling Clear for one box removes only that box's
        /// error.
        /// </summary>
        private ErrorProvider m_errorProviderNode;

        private ErrorProvider m_errorProviderEdge;

        private ErrorProvider m_errorProviderInfo;

        private NetInstance3D m_netInstance;

        /// <summary>
        /// 初始化 ResultOutputSetting3D 类的新实例
        /// </summary>
        public ResultOutputSetting3D()
        {
            InitializeComponent();
            m_errorProviderNode = new ErrorProvider();
            m_errorProviderEdge = new ErrorProvider();
            m_errorProviderInfo = new ErrorProvider();
            m_datasource = null;

            this.m_checkBoxSaveNodeInfo.Text = NetworkAnalystResources.String_Control_SaveNodeInfo;
            this.m_checkBoxSaveEdgeInfo.Text = NetworkAnalystResources.String_Control_SaveEdgeInfo;
            this.m_checkBoxStopStatisticsInfo.Text = NetworkAnalystResources.String_Control_StopInfo;
            this.m_checkBoxOpenPathGuide.Text = NetworkAnalystResources.String_OpenPathGuide;
        }

        /// <summary>
        /// 隐藏多资源点信息
        /// </summary>
        public void HideStopStatisticsInfo()
        {
            // Hides both the checkbox and its text box. The hidden text box keeps its Text, so the
            // node and edge handlers still compare against it.
            this.m_checkBoxStopStatisticsInfo.Visible = false;
            this.m_textBoxStopStatisticsInfo.Visible = false;
        }

        /// <summary>
        /// 隐藏路径引导图CheckBox
        /// </summary>
        public void HidePathGuideCheckBox()
        {
            this.m_checkBoxOpenPathGuide.Visible = false;
        }

        /// <summary>
        /// 设置自定义事件委托所需要的参数类
        /// </summary>
        internal class SomeValueChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Carries whether any of the three name boxes currently shows an error.
            /// </summary>
            public SomeValueChangedEventArgs(bool isError)
            {
                this.m_isError = isError;
            }
            private bool m_isError;
            public bool IsError
            {
                get { return m_isError; }
                set { m_isError = value; }
            }
        }
        /// <summary>
        /// 自定义事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void SomeValueChangedHandler(Object sender, SomeValueChangedEventArgs e);
        /// <summary>
        /// 自定义事件委托
        /// </summary>
        internal event SomeValueChangedHandler SomeValueChanged;

        /// <summary>
        /// 初始化参数
        /// </summary>
        public void InitializeParameter(NetInstance3D netInstance)
        {
            m_netInstance = netInstance;
            if (m_netInstance != null)
            {
                // The datasource must be set before the text boxes are filled below, because each
                // Text assignment fires its TextChanged handler, which validates only when
                // m_datasource is not null.
                this.m_datasource = NetworkAnalystHelper.GetDataset(m_netInstance.NetLayer.Layer).Datasource;

                this.m_checkBoxSaveNodeInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveNodeDataset;
                // Uses a stored name if there is one, otherwise a default built from the instance
                // name. For example, an instance named "Net" with an empty NodeDtName gives
                // "Net_NodeDT". That candidate then goes through GetAvailableDatasetName before it
                // is shown.
                string strNodeDTName = m_netInstance.Name + "_NodeDT";
                if (!m_netInstance.AnalystResultOutput.NodeDtName.Equals(string.Empty))
                {
                    strNodeDTName = m_netInstance.AnalystResultOutput.NodeDtName;
                }
                this.m_textBoxSaveNodeInfo.Text = this.m_datasource.Datasets.GetAvailableDatasetName(strNodeDTName);
                
                this.m_checkBoxSaveEdgeInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveEdgeDataset;
                string strEdgeDTName = m_netInstance.Name + "_EdgeDT";
                if (!m_netInstance.AnalystResultOutput.EdgeDtName.Equals(string.Empty))
                {
                    strEdgeDTName = m_netInstance.AnalystResultOutput.EdgeDtName;
                }
                this.m_textBoxSaveEdgeInfo.Text = this.m_datasource.Datasets.GetAvailableDatasetName(strEdgeDTName);

                // The stop-info fields are loaded only when the checkbox is visible, so after
                // HideStopStatisticsInfo its box keeps its designer defaults.
                if (this.m_checkBoxStopStatisticsInfo.Visible)
                {
                    this.m_checkBoxStopStatisticsInfo.Checked = m_netInstance.AnalystResultOutput.NeedSaveStopInfoDataset;
                    string strStopDTName = m_netInstance.Name + "_StopInfoDT";
                    if (!m_netInstance.AnalystResultOutput.StopInfoDtName.Equals(string.Empty))
                    {
                        strStopDTName = m_netInstance.AnalystResultOutput.StopInfoDtName;
                    }
                    this.m_textBoxStopStatisticsInfo.Text = this.m_datasource.Datasets.GetAvailableDatasetName(strStopDTName);

                }
                // The path-guide flag lives on Parameter, not on AnalystResultOutput.
                this.m_checkBoxOpenPathGuide.Checked = m_netInstance.Parameter.IsOpenpathGuide;

            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter(NetInstance3D netInstance)
        {
            if (netInstance != null)
            {
                // All three names are blanked first. While the stop-info checkbox is hidden,
                // StopInfoDtName stays empty, so the next InitializeParameter falls back to the
                // "_StopInfoDT" default.
                netInstance.AnalystResultOutput.NodeDtName = "";
                netInstance.AnalystResultOutput.EdgeDtName = "";
                netInstance.AnalystResultOutput.StopInfoDtName = "";

                // Names are copied as typed, even when the box shows an error or is disabled.
                // Preventing an invalid save is left to whoever handles SomeValueChanged.
                netInstance.AnalystResultOutput.NodeDtName = this.m_textBoxSaveNodeInfo.Text;
                netInstance.AnalystResultOutput.NeedSaveNodeDataset = this.m_checkBoxSaveNodeInfo.Checked;

                netInstance.AnalystResultOutput.EdgeDtName = this.m_textBoxSaveEdgeInfo.Text;
                netInstance.AnalystResultOutput.NeedSaveEdgeDataset = this.m_checkBoxSaveEdgeInfo.Checked;

                if (this.m_checkBoxStopStatisticsInfo.Visible)
                {
                    netInstance.AnalystResultOutput.StopInfoDtName = this.m_textBoxStopStatisticsInfo.Text;
                    netInstance.AnalystResultOutput.NeedSaveStopInfoDataset = this.m_checkBoxStopStatisticsInfo.Checked;
                }
                netInstance.Parameter.IsOpenpathGuide = this.m_checkBoxOpenPathGuide.Checked;
            }

        }

        /// <summary>
        /// 保存转弯结点的数据集的CheckBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxSaveNodeInfo_CheckedChanged(object sender, EventArgs e)
        {
            // The name box is editable only while its checkbox is checked. Disabling it does not
            // clear its error, so ButtonOKEnable still counts that error.
            this.m_textBoxSaveNodeInfo.Enabled = this.m_checkBoxSaveNodeInfo.Checked;
        }
        /// <summary>
        /// 保存转弯边的数据集的CheckBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxSaveEdgeInfo_CheckedChanged(object sender, EventArgs e)
        {
            this.m_textBoxSaveEdgeInfo.Enabled = this.m_checkBoxSaveEdgeInfo.Checked;
        }
        /// <summary>
        /// 保存多资源点的数据集的CheckBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxStopStatisticsInfo_CheckedChanged(object sender, EventArgs e)
        {
            this.m_textBoxStopStatisticsInfo.Enabled = this.m_checkBoxStopStatisticsInfo.Checked;
        }
        /// <summary>
        /// 转弯结点数据集名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSaveNodeInfo_TextChanged(object sender, EventArgs e)
        {
            // Names are compared case-sensitively with Equals.
            string nodeText = this.m_textBoxSaveNodeInfo.Text;

            //由于数据集名会自动转成小写 所以这里比较不需要ignorecase
            if (m_datasource != null)
            {
                // A name is rejected when the datasource reports it unavailable or when it equals
                // either of the other two boxes. The edge box is then re-checked as well, while
                // the stop box keeps whatever state its last edit left.
                if (!m_datasource.Datasets.IsAvailableDatasetName(nodeText) ||
                    nodeText.Equals(this.m_textBoxSaveEdgeInfo.Text) ||
                    nodeText.Equals(this.m_textBoxStopStatisticsInfo.Text))
                {
                    m_errorProviderNode.SetError(this.m_textBoxSaveNodeInfo, NetworkAnalystResources.String_ErrorDatasetName);
                    m_errorProviderNode.SetIconAlignment(this.m_textBoxSaveNodeInfo, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderNode.Clear();
                }
            }
            // Re-runs the edge check so its duplicate test sees the new node name. That handler
            // ends by calling ButtonOKEnable, so this handler does not call it directly.
            m_textBoxSaveEdgeInfo_TextChanged(this.m_textBoxSaveEdgeInfo, e);
        }
        /// <summary>
        /// 转弯边数据集名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSaveEdgeInfo_TextChanged(object sender, EventArgs e)
        {
            string edgeText = this.m_textBoxSaveEdgeInfo.Text;

            //由于数据集名会自动转成小写 所以这里比较不需要ignorecase
            if (m_datasource != null)
            {
                // The same three-way rule as for the node box: the name must be available in the
                // datasource and must differ from the node and stop names.
                if (!m_datasource.Datasets.IsAvailableDatasetName(edgeText) ||
                    edgeText.Equals(this.m_textBoxSaveNodeInfo.Text) ||
                    edgeText.Equals(this.m_textBoxStopStatisticsInfo.Text))
                {
                    m_errorProviderEdge.SetError(this.m_textBoxSaveEdgeInfo, NetworkAnalystResources.String_ErrorDatasetName);
                    m_errorProviderEdge.SetIconAlignment(this.m_textBoxSaveEdgeInfo, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderEdge.Clear();
                }
            }
             
            // Raised after every edge edit, and also after each node edit through the chained
            // call.
            ButtonOKEnable();

        }
        /// <summary>
        /// 转弯资源点数据集名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxStopStatisticsInfo_TextChanged(object sender, EventArgs e)
        {
            string stopText = this.m_textBoxStopStatisticsInfo.Text;

            //由于数据集名会自动转成小写 所以这里比较不需要ignorecase
            if (m_datasource != null)
            {
                // Checks the stop name against the datasource and against the node and edge boxes,
                // but it does not re-check those boxes afterwards.
                if (!m_datasource.Datasets.IsAvailableDatasetName(stopText) ||
                    stopText.Equals(this.m_textBoxSaveNodeInfo.Text) ||
                    stopText.Equals(this.m_textBoxSaveEdgeInfo.Text))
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
        /// 处理OK按钮的可用性
        /// </summary>
        private void ButtonOKEnable()
        {
            // GetError returns an empty string for a box with no error. So bIserror is true as
            // soon as any of the three providers holds a message for its box. For example, a clear
            // node box, an erroneous edge box and a clear stop box give true.
            bool bIserror = false;
            if (!m_errorProviderNode.GetError(this.m_textBoxSaveNodeInfo).Equals(string.Empty) ||
                !m_errorProviderEdge.GetError(this.m_textBoxSaveEdgeInfo).Equals(string.Empty) ||
                !m_errorProviderInfo.GetError(this.m_textBoxStopStatisticsInfo).Equals(string.Empty))
            {
                bIserror = true;
            }
            // The event is raised only when there are subscribers.
            if ((this.SomeValueChanged) != null)
            {
                this.SomeValueChanged(this, new SomeValueChangedEventArgs(bIserror));
            }
        }
    }
}
