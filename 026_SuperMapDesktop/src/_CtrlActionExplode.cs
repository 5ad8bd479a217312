/*
 * Toggle command that switches the map control between the MutilSplit action and Select2, and
 * refreshes the map on each switch. Check shows Checked while MutilSplit is active. Enable allows
 * the command only when exactly one editable, non-Point layer has exactly one selected feature.
 * Exceptions in Enable and Check, for example when no map form is active, are swallowed, leaving
 * false or Unchecked.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;

    internal class _CtrlActionExplode : CtrlAction
    {
        public _CtrlActionExplode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 设置参数并在事件触发后执行相应操作
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The same command enters and leaves splitting. Any action other than MutilSplit
                // is replaced by MutilSplit.
                if (formMap.MapControl.Action == SuperMap.UI.Action.MutilSplit)
                {
                    formMap.MapControl.Action = SuperMap.UI.Action.Select2;
                }
                else
                {
                    formMap.MapControl.Action = SuperMap.UI.Action.MutilSplit;
                }
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (SuperMap.Mapping.Layer layer in layers)
                {
                    // Counts qualifying layers: the first match sets enable, and a second match
                    // clears it and stops the loop. For example, one layer with one selected line
                    // gives true. Two such layers give false. A layer with two selected features
                    // does not count.
                    if (layer.IsEditable && layer.Selection.Count == 1 && layer.Dataset.Type != DatasetType.Point)
                    {
                        if (enable)
                        {
                            enable = false;
                            break;
                        }
                        else
                        {
                            enable = true;
                        }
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
            CheckState check = CheckState.Unchecked;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.MutilSplit)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
