/*
 * Adds content to the active 3D scene from the 3D layer tree. When the selected node is a screen
 * layer, the work goes to the ribbon item bound to the screen-picture action. Otherwise the user
 * picks a model file, the camera is raised to an altitude of 1000, and the model is loaded and
 * placed in the scene's tracking layer under the camera's longitude and latitude. Any exception is
 * logged under whichever function ID had been set by then.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionLayer3DManagerAddGeometry : CtrlAction
    {
        public override void Run()
        {
            // Stays None unless the screen-layer branch is reached, so failures on other paths are
            // logged with no specific function ID.
            FunctionID functionID = FunctionID.None;
            try
            {
                SuperMap.UI.Layer3DsTree layer3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DTree != null)
                {
                    SuperMap.UI.Layer3DsTreeNodeBase selectedTreeNodes = layer3DTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
                    if (selectedTreeNodes.Type == SuperMap.UI.Layer3DsTreeNodeDataType.ScreenLayer3D)
                    {
                        functionID = FunctionID.SceneScreenMarker;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                        // Finds the ribbon item by action type and runs its action, so screen
                        // layers use the screen-picture workflow instead of the model file dialog.
                        IBaseItem itemScreenMarker = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneScreenPicture)];
                        itemScreenMarker.CtrlAction.Run();
                    }
                    else
                    {
                        System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
                        fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneModelFileFilter;
                        fileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_OpenSceneModelDialogTitle;
                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            FormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormScene;
                            SuperMap.Realspace.Camera camera=formScene.SceneControl.Scene.Camera;
                            // The altitude is set before the camera position is read, but only
                            // longitude and latitude are copied to the model below, so the
                            // altitude does not decide where the model lands.
                            camera.Altitude = 1000;
                            formScene.SceneControl.Scene.Camera = camera;
                            GeoModel geoModel = new GeoModel();
                            geoModel.FromFile(fileDialog.FileName);
                            // Keeps the model's own Z from the file and replaces only X and Y with
                            // the camera's longitude and latitude.
                            Point3D pos = geoModel.Position;
                            pos.X = formScene.SceneControl.Scene.Camera.Longitude;
                            pos.Y = formScene.SceneControl.Scene.Camera.Latitude;
                            geoModel.Position = pos;
                            SuperMap.Realspace.TrackingLayer3D trackLayer = formScene.SceneControl.Scene.TrackingLayer;
                            // The tag is the file name without its extension, so a file named
                            // tower.dat is added with the tag tower.
                            trackLayer.Add(geoModel, System.IO.Path.GetFileNameWithoutExtension(fileDialog.FileName));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
        }
    }
}
