/********************************************************
 *          集成扩展的 ButtonBarContrainerControl 集合类
 * ******************************************************/
using Janus.Windows.ButtonBar;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 集成扩展的 ButtonBarContrainerControl 的集合类
    /// </summary>
    public class UIButtonBarContainerGroup : UIButtonBarGroup
    {
        /// <summary>
        /// Holds the hosted control; every constructor creates it and hands it to the underlying
        /// Janus group as its container.
        /// </summary>
        ButtonBarContainerControl m_containerControl;

        /// <summary>
        /// 构造新的包含 ButtonBarContainerControl 的 ButtonBarGroup
        /// </summary>
        public UIButtonBarContainerGroup()
        {
            // Marks the Janus group as a container and assigns the container control; this
            // overload leaves the container empty until Control is set.
            this.m_containerControl = new ButtonBarContainerControl();
            this.InternalObject.Container = true;
            this.InternalObject.ContainerControl = this.m_containerControl;
        }

        /// <summary>
        /// 构造新的包含 ButtonBarContainerControl 的 ButtonBarGroup，并添加特定控件至该 ContainerControl
        /// </summary>
        /// <param name="control">要添加至 ContainerControl 的控件</param>
        public UIButtonBarContainerGroup(Control control)
        {
            this.m_containerControl = new ButtonBarContainerControl();
            // The control becomes the container's only child, which is the case the Control getter
            // looks for.
            this.m_containerControl.Controls.Add(control);
            this.InternalObject.Container = true;
            this.InternalObject.ContainerControl = this.m_containerControl;
        }

        /// <summary>
        /// 构造新的包含 ButtonBarContainerControl 的 ButtonBarGroup，指定特定文本并添加特定控件至该 ContainerControl
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        public UIButtonBarContainerGroup(Control control, string text)
            : base(text)
        {
            // The text goes to the base group constructor, and the container is then built the
            // same way as in the other overloads.
            this.m_containerControl = new ButtonBarContainerControl();
            this.m_containerControl.Controls.Add(control);
            this.InternalObject.Container = true;
            this.InternalObject.ContainerControl = this.m_containerControl;
        }

        /// <summary>
        /// 获取内部的 ButtonBarContainerControl
        /// </summary>
        internal ButtonBarContainerControl ContainerControl
        {
            get
            {
                return this.m_containerControl;
            }
        }

        /// <summary>
        /// 获取或设置一个值，指示是否应将自动滚动条添加到控件。
        /// </summary>
        public bool AutoScroll
        {
            get
            {
                // Passes straight through to the container, so scroll bars concern the hosted
                // control's area.
                return this.m_containerControl.AutoScroll;
            }
            set
            {
                this.m_containerControl.AutoScroll = value;
            }
        }

        /// <summary>
        /// 获取或设置显示在 UIButtonBarContainerGroup 上的控件
        /// </summary>
        public Control Control
        {
            get
            {
                Control con = null;
                // Returns a control only when the container holds exactly one; zero or several
                // children give null.
                if (this.m_containerControl.Controls.Count == 1)
                {
                    con = this.m_containerControl.Controls[0];
                }
                return con;
            }
            set
            {
                // Clears first, so the container never holds more than the new control; null
                // leaves it empty, and the getter then returns null.
                this.m_containerControl.Controls.Clear();
                if (value != null)
                {
                    this.m_containerControl.Controls.Add(value);
                }

            }
        }
    }
}
