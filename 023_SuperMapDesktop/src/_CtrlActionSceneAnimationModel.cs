/*
 * Adds a model file as a placemark feature to a chosen KML layer. A dialog supplies the model path
 * and the target layer, and the model is placed under the current camera's longitude and latitude.
 * The camera is then moved above the model. Finally, the new feature is selected in the layer tree
 * and opened in the KML properties dock bar on its node-animation tab.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using System.IO;
namespace SuperMap.Desktop 
{
    class _CtrlActionSceneAnimationModel : CtrlAction
    {
        public _CtrlActionSceneAnimationModel()
            : base()
        {
        }

        public _CtrlActionSceneAnimationModel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
           
        }

        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                _FormAddAnimationModel frm = new _FormAddAnimationModel();
                frm.FormScene = formScene;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Scene scene = formScene.SceneControl.Scene;
                    string path = frm.ModelPath;
                    Layer3DKML oldLayer = frm.TargetLayer;
                    Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    Layer3DsTreeNodeBase layerNode = layer3DsTree.FindNode(oldLayer);
                    Feature3Ds feature3Ds = oldLayer.Features;

                    GeoModel geoModel = new GeoModel();
                    geoModel.FromFile(path);
                    geoModel.Style3D = new GeoStyle3D();
                    geoModel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                    // The model keeps the Z coordinate read from the file and takes only longitude
                    // and latitude from the camera. Its altitude is interpreted relative to
                    // ground.
                    Point3D point3D = geoModel.Position;
                    point3D.X = formScene.SceneControl.Scene.Camera.Longitude;
                    point3D.Y = formScene.SceneControl.Scene.Camera.Latitude;
                    geoModel.Position = point3D;

                    Feature3D feature3D = new Feature3D();
                    GeoPlacemark geoPlacemark = new GeoPlacemark(Path.GetFileNameWithoutExtension(path),geoModel);
                    feature3D.Geometry = geoPlacemark;
                    Camera camera = scene.Camera;
                    camera.Longitude = point3D.X;
                    camera.Latitude = point3D.Y;
                    // The view looks down from 100 units above the top of the model's bounding box
                    // at tilt 70. The modified camera is written back to the scene.
                    camera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                    camera.AltitudeMode = AltitudeMode.RelativeToGround;
                    camera.Tilt = 70;
                    scene.Camera = camera;
                    // A feature with no camera of its own gets one at the placemark position with
                    // altitude 1000.
                    if (feature3D.Camera.IsEmpty)
                    {
                        feature3D.Camera = new Camera(geoPlacemark.Position.X, geoPlacemark.Position.Y, 1000);
                    }
                    feature3D.Name = Path.GetFileNameWithoutExtension(path);
                    // The feature is inserted at index 0 so it comes first. After the refresh and
                    // expand, the first child of the layer node is selected to match it.
                    Feature3D feature3D2 = feature3Ds.Insert(0, feature3D);
                    layer3DsTree.RefreshNode(layerNode);
                    layerNode.ExpandAll();
                    layer3DsTree.SelectedNode = layerNode.Nodes[0];
                    // The dock bar may not be registered. When present, it is shown and given the
                    // layer, the scene and the inserted feature before the animation tab and node
                    // track are shown.
                    IDockBar iDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                    if (iDockBar != null)
                    {
                        iDockBar.Visible = true;
                        ((_KmlPropertiesContainer)iDockBar.Control).CurrentLayer = oldLayer;
                        ((_KmlPropertiesContainer)iDockBar.Control).FormScene = formScene;
                        ((_KmlPropertiesContainer)iDockBar.Control).CurrentFeature3Ds = new Feature3D[] { feature3D2 };
                        iDockBar.Active();
                        ((_KmlPropertiesContainer)iDockBar.Control).ShowNodeAnimationTab();
                        ((_KmlPropertiesContainer)iDockBar.Control).DrawNodeTrack();
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace);
            }
        }

        /// <summary>
        /// Always enabled and never shown as checked.
        /// </summary>
        public override bool Enable()
        {
            return true;
        }

        public override CheckState Check()
        {
            System.Windows.Forms.CheckState check = CheckState.Unchecked;
            return check;
        }
    }
}
