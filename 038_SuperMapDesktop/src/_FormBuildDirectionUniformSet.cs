/*
 * Small dialog that lets the user pick one node type (normal, source or sink) and hands the chosen
 * localized text back through NodeTypeString. On load it localizes the captions and fills the
 * combo box, and every selection change, including the initial one, copies the selected text into
 * the stored field.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 节点类型设置Form
    /// </summary>
    public partial class _FormBuildDirectionUniformSet : UIForm
    {
        /// <summary>
        /// Holds the selected item's display text, not an index or enum, so callers compare against
        /// the same localized strings.
        /// </summary>
        string m_nodeTypeString;

        public string NodeTypeString
        {
            get { return m_nodeTypeString; }
        }

        public _FormBuildDirectionUniformSet()
        {
            InitializeComponent();

            // Empty until the combo box is filled on load.
            m_nodeTypeString = string.Empty;
        }

        /// <summary>
        /// 载入控件时对控件进行一些初始化工作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Resources first, then the combo box; filling the combo sets the selection and so
            // fills NodeTypeString.
            InitializeResources();
            InitializeComboBoxNodeType();
        }

        /// <summary>
        /// 控件的多语言处理
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // 窗体标题栏
                this.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Advanced;

                // 节点类型Label
                this.m_labelNodeType.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_LabelNodeType;

                // 两个按钮
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化节点类型下拉框
        /// </summary>
        private void InitializeComboBoxNodeType()
        {
            try
            {
                // Clearing keeps the list at exactly three items if OnLoad runs more than once.
                this.m_comboBoxNodeType.Items.Clear();
                this.m_comboBoxNodeType.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NormalNode);
                this.m_comboBoxNodeType.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SourceNode);
                this.m_comboBoxNodeType.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SinkNode);
                // Selecting index 1 (the source node) after filling fires SelectedIndexChanged, so
                // NodeTypeString holds the source node text even if the user never touches the
                // box.
                this.m_comboBoxNodeType.SelectedIndex = 1;
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改下拉框，关联m_nodeTypeString
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxNodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including the programmatic one in
            // InitializeComboBoxNodeType.
            m_nodeTypeString = this.m_comboBoxNodeType.SelectedItem.ToString();
        }

    }
}
