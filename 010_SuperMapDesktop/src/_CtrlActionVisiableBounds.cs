/*
 * Opens the visible-bounds settings dialog modally for the current layout. Run creates a
 * _FormVisiableBoundsSetting on first use and reuses that same instance on later runs.
 * ReleaseChildForm clears the reference, so the next Run builds a new dialog. Enable uses the same
 * rule as the pan action: a layout must be open with ActiveGeoMapID equal to -1. Check always
 * returns Unchecked.
 */
using System;
using SuperMap.Layout;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可视范围功能的类
    /// </summary>
    internal class _CtrlActionVisiableBounds : CtrlAction
    {
        /// <summary>
        ///  可视范围设置的窗口
        /// </summary>
        private _FormVisiableBoundsSetting m_formVisiableBoundsSetting = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionVisiableBounds()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">动作信息</param>
        /// <param name="formClass">窗体类型</param>
        public _CtrlActionVisiableBounds(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutVisiableBounds);
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;

                // Creates the dialog lazily; later calls show the same instance until
                // ReleaseChildForm clears it.
                if (m_formVisiableBoundsSetting == null)
                {
                    m_formVisiableBoundsSetting = new _FormVisiableBoundsSetting();
                }
                // ShowDialog is modal, so Run does not return until the dialog closes.
                m_formVisiableBoundsSetting.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The null check comes first, so a missing layout gives false before
                // MapLayoutControl is read.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 可视范围的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // No state is checked here, so the item never appears checked.
            CheckState result = CheckState.Unchecked;

            return result;
        }

        /// <summary>
        /// 释放子窗体
        /// </summary>
        public void ReleaseChildForm()
        {
            try
            {
                // Only the reference is dropped; this method does not close or dispose the form.
                this.m_formVisiableBoundsSetting = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
