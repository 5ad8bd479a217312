/*
 * Dialog that asks for a password twice and enables OK only while both boxes hold the same text.
 * When they differ, an error icon is shown beside the confirmation box. Callers set or read the
 * Password property and check DialogResult, which the OK and Cancel buttons set.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class FormPassword: UI.UIForm
    {
        /// <summary>
        /// Created in InitializeResources rather than in the designer code, so it is not part of
        /// the components container that Dispose cleans up.
        /// </summary>
        private ErrorProvider m_errorProviderPassward;
        public FormPassword()
        {
            InitializeComponent();
            InitializeResources();
        }

        #region 属性
        /// <summary>
        /// The setter fills both boxes so that a preset password starts out confirmed. After the
        /// first assignment the boxes briefly differ and the handlers disable OK; the second
        /// assignment makes them match again.
        /// </summary>
        public string Password
        {
            get
            {
                return this.m_textBoxPassword.Text;
            }
            set
            {
                this.m_textBoxPassword.Text = value;
                this.m_textBoxConfirm.Text = value;
            }
        }

        #endregion

        void InitializeResources()
        {
            this.Text = ProcessingResources.String_Password_Title;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_labelPassword.Text = ProcessingResources.String_CacheBuilder3D_Password;
            this.m_labelConfirm.Text = ProcessingResources.String_CacheBuilder3D_Confirm;
            // Both boxes start empty and so match, which means an empty password passes the check.
            this.m_textBoxConfirm.Text = string.Empty;
            this.m_textBoxPassword.Text = string.Empty;
            m_errorProviderPassward = new ErrorProvider();
            m_errorProviderPassward.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }

        private void FromPassword_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }

        /// <summary>
        /// Runs the same comparison as the confirmation box's handler, because typing in either box
        /// can make the two match or differ. The error is always attached to the confirmation box.
        /// </summary>
        private void m_textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPassword.Text != this.m_textBoxConfirm.Text)
                {
                    // Clearing first leaves at most one error icon on the form.
                    m_errorProviderPassward.Clear();
                    m_errorProviderPassward.SetIconAlignment(this.m_textBoxConfirm, ErrorIconAlignment.MiddleLeft);
                    m_errorProviderPassward.SetError(this.m_textBoxConfirm, ProcessingResources.String_PasseorfUnconfirm);
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    m_errorProviderPassward.Clear();
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same check as the password box's handler, except that exceptions here are silently
        /// ignored rather than logged.
        /// </summary>
        private void m_textBoxConfirm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPassword.Text != this.m_textBoxConfirm.Text)
                {
                    m_errorProviderPassward.Clear();
                    m_errorProviderPassward.SetIconAlignment(this.m_textBoxConfirm, ErrorIconAlignment.MiddleLeft);
                    m_errorProviderPassward.SetError(this.m_textBoxConfirm, ProcessingResources.String_PasseorfUnconfirm);
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    m_errorProviderPassward.Clear();
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog; the caller then reads
            // Password.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
