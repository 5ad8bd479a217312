/*
 * Turns the map window's automatic line-closing flag on and off from a menu or toolbar item. Run
 * flips the flag on the active map form, and Check reports the flag as the item's checked state.
 * Enable allows the item only when the active editable layer is an editable Line or CAD dataset
 * and the map control is in some action other than Browse. Each method swallows exceptions and
 * falls back to doing nothing, to Unchecked, or to disabled.
 */
using System;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using Action = SuperMap.UI.Action;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCloseLine : CtrlAction
    {
        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionCloseLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        /// <summary>
        /// 动作运行，改变线的闭合状态
        /// </summary>
        public override void Run()
        {
            try
            {
                FormMap form = Application.ActiveForm as FormMap;
                if (form != null)
                {
                    // Negating rather than assigning means each click alternates the state. An
                    // active form that is not a FormMap leaves the flag untouched.
                    form.DrawState.IsAutoCloseLine = !form.DrawState.IsAutoCloseLine;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 菜单或工具条之选定状态判断
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                FormMap form = Application.ActiveForm as FormMap;
                // There is no null check here. A non-map active form throws, and the empty catch
                // then leaves the result Unchecked.
                if (form.DrawState.IsAutoCloseLine)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }

        /// <summary>
        /// 动作使用前的各种控制条件判断
        /// </summary>
        /// <returns>动作是否可以使用</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap form = Application.ActiveForm as FormMap;
                if (form != null)
                {
                    Layer layer = form.MapControl.ActiveEditableLayer;
                    // A missing active editable layer, or one that is not currently editable,
                    // keeps the item disabled.
                    if (layer != null && layer.IsEditable)
                    {
                        // Only Line and CAD datasets qualify. LineM, Line3D and region layers keep
                        // the item disabled, even though the drawing actions accept them.
                        if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
                        {
                            // Any map control action other than Browse enables the item.
                            if (form.MapControl.Action != Action.Browse)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
