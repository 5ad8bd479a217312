/*
 * Opens a single coordinate-display window for the active map window and ties it to whichever map
 * is active when the command runs. The window is created on first use and reused afterwards. Its
 * FormClosed handler drops the reference, so the next Run builds a new one.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图中的“经纬度显示”功能类
    /// </summary>
    internal class _CtrlActionMapLocation : CtrlAction
    {

        //经纬度显示窗口
        private _FormMapLoaction m_formLocation;

        public _CtrlActionMapLocation()
        {

        }

        /// <summary>
        /// 构造函数
        /// <param name="caller">调用该Action的调用者</param>
        /// <param name="formClass">按钮调用该Action时所在的窗体</param>
        /// </summary>
        public _CtrlActionMapLocation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 执行函数
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                // If the active form is not a map window, activeFormMap is null, and that null is
                // passed on to the window as its map.
                if (m_formLocation == null)
                {
                    m_formLocation = new _FormMapLoaction(activeFormMap);
                    m_formLocation.FormClosed += new FormClosedEventHandler(m_formLocation_FormClosed);
                }
                else
                {
                    m_formLocation.CurrentForm = activeFormMap;
                }

                // Showing with the main form as owner keeps the window above it. A window that is
                // already visible is only focused, not shown again.
                if (!m_formLocation.Visible)
                {
                    m_formLocation.Show(SuperMap.Desktop.Application.ActiveApplication.MainForm as Form);
                }
                else
                {
                    m_formLocation.Focus();
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        private void m_formLocation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unhooking the handler and clearing the field here means a later Run never reuses
                // a window that has already closed and been disposed.
                m_formLocation.FormClosed -= new FormClosedEventHandler(m_formLocation_FormClosed);
                m_formLocation = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 功能可用性判断函数
        /// </summary>
        /// <returns>true 表示功能可用</returns>
        public override bool Enable()
        {
            return true;
        }

        /// <summary>
        /// 功能选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
