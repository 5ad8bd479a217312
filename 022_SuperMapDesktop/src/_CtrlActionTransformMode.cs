/*
 * Keeps a combo box on the coordinate transformation window in step with that window's
 * transformation mode. Activation fills the box with the available mode names, selects the current
 * mode and subscribes to the form's Inputed event. While subscribed, each Inputed reselects the
 * form's current mode; Deactivate removes that subscription. Run goes the other way, turning the
 * selected text back into a mode and assigning it to the form.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坐标设置->变换模式
    /// </summary>
    internal class _CtrlActionTransformMode : CtrlAction
    {
        public _CtrlActionTransformMode()
        {
        }
        public _CtrlActionTransformMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                string[] modes = mapCoordinatesFrame.TransData.TransformationModeNames;
                IComboBox comboBox = this.Caller as IComboBox;
                // Clearing first means each activation rebuilds the list instead of adding to
                // items left from an earlier one.
                comboBox.Items.Clear();
                _ComboBoxItem comboBoxItem;
                foreach (string mode in modes)
                {
                    comboBoxItem = new _ComboBoxItem();
                    // Name and Text both hold the mode name, so Run can map the selected text
                    // straight back with GetModeByString.
                    comboBoxItem.Text = comboBoxItem.Name = mode;
                    comboBox.Items.Add(comboBoxItem);
                }
                comboBox.SelectedText = TransformationData.GetStringByMode(mapCoordinatesFrame.TransformMode);
                mapCoordinatesFrame.Inputed += new EventHandler(form_Inputed);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.COMMON_TRANSFORMWINDOW_SETMODE);
            }
        }
        public override void Deactivate(object sender, EventArgs e)
        {
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                // A new delegate for the same method on the same instance compares equal, so this
                // removes the handler that Activated added.
                mapCoordinatesFrame.Inputed -= new EventHandler(form_Inputed);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.COMMON_TRANSFORMWINDOW_SETMODE);
            }
        }

        void form_Inputed(object sender, EventArgs e)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
            // Re-reads the form's TransformMode on every Inputed event, so the box shows whatever
            // mode the form now holds.
            comboBox.SelectedText = TransformationData.GetStringByMode(mapCoordinatesFrame.TransformMode);
        }

        public override void Run()
        {
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                IComboBox comboBox = this.Caller as IComboBox;
                // GetModeByString reverses the GetStringByMode call in Activated. If the active
                // form is not a transformation window, the null cast throws and the stack trace is
                // written to the output.
                mapCoordinatesFrame.TransformMode = TransformationData.GetModeByString(comboBox.SelectedText);
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                if (mapCoordinatesFrame != null)
                {
                    enable = true;
                }
            }
            catch { }
            return enable;
        }
    }
}
