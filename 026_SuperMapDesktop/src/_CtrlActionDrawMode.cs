/*
 * Keeps a ribbon combo box and the active map form's drawing mode in step. Activating the form or
 * switching ribbon tabs copies the form's DrawState.DrawMode into the combo's selected index.
 * Picking an entry in the combo does the reverse: Run writes the index back as DrawMode and then
 * starts or ends precision drawing on the current draw action. The combo is enabled only while the
 * active map has an editable active layer and the map control is not in the Select action.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    //记录自定义绘制画线方式的combobox的动作
    internal class _CtrlActionDrawMode : CtrlAction
    {
        public _CtrlActionDrawMode()
        {
        }

        public _CtrlActionDrawMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        private void UpdateControl()
        {
            try
            {
                IComboBox m_compobox = this.Caller as IComboBox;
                // The combo index and DrawMode use the same numbering, and the index is written
                // only when the two differ. If the active form is not a FormMap, the cast gives
                // null, and the exception from dereferencing it is caught below.
                if (m_compobox.SelectedIndex != (Application.ActiveForm as FormMap).DrawState.DrawMode)
                {
                    m_compobox.SelectedIndex = (Application.ActiveForm as FormMap).DrawState.DrawMode;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IComboBox m_compobox = this.Caller as IComboBox;

                FormMap formMap = Application.ActiveForm as FormMap;
                // Example: picking index 2 sets DrawMode to 2, and precision drawing starts unless
                // the map is in Select. Picking index 0 always ends precision drawing.
                formMap.DrawState.DrawMode = m_compobox.SelectedIndex;

                // Nothing beyond storing the mode happens when no draw action is current.
                if (_PluginMapEditor.CurrentDrawAction != null)
                {
                    if (formMap.DrawState.DrawMode > 0 && formMap.MapControl.Action != SuperMap.UI.Action.Select)
                    {
                        _PluginMapEditor.CurrentDrawAction.StartPrecisionDraw();
                    }
                    else
                    {
                        _PluginMapEditor.CurrentDrawAction.EndPrecisionDraw();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            // Any exception while inspecting the form or layer leaves the result false, so the
            // combo is disabled.
            bool bResult = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    Layer editableLayer = formMap.MapControl.ActiveEditableLayer;
                    if (editableLayer != null && editableLayer.IsEditable)
                    {
                        if (formMap.MapControl.Action != SuperMap.UI.Action.Select)
                        {
                            bResult = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return bResult;
        }

        public override CheckState Check()
        {
            // This is a combo box, not a toggle, so it never shows a checked state.
            return CheckState.Unchecked;
        }
    }
}
