/*
 * Tab control that puts each user control on its own tab page and, while AutoChangeSize is on,
 * grows itself and its grandparent container to fit the controls it holds. AddUserControl builds
 * each page, docks the control to fill it and gives the control a one-pixel marker panel.
 * AddUserControlRange calls it once per control, then sizes the tab control again. The selection,
 * adding and replacing members catch exceptions and send the stack trace to the application's
 * output instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 和 _DockBar 共用的 TabControl
    /// </summary>
    abstract class _DockBarTabControl : UITabControl
    {
        #region 属性

        // 动态调整控件大小
        // 含有多个控件时使用最大的控件尺寸
        private bool m_autoChangeSize;

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 初始化 _DockBarTabControl 类的新实例。
        /// </summary>
        public _DockBarTabControl()
        {
            this.InitializeComponent();
            // Auto-sizing is on by default, and both adding methods check it to decide whether to
            // resize.
            this.m_autoChangeSize = true;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_DockBarTabControl));
        }

        #endregion 构造函数

        #region 方法

        // 返回最前面的控件
        public Control SelectedControl
        {
            get
            {
                Control ctrSelect = null;
                try
                {
                    // Gives null rather than throwing when there are no pages, no selected page or
                    // an empty selected page; otherwise only the page's first control is returned.
                    if (this.TabPages.Count > 0 && this.SelectedTab != null && this.SelectedTab.Controls != null && this.SelectedTab.Controls.Count > 0)
                    {
                        ctrSelect = this.SelectedTab.Controls[0];
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return ctrSelect;
            }
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        public void ClearPages()
        {
            this.TabPages.Clear();
        }

        public bool AutoChangeSize
        {
            get { return this.m_autoChangeSize; }
            set { this.m_autoChangeSize = value; }
        }

        // 添加UserControl
        public void AddUserControl(UserControl control, string controlName)
        {
            try
            {
                if (this.AutoChangeSize)
                {
                    Size clientSize = this.ClientSize;
                    // Margins to the parent and grandparent are measured before resizing so they
                    // can be restored at the end. Example: a grandparent 400 high around this
                    // control 150 high gives heightOfLower 250. A missing parent throws here,
                    // which is logged, and no page is added.
                    int heightOfLower = this.Parent.Parent.ClientSize.Height - clientSize.Height;
                    int widthOfLower = this.Parent.ClientSize.Width - clientSize.Width;
                    //记录最大的控件
                    Size maxSizeOfControl = new Size(0, 0);

                    UITabPage tpg = new UITabPage(controlName);
                    this.TabPages.Add(tpg);
                    // maxSizeOfControl starts at 0x0, so after these checks it equals the
                    // control's client size; clientSize then grows to it but never shrinks.
                    if (control.ClientSize.Width > maxSizeOfControl.Width)
                    {
                        maxSizeOfControl.Width = control.ClientSize.Width;
                    }
                    if (control.ClientSize.Height > maxSizeOfControl.Height)
                    {
                        maxSizeOfControl.Height = control.ClientSize.Height;
                    }
                    if (clientSize.Width < maxSizeOfControl.Width)
                    {
                        clientSize.Width = maxSizeOfControl.Width;
                    }
                    if (clientSize.Height < maxSizeOfControl.Height)
                    {
                        clientSize.Height = maxSizeOfControl.Height;
                    }
                    // Twice the caption height is added only when the height grew. Example:
                    // current size 300x150 and a 280x250 control give clientSize 300x250, so the
                    // height becomes 250 + 2 * CaptionHeight.
                    if (clientSize.Height != this.ClientSize.Height)
                    {
                        clientSize.Height = SystemInformation.CaptionHeight * 2 + clientSize.Height;
                    }
                    //调整标签大小宽度
                    tpg.ClientSize = control.ClientSize;
                    tpg.Controls.Add(control);
                    control.Dock = DockStyle.Fill;
                    // The name check adds the marker panel only once per control, so adding the
                    // same control again reuses it.
                    if (!control.Controls.ContainsKey("_PanelScrollAdjust"))
                    {
                        //添加用于调整滚动条的控件
                        Panel panelTemp = new Panel();
                        panelTemp.Anchor = AnchorStyles.Top;
                        panelTemp.Name = "_PanelScrollAdjust";
                        panelTemp.Size = new Size(1, 1);
                        // The panel sits two pixels inside the control's preferred size; a
                        // preferred size of 300x200 places it at (298, 198).
                        panelTemp.Location = new Point(control.PreferredSize.Width - 2, control.PreferredSize.Height - 2);
                        control.Controls.Add(panelTemp);
                    }
                    this.ClientSize = clientSize;
                    // The grandparent gets the new size plus the margins saved earlier, so with a
                    // 250 height margin it becomes the new height plus 250.
                    this.Parent.Parent.ClientSize = new Size(clientSize.Width + widthOfLower, clientSize.Height + heightOfLower);
                }
                else
                {
                    UITabPage tpg = new UITabPage(controlName);
                    this.TabPages.Add(tpg);
                    // The control is detached from any previous parent, and here its marker panel
                    // is added before it joins the page, the reverse of the auto-size branch.
                    control.Parent = null;
                    control.Dock = DockStyle.Fill;
                    if (!control.Controls.ContainsKey("_PanelScrollAdjust"))
                    {
                        //添加用于调整滚动条的控件
                        Panel panelTemp = new Panel();
                        panelTemp.Anchor = AnchorStyles.Top;
                        panelTemp.Name = "_PanelScrollAdjust";
                        panelTemp.Size = new Size(1, 1);
                        panelTemp.Location = new Point(control.PreferredSize.Width - 2, control.PreferredSize.Height - 2);
                        control.Controls.Add(panelTemp);
                    }
                    tpg.Controls.Add(control);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 添加一系列 控件
        public void AddUserControlRange(UserControl[] controls, string[] controlNames)
        {
            try
            {
                Size clientSizeOfThis = this.ClientSize;
                Size maxSizeOfControl = new Size(0, 0);
                // Names are used only when the names array is non-null and matches controls in
                // length; otherwise every page gets an empty name. A null controls array throws
                // and is logged.
                if (controlNames != null && controls.Length == controlNames.Length)
                {
                    for (int i = 0; i < controls.Length; i++)
                    {
                        if (controls[i].ClientSize.Width > maxSizeOfControl.Width)
                        {
                            maxSizeOfControl.Width = controls[i].ClientSize.Width;
                        }
                        if (controls[i].ClientSize.Height > maxSizeOfControl.Height)
                        {
                            maxSizeOfControl.Height = controls[i].ClientSize.Height;
                        }
                        this.AddUserControl(controls[i], controlNames[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < controls.Length; i++)
                    {
                        if (controls[i].ClientSize.Width > maxSizeOfControl.Width)
                        {
                            maxSizeOfControl.Width = controls[i].ClientSize.Width;
                        }
                        if (controls[i].ClientSize.Height > maxSizeOfControl.Height)
                        {
                            maxSizeOfControl.Height = controls[i].ClientSize.Height;
                        }
                        this.AddUserControl(controls[i], string.Empty);
                    }
                }
                //只有允许改变大小的情况下才去改变大小
                if (AutoChangeSize)
                {
                    // The size captured before the loop is raised to the largest control in each
                    // dimension and then replaces whatever the individual AddUserControl calls
                    // set; with an empty array the starting size is simply set back.
                    if (clientSizeOfThis.Width < maxSizeOfControl.Width)
                    {
                        clientSizeOfThis.Width = maxSizeOfControl.Width;
                    }
                    if (clientSizeOfThis.Height < maxSizeOfControl.Height)
                    {
                        clientSizeOfThis.Height = maxSizeOfControl.Height;
                    }
                    this.ClientSize = clientSizeOfThis;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 指定序号更换一个UserControl
        public void ReplaceUserControl(int index, UserControl userControl)
        {
            try
            {
                // An index outside the tab pages throws, which is caught and logged. Unlike
                // AddUserControl, this removes every earlier control on the page and neither docks
                // the new control nor gives it a marker panel.
                this.TabPages[index].Controls.Clear();
                this.TabPages[index].Controls.Add(userControl);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 方法
    }
}
