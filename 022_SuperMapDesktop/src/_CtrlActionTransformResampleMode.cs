/*
 * Combo box action on the coordinate transformation window that picks the resample mode. The three
 * choices are added once, when the action is constructed. Activation selects the form's current
 * resample mode, and Run writes the chosen mode back to the form's TransData.
 */
using SuperMap.UI.Controls;
using SuperMap.UI;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坐标设置->重采样方式
    /// </summary>
    internal class _CtrlActionTransformResampleMode : CtrlAction
    {
        public _CtrlActionTransformResampleMode()
        {
        }
        public _CtrlActionTransformResampleMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The list is filled here rather than on activation, so it keeps the same three
            // entries (nearest, bilinear, cubic, in that order) for the action's lifetime. Caller
            // must be a combo box, or the cast gives null and Add throws.
            IComboBox comboBox = this.Caller as IComboBox;
            _ComboBoxItem comboBoxItem = new _ComboBoxItem();
            comboBoxItem.Name = comboBoxItem.Text = Properties.AssistanceResources.String_Transformation_ResampleModeNearest;
            comboBox.Items.Add(comboBoxItem);
            comboBoxItem = new _ComboBoxItem();
            comboBoxItem.Name = comboBoxItem.Text = Properties.AssistanceResources.String_Transformation_ResampleModeBilinear;
            comboBox.Items.Add(comboBoxItem);
            comboBoxItem = new _ComboBoxItem();
            comboBoxItem.Name = comboBoxItem.Text = Properties.AssistanceResources.String_Transformation_ResampleModeCubic;
            comboBox.Items.Add(comboBoxItem);
        }
        public override void Activated(object sender, EventArgs e)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            // Assumes the active form is a transformation window. The text selected here is the
            // same string that GetResampleModeByString maps back in Run.
            comboBox.SelectedText = TransformationData.GetStringByResampleMode((Application.ActiveForm as _FormTransformation).TransData.ResampleMode);
        }

        public override void Run()
        {
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                IComboBox comboBox = this.Caller as IComboBox;
                // Applies the resample mode parsed from the selected combo box text.
                mapCoordinatesFrame.TransData.ResampleMode = TransformationData.GetResampleModeByString(comboBox.SelectedText);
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
                // Enabled only when the transformation resaves the dataset with grid resampling,
                // an original dataset exists, and that dataset is an image or a grid. Any other
                // dataset type, such as a vector dataset, keeps it disabled.
                if (mapCoordinatesFrame != null && mapCoordinatesFrame.TransData.IsResaveDataset && mapCoordinatesFrame.TransData.IsGirdResample && mapCoordinatesFrame.TransData.OriginalDataset != null)
                {
                    if (mapCoordinatesFrame.TransData.OriginalDataset.Type == SuperMap.Data.DatasetType.Image || mapCoordinatesFrame.TransData.OriginalDataset.Type == SuperMap.Data.DatasetType.Grid)
                    {
                        enable = true;
                    }
                }
            }
            catch { }
            return enable;
        }
    }
}
