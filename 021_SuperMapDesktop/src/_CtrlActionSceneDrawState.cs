/*
 * Toggles the global ParameterEdit flag from a checkable command and pushes the matching parameter
 * input mode to the open map and scene windows. Check mirrors the flag, so Run flips whatever
 * Check reports. Run then calls UpdateEditInputMode, which reads the flag just written; calling it
 * first would apply the old mode.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneDrawState : CtrlAction
    {
        public _CtrlActionSceneDrawState(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        {
        }

        public override void Run()
        {
            // Checked means ParameterEdit is currently true, so the branches invert it.
            bool isParameterEdit = CheckState.Checked == Check();
            if (isParameterEdit)
            {
                GlobalParameters.ParameterEdit = false;
            }
            else
            {
                GlobalParameters.ParameterEdit = true;
            }
            this.UpdateEditInputMode();
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            if (GlobalParameters.ParameterEdit)
            {
                checkState = CheckState.Checked;
            }
            return checkState;
        }

        public override bool Enable()
        {
            return IsParamterInputEnabled();
        }

        /// <summary>
        /// Returns false when the active form is not a scene, when it has no active editable layer,
        /// or when that layer is not editable. It also returns false when a lookup throws, after
        /// logging the stack trace.
        /// </summary>
        private bool IsParamterInputEnabled()
        {
            bool isParamsterInputEnable = false;
            try
            {
                IFormScene activeForm = Application.ActiveForm as IFormScene;
                if (activeForm != null)
                {
                    SuperMap.Realspace.Layer3D layer = activeForm.SceneControl.ActiveEditableLayer;
                    if (layer != null && layer.IsEditable)
                    {
                        isParamsterInputEnable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isParamsterInputEnable;
        }

        private void UpdateEditInputMode()
        {
            try
            {
                // OnMap is the default; Dialog is chosen only while ParameterEdit is true. For
                // example, after Run turns the flag on, every map and scene window gets Dialog.
                ParameterInputMode paramInputMode = ParameterInputMode.OnMap;
                if (GlobalParameters.ParameterEdit)
                {
                    paramInputMode = ParameterInputMode.Dialog;
                }
                IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
                for (int i = 0; i < formManager.Count; i++)
                {
                    // Forms that are neither maps nor scenes are skipped. If one form throws,
                    // earlier forms keep the new mode and later ones are not updated.
                    if (formManager[i] is IFormMap)
                    {
                        (formManager[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = paramInputMode;
                    }
                    else if (formManager[i] is IFormScene)
                    {
                        (formManager[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = paramInputMode;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
