/*
 * Dialog that asks for a layout name and accepts it only when the name is non-empty, passes
 * _Toolkit.IsLawName and does not clash with an existing layout. Every text change is validated,
 * and the OK button is enabled only for a non-empty name that passes IsLawName. The OK click then
 * asks GetAvailableLayoutName whether the name is taken, and keeps the dialog open on a clash. The
 * public properties carry the name, the title suffix, the Layouts object and the new-window flag
 * in and out of the dialog.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _FormSaveAsLayout : SuperMap.Desktop.UI.UIForm
    {
        public _FormSaveAsLayout()
        {
            // InitializeComponent must run first, because the title set next overrides the
            // designer's placeholder text.
            InitializeComponent();
            this.m_bNewWindow = false;
            this.m_strFormTitle = string.Empty;
            this.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Form_SaveAsLayout;
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
        }

        #region 定义变量
        /// <summary>
        /// Shows the reason beside the text box whenever TextChanged rejects the name.
        /// </summary>
        System.Windows.Forms.ErrorProvider m_errorProvider = null; 
        private SuperMap.Desktop.UI.UILabel m_labelLayoutName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLayoutName;
        private SuperMap.Desktop.UI.UIButton m_buttonCertain;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// 为检查布局名称而定义的变量
        /// </summary>
        private SuperMap.Data.Layouts m_layouts = null;
        /// <summary>
        /// 是否为新窗口
        /// </summary>
        private bool m_bNewWindow = false;

        /// <summary>
        /// "布局"和"布局窗口"两个字符串
        /// </summary>
        private string m_strFormTitle = string.Empty; 
        #endregion

        /// <summary>
        /// "布局"和"布局窗口"两个字符串
        /// </summary>
        public string FormTitle
        {
            get
            {
                return m_strFormTitle;
            }
            set
            {
                m_strFormTitle = value;
            }
        }

        private void m_buttonCertain_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is reset first so the form stays open unless a later step sets OK.
                // The designer gives this button no DialogResult of its own.
                this.DialogResult = DialogResult.None;

                // This comparison ignores case: a name that no longer ends with FormTitle clears
                // the new-window flag, so IsNewWindow reads false afterwards. A name that still
                // ends with it keeps the flag as it was set.
                if (!this.m_textBoxLayoutName.Text.ToLower().EndsWith(this.m_strFormTitle.ToLower()))
                {
                    this.m_bNewWindow = false;
                }

                // GetAvailableLayoutName is compared against the typed text, and only an identical
                // result counts as free. When the name is free, the dialog closes with OK. When it
                // is taken, a different string comes back, the comparison fails, and the error box
                // names the clash while the dialog stays open.
                string strAvailableName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(this.m_textBoxLayoutName.Text, true);
                if (strAvailableName.Equals(this.m_textBoxLayoutName.Text))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    string strInfo = String.Format(SuperMap.Desktop.Properties.LayoutViewResources.String_SaveAsLayout_ExistName, this.m_textBoxLayoutName.Text);
                    MessageBox.Show(strInfo, SuperMap.Desktop.Properties.CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so Close ends the dialog with that
        /// result.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 另存布局的“Layouts对象”
        /// </summary>
        public SuperMap.Data.Layouts Layouts
        {
            // The value is only stored and returned; the name check in the OK handler uses
            // GetAvailableLayoutName, not this collection.
            get
            {
                return m_layouts;
            }
            set
            {
                try
                {
                    m_layouts = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 布局名称
        /// </summary>
        public string LayoutName
        {
            get
            {
                // This text is the dialog's result after OK. Setting it before Load lets SelectAll
                // mark the whole preset name.
                return this.m_textBoxLayoutName.Text;
            }
            set
            {
                try
                {
                    this.m_textBoxLayoutName.Text = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 是否是新窗口.
        /// </summary>
        public bool IsNewWindow
        {
            get
            {
                return this.m_bNewWindow;
            }
            set
            {
                // The title switches between the save and save-as resource strings. The
                // constructor starts with the save-as title to match the flag's default of false.
                m_bNewWindow = value;
                // 根据是否为新窗口设置标题
                if (m_bNewWindow)
                {
                    this.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Form_SaveLayout;
                }
                else
                {
                    this.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Form_SaveAsLayout;
                }
            }
        }

        private void _FormSaveAsLayout_Load(object sender, EventArgs e)
        {
            // Load replaces the designer's placeholder texts with resource strings, then selects
            // all the text so typing overwrites the preset name.
            ProcessUIString();
            this.m_textBoxLayoutName.SelectAll();
        }

        /// <summary>
        /// 处理窗口上字符串显示
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.m_labelLayoutName.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_FormSaveAsLayout_LabelLayoutName;
                this.m_buttonCertain.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxLayoutName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxLayoutName.Text;
                // An empty name and an illegal name both set an error beside the text box and
                // disable OK. Only a legal name clears the error and re-enables the button.
                if (name.Length == 0)
                {
                    this.m_errorProvider.SetError(this.m_textBoxLayoutName, SuperMap.Desktop.Properties.LayoutViewResources.String_SaveAsLayout_EmptyName);
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxLayoutName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonCertain.Enabled = false;
                }
                else
                {
                    // IsLawName is called with false as its second argument. A rejected name shows
                    // a message different from the empty-name one.
                    if (!SuperMap.Desktop._Toolkit.IsLawName(name, false))
                    {
                        this.m_errorProvider.SetError(this.m_textBoxLayoutName, SuperMap.Desktop.Properties.LayoutViewResources.String_SaveAsLayout_ErrorName);
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxLayoutName, ErrorIconAlignment.MiddleLeft);
                        this.m_buttonCertain.Enabled = false;
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                        this.m_buttonCertain.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

    }
}
