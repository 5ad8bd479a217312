/*
 * Page-setup dialog that hosts a _LayoutSetting user control in m_panelSetting. The constructor
 * builds the designer controls and then adds the user control. Load swaps in localized captions.
 * On OK, the control's center point and horizontal and vertical page counts are applied to the
 * current layout. The matching ribbon actions are then updated with the same counts, a
 * center-changed event is sent, and the layout is redrawn.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 页面设置窗体类
    /// </summary>
    public partial class _FormLayoutSetting : UIForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormLayoutSetting()
        {
            // Must run before InitControls, which adds the user control to m_panelSetting, a panel
            // this call creates.
            InitializeComponent();
            Load += new EventHandler(_FormLayoutSetting_Load);
            InitControls();
        }

        /// <summary>
        /// 窗体加载函数
        /// </summary>
        /// <param name="sender">触发事件对象</param>
        /// <param name="e">事件参数</param>
        private void _FormLayoutSetting_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder captions "ok", "cancel" and "LayoutSetting" that the
            // designer sets.
            ProcessUIString();
        }

        /// <summary>
        /// 设置UI字符串
        /// </summary>
        private void ProcessUIString()
        {
            Text = LayoutViewResources.String_FormLayoutSetting_Text;
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOK.Text = Properties.Resources.String_Button_OK;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;

                // The user control is created here, so InitializeComponent does not create or lay
                // it out; it fills the panel through Dock.
                m_userControlLayoutSetting = new _LayoutSetting();
                m_panelSetting.Controls.Add(m_userControlLayoutSetting);
                m_userControlLayoutSetting.Dock = DockStyle.Fill;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 确定按钮命令
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件对象</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
               FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
               // With no current layout, nothing is applied, but DialogResult is still set to OK.
               if (layoutForm != null)
               {
                   //设置中心点
                   Point2D point2D = new Point2D(0.0, 0.0);
                   // The center point starts at (0, 0) and is filled in by the user control
                   // through ref.
                   m_userControlLayoutSetting.GetCenterPoint(ref point2D);
                   layoutForm.MapLayoutControl.MapLayout.Center = point2D;

                   //设置水平页数
                   layoutForm.MapLayoutControl.MapLayout.HorizontalPaperCount = m_userControlLayoutSetting.GetHorizontalPageCount();
                   // Finds the ribbon item by its action type and pushes the count the layout now
                   // holds. If the lookup or the as cast gives null, the throw skips the
                   // DialogResult line, so the dialog stays open.
                   IBaseItem horizontalPagesItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionHorizontalPages)];
                   (horizontalPagesItem.CtrlAction as _CtrlActionHorizontalPages).SetHorizontalPaperCount(layoutForm.MapLayoutControl.MapLayout.HorizontalPaperCount);

                   //设置垂直页数
                   layoutForm.MapLayoutControl.MapLayout.VerticalPaperCount = m_userControlLayoutSetting.GetVerticalPageCount();
                   // Same ribbon sync for the vertical count, using the value read back from the
                   // layout after it was set.
                   IBaseItem verticalPagesItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionVerticalPages)];
                   (verticalPagesItem.CtrlAction as _CtrlActionVerticalPages).SetVerticalPaperCount(layoutForm.MapLayoutControl.MapLayout.VerticalPaperCount);

                   //发送中心点发生改变的事件
                   layoutForm.MapLayoutControl.SendCenterChangedEvent();
                    
                    //重绘
                   layoutForm.MapLayoutControl.MapLayout.Refresh();
               }

               // Reached only when no step above threw; the empty catch otherwise leaves the
               // dialog open.
               DialogResult = DialogResult.OK;
            }
			catch
			{
			}
        }

        /// <summary>
        /// 取消按钮命令
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件对象</param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer already sets this button's DialogResult to Cancel, so this line
                // gives the same result.
                DialogResult = DialogResult.Cancel;
			}
			catch
			{
			}
        }
    }
}
