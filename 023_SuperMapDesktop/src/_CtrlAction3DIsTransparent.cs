/*
 * Lets the user switch the transparency of the first selected layer in a 3D scene window. It
 * handles four layer kinds: dataset layers with image settings, dataset layers with grid settings,
 * image file layers and map layers. Run flips the layer's IsTransparent flag, then reloads the
 * layer and refreshes the scene. Enable and Check use the same kind test to decide whether the
 * command is available and whether it shows as ticked. FormScene_ActiveLayer3DsChanged copies the
 * new layer's flag onto the caller's check box when the selection changes.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{    
    /// <summary>
    /// 切换三维图层是否透明
    /// </summary>
    class _CtrlAction3DIsTransparent : CtrlAction
    {        
        public _CtrlAction3DIsTransparent(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Runs only the first selected layer. Selecting a transparent image layer and running this
        /// sets IsTransparent to false, and Check then returns Unchecked.
        /// </summary>
        public override void Run()
        {
            try
            {
                // Records the use of the function before any layer is read, so the use is recorded
                // even when no layer matches.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRun_RealspaceView_Scene_3DIsTranparent);
                // The as cast yields null when the active form is not a scene window. The Length
                // read on the next line then throws, and the catch block reports it.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    // The cast is null for layers that are not dataset layers. Those layers are
                    // handled by the is tests further down.
                    Layer3DDataset layer3dset = formScene.ActiveLayer3Ds[0] as Layer3DDataset;                    
                    //若所选图层为影像图层
                    if (layer3dset != null && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Image)
                    {
                        //获取所选图层的AdditionalSetting影像信息
                        Layer3DSettingImage layer3dImage = layer3dset.AdditionalSetting as Layer3DSettingImage;
                        //设置影像数据是否透明
                        layer3dImage.IsTransparent = !layer3dImage.IsTransparent;
                    }
                    //若所选图层为栅格图层
                    else if (layer3dset != null    && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Grid)
                    {
                            //获取所选图层的AdditionalSetting栅格信息
                            Layer3DSettingGrid layer3dGrid = layer3dset.AdditionalSetting as Layer3DSettingGrid;
                            //设置所选栅格图层数据是否透明
                            layer3dGrid.IsTransparent = !layer3dGrid.IsTransparent;                                                          
                    }
                        //若所选图层为影像文件图层
                        else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                        {
                            Layer3DImageFile layer3dImageFile = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                            layer3dImageFile.IsTransparent = !layer3dImageFile.IsTransparent;
                        }
                        //若所选图层为地图2D图层
                        else if (formScene.ActiveLayer3Ds[0] is Layer3DMap)
                        {
                            Layer3DMap layer3dMap = formScene.ActiveLayer3Ds[0] as Layer3DMap;
                            layer3dMap.IsTransparent = !layer3dMap.IsTransparent;
                        }                          
                        // Runs whenever at least one layer is selected, even if no branch above
                        // matched. The scene is refreshed after the layer data so that the redraw
                        // shows the new flag.
                        formScene.ActiveLayer3Ds[0].UpdateData();
                        formScene.SceneControl.Scene.Refresh();
                    } 
            }
            catch (Exception ex)
            {                
                // Reports the exception under the same function ID used when the run was recorded.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRun_RealspaceView_Scene_3DIsTranparent);  
            }           
        }
        /// <summary>
        /// Mirrors the kind tests in Run, so the command is enabled only for layers that Run can
        /// change.
        /// </summary>
        public override bool Enable()
        {
            // Stays false when no scene is active, when nothing is selected, or when any call
            // throws, because the catch block below swallows the error.
            bool bEnable = false;            
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset layer3dset = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer3dset != null && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Image)
                    {
                        bEnable = true;
                    }
                    else if (layer3dset != null && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Grid)
                    {
                        bEnable = true;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {                        
                        bEnable = true;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap)
                    {
                        bEnable = true;
                    }
                }
            }
            catch
            {
            }
            
            return bEnable;
        }
        /// <summary>
        /// Uses the same branch order as Enable, but a branch counts only when its flag is also
        /// true. A non-transparent layer falls through every branch and stays Unchecked.
        /// </summary>
        public override CheckState Check()
        {
            // This default is returned when there is no selection, when a non-scene form is
            // active, or when an error is swallowed.
            CheckState checkState = CheckState.Unchecked; 
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset layer3dset = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer3dset != null && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Image &&
                        (layer3dset.AdditionalSetting as Layer3DSettingImage).IsTransparent)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (layer3dset != null && layer3dset.AdditionalSetting.Type == Layer3DSettingType.Grid &&
                        (layer3dset.AdditionalSetting as Layer3DSettingGrid).IsTransparent)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile&& 
                        (formScene.ActiveLayer3Ds[0] as Layer3DImageFile).IsTransparent)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap && 
                        (formScene.ActiveLayer3Ds[0] as Layer3DMap).IsTransparent)
                    {
                        checkState = CheckState.Checked;
                    }
                }
            }
            catch
            {
            }
            return checkState;
        }

        /// <summary>
        /// Reads the flag without changing it and writes it straight to the caller's check box, so
        /// the box matches the newly selected layer.
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene.ActiveLayer3Ds.Length > 0)
                {
                    //若图层不为空
                    Layer3DDataset dateset = formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    // Unlike the other methods, this checks AdditionalSetting for null. A dataset
                    // layer whose setting is null skips this branch and goes to the image file and
                    // map tests.
                    if (dateset != null && dateset.AdditionalSetting!=null)
                    {
                        //若为影像图层
                        if (dateset.AdditionalSetting.Type == Layer3DSettingType.Image)
                        {
                            // A dataset layer whose setting is neither image nor grid matches no
                            // inner branch, so the check box keeps its previous state.
                            Layer3DSettingImage imageData = dateset.AdditionalSetting as Layer3DSettingImage;
                            (Caller as ICheckBox).CheckState = imageData.IsTransparent ? CheckState.Checked : CheckState.Unchecked;
                        }
                        //若为栅格图层
                        else if (dateset.AdditionalSetting.Type == Layer3DSettingType.Grid)
                        {
                            Layer3DSettingGrid gridData = dateset.AdditionalSetting as Layer3DSettingGrid;
                            (Caller as ICheckBox).CheckState = gridData.IsTransparent ? CheckState.Checked : CheckState.Unchecked;
                        }
                    }
                    //若为影像文件图层，读取透明度信息
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DImageFile)
                    {
                        Layer3DImageFile layer3dImageFile = formScene.ActiveLayer3Ds[0] as Layer3DImageFile;
                        (Caller as ICheckBox).CheckState = layer3dImageFile.IsTransparent ? CheckState.Checked : CheckState.Unchecked;
                    }
                    //地图2D图层
                    else if (formScene.ActiveLayer3Ds[0] is Layer3DMap)
                    {
                        Layer3DMap layer3dMap = formScene.ActiveLayer3Ds[0] as Layer3DMap;
                         (Caller as ICheckBox).CheckState = layer3dMap.IsTransparent ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, without the function ID used in Run.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
