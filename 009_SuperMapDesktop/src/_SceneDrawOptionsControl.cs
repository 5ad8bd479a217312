/*
 * Options panel with one check box that turns keyboard parameter input on or off. Toggling it
 * stores the flag in GlobalParameters.ParameterEdit, then pushes Enable or Disable to the
 * GeometryDrawingManager of every open map and scene form. RefreshOptionsControlState re-syncs the
 * box from that global flag and enables it only when the active scene has an editable layer.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维绘制选项面板
    /// </summary>
    internal partial class _SceneDrawOptionsControl : UI.UIUserControl
    {
        public _SceneDrawOptionsControl()
        {
            // Must run first, because InitialResources writes text into controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitialResources();
        }

        /// <summary>
        /// 刷新选项控件状态
        /// </summary>
        public void RefreshOptionsControlState()
        {
            // Greyed out unless the active form is a scene with an editable active layer.
            m_checkBoxKeyBoardParameterInput.Enabled = IsParamterInputEnabled();
            // Setting Checked to a different value raises CheckedChanged. That writes the same
            // flag back and reapplies the input mode to every form.
            m_checkBoxKeyBoardParameterInput.Checked = GlobalParameters.ParameterEdit;
        }

        private void InitialResources()
        {
            m_groupBoxEditSetting.Text = Properties.RealspaceEditorResources.String_Group_EditOption;
            m_checkBoxKeyBoardParameterInput.Text = Properties.RealspaceEditorResources.String_DrawOptions_ParameterInput;
        }

        /// <summary>
        /// Returns true only if the active form is a scene and its ActiveEditableLayer is non-null
        /// with IsEditable set. A map form, no layer or any exception all give false.
        /// </summary>
        private bool IsParamterInputEnabled()
        {
            bool enabled = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    Layer3D layer = formScene.SceneControl.ActiveEditableLayer;
                    if (layer != null && layer.IsEditable)
                    {
                        enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enabled;
        }

        private void UpdateEditInputMode()
        {
            try
            {
                // Starts as Disable and switches to Enable only when the global flag is set.
                ParameterInputMode inputMode = ParameterInputMode.Disable;
                if (GlobalParameters.ParameterEdit)
                {
                    inputMode = ParameterInputMode.Enable;
                }

                IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
                // Visits every open form. Map and scene forms take the mode, and any other form
                // type is skipped. An exception ends the loop silently and leaves later forms
                // unchanged.
                for (int i = 0; i < formManager.Count; i++)
                {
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
            catch
            {
            }
        }

        private void m_checkBoxKeyBoardParameterInput_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The global flag is written first because UpdateEditInputMode reads
                // GlobalParameters.ParameterEdit rather than the check box.
                GlobalParameters.ParameterEdit = m_checkBoxKeyBoardParameterInput.Checked;
                UpdateEditInputMode();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
