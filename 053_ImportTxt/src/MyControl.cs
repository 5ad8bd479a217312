/*
 * User control for a dock bar: a right-click shows the desktop context menu registered as
 * myContextMenu at the mouse position, and other buttons are ignored. The menu is looked up by
 * name on each click.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;
using SuperMap.Desktop.UI;

namespace ImportTxt
{
    /// <summary>
    /// MyControl 类
    /// </summary>
    public partial class MyControl : UIUserControl
    {
        public ContextMenuStrip myContextMenu;

        public MyControl()
        {
            InitializeComponent();
        }

        //右键菜单插件
        private void MyControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //以下语句是通过 ActiveApplication 对象来实现呼出由 Designer 设计的上下文菜单
                Application.ActiveApplication.MainForm.ContextMenuManager["myContextMenu"].Show(this, e.X, e.Y);
            }
        }
    }
}
