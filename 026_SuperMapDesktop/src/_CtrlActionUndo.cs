/*
 * Undo command for the active map control. Run counts the run and its start, calls
 * MapControl.Undo, reports success or failure from its boolean result, and refreshes the map.
 * Enable follows CanUndo, except when the map has no layers. Check always returns Unchecked, and
 * errors in Run are logged under the undo id.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 撤销操作
    /// </summary>
    internal class _CtrlActionUndo : CtrlAction
    {
        public _CtrlActionUndo()
        { }

        public _CtrlActionUndo(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 设置参数并在事件触发后执行相应操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // 撤销操作统计
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.undo);

                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.undo);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The map is refreshed whether or not Undo succeeded.
                bool result = formMap.MapControl.Undo();
                if (result)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.undo);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.undo);
                }
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.undo);
            }
        }

        /// <summary>
        /// 获取控件可用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    // With no layers, Enable clears the whole edit history as a side effect of the
                    // UI state query and returns false.
                    if (layers.Count == 0)
                    {
                        formMap.MapControl.EditHistory.Clear();
                    }
                    else
                    {
                        enable = formMap.MapControl.CanUndo;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// 获取控件选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
