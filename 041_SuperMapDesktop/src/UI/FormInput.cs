/*
 * Shows a modal prompt for one line of text. The ShowInputBox overloads fill in defaults and all
 * pass through to the seven-argument version. That version builds a form, sets the title, prompt,
 * initial text, button captions, icon and password masking, shows the form modally and returns the
 * text only when the result is OK. The OK button stays disabled while the box is empty. Its click
 * handler sets the OK result only for non-empty text or for a visible, ticked auto-skip box.
 * Callers using an instance directly must set ShowSkipCheckBox before the form is shown, because
 * the load handler checks that box's visibility only once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal partial class FormInput : UIForm
	{
		public FormInput()
		{
			InitializeComponent();

            this.Icon = Properties.ControlsResources.Icon_Logo;

            // The auto-skip caption and both button captions are replaced with resource strings
            // here; ShowInputBox may overwrite the button captions again afterwards.
            m_checkBoxAutoSkip.Text = Properties.ControlsResources.String_AutoSkipMessage;
            m_ButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_ButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.ShowInTaskbar = false;
            this.CenterToScreen();

            // Load runs when the form is first shown, so it sees any properties the caller set
            // after construction.
            this.Load += new EventHandler(FormInput_Load);
		}

        /// <summary>
        /// 显示输入窗口
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>     
        /// <returns>返回输入内容字符串</returns>
        public static string ShowInputBox(string title, string label)
        {
            return ShowInputBox(title, label, false);
        }

        /// <summary>
        /// 显示输入窗口
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>
        /// <param name="isPassword">是否是密码</param>
        /// <returns>返回输入内容字符串</returns>
        public static string ShowInputBox(string title, string label, bool isPassword)
        {
            // Starts from an empty text box, localized OK and Cancel captions and no window icon.
            return ShowInputBox(title, label, string.Empty, SuperMap.Desktop.Properties.Resources.String_Button_OK, SuperMap.Desktop.Properties.Resources.String_Button_Cancel, false, isPassword);

        }

        /// <summary>
        /// 显示输入窗口
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>
        /// <param name="inputInformation">输入内容</param>
        /// <returns>返回输入内容字符串</returns>
        public static string ShowInputBox(string title, string label, string inputInformation)
        {
            return ShowInputBox(title, label, inputInformation, false);
        }

        /// <summary>
        /// 显示输入窗口
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>
        /// <param name="inputInformation">输入内容</param>
        /// <param name="isPassword">是否是密码</param>
        /// <returns>返回输入内容字符串</returns>
        public static string ShowInputBox(string title, string label, string inputInformation, bool isPassword)
        {
            return ShowInputBox(title, label, inputInformation, SuperMap.Desktop.Properties.Resources.String_Button_OK, SuperMap.Desktop.Properties.Resources.String_Button_Cancel, false, isPassword);
        }

        /// <summary>
        /// 显示输入窗口
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>
        /// <param name="inputInformation">输入内容</param>
        /// <param name="okButtonText">确定按钮上的文本</param>
        /// <param name="cancelButtontext">取消按钮上的文本</param>
        /// <param name="showIcon">是否显示窗口左上角的图标</param>
        /// <returns>返回输入内容字符串</returns>
        public static string ShowInputBox(string title, string label, string inputInformation, string okButtonText, string cancelButtontext, bool showIcon)
        {
            return ShowInputBox(title, label, inputInformation, okButtonText, cancelButtontext, showIcon, false);
        }

        /// <summary>
		/// 显示输入窗口
		/// </summary>
		/// <param name="title">窗口标题</param>
        /// <param name="label">提示信息</param>
		/// <param name="inputInformation">输入内容</param>
        /// <param name="okButtonText">确定按钮上的文本</param>
        /// <param name="cancelButtontext">取消按钮上的文本</param>
        /// <param name="showIcon">是否显示窗口左上角的图标</param>
        /// <param name="isPassword">是否是密码</param>
        /// <returns>返回输入内容字符串</returns>
		public static string ShowInputBox(string title, string label, string inputInformation, string okButtonText, string cancelButtontext, bool showIcon,bool isPassword)
		{
			// Stays null unless the dialog closes with OK, so a null result tells the caller that
			// input was cancelled or that showing the form failed.
			string inputParameter = null;
			try
			{
				FormInput formInput = new FormInput();
				formInput.Text = title;
				formInput.m_Label.Text = label;
				formInput.m_TextBox.Text = inputInformation;
                // Masking is only switched on here; false keeps the plain-text default of the text
                // box.
                if (isPassword)
                {
                    formInput.m_TextBox.UseSystemPasswordChar = true;
                }
				formInput.m_ButtonOK.Text = okButtonText;
				formInput.m_ButtonCancel.Text = cancelButtontext;
				formInput.ShowIcon = showIcon;

				// ShowDialog blocks until the form closes; Enter and Escape map to the OK and
				// Cancel buttons through AcceptButton and CancelButton in InitializeComponent.
				if (formInput.ShowDialog() == DialogResult.OK)
				{
					inputParameter = formInput.m_TextBox.Text;

					// Turns a null text into an empty string, so an OK result never returns null.
					if (inputParameter == null)
					{
						inputParameter = string.Empty;
					}
				}
			}
			catch
			{ }
			return inputParameter;
		}

        /// <summary>
        /// 设置Label显示
        /// </summary>
        public string LabelMessage
        {
            set { m_Label.Text = value; }
        }

        /// <summary>
        /// 获取输入内容
        /// </summary>
        public string Information
        {
            get { return m_TextBox.Text; }
        }

        /// <summary>
        /// 输入框内容显示是否为密码
        /// </summary>
        public bool IsPassword
        {
            set
            {
                // Setting false does nothing, so masking cannot be turned off through this
                // property.
                if (value)
                {
                    m_TextBox.UseSystemPasswordChar = true;
                }
            }
        }

        /// <summary>
        /// 获取自动跳过的值
        /// </summary>
        public bool AutoSkip
        {
            get
            {
                // True only if the user ticked the box; while the box is hidden the user cannot
                // tick it.
                return m_checkBoxAutoSkip.Checked;
            }
        }

        /// <summary>
        /// 设置是否显示自动跳过的值
        /// </summary>
        public bool ShowSkipCheckBox
        {
            set
            {
                // Must be set before the form loads, because FormInput_Load wires the
                // CheckedChanged handler only if the box is visible at that moment.
                m_checkBoxAutoSkip.Visible = value;
            }
        }

         /// <summary>
        /// form载入触发时间
        /// </summary>
		private void FormInput_Load(object sender, EventArgs e)
		{
            // Without this handler, ticking the box would neither lock the text box nor enable OK
            // for empty input.
            if (m_checkBoxAutoSkip.Visible)
            {
                m_checkBoxAutoSkip.CheckedChanged += new EventHandler(m_checkBoxAutoSkip_CheckedChanged);
            }
            // Sets the initial OK state from the text already present; for example, the empty text
            // that ShowInputBox(title, label) starts with leaves OK disabled.
            CheckButtonEnabled();
        }

        /// <summary>
        /// 根据是否自动跳过的选择值，设置输入框显示状态
        /// </summary>
        private void m_checkBoxAutoSkip_CheckedChanged(object sender, EventArgs e)
        {
            // While auto-skip is ticked, the text box is locked and OK is enabled even with empty
            // text; unticking re-enables OK only if text is present.
            m_TextBox.Enabled = !m_checkBoxAutoSkip.Checked;
            m_ButtonOK.Enabled = m_checkBoxAutoSkip.Checked || !string.IsNullOrEmpty(m_TextBox.Text);
        }

        /// <summary>
        /// 点击ok按钮
        /// </summary>
        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            // Auto-skip accepts the dialog with the text cleared, so Information and ShowInputBox
            // both yield an empty string.
            if (m_checkBoxAutoSkip.Visible && m_checkBoxAutoSkip.Checked)
            {
                m_TextBox.Text = string.Empty;
                this.DialogResult = DialogResult.OK;
                return;
            }

            // Empty text leaves DialogResult unset, so this click does not close the dialog.
            if (m_TextBox.Text.Length > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel, which makes ShowInputBox return null.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 根据输入框的内容，设置确定按钮的可用状态
        /// </summary>
        private void CheckButtonEnabled()
        {
            // Keeps OK disabled while the box is empty; it runs on load and on every text change.
            if (m_TextBox.Text == String.Empty || m_TextBox.Text == null)
            {
                m_ButtonOK.Enabled = false;
            }
            else
            {
                m_ButtonOK.Enabled = true;
            }
        }

        private void m_TextBox_TextChanged(object sender, EventArgs e)
        {
            // Ignores the auto-skip box; while that box is ticked the text box is disabled, so the
            // user cannot type.
            CheckButtonEnabled();
        }
        
    }
}
