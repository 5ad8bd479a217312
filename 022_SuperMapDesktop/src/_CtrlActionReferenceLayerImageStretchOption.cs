/*
 * Ribbon combo box that shows and sets the image stretch type of the layer chosen by the
 * reference-layer command in the transformation window. ImageLayer fetches that layer from the
 * _CtrlActionReferenceLayer ribbon item each time it is read. The constructor fills the list with
 * four stretch names. InitilizeTypes moves the selection to match the layer on activation and tab
 * changes. Run writes the chosen type back to the layer and refreshes the reference map.
 */
using System;

namespace SuperMap.Desktop
{
    class _CtrlActionReferenceLayerImageStretchOption : CtrlAction
    {
        public SuperMap.Mapping.Layer ImageLayer
        {
            get 
            {
                SuperMap.Mapping.Layer layer = null;
                IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionReferenceLayer)];
                // Returns null when the ribbon has no reference-layer item, which Enable treats as
                // disabled.
                if (baseItem != null)
                {
                    layer = (baseItem.CtrlAction as _CtrlActionReferenceLayer).SelectedLayer;
                }
                return layer; 
            }
        }

        public _CtrlActionReferenceLayerImageStretchOption()
        { 
        }

        public _CtrlActionReferenceLayerImageStretchOption(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            comboBox.Items.Clear();
            // The order None, standard deviation, minimum-maximum, Gaussian fixes the indexes, and
            // index 0 (None) is selected at start.
            comboBox.Items.Add(Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_None);
            comboBox.Items.Add(Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_StandardDeviation);
            comboBox.Items.Add(Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_MinimumMaximum);
            comboBox.Items.Add(Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_Gaussian);
            comboBox.SelectedIndex = 0;
        }

        public override void Activated(object sender, System.EventArgs e)
        {
            try
            {
                InitilizeTypes();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            InitilizeTypes();
        }

        public void InitilizeTypes()
        {
            // Does nothing unless a layer is selected, so the combo box keeps its last selection.
            if (this.Enable() == true)
            {
                int index = -1;
                IComboBox comboBox = this.Caller as IComboBox;
                SuperMap.Mapping.ImageStretchType type = ((ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType);
                string typeText = CommonToolkit.LayerWrap.GetStretchTypeText(type);
                // Matching is by the display text from LayerWrap.GetStretchTypeText, so those
                // texts must equal the resource strings added in the constructor; with no match
                // the index stays -1 and the selection is cleared.
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    string itemText = comboBox.Items[i].Text.ToString();
                    if (itemText == typeText)
                    {
                        index = i;
                        break;
                    }
                }

                // Setting the index only when it differs avoids a needless selection change.
                if (comboBox.SelectedIndex != index)
                {
                    comboBox.SelectedIndex = index;
                }
            }
        }

        public override void Run()
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                (ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType = CommonToolkit.LayerWrap.GetStretchType(comboBox.SelectedText);
                SuperMap.Mapping.ImageStretchType type = (ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType;
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                // The reference map of the active transformation form is redrawn so the new
                // stretch shows at once.
                transForm.ReferenceMapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionReferenceLayer)];
                if (baseItem != null)
                {
                    if (ImageLayer != null)
                    {
                        enable = true;
                    }
                }
            }
            catch
            { }

            return enable;
        }
    }
}
