/*
 * A dialog that asks for a new layout name. Each change to the text is validated: an empty name,
 * or one rejected by _Toolkit.IsLawName, shows an error icon and disables OK. OK then asks the
 * layout toolkit for an available name. The dialog closes with DialogResult.OK only when that name
 * equals the typed one; otherwise it shows an error message and stays open. Callers read the
 * result through LayoutName.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层中重命名布局的窗体
    /// </summary>
    internal partial class _FormRenameLayout : SuperMap.Desktop.UI.UIForm
    {
        #region 内部变量

        private Layouts m_layouts;

        private ErrorProvider m_errorProvider;

        #endregion

        #region 构造函数
        public _FormRenameLayout()
        {
            InitializeComponent();
            // This handler is added after InitializeComponent subscribes _FormSaveAsLayout_Load,
            // so on Load the text is selected first and the localized strings are set second.
            this.Load += new System.EventHandler(this._FormRenameLayout_Load);
             
            this.m_errorProvider = new ErrorProvider();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 地图窗口修改的图层名称
        /// </summary>
        public string LayoutName
        {
            get
            {
                return this.m_textBoxLayoutName.Text;
            }

            set
            {
                try
                {
                    // Setting the text raises TextChanged when the value differs, so an assigned
                    // name is validated at once.
                    this.m_textBoxLayoutName.Text = value;
                }
                catch
                {
                }
            }
        }

        public Layouts Layouts
        {
            get
            {
                return this.m_layouts;
            }
            set
            {
                try
                {
                    this.m_layouts = value;
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 方法

        private void _FormRenameLayout_Load(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutRename);
                ProcessUIString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutRename);
            }
        }

        #region 处理UI多语言
        private void ProcessUIString()
        {
            try
            {
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                this.m_buttonCertain.Text = Properties.Resources.String_Button_OK;
                this.m_labelLayoutName.Text = LayoutViewResources.String_FormRenameLayout_LabelLayoutName;
                this.Text = LayoutViewResources.String_FormRenameLayout_FormText;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        #endregion

        #region 确定按钮

        private void m_buttonCertain_Click(object sender, EventArgs e)
        {
            // Starts from None so the dialog stays open on a rejected name; assigning OK below
            // closes a modally shown form.
            this.DialogResult = DialogResult.None;
            string newLayoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(this.m_textBoxLayoutName.Text, false);
            // If the toolkit returns the typed text unchanged, the name is accepted; any other
            // result means the typed name cannot be used, and the message below names it.
            if (newLayoutName.Equals(this.m_textBoxLayoutName.Text))
            {
                this.DialogResult = DialogResult.OK;
                    return;
                
            }
                string message = string.Format(LayoutViewResources.String_SaveAsLayout_ExistName, this.m_textBoxLayoutName.Text);
                MessageBox.Show(message, CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           

        #endregion

        #region 取消按钮
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {           
            // The Cancel button also carries DialogResult.Cancel and is the form's CancelButton,
            // so both Escape and a click close the dialog with Cancel.
            this.Close();
        }
        #endregion

        private void _FormSaveAsLayout_Load(object sender, EventArgs e)
        {
            // Selecting the whole text lets a new name replace the preset one as soon as the user
            // types.
            this.m_textBoxLayoutName.SelectAll();
        }

        private void m_textBoxLayoutName_TextChanged(object sender, EventArgs e)
        {
            // Any exception during validation is swallowed, leaving the error icon and OK button
            // as they were.
            try
            {
                string strLayoutName = this.m_textBoxLayoutName.Text;

                // For example, deleting every character shows the empty-name error and disables OK
                // until text is typed again.
                if (strLayoutName.Length == 0)
                {
                    this.m_errorProvider.SetError(m_textBoxLayoutName, LayoutViewResources.String_SaveAsLayout_EmptyName);
                    this.m_errorProvider.SetIconAlignment(m_textBoxLayoutName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                    this.m_buttonCertain.Enabled = false;
                    return;
                }
                else
                {
                    // 检查是否存在无效的数据源名
                    if (!_Toolkit.IsLawName(strLayoutName, false))
                    {
                        this.m_errorProvider.SetError(m_textBoxLayoutName, LayoutViewResources.String_SaveAsLayout_ErrorName);
                        this.m_errorProvider.SetIconAlignment(m_textBoxLayoutName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        this.m_buttonCertain.Enabled = false;
                        return;
                    }
                    else
                    {
                            // A valid name clears any earlier error icon and enables OK again.
                            this.m_errorProvider.Clear();
                            this.m_buttonCertain.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

    }
}
