/*
 * Wraps the SuperMap.UI colour drop-down so that its colour changes are raised again from this
 * class's own ColorChanged and ColorChanging events. It also exposes the base class's static
 * colour library, the "other colour" switch and the custom-colour file path. Every constructor
 * runs the matching base constructor and then hooks the same three handlers. Making the control
 * invisible closes the drop-down. Each opening refreshes the palette after the base opening logic
 * has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 颜色下拉框
    /// </summary>
    internal class ColorDropDown : SuperMap.UI.ColorDropDown
    {
        /// <summary>
        /// 颜色发生变化的时候触发的事件
        /// </summary>
        public event EventHandler ColorChanged = null;
        /// <summary>
        /// 颜色正在发生变化的时候触发的事件
        /// </summary>
        public event EventHandler ColorChanging = null;

        /// <summary>
        /// 获取框体是否具有焦点
        /// </summary>
        public override bool Focused
        {
            // This override only returns the base value, so focus works as in the base drop-down.
            get
            {
                return base.Focused;
            }
        }
        /// <summary>
        /// 获取或设置色彩下拉框选中的颜色。没有选中调色板上的颜色时，获取或设置该属性将不会改变底部的颜色条的颜色。
        /// </summary>
        public new Color Color
        {
            // Color hides the base property with new, but reads and writes go straight through to
            // the base, so any base behaviour on set still happens.
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }
        /// <summary>
        /// 获取色彩库
        /// </summary>
        public static ColorLibrary ColorLibrary
        {
            // This is static and forwards to the base class's static property, so its value does
            // not depend on which drop-down instance is asked.
            get
            {
                return SuperMap.UI.ColorDropDown.ColorLibrary;
            }
        }
        /// <summary>
        /// 是否显示“其他颜色”菜单项
        /// </summary>
        public static bool ShowOtherColor
        {
            get
            {
                return SuperMap.UI.ColorDropDown.ShowOtherColor;
            }
            // Setting this changes the base class's static flag, so it affects every colour
            // drop-down and not just this one.
            set
            {
                SuperMap.UI.ColorDropDown.ShowOtherColor = value;
            }
        }
        /// <summary>
        /// 获取或设置自定义色彩系统保存的文件路径
        /// </summary>
        public static string XmlFilePath
        {
            get
            {
                return SuperMap.UI.ColorDropDown.XmlFilePath;
            }
            // The path is stored in the base class's static property, so a value set through one
            // drop-down applies to all of them.
            set
            {
                SuperMap.UI.ColorDropDown.XmlFilePath = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorDropDown()
        {
            // Each constructor routes the base class's colour events to this class's own events.
            // It also closes the drop-down whenever it becomes hidden.
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }
        /// <summary>
        /// 构造函数，
        /// </summary>
        /// <param name="showTransparent">是否显示“透明”选项</param>
        public ColorDropDown(bool showTransparent)
            : base(showTransparent)
        {
            // These are the same three handlers the other constructors hook. A new constructor
            // needs them too, because this class's own colour events are raised only through these
            // handlers.
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorButton">绑定颜色选择框按钮</param>
        public ColorDropDown(ColorButton colorButton)
            : base(colorButton)
        {
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父容器</param>
        public ColorDropDown(Control parent)
            : base(parent)
        {
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="showTransparent">是否显示“透明”选项</param>
        /// <param name="parent">父容器</param>
        public ColorDropDown(bool showTransparent, Control parent)
            : base(showTransparent, parent)
        {
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorButton">绑定颜色选择框按钮</param>
        /// <param name="parent">父容器</param>
        public ColorDropDown(ColorButton colorButton, Control parent)
            : base(colorButton, parent)
        {
            base.ColorChanging += new EventHandler(ColorDropDown_ColorChanging);
            base.ColorChanged += new EventHandler(ColorDropDown_ColorChanged);
            this.VisibleChanged += new EventHandler(ColorDropDown_VisibleChanged);
        }

        /// <summary>
        /// 颜色正在发生变化的时候触发事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorDropDown_ColorChanging(object sender, EventArgs e)
        {
            // The event is null when nobody has subscribed, so it is checked before being raised.
            // The sender and arguments from the base event pass through unchanged.
            if (this.ColorChanging != null)
            {
                this.ColorChanging(sender, e);
            }
        }
        /// <summary>
        /// 颜色发生变化的时候触发事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorDropDown_ColorChanged(object sender, EventArgs e)
        {
            // This is raised only from the base ColorChanged handler that the constructors hook,
            // with the base sender and arguments passed on.
            if (this.ColorChanged != null)
            {
                this.ColorChanged(sender, e);
            }
        }
        /// <summary>
        /// 当改变了可视化的时候触发事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ColorDropDown_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming hidden closes the drop-down.
            if (!this.Visible)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 当该工具栏下拉菜单关闭后执行。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            // This override and the three after it only call the base method, so closing, item
            // clicks and opening behave as in the base drop-down.
            base.OnClosed(e);
        }
        /// <summary>
        /// 当该工具栏下拉菜单正在关闭的时候执行。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            base.OnClosing(e);
        }
        /// <summary>
        /// 当下拉菜单中的项目被点击的时候执行。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
        }
        /// <summary>
        /// 当下拉菜单打开后执行。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
        }
        /// <summary>
        /// 当需要显示下拉菜单的时候执行，刷新调色板，比opened先执行
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOpening(CancelEventArgs e)
        {
            // The base opening logic runs first and raises Opening to its handlers. The palette is
            // then refreshed, and this refresh runs even when a handler has set e.Cancel.
            base.OnOpening(e);
            this.RefreshPallate();
        }
    }
}
