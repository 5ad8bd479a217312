/*
 * Toolbar command that switches keyboard parameter input for geometry drawing on or off. The
 * setting lives in the global GlobalParameters.ParameterEdit flag, not in the form's draw state.
 * Check reports that flag whenever a map form is active, and Run flips it and then pushes the
 * matching ParameterInputMode to the drawing manager of every open map and scene form. Enable
 * allows the command only when the active map form has an editable layer and the map control is
 * not panning.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using DataType = SuperMap.Data.DatasetType;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 参数化绘面
    /// </summary>
    internal class _CtrlActionParametricDraw : CtrlAction
    {
        private _DrawState m_drawState;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formclass"></param>
        public _CtrlActionParametricDraw(IBaseItem caller, IForm formclass)
            :base(caller,formclass)
        {

        }

        #region 重写基类方法

        /// <summary>
        /// 运行该命令
        /// </summary>
        public override void Run()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;

                // Reads the global flag through Check. With no map form active, Run does nothing
                // and the flag stays unchanged.
                bool state = Check() == CheckState.Checked;

                if (state)
                {
                    GlobalParameters.ParameterEdit = false;
                }
                else
                {
                    GlobalParameters.ParameterEdit = true;
                }
                // Applies the new flag to every open form, not only the active one, so all drawing
                // managers match it.
                UpdateEditInputMode();
            }
        }

        /// <summary>
        /// 返回该命令的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;
                // The global flag decides the state, so the same check state shows in every map
                // form.
                if (GlobalParameters.ParameterEdit)
                {
                    checkState = CheckState.Checked;
                }
            }
            return checkState;
        }

        /// <summary>
        /// 返回该命令的可用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;
                enable = IsParamterInputEnabled();
            }
            return enable;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 键盘输入参数是否可用
        /// </summary>
        /// <returns></returns>
        private bool IsParamterInputEnabled()
        {
            bool result = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    Layer layer = formMap.MapControl.ActiveEditableLayer;
                    // All three conditions must hold: an active editable layer exists, that layer
                    // is editable, and the map action is not Pan. Any exception is written to the
                    // output as a stack trace, and the result stays false.
                    if (layer != null && layer.IsEditable && formMap.MapControl.Action != SuperMap.UI.Action.Pan)
                    {
                        result = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void UpdateEditInputMode()
        {
            try
            {
                // Example: ParameterEdit true gives Keyboard for every form, and false gives None.
                ParameterInputMode inputMode = ParameterInputMode.None;
                if (GlobalParameters.ParameterEdit)
                {
                    inputMode = ParameterInputMode.Keyboard;
                }

                IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
                for (int i = 0; i < formManager.Count; i++)
                {
                    // Forms that are neither map nor scene are skipped. A scene form gets the same
                    // mode through its own drawing manager.
                    if (formManager[i] is IFormMap)
                    {
                        (formManager[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = inputMode;
                    }
                    else if (formManager[i] is IFormScene)
                    {
                        (formManager[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = inputMode;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }

}
