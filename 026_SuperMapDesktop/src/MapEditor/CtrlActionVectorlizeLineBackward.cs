/*
 * Ribbon button that switches the active map control into backward vectorization. Run records the
 * function use and sets the map action. Enable and Check read the active map form on every call.
 * The button is available only when a raster layer is set for vectorization, forward or backward
 * vectorization is already the current action, and an editable line or CAD layer exists. It shows
 * as checked while backward vectorization is the current action.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Core;
using SuperMap.Desktop;
using SuperMap.UI;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.Data;
using System;

namespace SuperMap.Desktop.MapEditor
{
    /// <summary>
    /// 反向矢量化按钮。
    /// </summary>
    internal class CtrlActionVectorlizeLineBackward : CtrlAction
    {
        /// <summary>
        /// 初始化 CtrlActionVectorlizeLineBackward 类的新实例。
        /// </summary>
        public CtrlActionVectorlizeLineBackward()
        {
        }

        /// <summary>
        /// 初始化 CtrlActionVectorlizeLineBackward 类的新实例。
        /// </summary>
        /// <param name="caller">调用者。</param>
        /// <param name="formClass">包含调用者的窗口。</param>
        public CtrlActionVectorlizeLineBackward(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 按钮执行函数。
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is recorded before the action is set, so it is logged even if setting the
                // action then throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.VectorlizingDrawBackward);

                // If the active form is not an IFormMap, formMap is null and the next line throws;
                // the catch writes that exception to the output.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Action = SuperMap.UI.Action.VectorBackward;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.VectorlizingDrawBackward);
            }
        }

        /// <summary>
        /// 按钮是否可用。
        /// </summary>
        /// <returns>按钮是否可用。</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.VectorizationSetting != null && formMap.MapControl.VectorizationSetting.RasterLayer != null)
                {
                    // Backward vectorization can be chosen only while a vectorization action is
                    // already running, so this button switches direction rather than starting
                    // vectorization.
                    if (formMap.MapControl.Action == SuperMap.UI.Action.Vector ||
                        formMap.MapControl.Action == SuperMap.UI.Action.VectorBackward)
                    {
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        foreach (Layer layer in layers)
                        {
                            if (layer.IsEditable)
                            {
                                // The first editable Line or CAD layer found enables the button;
                                // read-only layers and other dataset types are skipped.
                                if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
                                {
                                    enable = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Any exception above, such as no map form being active, leaves the button disabled.
            return enable;
        }

        /// <summary>
        /// 按钮的选中状态。
        /// </summary>
        /// <returns>按钮的选中状态。</returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.VectorBackward)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            // An exception, such as a non-map active form, leaves the button unchecked.
            return state;
        }
    }
}
