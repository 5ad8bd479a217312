/*
 * Keeps a ribbon combo box in sync with the image stretch type of the layer chosen by the
 * _CtrlActionTargetLayer item, and writes the user's choice back to that layer. The constructor
 * fills the combo with four localized stretch names. Activated, also run on ribbon tab change,
 * turns the layer's stretch type into display text through CommonToolkit.LayerWrap and selects the
 * matching item. Run converts the selected text back into a stretch type and refreshes the target
 * map of the active _FormTransformation.
 */
using System;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层属性窗口中图像波段拉伸选项菜单项信息
    /// </summary>
    internal class _CtrlActionTargetLayerImageStretchOption : SuperMap.Desktop.CtrlAction
    {
        public SuperMap.Mapping.Layer ImageLayer
        {
            get
            {
                SuperMap.Mapping.Layer layer = null;
                // The layer is looked up on each access through the ribbon item registered for
                // _CtrlActionTargetLayer. The result is null when that item is absent.
                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTargetLayer)];
                if (item != null)
                {
                    layer = (item.CtrlAction as _CtrlActionTargetLayer).SelectedLayer;
                }
                return layer;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionTargetLayerImageStretchOption()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionTargetLayerImageStretchOption(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IComboBox imageStretchOption = this.Caller as IComboBox;
            imageStretchOption.Items.Clear();
            imageStretchOption.Items.Add(SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_None);
            imageStretchOption.Items.Add(SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_StandardDeviation);
            imageStretchOption.Items.Add(SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_MinimumMaximum);
            imageStretchOption.Items.Add(SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_Gaussian);
            // The first entry, the "None" stretch, is the initial selection.
            imageStretchOption.SelectedIndex = 0;
        }

        public override void Activated(object sender, EventArgs e)
        {
            try
            {
                // Enable checks that a target layer exists before the layer's settings are read.
                if (this.Enable())
                {
                    // Stays -1 when no item matches, so the combo ends with no selection.
                    int selectedIndex = -1;
                    IComboBox imageStretchOption = this.Caller as IComboBox;
                    // Assumes the layer's AdditionalSetting is a LayerSettingImage. Otherwise the
                    // cast yields null and the resulting exception is reported by the catch below.
                    SuperMap.Mapping.ImageStretchType type = (ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType;
                    string typeText = CommonToolkit.LayerWrap.GetStretchTypeText(type);
                    for (int i = 0; i < imageStretchOption.Items.Count; i++)
                    {
                        string itemText = imageStretchOption.Items[i].Text.ToString();
                        // Matching is by display text, so the item strings and GetStretchTypeText
                        // must give identical localized text.
                        if (itemText == typeText)
                        {
                            selectedIndex = i;
                            break;
                        }
                    }
                    // Assigns only on a difference, so a selection that already matches is left as
                    // it is.
                    if (imageStretchOption.SelectedIndex != selectedIndex)
                    {
                        imageStretchOption.SelectedIndex = selectedIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go to the output window as a stack trace instead of propagating.
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            // Re-syncs the combo whenever the ribbon tab changes; sender and event args are not
            // used.
            this.Activated(null, null);
        }

        public override void Run()
        {
            try
            {
                IComboBox imageStretchOption = this.Caller as IComboBox;
                (ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType = CommonToolkit.LayerWrap.GetStretchType(imageStretchOption.SelectedText);
                SuperMap.Mapping.ImageStretchType type = (ImageLayer.AdditionalSetting as SuperMap.Mapping.LayerSettingImage).ImageStretchOption.StretchType;
                // Assumes the active form is a _FormTransformation. The refresh redraws the target
                // map with the new stretch type.
                _FormTransformation fomrTransformation = Application.ActiveForm as _FormTransformation;
                fomrTransformation.TargetMapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTargetLayer)];
                // Both the ribbon item and a selected layer are required. Any exception while
                // checking leaves the result false.
                if (item != null && ImageLayer != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
