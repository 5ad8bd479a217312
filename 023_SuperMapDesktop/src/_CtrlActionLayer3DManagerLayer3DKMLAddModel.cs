/*
 * Action that loads one or more model files chosen by the user into the KML feature collection
 * selected in the layer tree. For each file it builds a model placemark at the camera's current
 * longitude and latitude. It then moves the scene camera to view that model and inserts the
 * feature at the top of the collection. Usage statistics are reported around the dialog, and any
 * exception is logged with the function ID.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerLayer3DKMLAddModel : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLAddModel()
            : base()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneState_OpenModelFile);
                Layer3DsTree layerTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase curNode = layerTree.SelectedNode as Layer3DsTreeNodeBase;
                // A selected single feature stands for its parent collection, so the model is
                // added beside it.
                Layer3DsTreeNodeBase treeNode = curNode;
                if (curNode.Type == Layer3DsTreeNodeDataType.Feature3D)
                {
                    treeNode = curNode.Parent as Layer3DsTreeNodeBase;
                }
                // Stays null when the resolved node is neither a collection nor a layer.
                Feature3Ds feature3Ds = null;
                if (treeNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    feature3Ds = treeNode.GetData() as Feature3Ds;
                }
                else if (treeNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    Layer3D layer = treeNode.GetData() as Layer3D;
                    feature3Ds = layer.Features;
                }
                IFormScene activatedChild = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                Scene obrito = activatedChild.SceneControl.Scene;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // 设置过滤条件
                openFileDialog.Filter = RealspaceViewResources.String_SceneModelFileFilter;
                // 设置标题
                openFileDialog.Title = RealspaceViewResources.String_OpenSceneModelDialogTitle;
                //允许同时选择多个文件
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneState_OpenModelFile);
                    foreach (var filename in openFileDialog.FileNames)
                    {
                        GeoModel geoModel = new GeoModel();
                        geoModel.FromFile(filename);
                        geoModel.Style3D = new GeoStyle3D();
                        geoModel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                        // The position is read, edited and assigned back to Position. Only X and Y
                        // are replaced, so the model keeps its Z.
                        Point3D point3d = geoModel.Position;
                        point3d.X = activatedChild.SceneControl.Scene.Camera.Longitude;
                        point3d.Y = activatedChild.SceneControl.Scene.Camera.Latitude;
                        geoModel.Position = point3d;
                        Feature3D f3d = new Feature3D();
                        GeoPlacemark geoPlacemark = new GeoPlacemark(Path.GetFileNameWithoutExtension(filename), geoModel);
                        f3d.Geometry = geoPlacemark;
                        Camera camera = obrito.Camera;
                        camera.Longitude = point3d.X;
                        camera.Latitude = point3d.Y;
                        // The camera is placed 100 above the upper Z of the model's bounding box,
                        // relative to ground and tilted at 70, so the new model is in view.
                        camera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                        camera.AltitudeMode = AltitudeMode.RelativeToGround;
                        camera.Tilt = 70;
                        obrito.Camera = camera;
                        // Gives the feature its own viewpoint over the placemark, at altitude
                        // 1000, when it has none.
                        if (f3d.Camera.IsEmpty)
                        {
                            f3d.Camera = new Camera(geoPlacemark.Position.X, geoPlacemark.Position.Y, 1000);
                        }
                        f3d.Name = Path.GetFileNameWithoutExtension(filename);
                        // Index 0 puts each new model first, so with several files the last file
                        // ends up at the top. The tree node is refreshed after every insertion.
                        feature3Ds.Insert(0, f3d);
                        layerTree.RefreshNode(treeNode);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneState_OpenModelFile);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneState_OpenModelFile);
            }
        }
    }
}
