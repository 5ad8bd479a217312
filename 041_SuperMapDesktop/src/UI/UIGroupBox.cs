/*
 * A GroupBox whose caption is either the normal frame text or a UICheckBox at the top-left, chosen
 * through TitleType. The caption string is kept in its own field and pushed to whichever of the
 * two is active. The control also follows the application theme: the current style is applied when
 * the handle is created and when the parent changes. Later changes arrive through a theme event
 * that is subscribed and unsubscribed together with the handle.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Desktop;

    /// <summary>
    /// <para>
    /// UI 化分组框控件。 
    /// </para>
    /// <para>此控件的主要作用是用于显示分组内容，通过边框线、文本标签和复选框把相关的项分为一组。
    /// 例如，组合框控件表示分组框在窗体上占据的空间大小，
    /// 组合框标题描述了为什么要将这些项分为一组，
    /// 在组合框中包含了组中的各项是一起使用的。
    /// 在相关项周围使用组合框可加强内容与标题之间的联系。
    /// 分组框可以用于在设计界面和运行时分组与安排控件。
    /// </para>
    /// <para>另外，更重要的是，通过 TitleType 属性可以设计出带有复选框的分组框，
    /// 从而通过一个逻辑是否可以决定分组框中的其他界面元素是否可编辑。
    /// </para>
    /// </summary>
    [ToolboxBitmap(typeof(UIGroupBox), "Resources.Toolbox.UIGroupBox.png")]
    public class UIGroupBox : GroupBox
    {
        /// <summary>
        /// 保存原始的字体属性
        /// </summary>
        private Font m_originalFont;
        /// <summary>
        /// 保存原始的前景色属性
        /// </summary>
        private Color m_originalForeColor;

        /// <summary>
        /// 标题
        /// </summary>
        private string m_title;
        /// <summary>
        /// 标题类型
        /// </summary>
        private GroupBoxTitleType m_titleType;

        /// <summary>
        /// UI化的复选框
        /// </summary>
        private UICheckBox m_checkBox;

        /// <summary>
        /// <para>获取或设置此组合框的 UI 化标题类型。</para>
        /// </summary>
        internal GroupBoxTitleType TitleType
        {
            get
            {
                return this.m_titleType;
            }
            set
            {
                // The new type is stored before the title is re-applied, because the Text setter
                // checks TitleType when deciding whether to write the base caption.
                this.m_titleType = value;

                if (value == GroupBoxTitleType.CheckBox)
                {
                    // 创建组合框的时候，使用默认的分组框。
                    // 如果需要使用复选框类型的时候，先创建一个复选框。

                    if (this.m_checkBox == null)
                    {
                        // The check box is created only once; setting CheckBox again while one
                        // exists leaves it and its text as they are.
                        this.m_checkBox = new UICheckBox();
                        this.m_checkBox.AutoSize = true;
                        this.m_checkBox.Location = new Point(5, 0);
                        this.m_checkBox.Name = "m_checkBox";
                        this.m_checkBox.Size = new System.Drawing.Size(24, 24);
                        this.m_checkBox.TabIndex = 0;
                        this.m_checkBox.UseVisualStyleBackColor = false;
                        this.m_checkBox.BackColor = Color.Transparent;
                        this.Controls.Add(this.m_checkBox);

                        // 为了触发复选框文字的赋值
                        this.Text = this.Text;
                    }
                }
                else
                {
                    // 切换为其他类型的分组框。
                    // 如果复选框不为空的情况下，需要把复选框删除掉。
                    if (this.m_checkBox != null)
                    {
                        // Removing the check box from Controls, disposing it and then nulling the
                        // field sends the following Text assignment down the no-check-box path.
                        // That path writes the stored title back to the frame caption only when
                        // the new type is None; for other types the base caption stays as it was.
                        this.Controls.Remove(this.m_checkBox);
                        this.m_checkBox.Dispose();
                        this.m_checkBox = null;
                    }

                    // 为了让 .Net 重新绘制文字
                    this.Text = this.Text;
                }
            }
        }

        /// <summary>
        /// <para>返回此分组框的复选框控件。</para>
        /// </summary>
        internal UICheckBox CheckBox
        {
            get
            {
                return this.m_checkBox;
            }
        }

        /// <summary>
        /// <para>获取或设置与此控件关联的文本。</para>
        /// </summary>
        public new string Text
        {
            get
            {
                return this.m_title;
            }
            set
            {
                // A null value is ignored, so the stored title and both captions keep their
                // previous text.
                if (value != null)
                {
                    // Example: with a check box present, setting "Options" stores it here, clears
                    // base.Text so the frame draws no caption under the check box, and shows
                    // "Options" on the check box; Text then returns "Options".
                    this.m_title = value;

                    // 如果存在复选框，需要把文字给复选框。
                    if (this.m_checkBox != null)
                    {
                        // 设置原始标题为空。不然会出现被遮住的文字
                        base.Text = string.Empty;
                        this.m_checkBox.Text = value;
                    }
                    else
                    {
                        // Without a check box, the base caption is written only for TitleType
                        // None; for any other type the title is stored but not drawn.
                        if (this.TitleType == GroupBoxTitleType.None)
                        {
                            base.Text = value;
                        }
                    }
                }
            }
        }

        #region 构造函数

        /// <summary>
        /// <para>初始化 UIGroupBox 类的新实例。</para>
        /// </summary>
        public UIGroupBox()
        {
            // The stored title starts from the caption the base GroupBox has at construction, and
            // the type starts as None with no check box.
            this.m_title = base.Text;
            this.m_titleType = GroupBoxTitleType.None;

            this.BackColor = Color.Transparent;
            // The font and fore color seen here are recorded as the originals that
            // OnChangeThemeStyle restores when the theme does not use the inner-area style. If
            // either is missing, a system default is applied and recorded instead.
            if (this.Font != null)
            {
                this.m_originalFont = this.Font;
            }
            else
            {
                this.Font = SystemFonts.DialogFont;
                this.m_originalFont = SystemFonts.DialogFont;
            }
            if (this.ForeColor != Color.Empty)
            {
                this.m_originalForeColor = this.ForeColor;
            }
            else
            {
                this.ForeColor = SystemColors.ControlText;
                this.m_originalForeColor = SystemColors.ControlText;
            }
        }

        #endregion

        #region 事件重写

        protected override void OnHandleCreated(EventArgs e)
        {
            // 更改字体和前景色
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            // The handler is attached here and removed in OnHandleDestroyed. Each handle creation
            // adds one subscription and each destruction removes one, so they stay balanced if the
            // handle is recreated.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(this.OnThemeStyleChanged);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(this.OnThemeStyleChanged);
            base.OnHandleDestroyed(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // The current style is applied again after the base notification, so a box moved to
            // another parent picks it up again.
            base.OnParentChanged(e);

            // 更改字体和前景色
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
        }

        #endregion

        #region 我的方法

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 更改主题风格
        /// </summary>
        /// <param name="themeStyle"></param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            if (themeStyle == null)
            {
                return;
            }

            // 如果不需要改变对象本身的字体，那么就还原。
            if (!CommonToolkit.NeedChangedSelfFont(this))
            {
                // Resetting clears any explicitly set font and fore color so they follow the
                // ambient values of the parent again; only the fore color is then overridden
                // below.
                this.ResetFont();
                this.ResetForeColor();

                // 不需要改变对象本身的字体，但是可能需要改变它子控件的字体。比如集合对象。
                // 因此需要判断主题风格。如果向应用程序的内部区域应用语言风格。
                if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.UseInnerAreaStyle)
                {
                    this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                }
                else
                {
                    // 恢复初始的状态。
                    this.ForeColor = this.m_originalForeColor;
                }

                return;
            }

            // When the box may restyle itself, the inner-area style supplies both font and fore
            // color. Otherwise both go back to the values captured in the constructor.
            if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.UseInnerAreaStyle)
            {
                this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
            }
            else
            {
                this.Font = this.m_originalFont;
                this.ForeColor = this.m_originalForeColor;
            }
        }

        #endregion
    }
}
