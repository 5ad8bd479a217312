/*
 * A tree view for the property panels that is double buffered in both WinForms and the native
 * control. The constructor turns on the managed buffered-paint styles, and CreateHandle, which
 * runs on each native window creation, enables the native buffer.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;
using SuperMap.Layout;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// <para type="Description">属性控件在树视图显示的控件</para>
    /// <para type="Description">目前主要指定位、分段、风格等全局风格面板</para>
    /// </summary>
    class PropertyTree : SuperMap.Desktop.UI.TreeView
    {
        private const int TVIF_STATE = 8;
        private const int TVS_CHECKBOXES = 0x100;
        private const int TVM_SETEXTENDEDSTYLE = 4396;
        private const int TVM_GETEXTENDEDSTYLE = 4397;
        private const int TVS_EX_DOUBLEBUFFER = 4;

        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PropertyTree()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            IntPtr st = (IntPtr)SendMessage(this.Handle, TVM_GETEXTENDEDSTYLE, 0, 0);
            // wParam is the mask of styles to change and lParam their new values, so passing the
            // flag in both turns on only double buffering and leaves the other extended styles as
            // they were.
            SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, TVS_EX_DOUBLEBUFFER, TVS_EX_DOUBLEBUFFER);
        }
    }
}
