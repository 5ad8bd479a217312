/*
 * Ties an integer up-down control to the opacity of the first active 3D layer, shown as
 * transparency: the control value is 100 minus the layer's OpaqueRate.
 * FormScene_ActiveLayer3DsChanged loads the value from the layer, and Run writes it back and
 * refreshes the scene. Enable allows the control only for three layer kinds: a dataset layer with
 * an image setting, a dataset layer with a grid setting, and an image-file layer. Only the first
 * entry of ActiveLayer3Ds is ever examined.
 */
using System;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 3d图层属性页 透明度 控件
    /// </summary>
    internal class _CtrlAction3DTransparent : CtrlAction
    {
        public _CtrlAction3DTransparent(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        #region 覆盖基类方法
        /// <summary>
        /// Converts the control's transparency back to opacity on whichever supported layer kind is
        /// first active. For example, a value of 30 stores OpaqueRate 70.
        /// </summary>
        public override void Run()
        {
            try
            {
                IBaseItem item = this.Caller as IBaseItem;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset layer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer != null && layer.AdditionalSetting.Type == Layer3DSettingType.Image)
                    {
                        Layer3DSettingImage setting = layer.AdditionalSetting as Layer3DSettingImage;
                        setting.OpaqueRate = 100 - (Caller as IIntegerUpDown).Value;
                    }
                    else if (layer != null && layer.AdditionalSetting.Type == Layer3DSettingType.Grid)
                    {
                        Layer3DSettingGrid setting = layer.AdditionalSetting as Layer3DSettingGrid;
                        setting.OpaqueRate = 100 - (Caller as IIntegerUpDown).Value;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        Layer3DImageFile layer3DImageFile = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                        layer3DImageFile.OpaqueRate = 100 - (Caller as IIntegerUpDown).Value;
                    }

                }
                // The scene refreshes even when no layer is active or the first layer is of
                // another kind.
                formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlAction3DTransparent);
            }
        }

        /// <summary>
        /// True only for the same three layer kinds that Run handles; exceptions are swallowed and
        /// leave the result false.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {

                    Layer3DDataset layer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer != null && layer.AdditionalSetting.Type == Layer3DSettingType.Image)
                    {
                        result = true;
                    }
                    else if (layer != null && layer.AdditionalSetting.Type == Layer3DSettingType.Grid)
                    {
                        result = true;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Reads the opacity of the newly active first layer into the control; for example,
        /// OpaqueRate 80 shows as 20. A dataset layer whose setting is neither image nor grid
        /// leaves the control unchanged.
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {

                    Layer3DDataset layer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    // A null AdditionalSetting sends control to the image-file test instead of
                    // reading its Type.
                    if (layer != null && layer.AdditionalSetting != null)
                    {
                        if (layer.AdditionalSetting.Type == Layer3DSettingType.Image)
                        {

                            Layer3DSettingImage setting = layer.AdditionalSetting as Layer3DSettingImage;
                            (Caller as IIntegerUpDown).Value = 100 - setting.OpaqueRate;
                        }
                        else if (layer.AdditionalSetting.Type == Layer3DSettingType.Grid)
                        {
                            Layer3DSettingGrid setting = layer.AdditionalSetting as Layer3DSettingGrid;
                            (Caller as IIntegerUpDown).Value = 100 - setting.OpaqueRate;
                        }
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        Layer3DImageFile layer3DImageFile = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                        (Caller as IIntegerUpDown).Value = 100 - layer3DImageFile.OpaqueRate;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
