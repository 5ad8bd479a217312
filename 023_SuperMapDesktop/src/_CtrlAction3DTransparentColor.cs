/*
 * Links a colour button to the transparent colour of the first active layer in the scene. Four
 * kinds of layer are handled: dataset layers whose additional setting is Image or Grid, image-file
 * layers, and map layers. Enable allows the action only when that layer has transparency switched
 * on. Run writes the button's colour into the layer, updates its data and refreshes the scene.
 * When the active layers change, the layer's current transparent colour is read back into the
 * button. Only index 0 of the active layers is ever looked at.
 */
using System;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	// 设置风格透明颜色
    class _CtrlAction3DTransparentColor : CtrlAction
    {
        public _CtrlAction3DTransparentColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // With no active layers, nothing is changed, but the scene is still refreshed
                // below.
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset activeLayer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;

                    // The dataset-layer checks come first; a layer of another kind fails the cast
                    // to Layer3DDataset and falls through to the type checks for image-file and
                    // map layers.
                    if (activeLayer != null && activeLayer.AdditionalSetting.Type == Layer3DSettingType.Image)
                    {
                        Layer3DSettingImage actSetting = activeLayer.AdditionalSetting as Layer3DSettingImage;
                        // The same button colour is applied in every branch; only the object that
                        // receives it differs.
                        actSetting.TransparentColor = (this.Caller as IColorButton).Color;
                    }
                    else if (activeLayer != null && activeLayer.AdditionalSetting.Type == Layer3DSettingType.Grid)
                    {
                        Layer3DSettingGrid actSetting = activeLayer.AdditionalSetting as Layer3DSettingGrid;
                        actSetting.TransparentColor = (this.Caller as IColorButton).Color;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        Layer3DImageFile actSetting = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                        actSetting.TransparentColor = (this.Caller as IColorButton).Color;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap)
                    {
                        Layer3DMap actSetting = formScene.ActiveLayer3Ds[0] as Layer3DMap;
                        actSetting.TransparentColor = (this.Caller as IColorButton).Color;
                    }

                    // UpdateData runs on the first active layer even when none of the branches
                    // matched.
                    formScene.ActiveLayer3Ds[0].UpdateData();
                }

                // A refresh is needed for the new colour to show in the scene.
                formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
				// Any exception, for example when the active form is not a scene form, is reduced
				// to its stack trace in the output.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset activeLayer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;

                    // Each branch needs both the matching kind and IsTransparent true; an
                    // image-setting layer with IsTransparent false leaves enable false.
                    if (activeLayer != null && activeLayer.AdditionalSetting.Type == Layer3DSettingType.Image &&
						(activeLayer.AdditionalSetting as Layer3DSettingImage).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (activeLayer != null && activeLayer.AdditionalSetting.Type == Layer3DSettingType.Grid &&
						(activeLayer.AdditionalSetting as Layer3DSettingGrid).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile &&
						(formScene.ActiveLayer3Ds[0] as Layer3DImageFile).IsTransparent)
                    {
                        enable = true;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap &&
						(formScene.ActiveLayer3Ds[0] as Layer3DMap).IsTransparent)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            // Exceptions are caught with an empty handler, so any failure leaves the action
            // disabled without any output.
            return enable;
        }

        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset activeLayer = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    // Unlike Run, this checks AdditionalSetting for null. A dataset layer without
                    // a setting goes on to the image-file and map checks instead of throwing.
                    if (activeLayer != null && activeLayer.AdditionalSetting != null)
                    {
                        if (activeLayer.AdditionalSetting.Type == Layer3DSettingType.Image)
                        {
                            // Only Image and Grid settings are read; other setting types leave the
                            // button's colour unchanged.
                            Layer3DSettingImage actSetting = activeLayer.AdditionalSetting as Layer3DSettingImage;
                            (this.Caller as IColorButton).Color = actSetting.TransparentColor;
                        }
                        else if (activeLayer.AdditionalSetting.Type == Layer3DSettingType.Grid)
                        {
                            Layer3DSettingGrid actSetting = activeLayer.AdditionalSetting as Layer3DSettingGrid;
                            (this.Caller as IColorButton).Color = actSetting.TransparentColor;
                        }
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        // Image-file and map layers expose TransparentColor directly, with no
                        // setting object in between.
                        Layer3DImageFile actSetting = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                        (this.Caller as IColorButton).Color = actSetting.TransparentColor;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap)
                    {
                        Layer3DMap actSetting = formScene.ActiveLayer3Ds[0] as Layer3DMap;
                        (this.Caller as IColorButton).Color = actSetting.TransparentColor;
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
