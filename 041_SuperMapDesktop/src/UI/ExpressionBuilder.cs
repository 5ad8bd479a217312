/*
 * Lets the user edit an expression in a rich text box, with four function drop-downs and a grid of
 * operator buttons that insert text at the caret. Inserts, most keys and pastes set
 * m_needRefreshFormat; the box's TextChanged handler then rebuilds the whole text as RTF through
 * ConvertToRtfString and GetRtfString, which color each token. The handler also moves the caret:
 * either back to where it was before the rebuild, or just after the last '(' while
 * needChangeCursorPostation is set. KeyDown handles Ctrl+C/V/X itself, and the context menu
 * replays those shortcuts through KeyDown. Load fills the drop-downs and labels, then runs the
 * TextChanged handler once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表达式生成器
    /// </summary>
    internal partial class ExpressionBuilder : UIUserControl
    {
        /// <summary>
        /// Backing field for SimpleAnchor. The constructor writes it directly without calling the
        /// setter, so the anchors set in InitializeComponent stay in effect until the property is
        /// assigned.
        /// </summary>
        private bool m_simpleAnchor;

        /// <summary>
        /// 设置或获取当前界面上控件是否采用默认的简单锚点
        /// </summary>
        public bool SimpleAnchor
        {
            get
            {
                return m_simpleAnchor;
            }
            set
            {
                m_simpleAnchor = value;
                // With false, both group boxes are pinned to the bottom-left and the text box
                // stretches in both directions, so extra height goes to the text box. With true,
                // everything is pinned to the top: the text box and the function group only widen,
                // and the operator group follows the right edge.
                if (!m_simpleAnchor)
                {
                    this.m_groupBoxFunction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.m_groupBoxOperationSymbol.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.m_richTextBoxDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
                else
                {
                    this.m_groupBoxFunction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    this.m_groupBoxOperationSymbol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    this.m_richTextBoxDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
        }
        /// <summary>
        /// Attached to the text box in InitializeContextMenu. Its items are later found by the Name
        /// values assigned there.
        /// </summary>
        private ContextMenuStrip m_contextMenu;
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionBuilder"/> class.
        /// </summary>
        public ExpressionBuilder()
        {
            InitializeComponent();
            this.m_simpleAnchor = true;
            this.m_contextMenu = new _ContextMenu(null);
            InitializeContextMenu();
            // Uses the control's font family at 10 points, the same size ConvertToRtfString gives
            // to every token.
            this.m_richTextBoxDisplay.Font = new System.Drawing.Font(this.Font.Name, 10);

            // Both lists come from comma-separated resource strings, and ConvertToRtfString
            // compares tokens against them with exact, case-sensitive Contains. Any single
            // character listed in Operators also ends a token during that scan.
            this.FunctionName = new List<string>();
            this.FunctionName.AddRange(ControlsResources.String_ExpressionBuilder_FunctionStrings.Split(','));

            this.Operators = new List<string>();
            this.Operators.AddRange(ControlsResources.String_ExpressionBuilder_OperatorStrings.Split(','));
        }

        /// <summary>
        /// 文本框中增加文本信息
        /// </summary>
        /// <param name="text">The text.</param>
        public void AppendText(string text)
        {
            // Assigns selection plus text back to SelectedText, so a current selection is kept and
            // the text follows it; with no selection the text goes in at the caret. This method
            // does not set m_needRefreshFormat.
            this.m_richTextBoxDisplay.SelectedText += text;
            this.m_richTextBoxDisplay.Focus();
        }

        /// <summary>
        /// 表达式构建器的文本信息改变事件
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// 返回表达式是否为空（为空时视为错误）
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is error; otherwise, <c>false</c>.
        /// </value>
        public bool IsError
        {
            get
            {
                // Only null or empty text counts as an error; text made only of spaces does not.
                bool isError = false;
                if (string.IsNullOrEmpty(this.m_richTextBoxDisplay.Text))
                {
                    isError = true;
                }
                return isError;
            }
        }
        /// <summary>
        /// 获取或设置当前表达式构建器的显示文本信息
        /// </summary>
        public string DisplayText
        {
            get
            {
                return this.m_richTextBoxDisplay.Text;
            }
            set
            {
                // Assigning raises the box's TextChanged, so the handler runs; the text is
                // recolored only if m_needRefreshFormat is already true at that moment.
                this.m_richTextBoxDisplay.Text = value;
            }
        }


        /// <summary>
        /// 获取或设置定位光标时是否需要调整定位的标志
        /// </summary>
        /// <value></value>
        public bool NeedChangeCursorPostation
        {
            get
            {
                return this.needChangeCursorPostation;
            }
            set
            {
                this.needChangeCursorPostation = value;
            }
        }

        /// <summary>
        /// 获取或设置当前是否需要重新格式化表达式构建器的标志
        /// </summary>
        /// <value></value>
        public bool NeedRefreshFormat
        {
            get
            {
                return this.m_needRefreshFormat;
            }
            set
            {
                this.m_needRefreshFormat = value;
            }
        }

        #region 私有成员

        /// <summary>
        /// While needChangeCursorPostation is true, every text change puts the caret just after the
        /// last '(' in the text. Function inserts and the Not() button set it; other operator
        /// buttons and any KeyPress clear it. cursorPosition carries the caret across the RTF
        /// rebuild.
        /// </summary>
        bool needChangeCursorPostation = true;
        int cursorPosition;
        bool m_needRefreshFormat;
        private readonly List<string> FunctionName;
        private readonly List<string> Operators;

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化功能模块
        /// </summary>
        private void InitializeFunciton()
        {
            try
            {
                // Each entry carries its own parentheses and commas so it goes in as a template.
                // Because function inserts set needChangeCursorPostation, the caret then lands
                // inside the last '('.
                string[] strMaths = new string[] { "abs()", "mod(,)", "floor()" };
                string[] strTriangles = new string[] { "sin()", "cos()", "tan()", "cot()", "asin()", "acos()", "atan()", "acot()", "sinh()", "cosh()", "tanh()", "coth()" };
                string[] strExponentLogartrithmic = new string[] { "exp()", "pow(,)", "sqrt()", "ln()", "log()" };
                string[] strOthers = new string[] { "Con(,,)", "IsNull()", "Pick(,,)" };
                // Binding the arrays does not raise SelectionChangeCommitted, which fires only on
                // a user's choice, so filling the lists inserts nothing.
                this.m_comboBoxFunctionExAndLog.DataSource = strExponentLogartrithmic;
                this.m_comboBoxFunctionMath.DataSource = strMaths;
                this.m_comboBoxFunctionOther.DataSource = strOthers;
                this.m_comboBoxFunctionTriangle.DataSource = strTriangles;
            }
            catch (Exception ex)
            {
                // Failures are written to the application output as stack traces and not rethrown;
                // every handler in this class follows this pattern.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxOperationSymbol.Text = ControlsResources.String_CommonOperator;
                this.m_groupBoxFunction.Text = ControlsResources.String_CommonFunction;
                this.m_labelFunctionExAndLog.Text = ControlsResources.String_ExpressionBuilder_FunctionExAndLog;
                this.m_labelFunctionMath.Text = ControlsResources.String_ExpressionBuilder_FunctionMath;
                this.m_labelFunctionOther.Text = ControlsResources.String_ExpressionBuilder_FunctionOther;
                this.m_labelFunctionTriangle.Text = ControlsResources.String_ExpressionBuilder_FunctionTriangle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将文本转换为Rtf的格式
        /// </summary>
        /// <param name="content">The content.</param>
        /// <returns></returns>
        private string ConvertToRtfString(string content)
        {
            // Consumes content from the front and writes each piece into a scratch RichTextBox,
            // then returns that box's Rtf. A space is appended unstyled, a leading comma goes in
            // black, and a single-character operator goes in dark red. Anything else is scanned up
            // to the next operator character or space. For "[Pop] + 1", with '+' in Operators, the
            // result is "[Pop]" bold, a space, "+" dark red, a space, and "1" plain black.
            string rtfContent = string.Empty;
            try
            {
                RichTextBox localRichTextBox = new RichTextBox();
                while (content.Length > 0)
                {
                    if (content[0].Equals(' '))
                    {
                        localRichTextBox.AppendText(content[0].ToString());
                        content = content.Substring(1);
                    }
                    else if (content[0].Equals(','))
                    {
                        GetRtfString(content[0].ToString(), Color.Black, new Font(this.Font.Name, 10), ref localRichTextBox);
                        content = content.Substring(1);
                    }
                    else if (Operators.Contains(content[0].ToString()))
                    {
                        GetRtfString(content[0].ToString(), Color.FromArgb(192, 0, 0), new Font(CoreResources.String_Font_TimesNewRoman, 10), ref localRichTextBox);
                        content = content.Substring(1);
                    }
                    else
                    {
                        // count is always at least 1 here, because a leading space or operator was
                        // handled by the branches above, so the loop always shrinks content.
                        // Commas do not end a token: "a,b" stays one plain token.
                        int count = 0;
                        string token = string.Empty;
                        foreach (char t in content.ToCharArray())
                        {
                            if (Operators.Contains(t.ToString()) || t.Equals(' ')) break;
                            count++;
                        }
                        token = content.Substring(0, count);
                        content = content.Substring(count);

                        // A function is colored only if the whole token equals an entry in
                        // FunctionName.
                        if (FunctionName.Contains(token))
                        {
                            GetRtfString(token, Color.Blue, new Font(CoreResources.String_Font_TimesNewRoman, 10, FontStyle.Italic), ref localRichTextBox);
                        }
                        else if (Operators.Contains(token))
                        {
                            GetRtfString(token, Color.FromArgb(192, 0, 0), new Font(CoreResources.String_Font_TimesNewRoman, 10), ref localRichTextBox);
                        }
                        else if (token.IndexOf('[') == 0 && token.IndexOf(']') == (token.Length - 1))
                        {
                            GetRtfString(token, Color.Black, new Font(this.Font.Name, 10, FontStyle.Bold), ref localRichTextBox);
                        }
                        else
                        {
                            GetRtfString(token, Color.Black, new Font(this.Font.Name, 10), ref localRichTextBox);
                        }
                    }
                }
                this.m_needRefreshFormat = false;
                rtfContent = localRichTextBox.Rtf;
            }
            catch (Exception ex)
            {
                // On failure an empty string is returned, and the TextChanged handler assigns it
                // to Rtf.
                rtfContent = string.Empty;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return rtfContent;
        }

        /// <summary>
        /// 获得片段的字符文本信息
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="fontColor">Color of the font.</param>
        /// <param name="font">The font.</param>
        /// <param name="richTextBox">The rich text box.</param>
        private void GetRtfString(string context, Color fontColor, Font font, ref RichTextBox richTextBox)
        {
            try
            {
                // Font and color are set on the empty selection at the caret, so the inserted text
                // takes that style. The caret then sits after the new text, so successive pieces
                // appear in order.
                if (richTextBox != null)
                {
                    richTextBox.SelectionFont = font;
                    richTextBox.SelectionColor = fontColor;
                    richTextBox.SelectedText = context;
                    richTextBox.SelectedText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                // The constructor has already created the menu; this only covers a null field.
                // Clearing the items lets the list be rebuilt without duplicate entries.
                if (this.m_contextMenu == null)
                {
                    this.m_contextMenu = new _ContextMenu(null);
                }
                this.m_contextMenu.Items.Clear();

                //"剪切" 
                this.m_contextMenu.Items.Add(ControlsResources.String_ExpressionBuilder_Cut);
                // The names "Cut", "Copy", "Parse" and "Clear" are the keys m_contextMenu_Opened
                // uses to enable or disable these items.
                this.m_contextMenu.Items[this.m_contextMenu.Items.Count - 1].Name = "Cut".Trim();

                // 复制
                this.m_contextMenu.Items.Add(CoreResources.String_CopySymbolOrGroup);
                this.m_contextMenu.Items[this.m_contextMenu.Items.Count - 1].Name = "Copy".Trim();

                // 粘帖
                this.m_contextMenu.Items.Add(CoreResources.String_PasteSymbolOrGroup);
                this.m_contextMenu.Items[this.m_contextMenu.Items.Count - 1].Name = "Parse".Trim();

                // 分隔符
                this.m_contextMenu.Items.Add("-");

                // 删除
                this.m_contextMenu.Items.Add(ControlsResources.String_ExpressionBuilder_Clear);
                this.m_contextMenu.Items[this.m_contextMenu.Items.Count - 1].Name = "Clear".Trim();

                // The "-" entry, which a ContextMenuStrip turns into a separator, also gets the
                // handler. ContextMenu_Click ignores it because it is not a ToolStripMenuItem.
                for (int i = 0; i < this.m_contextMenu.Items.Count; i++)
                {
                    this.m_contextMenu.Items[i].Click += new System.EventHandler(this.ContextMenu_Click);
                }
                this.m_contextMenu.Opened += new EventHandler(m_contextMenu_Opened);

                this.m_richTextBoxDisplay.ContextMenuStrip = m_contextMenu;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除按钮的事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_toolButtonClear_Click(object sender, EventArgs e)
        {
            // Does not set m_needRefreshFormat; the resulting TextChanged only repositions the
            // caret and notifies subscribers.
            this.m_richTextBoxDisplay.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// 当控件加载的时候，初始化相应的数据信息
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExpressionBuilder_Load(object sender, EventArgs e)
        {
            // The drop-downs and localized labels must be in place before the first pass of the
            // TextChanged handler. It is called with null arguments, which the handler never
            // reads.
            this.InitializeFunciton();
            this.InitializeResources();
            this.m_richTextBoxDisplay_TextChanged(null, null);
        }

        /// <summary>
        /// 文本框改变事件捕获响应
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_richTextBoxDisplay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is checked twice. First the caret is saved before the rebuild erases
                // it, then the '(' rule may override that position, and only then is the text
                // rebuilt.
                if (this.m_needRefreshFormat)
                {
                    cursorPosition = this.m_richTextBoxDisplay.SelectionStart;
                }
                if (this.needChangeCursorPostation && this.m_richTextBoxDisplay.Text.Contains("("))
                {
                    // Example: with text "abcmod(,)", LastIndexOf('(') is 6, so the caret goes to
                    // 7, between '(' and ','.
                    cursorPosition = this.m_richTextBoxDisplay.Text.LastIndexOf('(') + 1;
                }
                if (this.m_needRefreshFormat)
                {
                    string context = this.m_richTextBoxDisplay.Text;
                    // The flag is cleared before Text and Rtf are assigned, because each
                    // assignment raises TextChanged again and re-enters this handler. With the
                    // flag false, those nested calls skip the rebuild, but they still set the
                    // caret and notify subscribers, so one edit can produce several notifications.
                    this.m_needRefreshFormat = false;
                    this.m_richTextBoxDisplay.Text = string.Empty;
                    this.m_richTextBoxDisplay.Rtf = this.ConvertToRtfString(context);

                }
                // Applied on every change; when neither branch above assigned cursorPosition, the
                // value left from an earlier change is used.
                this.m_richTextBoxDisplay.SelectionStart = cursorPosition;
                if (TextChanged != null)
                {
                    // Raised with a null sender and null args, so subscribers cannot use either.
                    TextChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在表达式模式，劫持用户的按键信息;当用户按键信息为表达式中的特定按键，放开劫持
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void m_richTextBoxDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Delete, Backspace, Space and the arrow keys are left unhandled, and only
                // the first three request a reformat. Every other key is marked handled and, for
                // the moment, set not to reformat.
                if (e.KeyCode == Keys.Delete ||
                    e.KeyCode == Keys.Back ||
                    e.KeyCode == Keys.Space ||
                    e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Right)
                {
                    e.Handled = false;
                    if (e.KeyCode == Keys.Delete ||
                        e.KeyCode == Keys.Back ||
                        e.KeyCode == Keys.Space)
                    {
                        this.m_needRefreshFormat = true;
                    }
                }
                else
                {
                    e.Handled = true;
                    this.m_needRefreshFormat = false;
                }
                // Modifiers must equal Control exactly, so Ctrl+Shift+C misses this branch and
                // ends in the final else, which requests a reformat. In the end only Ctrl+C,
                // Ctrl+X and a Ctrl+V with no clipboard text leave the flag false.
                if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
                {
                    Clipboard.SetDataObject(this.m_richTextBoxDisplay.SelectedText);
                    this.m_needRefreshFormat = false;
                }
                else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                {
                    // The pasted text goes in with the flag already true, so the following
                    // TextChanged recolors the whole expression, pasted part included.
                    IDataObject getData = Clipboard.GetDataObject();
                    if (getData.GetDataPresent(DataFormats.Text))
                    {
                        this.m_needRefreshFormat = true;
                        this.m_richTextBoxDisplay.SelectedText = getData.GetData(typeof(string)).ToString();
                    }
                }
                else if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
                {
                    // Cut leaves the flag false, so the remaining text keeps its current coloring.
                    Clipboard.SetDataObject(this.m_richTextBoxDisplay.SelectedText);
                    this.m_richTextBoxDisplay.SelectedText = string.Empty;
                    this.m_needRefreshFormat = false;
                }
                else
                {
                    this.m_needRefreshFormat = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 键盘输入时不再自动调整光标位置
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void m_richTextBoxDisplay_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Any typed character stops the jump to the last '(' until a function or Not() is
            // inserted again.
            this.needChangeCursorPostation = false;
        }

        /// <summary>
        /// 点击运算符的响应事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OperatorButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Tags have the form "operator,<text>". The piece after the first comma is
                // inserted with a trailing space; for example "operator,<=" inserts "<= ".
                System.Windows.Forms.Button operatorButton = sender as System.Windows.Forms.Button;
                if (operatorButton != null && operatorButton.Tag.ToString().Contains("operator"))
                {
                    this.m_needRefreshFormat = true;
                    string selectedText = operatorButton.Tag.ToString().Split(',')[1];
                    // Only Not() keeps the jump to the last '(': appended to empty text, "Not() "
                    // leaves the caret at 4, inside the parentheses.
                    if (selectedText == "Not()")
                    {
                        this.needChangeCursorPostation = true;
                    }
                    else
                    {
                        this.needChangeCursorPostation = false;
                    }
                    selectedText += " ";
                    this.m_richTextBoxDisplay.SelectedText += selectedText;
                }
                this.m_richTextBoxDisplay.Focus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击常用函数中的下拉项的响应事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_comboBoxUsuallyFunction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UIComboBox emFunctionBox = sender as UIComboBox;
                // All four function drop-downs carry the Tag "function". The chosen template goes
                // in without a trailing space, and the reformat then puts the caret inside its
                // last '('.
                if (emFunctionBox != null && emFunctionBox.Tag.Equals("function"))
                {
                    this.m_needRefreshFormat = true;
                    string strFunction = emFunctionBox.SelectedItem.ToString();
                    this.needChangeCursorPostation = true;
                    this.m_richTextBoxDisplay.SelectedText += strFunction;
                }
                this.m_richTextBoxDisplay.Focus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单点击事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ContextMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                {
                    KeyEventArgs keyEventArgs = null;
                    // Items are matched by their displayed text against the same resource strings
                    // used to build the menu. Cut, Copy and Paste are replayed through KeyDown:
                    // for example, new KeyEventArgs(Keys.X | Keys.Control) gives KeyCode X and
                    // Modifiers Control, which matches the Ctrl+X branch.
                    if (menuItem.Text == ControlsResources.String_ExpressionBuilder_Cut)
                    {
                        keyEventArgs = new KeyEventArgs(Keys.X | Keys.Control);
                    }
                    else if (menuItem.Text == CoreResources.String_CopySymbolOrGroup)
                    {
                        keyEventArgs = new KeyEventArgs(Keys.C | Keys.Control);
                    }
                    else if (menuItem.Text == CoreResources.String_PasteSymbolOrGroup)
                    {
                        keyEventArgs = new KeyEventArgs(Keys.V | Keys.Control);
                    }
                    else if (menuItem.Text == ControlsResources.String_ExpressionBuilder_Clear)
                    {
                        this.m_toolButtonClear_Click(sender, e);
                    }
                    if (keyEventArgs != null)
                    {
                        this.m_richTextBoxDisplay_KeyDown(sender, keyEventArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在菜单打开的时候获取当前是否可以粘贴的标志
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_contextMenu_Opened(object sender, EventArgs e)
        {
            try
            {
                // Paste is enabled only when the clipboard holds a non-empty string. Cut and Copy
                // need a selection, and Clear needs any text in the box.
                bool isPast = false;
                IDataObject getData = Clipboard.GetDataObject();
                if (getData != null)
                {
                    object dataString = getData.GetData(typeof(string));
                    if (dataString != null)
                    {
                        isPast = !string.IsNullOrEmpty(dataString.ToString());
                    }
                }
                this.m_contextMenu.Items["Parse".Trim()].Enabled = isPast;
                this.m_contextMenu.Items["Cut".Trim()].Enabled = !string.IsNullOrEmpty(this.m_richTextBoxDisplay.SelectedText);
                this.m_contextMenu.Items["Copy".Trim()].Enabled = !string.IsNullOrEmpty(this.m_richTextBoxDisplay.SelectedText);
                this.m_contextMenu.Items["Clear".Trim()].Enabled = !string.IsNullOrEmpty(this.m_richTextBoxDisplay.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
