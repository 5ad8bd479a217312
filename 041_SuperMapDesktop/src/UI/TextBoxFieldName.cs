/*
 * A text box that checks each edit against the field-naming rules and shows an error icon beside
 * itself while the text is invalid. When focus leaves with an error still shown, it falls back to
 * the last valid name. TextChanged validates the text and remembers valid non-empty names.
 * Validated either keeps the current text or restores the remembered one. EnabledChanged rechecks
 * the text on enable and clears the error on disable. Results are reported through
 * TextBoxDataValidate, which sets the ErrorProvider message and the IsError flag together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using static SuperMap.Desktop.CommonToolkit;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 字段名的 TextBox
    /// </summary>
    internal class TextBoxFieldName : UITextBox
    {
        #region 构造函数
        // 上一个合法的字段名
        private string m_preAvailableName;
        private ErrorProvider m_errorProvider;
        // 标识FieldNameComboItem中TextBox是否为错误状态
        private bool m_isError;
        /// <summary>
        /// Created on first use, so a box that never shows an error never allocates a provider.
        /// </summary>
        private ErrorProvider ErrorProvider
        {
            get
            {
                if (m_errorProvider == null)
                {
                    m_errorProvider = new ErrorProvider();
                }

                return m_errorProvider;
            }
            // Assigning a provider recomputes the error flag from the message that provider
            // already holds for this box; assigning null resets the flag.
            set
            {
                m_errorProvider = value;
                if (m_errorProvider != null)
                {
                    string error = ErrorProvider.GetError(this);
                    if (string.IsNullOrEmpty(error))
                    {
                        m_isError = false;
                    }
                    else
                    {
                        m_isError = true;
                    }
                }
                else
                {
                    m_isError = false;
                }
            }
        }

        /// <summary>
        /// 标识FieldNameComboItem中TextBox是否为错误状态
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsError
        {
            get { return m_isError; }
        }
        /// <summary>
        /// 构造函数，给字段名赋初值，同时将收支出的错误恢复初始值
        /// </summary>
        public TextBoxFieldName()
            : base()
        {
            m_preAvailableName = string.Empty;
            m_isError = false;

            this.TextChanged += new EventHandler(TextBoxFieldName_TextChanged);
            this.Validated += new EventHandler(TextBoxFieldName_Validated);
            this.EnabledChanged += new EventHandler(TextBoxFieldName_EnabledChanged);
        }

        /// <summary>
        /// 不可用时不能检查错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxFieldName_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Enabled)
                {
                    string fieldName = Text.Trim();
                    // Re-enabling revalidates the current text, because the error was cleared
                    // while the box was disabled.
                    TextBoxDataValidate(this, IsFieldNameAvailable(fieldName),
                           Properties.ControlsResources.String_FieldName_Illegal);// "字段名非法"
                }
                else
                {
                    // A disabled box shows no error icon, whatever its text.
                    this.ErrorProvider.SetError(this, string.Empty);
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged, so the handler never interrupts the enable change.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region Validated 事件
        /// <summary>
        /// 控件有效性通过验证后相应的事件，用来设置命名错误的相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxFieldName_Validated(object sender, EventArgs e)
        {
            try
            {
                // TextChanged has already set or cleared the message for the current text, so that
                // message decides which branch runs.
                string error = ErrorProvider.GetError(this);
                if (string.IsNullOrEmpty(error))
                {
                    // 无错误，保存当前值
                    m_preAvailableName = this.Text.Trim();
                }
                else
                {
                    // Assigning Text raises TextChanged, which validates the restored name. The
                    // SetError call and flag reset after it override that result, so the box
                    // always ends this handler with no error.
                    this.Text = m_preAvailableName;
                    ErrorProvider.SetError(this, string.Empty);
                }

                m_isError = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        #endregion

        #region TextChanged 事件
        /// <summary>
        /// 当文本改变时相应的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxFieldName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string fieldName = this.Text.Trim();
                bool available = IsFieldNameAvailable(fieldName);
                // Empty text never replaces the remembered name, although it is still reported as
                // invalid below, because the pattern needs at least one character.
                if (!string.IsNullOrEmpty(fieldName))
                {
                    if (available)
                    {
                        m_preAvailableName = fieldName;
                    }
                }
                // Runs for every edit, valid or not, so the icon tracks the text as the user
                // types.
                TextBoxDataValidate(this, available, Properties.ControlsResources.String_FieldName_Illegal);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        #endregion

        #region 帮助方法
		/// <summary>
        /// 文本错误验证
        /// </summary>
        /// <param name="textBox">UITextBox 控件</param>
        /// <param name="available">布尔值。如果合法就为 true，不合法就为 false</param>
        /// <param name="errrorMsg">错误信息</param>
        private void TextBoxDataValidate(UITextBox textBox, bool available, string errrorMsg)
        {
            try
            {
                textBox.Text.Trim();

                // The message and IsError are set together so that the two stay in step.
                if (!available)
                {
                    ErrorProvider.SetError(textBox, errrorMsg);
                    // Places the icon to the left of the box.
                    ErrorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);

                    m_isError = true;
                }
                else
                {
                    ErrorProvider.SetError(textBox, string.Empty);
                    m_isError = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// 检验字段名是否合法
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <returns>如果合法就返回true, 如果不合法就返回false</returns>
        private bool IsFieldNameAvailable(string fieldName)
        {
            bool bReturn = false;

            // Lower-casing makes the prefix and keyword checks case-insensitive: "SmID" becomes
            // "smid" and is rejected; so is "Long".
            string tmpFieldName = fieldName.Trim().ToLower();

            Regex regesNumber = new Regex("^[\\d]");// 不能以数字开头

            // 以下情况返回 false
            if (tmpFieldName.StartsWith("_") || tmpFieldName.StartsWith("sm") || tmpFieldName.Equals("long")
                            || tmpFieldName.Equals("float") || tmpFieldName.Equals("double") || tmpFieldName.Equals("int")
                            || tmpFieldName.Equals("char") || tmpFieldName.Equals("string") || regesNumber.IsMatch(fieldName))
            {
                bReturn = false;
            }
            else
            {
                // Every position accepts only word characters, which in .NET include letters of
                // any script, digits and underscore. The pattern therefore amounts to one or more
                // word characters: "area_1" passes, while "my-field" and an empty string fail.
                Regex rgExp = new Regex("^[\\w][\\w\\d_]{0,}[\\w\\d]{0,}$");
                // 添加限制字符串长度的规则
                if (rgExp.IsMatch(tmpFieldName) && tmpFieldName.Length <= 30)
                {
                    // Only names that pass both the pattern and the 30-character limit are
                    // accepted; a 31-character name is rejected.
                    bReturn = true;
                }
            }

            return bReturn;
        } 
        #endregion
    }
}
