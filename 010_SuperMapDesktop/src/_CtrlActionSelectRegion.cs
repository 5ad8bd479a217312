/*
 * Switches the active layout window to selecting region objects. Run records the function use,
 * then sets LayoutAction to SelectRegion and TrackMode to Edit. Enable requires an open layout
 * window whose ActiveGeoMapID is -1, and Check reports Checked while SelectRegion is the current
 * action.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 界面上所有对象的选择模式切换到选择区域模式
    /// </summary>
    internal class _CtrlActionSelectRegion : CtrlAction
    {
        #region 构造函数

        public _CtrlActionSelectRegion()
        {
        }

        public _CtrlActionSelectRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region 重载函数
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutSelectRegion);

                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                fLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.SelectRegion;
                // With no layout window open, the dereference above throws before either property
                // is set, and the exception is logged with the select-region function ID.
                fLayout.MapLayoutControl.TrackMode = TrackMode.Edit;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutSelectRegion);
            }
        }


        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                if (fLayout != null && fLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                        enable = true;
                }
            }
            catch (Exception exception)
            {
                // A failure here is logged as a stack trace and the command stays disabled.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // A missing layout window throws, and the empty catch returns Unchecked.
                if (fLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.SelectRegion)
                {
                    state = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
        #endregion
    }
}
