/*
 * Base ToolStripDropDown that closes itself whenever it becomes invisible and tracks whether it is
 * open. The open flag is set in OnOpened before the base handler runs and cleared in OnClosed. A
 * minimize handler reads the flag: if the drop-down is open, it shows it again and then closes it.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class _CustomizeToolStripDropDown : ToolStripDropDown
    {
        private bool m_opened;

        internal _CustomizeToolStripDropDown()
            : base()
        {
            this.VisibleChanged += new System.EventHandler(_CustomizeToolStripDropDown_VisibleChanged);
            this.m_opened = false;
        }

        #region 私有事件
        private void _CustomizeToolStripDropDown_VisibleChanged(object sender, EventArgs e)
        {
            // Turns a plain hide into a Close call, so hiding and closing end the same way.
            if (!this.Visible)
            {
                this.Close();
            }
        }

        private void _CustomizeToolStripDropDown_Minimized(object sender, EventArgs e)
        {
            if (this.m_opened)
            {
                this.Visible = true;
                this.Close();
            }
        }

        #endregion 私有事件

        protected override void OnOpened(EventArgs e)
        {
            this.m_opened = true;
            base.OnOpened(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            this.m_opened = false;
            base.OnClosed(e);
        }
    }
}
