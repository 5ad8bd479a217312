/*
 * Applies the value of an integer up-down control as the transparent-color tolerance of the first
 * active 3D layer in the active scene, and writes that layer's tolerance back into the control
 * when the active layers change. Run, Enable and the layer-change handler all look only at
 * ActiveLayer3Ds[0] and branch the same way: a dataset layer whose additional setting is an image
 * or grid setting, an image-file layer, or a map layer. Enable also requires IsTransparent on the
 * chosen layer or setting, so the tolerance can only be edited while transparency is on. Errors
 * are sent to the output window.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层透明色容差
    /// </summary>
    internal class _CtrlAction3DTransparentColorTolerance : CtrlAction
    {
        /// <summary>
        /// Caller is expected to be an IIntegerUpDown; every method casts it that way to read or
        /// write the tolerance.
        /// </summary>
        public _CtrlAction3DTransparentColorTolerance(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // When the active form is not a scene, the cast yields null, and the exception
                // from the next line is reported by the catch block.
                IFormScene currentForm = Application.ActiveForm as IFormScene;
                if (currentForm.ActiveLayer3Ds.Length > 0)
                {
                    // Only the first active layer is changed, even when several layers are
                    // selected.
                    Layer3D layer3d = currentForm.ActiveLayer3Ds[0];
                    if (layer3d is Layer3DDataset)
                    {
                        Layer3DDataset layer3dDataset = currentForm.ActiveLayer3Ds[0] as Layer3DDataset;
                        // A dataset layer with any other setting type falls through both branches
                        // and is left unchanged, though the scene is still refreshed.
                        if (layer3dDataset.AdditionalSetting.Type == Layer3DSettingType.Image)
                        {
                            Layer3DSettingImage setting = layer3dDataset.AdditionalSetting as Layer3DSettingImage;
                            setting.TransparentColorTolerance = (this.Caller as IIntegerUpDown).Value;
                        }
                        else if (layer3dDataset.AdditionalSetting.Type == Layer3DSettingType.Grid)
                        {
                            Layer3DSettingGrid setting = layer3dDataset.AdditionalSetting as Layer3DSettingGrid;
                            setting.TransparentColorTolerance = (this.Caller as IIntegerUpDown).Value;
                        }
                    }
                    else if (layer3d is Layer3DImageFile)
                    {
                        Layer3DImageFile file = currentForm.ActiveLayer3Ds[0] as Layer3DImageFile;
                        file.TransparentColorTolerance = (this.Caller as IIntegerUpDown).Value;
                    }
                    else if (layer3d is Layer3DMap)
                    {
                        Layer3DMap map = currentForm.ActiveLayer3Ds[0] as Layer3DMap;
                        map.TransparentColorTolerance = (this.Caller as IIntegerUpDown).Value;
                    }
                }
          
                // The refresh also runs when no layer is active or no branch matched.
                currentForm.SceneControl.Scene.Refresh();
            }
            catch (System.Exception ex)
            {
                // Exceptions, including a failed cast of the caller or the form, are logged under
                // the tolerance function ID and not rethrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.TransparentColorTolerance);
            }
        }


        /// <summary>
        /// Returns true only when the first active layer has transparency on: IsTransparent on the
        /// image or grid setting of a dataset layer, or on an image-file or map layer itself. Any
        /// exception, such as a form that is not a scene, leaves the result false.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene currentForm = Application.ActiveForm as IFormScene;
                if (currentForm.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset layer3DDataset = currentForm.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.Image && (layer3DDataset.AdditionalSetting as Layer3DSettingImage).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.Grid && (layer3DDataset.AdditionalSetting as Layer3DSettingGrid).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (currentForm.ActiveLayer3Ds[0] is Layer3DImageFile && (currentForm.ActiveLayer3Ds[0] as Layer3DImageFile).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (currentForm.ActiveLayer3Ds[0] is Layer3DMap && (currentForm.ActiveLayer3Ds[0] as Layer3DMap).IsTransparent)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Copies the first active layer's tolerance into the up-down whenever the active layers
        /// change. Unlike Enable, it does not check IsTransparent, so the value is shown even while
        /// the control is disabled.
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
               
                IFormScene currentForm = Application.ActiveForm as IFormScene;

                if (currentForm.ActiveLayer3Ds.Length > 0)
                {

                    Layer3DDataset layer3DDataset = currentForm.ActiveLayer3Ds[0] as Layer3DDataset;
                    // The else-if branches below are reached both for layers that are not dataset
                    // layers and for a dataset layer that has no additional setting.
                    if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null)
                    {
                        if (layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.Image)
                        {
                            Layer3DSettingImage setting = layer3DDataset.AdditionalSetting as Layer3DSettingImage;
                            (this.Caller as IIntegerUpDown).Value = setting.TransparentColorTolerance;
                        }
                        else if (layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.Grid)
                        {
                            Layer3DSettingGrid setting = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                            (this.Caller as IIntegerUpDown).Value = setting.TransparentColorTolerance;
                        }
                    }
                    else if (currentForm.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        Layer3DImageFile file = currentForm.ActiveLayer3Ds[0] as Layer3DImageFile;
                        (this.Caller as IIntegerUpDown).Value = file.TransparentColorTolerance;
                    }
                    else if (currentForm.ActiveLayer3Ds[0] is Layer3DMap)
                    {
                        Layer3DMap map = currentForm.ActiveLayer3Ds[0] as Layer3DMap;
                        (this.Caller as IIntegerUpDown).Value = map.TransparentColorTolerance;
                    }
                }
            }
            catch (System.Exception ex)
            {
               // Only the stack trace is logged here, without a function ID, unlike Run.
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
