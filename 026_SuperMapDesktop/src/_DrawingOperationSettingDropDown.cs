/*
 * Hosts a _MapDrawOptionsControl inside a tool-strip drop-down. The constructor wraps the control
 * in a ToolStripControlHost that matches the control's size and uses the ribbon font, and the
 * Closing handler removes that host and disposes it, so the hosted options are torn down when the
 * drop-down first closes.
 */
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制参数的下拉框设置
    /// </summary>
    internal class _DrawingOperationSettingDropDown : _CustomizeToolStripDropDown
    {
       /// <summary>
       /// Created once in the constructor and exposed read-only so callers can reach the options
       /// control.
       /// </summary>
       private _MapDrawOptionsControl m_mapDrawOptionsControl = null;
       public _MapDrawOptionsControl MapDrawOptionsControl
       {
           get { return this.m_mapDrawOptionsControl; }
       }


        /// <summary>
        /// _DrawingOperationSettingDropDown
        /// </summary>
        public _DrawingOperationSettingDropDown() : base()
        {
            m_mapDrawOptionsControl = new _MapDrawOptionsControl();
            ToolStripControlHost tool = new ToolStripControlHost(this.m_mapDrawOptionsControl);
            tool.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
            // The host takes the control's own size so the whole control is shown at its designed
            // dimensions.
            tool.Size = new System.Drawing.Size(m_mapDrawOptionsControl.Size.Width, m_mapDrawOptionsControl.Size.Height);
            this.Items.Add(tool);

            // 注册关闭事件
            this.Closing += new ToolStripDropDownClosingEventHandler(_DrawingOperationSettingDropDown_Closing);

            // 创建下拉框时强制选定下拉框，否则点击下拉框，然后点击其他任意位置会触发按钮的重复点击
            this.Select();
        }

        /// <summary>
        /// 下拉框关闭的时候立即释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _DrawingOperationSettingDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                // 下拉框关闭的时候，需要强制释放MapDrawOptionsControl
                ToolStripControlHost tool = this.Items[0] as ToolStripControlHost;
                // Items[0] is the host added in the constructor; it is taken before Clear so it
                // can still be disposed once removed. Exceptions here are swallowed and e.Cancel
                // is never set, so the close always proceeds.
                this.Items.Clear();
                tool.Dispose();
            }
            catch
            {
            }
        }
    }
}
