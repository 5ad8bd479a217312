/*
 * Runs the redo command on the active map window. Run records usage, calls the map control's Redo,
 * reports success or failure from its result, and refreshes the map. Enable is true only when the
 * map holds layers and the control can redo; a map with no layers has its edit history cleared
 * instead. Check always reports unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Action2DEx;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 重做
    /// </summary>
    class _CtrlActionRedo : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionRedo()
        { }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionRedo(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 重做
        /// </summary>
        public override void Run()
        {
            try
            {
                //添加功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.redo);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.redo);

                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                // The boolean returned by Redo alone decides which usage statistic is recorded.
                bool boo = iFormMap.MapControl.Redo();
                if (boo)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.redo);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.redo);
                }
                iFormMap.MapControl.Map.Refresh();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception,FunctionID.redo);
            }
        }

        /// <summary>
        /// 是否可以重做，如果数据集可编辑，则返回
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                // A non-map active form leaves the command disabled; a map with no layers has its
                // edit history cleared and stays disabled.
                if (iFormMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(iFormMap.MapControl.Map);
                    if (layers.Count == 0)
                    {
                        iFormMap.MapControl.EditHistory.Clear();
                    }
                    else
                    {
                        enable = iFormMap.MapControl.CanRedo ;
                    }
                }
            }
            catch { }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // Redo is a plain command, so its button is never shown as checked.
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
