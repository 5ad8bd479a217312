using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建 DockBar 事件
    /// </summary>
    public class DockBarEventArgs : EventArgs
    {
        private IDockBar m_dockBar;

        /// <summary>
        /// The dock bar is fixed at construction and cannot be changed later.
        /// </summary>
        internal DockBarEventArgs(IDockBar dockBar)
        {
            m_dockBar = dockBar;
        }

        /// <summary>
        /// 获取当前事件的 DockBar 对象
        /// </summary>
        public IDockBar DockBar
        {
            get
            {
                return m_dockBar;
            }
        }
    }
}
