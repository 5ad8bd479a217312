/*
 * File and folder picker control made of a text box with a browse button beside it. Clicking the
 * button opens an open-file, save-file or folder-browser dialog, chosen by FileDialogType. The
 * dialog is seeded from the current text and from Filter, Title or Description, and the chosen
 * path is written back into the text box. At design time the Janus library controls are replaced
 * by a plain UITextBox and Button so the designer can draw the control; Text and OnLayout check
 * which pair exists. Events from the inner text box are raised again with this control as sender,
 * and a focus flag keeps Focused true while a dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using System.IO;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// UI文件选择框类
    /// </summary>
    [ToolboxBitmap(typeof(UITextBoxWithButton), "Resources.Toolbox.UITextBoxWithButton.png")]
    public class UITextBoxWithButton : UIUserControl
    {
        private IContainer components;
        /// <summary>
        /// Run-time text box from the Janus library. It is null at design time, which is why Text
        /// and OnLayout fall back to the designer text box.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.EditBox m_textBox = null;
        private Janus.Windows.EditControls.UIButton m_button = null;
        /// <summary>
        /// Plain controls created only at design time in place of the Janus pair; both are null at
        /// run time.
        /// </summary>
        private UITextBox m_desingerTextBox = null;
        private Button m_desingerButton = null;

        /// <summary>
        /// Text colour saved on the first switch to theme-following styling. It is restored when
        /// the theme's inner area supplies no colour of its own.
        /// </summary>
        private System.Drawing.Color m_beforeForeColor = System.Drawing.Color.Empty;

        /// <summary>
        /// True while the inner text box has focus or a browse dialog is open; read by Focused.
        /// </summary>
        private bool m_isFocused = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Run-time layout: the text box fills the control and the 24-pixel button docks on the
        /// right. The text box's TextChanged, KeyUp, LostFocus and GotFocus are routed to the
        /// forwarding handlers below, and the button's Click opens the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources0 = new System.ComponentModel.ComponentResourceManager(typeof(UITextBoxWithButton));
            this.m_textBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.m_button = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            this.m_textBox.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.FlatBorderless;
            this.m_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textBox.Location = new System.Drawing.Point(0, 0);
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.OfficeColorScheme = Janus.Windows.GridEX.OfficeColorScheme.DarkGray;
            this.m_textBox.Size = new System.Drawing.Size(178, 21);
            this.m_textBox.TabIndex = 0;
            this.m_textBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.JustifyEdit;
            this.m_textBox.TextChanged += new System.EventHandler(this.m_textBox_TextChanged);
            this.m_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBox_KeyUp);
            this.m_textBox.LostFocus += new System.EventHandler(this.m_textBox_LostFocus);
            this.m_textBox.GotFocus += new System.EventHandler(this.m_textBox_GotFocus);

            this.m_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button.Image = (System.Drawing.Image)resources0.GetObject("m_button.Image");
            this.m_button.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.m_button.Location = new System.Drawing.Point(178, 0);
            this.m_button.Name = "m_button";
            this.m_button.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.DarkGray;
            this.m_button.Size = new System.Drawing.Size(24, 21);
            this.m_button.TabIndex = 2;
            this.m_button.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_button.Click += new System.EventHandler(this.m_button_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.m_button);
            this.Name = "UITextBoxWithButton";
            this.Size = new System.Drawing.Size(202, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Design-time layout with the same names, sizes and button image as InitializeComponent.
        /// It uses only standard WinForms controls and wires no events.
        /// </summary>
        private void InitializeDesignComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UITextBoxWithButton));
            this.m_desingerTextBox = new UITextBox();
            this.m_desingerButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.m_desingerTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_desingerTextBox.Location = new System.Drawing.Point(0, 0);
            this.m_desingerTextBox.Name = "m_textBox";
            this.m_desingerTextBox.Size = new System.Drawing.Size(178, 21);
            this.m_desingerTextBox.TabIndex = 0;

            this.m_desingerButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_desingerButton.Image = (System.Drawing.Image)resources.GetObject("m_button.Image");
            this.m_desingerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_desingerButton.Location = new System.Drawing.Point(178, 0);
            this.m_desingerButton.Name = "m_button";
            this.m_desingerButton.Size = new System.Drawing.Size(24, 21);
            this.m_desingerButton.TabIndex = 2;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_desingerTextBox);
            this.Controls.Add(this.m_desingerButton);
            this.Name = "UITextBoxWithButton";
            this.Size = new System.Drawing.Size(202, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// 文本改变是触发
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// 按钮点击是触发
        /// </summary>
        public new event EventHandler ButtonClick;

        /// <summary>
        /// 文本输入框键盘弹起是触发
        /// </summary>
        public event KeyEventHandler TextBoxKeyUp;

        /// <summary>
        /// 文本输入框失去焦点时触发
        /// </summary>
        public event EventHandler TextBoxLostFocus;

        /// <summary>
        /// 文本输入框获得焦点时触发
        /// </summary>
        public event EventHandler TextBoxGotFocus;

        /// <summary>
        /// 文本输入框处于焦点状态
        /// </summary>
        public override bool Focused
        {
            get
            {
                // Reports focus when the control itself has it, when its inner text box has it, or
                // while a browse dialog opened from the button is showing, since focus then moves
                // to that dialog.
                return base.Focused || m_isFocused;
            }
        }

        /// <summary>
        /// Chooses the dialog the button opens. Any value other than Open, Save and FolderBrowser
        /// opens nothing but still raises ButtonClick.
        /// </summary>
        private FileDialogType m_fileDialogType = FileDialogType.Open;
        /// <summary>
        /// 获取或设置对话框类型
        /// </summary>
        public FileDialogType FileDialogType
        {
            get
            {
                return this.m_fileDialogType;
            }
            set
            {
                this.m_fileDialogType = value;
            }
        }

        /// <summary>
        /// Dialog filter string made of description|pattern pairs. ShowSaveDialog splits it on '|'
        /// to preselect the pair matching the current extension.
        /// </summary>
        private string m_filter = "";
        /// <summary>
        /// 获取或设置对话框过滤属性
        /// </summary>
        public string Filter
        {
            get
            {
                return this.m_filter;
            }
            set
            {
                this.m_filter = value;
            }
        }

        /// <summary>
        /// Applied only by the open dialog. Several selected paths are joined with ';' into the
        /// text.
        /// </summary>
        private bool m_multiSelect = false;
        /// <summary>
        /// 获取或设置对话框是否可多选
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return m_multiSelect;
            }
            set
            {
                m_multiSelect = value;
            }
        }

        /// <summary>
        /// The parameterless constructor sets this to CoreResources.String_Open. The open and save
        /// dialogs use it; the folder browser shows Description instead.
        /// </summary>
        private string m_title;
        /// <summary>
        /// 获取或设置对话框标题
        /// </summary>
        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        private string m_initialDirectory = "";
        /// <summary>
        /// 获取或设置对话框默认打开目录
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return m_initialDirectory;
            }
            set
            {
                m_initialDirectory = value;
            }
        }

        /// <summary>
        /// 获取或设置文本内容
        /// </summary>
        public override string Text
        {
            get
            {
                // Reads from whichever inner box exists: the Janus box at run time, the designer
                // box at design time, otherwise an empty string.
                string result = string.Empty;
                if (m_textBox != null)
                {
                    result = m_textBox.Text;
                }
                else if (this.m_desingerTextBox != null)
                {
                    result = this.m_desingerTextBox.Text;
                }
                return result;
            }
            set
            {
                // Writing goes straight to the inner box. At run time this raises its TextChanged,
                // which m_textBox_TextChanged passes on as this control's TextChanged.
                if (m_textBox != null)
                {
                    m_textBox.Text = value;
                }
                else if (this.m_desingerTextBox != null)
                {
                    this.m_desingerTextBox.Text = value;
                }
            }
        }

        private string m_description = "";
        /// <summary>
        /// 获取或设置浏览对话框的描述信息
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        #region 构造函数

        /// <summary>
        /// True until the theme handler has saved m_beforeForeColor. It is set back to true when
        /// styling returns to Inherit, so the next switch to theme mode saves the colour again.
        /// </summary>
        private bool m_first = true;
        /// <summary>
        /// Fixed at construction; OnLayout uses it to pick which inner pair to size.
        /// </summary>
        private bool m_isDesignTime = false;
        /// <summary>
        /// 初始化 <see cref="UITextBoxWithButton"/> 类的新实例。
        /// </summary>
        public UITextBoxWithButton()
        {
            //如果是在设计状态的时候，创建无Janus版的控件
            if (IsDesignTime())
            {
                // Design mode builds the plain controls, and the control's height is then tied to
                // that inner text box.
                m_isDesignTime = true;
                InitializeDesignComponent();
                this.Height = m_desingerTextBox.Height;
            }
            else
            {
                m_isDesignTime = false;
                InitializeComponent();
                // The Janus text box sets the height, so the control is exactly one text line
                // tall.
                this.Height = this.m_textBox.Height;
            }
            // Defaults are assigned after the child controls exist; the title comes from a shared
            // resource string.
            this.m_fileDialogType = FileDialogType.Open;
            this.m_filter = "";
            this.m_title = CoreResources.String_Open;
            this.m_description = "";
            this.m_multiSelect = false;
        }

        /// <summary>
        /// 初始化 <see cref="UITextBoxWithButton"/> 类的新实例。
        /// </summary>
        /// <param name="fileDialogType">文件选择对话框的类型</param>
        /// <param name="filter">对话框的过滤信息</param>
        /// <param name="title">对话框的标题。 注意，Folder 类型的对话框的说明信息通过 Description 指定</param>
        public UITextBoxWithButton(FileDialogType fileDialogType, string filter, string title)
        {
            //如果是在设计状态的时候，创建无Janus版的控件
            if (IsDesignTime())
            {
                m_isDesignTime = true;
                InitializeDesignComponent();
                this.Height = m_desingerTextBox.Height;
            }
            else
            {
                m_isDesignTime = false;
                InitializeComponent();
                this.Height = this.m_textBox.Height;
            }
            // Unlike the parameterless constructor, this one leaves MultiSelect at its field
            // default of false and uses the title exactly as given.
            this.m_fileDialogType = fileDialogType;
            this.m_filter = filter;
            this.m_title = title;
            this.m_description = "";
        }

        #endregion 构造函数

        #region 事件

        /// <summary>
        /// 布局控件时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);

            // 防止TextBox高度改变
            // textbox中的字符就会上下移动。
            if (m_isDesignTime)
            {
                // Height is forced back to the inner text box's height after every layout pass, so
                // resizing the control vertically has no lasting effect; the button is given the
                // same height.
                this.Height = m_desingerTextBox.Height;
                this.m_desingerButton.Height = m_desingerTextBox.Height;
            }
            else
            {
                this.Height = this.m_textBox.Height;
                this.m_button.Height = m_textBox.Height;
            }
        }

        #endregion

        /// <summary>
        /// 皮肤样式改变时
        /// </summary>
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Styling changes only when a panel style is supplied; otherwise the current look is
            // kept.
            base.OnChangeThemeStyle(themeStyle);
            if (themeStyle != null && themeStyle.PanelStyle != null)
            {
                try
                {
                    // 跟随父容器
                    if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Inherit)
                    {
                        // Inherit mode drops themes and custom colours, so both parts take the
                        // standard look and the inner area's text colour.
                        this.m_button.UseThemes = false;
                        this.m_button.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
                        this.m_button.OfficeCustomColor = System.Drawing.Color.Empty;

                        this.m_textBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
                        this.m_textBox.OfficeCustomColor = System.Drawing.Color.Empty;
                        this.m_textBox.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                        // Reset so that switching back to theme mode saves the text colour again.
                        this.m_first = true;
                    }
                    else// 跟随主题
                    {
                        // 跟随主题设置
                        this.m_button.UseThemes = true;
                        this.m_button.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
                        this.m_button.OfficeCustomColor = themeStyle.PanelStyle.ControlRenderer.RenderColor;
                        // Saved once per entry into theme mode, before any theme colour is
                        // applied, so the later restore returns the text box's own colour.
                        if (this.m_first)
                        {
                            this.m_beforeForeColor = this.m_textBox.ForeColor;
                            this.m_first = false;
                        }

                        // 跟随主题设置
                        this.m_textBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.JustifyEdit;
                        if (themeStyle.PanelStyle.ControlRenderer.RenderColor.A != 255)
                        {
                            // Alpha is forced to fully opaque while the RGB is kept: a render
                            // colour of ARGB(128, 40, 80, 120) becomes (255, 40, 80, 120).
                            m_textBox.OfficeCustomColor = System.Drawing.Color.FromArgb(255, themeStyle.PanelStyle.ControlRenderer.RenderColor);
                        }
                        else
                        {
                            m_textBox.OfficeCustomColor = themeStyle.PanelStyle.ControlRenderer.RenderColor;
                        }

                        // 如果是跟随子容器背景色，则字体也随之改变
                        if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.InheritOwner && themeStyle.PanelStyle.InnerAreaStyle != null)
                        {
                            this.m_textBox.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                        }
                        else
                        {
                            // Any other theme mode restores the colour saved on entry into theme
                            // mode.
                            this.m_textBox.ForeColor = this.m_beforeForeColor;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Styling failures are written to the application output as warnings with
                    // their stack trace instead of being thrown.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Warning);
                }

            }
        }

        #region 控件触发事件

        /// <summary>
        /// 浏览按钮点击时
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数对象</param>
        private void m_button_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the dialog opens so Focused stays true while the modal dialog holds
                // focus. The finally block clears it even if a dialog or handler throws.
                this.m_isFocused = true;
                // 判断打开文件还是保存文件
                if (this.m_fileDialogType == FileDialogType.Open)// 打开
                {
                    this.ShowOpenDialog();
                }
                else if (this.m_fileDialogType == FileDialogType.Save)// 保存
                {
                    this.ShowSaveDialog();
                }
                else if (this.m_fileDialogType == FileDialogType.FolderBrowser)
                {
                    this.ShowBrowseDialog();
                }

                // Raised after the dialog closes, whether the user confirmed or cancelled, so this
                // event alone does not show whether the text changed.
                if (this.ButtonClick != null)
                {
                    this.ButtonClick(sender, e);
                }
            }
            catch
            {
            }
            finally
            {
                this.m_isFocused = false;
            }
        }

        /// <summary>
        /// 文本框内容改变时
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数对象</param>
        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            // Raised again with this control as sender and new, empty arguments.
            if (this.TextChanged != null)
            {
                this.TextChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 弹起文本框内容
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数对象</param>
        private void m_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.TextBoxKeyUp != null)
            {
                this.TextBoxKeyUp(this, e);
            }
        }

        /// <summary>
        /// 文本框失去焦点
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数对象</param>
        private void m_textBox_LostFocus(object sender, EventArgs e)
        {
            // Clearing the flag lets Focused fall back to the base control's own state.
            this.m_isFocused = false;
            if (this.TextBoxLostFocus != null)
            {
                this.TextBoxLostFocus(this, e);
            }
        }

        /// <summary>
        /// 文本框获得焦点
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数对象</param>
        private void m_textBox_GotFocus(object sender, EventArgs e)
        {
            this.m_isFocused = true;
            if (this.TextBoxGotFocus != null)
            {
                this.TextBoxGotFocus(this, e);
            }
        }

        #endregion 控件触发事件

        /// <summary>
        /// 打开文件对话框
        /// </summary>
        protected virtual void ShowOpenDialog()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Filter = this.m_filter;
                dialog.Title = this.m_title;
                // The whole current text becomes the initial file name, so a ';'-joined
                // multi-selection is passed unchanged.
                dialog.FileName = this.m_textBox.Text;
                dialog.Multiselect = this.m_multiSelect;
                // 判断目录是否有效
                try
                {
                    // If the text is not a usable path and GetDirectoryName throws,
                    // InitialDirectory is left at its default and the dialog still opens.
                    dialog.InitialDirectory = Path.GetDirectoryName(this.m_textBox.Text);
                }
                catch
                {
                }

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //显示之前取消事件
                    m_textBox.TextChanged -= new System.EventHandler(this.m_textBox_TextChanged);
                    // 如果是多选
                    if (dialog.Multiselect == true)
                    {
                        // Example with a.shp and b.shp: the loop builds ";a.shp;b.shp", and Remove
                        // drops the leading ';' to give "a.shp;b.shp".
                        this.Text = "";
                        // 多文件进行合并
                        foreach (string fileName in dialog.FileNames)
                        {
                            this.Text += ";" + fileName;
                        }
                        // 去掉首字母 ";"
                        this.Text = this.Text.Remove(0, 1);
                    }
                    else// 单选则直接赋值
                    {
                        this.Text = dialog.FileName;
                    }
                    //显示之后添加事件
                    m_textBox.TextChanged += new System.EventHandler(this.m_textBox_TextChanged);
                    // 触发 Text
                    if (this.TextChanged != null)
                    {
                        this.TextChanged(this, new EventArgs());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存文件对话框
        /// </summary>
        protected virtual void ShowSaveDialog()
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                // 设置过滤文件类型的属性
                dialog.Filter = this.m_filter;
                // 设置对话框上方显示的标题
                dialog.Title = this.m_title;
                // Only the bare file name is prefilled; the extension is chosen through the filter
                // list below.
                dialog.FileName = System.IO.Path.GetFileNameWithoutExtension(this.m_textBox.Text);
                // 判断目录是否有效
                try
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(this.m_textBox.Text);
                }
                catch
                {
                }

                // 根据当前扩展名选中对应的过滤项
                string extendName = System.IO.Path.GetExtension(this.m_textBox.Text);
                // Example: "Shape|*.shp|All|*.*" splits into four entries. Text ending in .shp
                // gives "*.shp" at index 1, so FilterIndex becomes (1+1)/2 = 1, the dialog's first
                // pair; a match at index 3 would give 2.
                string[] strFilters = this.m_filter.Split('|');
                extendName = "*" + extendName;
                for (int i = 0; i < strFilters.Length; i++)
                {
                    if (extendName.Equals(strFilters[i]))
                    {
                        dialog.FilterIndex = (i + 1) / 2;
                        break;
                    }
                }

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // 取得所选过滤项的扩展名
                    extendName = dialog.FilterIndex * 2 - 1 < strFilters.Length ? strFilters[dialog.FilterIndex * 2 - 1] : "";
                    // 如果为*，则去掉
                    extendName = extendName.Replace("*", "");
                    this.Text = dialog.FileName;
                    if (this.TextChanged != null)
                    {
                        this.TextChanged(this, new EventArgs());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文件夹选择器
        /// </summary>
        protected virtual void ShowBrowseDialog()
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                // The current text seeds the selected folder, and Description takes the place of
                // Title for this dialog type.
                dialog.SelectedPath = this.m_textBox.Text;
                dialog.Description = this.m_description;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Assigning Text sets the inner text box, whose TextChanged is forwarded as
                    // this control's TextChanged.
                    this.Text = dialog.SelectedPath;
                }
            }
            catch
            {
            }

        }

        internal bool IsDesignTime() {
            bool isDesignTime = false;
            // True when the component model reports design mode, or when the current process name,
            // lowercased, equals a name stored in the resources. Both constructors call this
            // before any child controls exist.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().Equals(UI.Properties.ControlsResources.String_VSProcessName)) {
                isDesignTime = true;
            }
            return isDesignTime;
        }
    }
}
