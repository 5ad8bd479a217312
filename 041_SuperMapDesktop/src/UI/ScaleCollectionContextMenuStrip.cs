/*
 * Shows a context menu of zoom scales taken from a ScaleCollectionManager, with one item per scale
 * labelled as a 1:N ratio. Setting the manager builds the items. Clicking an item stores its scale
 * in CurrentScale and then raises ClickMenuItem, with the menu strip as the sender.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop.UI
{
    internal class ScaleCollectionContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Handlers of ClickMenuItem are held in this delegate and are combined and removed by the
        /// event accessors.
        /// </summary>
        private EventHandler clickItem;
        internal event EventHandler ClickMenuItem
        {
            add
            {
                clickItem = (EventHandler)Delegate.Combine(clickItem, value);
            }
            remove
            {
                clickItem = (EventHandler)Delegate.Remove(clickItem, value);
            }
        }

        //缩放比例集合管理类
        ScaleCollectionManager m_scaleCollectionManager;
        internal ScaleCollectionManager ScaleCollectionManager
        {
            get
            {
                return m_scaleCollectionManager;
            }
            set
            {
                m_scaleCollectionManager = value;
                // Setting a non-null manager appends one item per scale to the existing Items,
                // while setting null only clears the reference.
                if (value != null)
                {
                    this.InitializeMenuItems();
                }
            }
        }

        //当前选中的缩放比例
        double m_currentScale;
        /// <summary>
        /// 当前选中的缩放比例
        /// </summary>
        public double CurrentScale
        {
            get
            {
                return m_currentScale;
            }
        }
        int m_nMaxscaleCount;//每一列显示的列表个数
        internal int MaxscaleCount
        {
            get
            {
                return m_nMaxscaleCount;
            }
            set
            {
                m_nMaxscaleCount = value;
            }
        }

        public ScaleCollectionContextMenuStrip()
        {
        }

        /// <summary>
        /// 初始化菜单项
        /// </summary>
        private void InitializeMenuItems()
        {
            // Any exception silently stops item creation and leaves the items added before it.
            try
            {
                double scale;//比例值
                string strscale;//以1:表示的比例值字符
                for (int i = 0; i < m_scaleCollectionManager.Count; i++)
                {
                    scale = m_scaleCollectionManager[i];
                    // The label is the reciprocal of the scale, so 0.0001 shows as 1:10000.
                    strscale = "1:" + (1 / scale).ToString();
                    ToolStripMenuItem m_ToolItem = new ToolStripMenuItem(strscale);
                    // The Tag carries the numeric scale, which the click handler reads back.
                    m_ToolItem.Tag = scale;
                    m_ToolItem.Click += new EventHandler(this.toolMenuItem_Click);//事件处理方法中，实现菜单选中设置当前比例尺信息
                    this.Items.Add(m_ToolItem);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 当选中菜单项的时候发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem m_item = sender as ToolStripMenuItem;
                if (m_item != null)
                {
                    // CurrentScale is set before the event fires, so handlers can read the chosen
                    // scale from the sender.
                    m_currentScale = Convert.ToDouble(m_item.Tag);
                    if (this.clickItem != null)
                    {
                        this.clickItem(this,e);
                    }
                }
            }
            catch
            { }
        }

    }
}
