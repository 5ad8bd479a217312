/*
 * Dialog that edits a NetInstance's path-finding parameters. On load it applies localized text,
 * copies HasLeastEdgeCount into the check box and lets the embedded ResultOutputSetting fill
 * itself from the instance. On OK it writes both back, and the button's designer DialogResult.OK
 * then closes the form.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 查找路径功能参数设置窗口
    /// </summary>
    internal partial class FormFindPathSetting : SuperMap.Desktop.UI.UIForm
    {
        #region 字段

        private NetInstance m_netInstance;

        #endregion

        #region 构造方法

        internal FormFindPathSetting(NetInstance netInstance)
        {
            InitializeComponent();
            this.m_netInstance = netInstance;
        }

        #endregion

        #region 事件处理

        private void FormFindPathSetting_Load(object sender, EventArgs e)
        {
            if (this.m_netInstance != null)
            {
                this.Text = this.m_netInstance.Name + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            }

            m_groupBoxResultSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultSetting;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            this.m_checkBoxSetting.Checked = this.m_netInstance.Parameter.HasLeastEdgeCount;
            this.m_checkBoxSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_HasLeastEdgeCount;

            // Subscribing before InitializeParameter means any SomeValueChanged raised while the
            // control loads already reaches the handler and sets the OK button.
            this.m_resultOutputSetting.SomeValueChanged += new ResultOutputSetting.SomeValueChangedHandler(m_resultOutputSetting_SomeValueChanged);
            this.m_resultOutputSetting.InitializeParameter(m_netInstance);
        }

        private void m_resultOutputSetting_SomeValueChanged(object sender, ResultOutputSetting.SomeValueChangedEventArgs e)
        {
            // OK stays disabled while the output settings report an error, so the save in the
            // click handler only runs on input the control accepts.
            this.m_buttonOK.Enabled = !e.IsError;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_resultOutputSetting.SaveParameter(m_netInstance);
            m_netInstance.Parameter.HasLeastEdgeCount = this.m_checkBoxSetting.Checked;
        }
        #endregion

    }
}
