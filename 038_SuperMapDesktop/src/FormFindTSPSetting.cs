using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Settings of a travelling-salesman path instance (opened by _AnalystParameter's settings button): the result
    /// output and whether the last stop is the end of the path.
    /// </summary>
    internal class FormFindTSPSetting : SuperMap.Desktop.UI.UIForm
    {
        protected readonly NetInstance m_netInstance;
        private readonly SuperMap.Desktop.UI.UIButton m_buttonOK = new SuperMap.Desktop.UI.UIButton();
        private readonly SuperMap.Desktop.UI.UIButton m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
        protected readonly SuperMap.Desktop.UI.UICheckBox m_checkBoxSetting = new SuperMap.Desktop.UI.UICheckBox();
        private readonly ResultOutputSetting m_resultOutputSetting = new ResultOutputSetting();
        private readonly SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();

        internal FormFindTSPSetting(NetInstance netInstance)
        {
            this.m_netInstance = netInstance;
            this.m_resultOutputSetting.Location = new Point(-3, 13);
            this.m_resultOutputSetting.Size = new Size(376, 117);
            this.m_checkBoxSetting.AutoSize = true;
            this.m_checkBoxSetting.Location = new Point(7, 130);
            this.m_groupBoxResultSetting.Location = new Point(9, 10);
            this.m_groupBoxResultSetting.Size = new Size(373, 160);
            this.m_groupBoxResultSetting.Controls.Add(this.m_resultOutputSetting);
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxSetting);
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonOK.Location = new Point(226, 179);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.Click += this.m_buttonOK_Click;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(307, 179);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.ClientSize = new Size(394, 210);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.Load += this.FormFindTSPSetting_Load;
        }

        /// <summary>
        /// The instance's own choice that the check box shows and sets.
        /// </summary>
        protected virtual bool Setting
        {
            get { return this.m_netInstance.Parameter.IsEndNodeAssigned; }
            set { this.m_netInstance.Parameter.IsEndNodeAssigned = value; }
        }

        protected virtual string SettingText
        {
            get { return SuperMap.Desktop.Properties.NetworkAnalystResources.String_IsEndNodeAssigned_True; }
        }

        private void FormFindTSPSetting_Load(object sender, EventArgs e)
        {
            this.Text = this.m_netInstance.Name + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            this.m_groupBoxResultSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultSetting;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_checkBoxSetting.Checked = this.Setting;
            this.m_checkBoxSetting.Text = this.SettingText;
            this.m_resultOutputSetting.SomeValueChanged += this.m_resultOutputSetting_SomeValueChanged;
            this.m_resultOutputSetting.InitializeParameter(this.m_netInstance);
        }

        private void m_resultOutputSetting_SomeValueChanged(object sender, ResultOutputSetting.SomeValueChangedEventArgs e)
        {
            this.m_buttonOK.Enabled = !e.IsError;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_resultOutputSetting.SaveParameter(this.m_netInstance);
            this.Setting = this.m_checkBoxSetting.Checked;
        }
    }
}
