/*
 * Adds one or more model files as placemark features to the KML node chosen in the 3D layers tree.
 * Run finds the target feature collection from the selected node, or from its parent when a
 * node-animation node is selected. Each chosen file is loaded as a ground-relative GeoModel placed
 * at the camera's longitude and latitude, wrapped in a named placemark, and inserted as the first
 * feature. The camera is then moved over the model, the tree is refreshed and the new node
 * selected, and the KML properties dock bar opens on its node-animation tab for the inserted
 * feature. GetLayer3DTreeNode walks up from a KML sub-node to the owning Layer3DKML node so that
 * the dock bar gets its layer. Usage is reported for AddKMLFeatureToScene: run on entry, start
 * after the dialog is confirmed, and success after all files are added.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerLayer3DKMLAddNodeAnimation : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLAddNodeAnimation()
            : base()
        {
        }

        public _CtrlActionLayer3DManagerLayer3DKMLAddNodeAnimation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AddKMLFeatureToScene);
                Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase node = tree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3DsTreeNodeBase layer3ds = node;
                // A node-animation node holds no features itself, so its parent becomes the
                // container that receives the new features.
                if (node.Type == Layer3DsTreeNodeDataType.KMLNodeAnimations)
                {
                    layer3ds = node.Parent as Layer3DsTreeNodeBase;
                }
               
                Feature3Ds feature3Ds = null;
                // A KMLNodes node yields its Feature3Ds directly, while a KML layer node yields
                // the Features of its layer. Any other node type leaves feature3Ds null, and
                // Insert below then throws into the catch.
                if (layer3ds.Type == Layer3DsTreeNodeDataType.KMLNodes)
                {
                    feature3Ds = layer3ds.GetData() as Feature3Ds;
                }
                else if (layer3ds.Type == Layer3DsTreeNodeDataType.Layer3DKML)
                {
                    feature3Ds = (layer3ds.GetData() as Layer3D).Features;
                }
                IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                Scene scene = formScene.SceneControl.Scene;            
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Properties.RealspaceViewResources.String_SceneModelFileFilter;
                dlg.Title = Properties.RealspaceViewResources.String_OpenSceneModelDialogTitle;
                // Multiselect lets several files be chosen, and each one becomes its own feature
                // in the loop below.
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AddKMLFeatureToScene);
                    foreach (string fileName in dlg.FileNames)
                    {
                        GeoModel geoModel = new GeoModel();
                        geoModel.FromFile(fileName);
                        geoModel.Style3D = new GeoStyle3D();
                        geoModel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                        Point3D pos1 = geoModel.Position;
                        // Only X and Y are replaced by the camera's longitude and latitude. The
                        // model keeps the Z of its loaded position, and that Z is read relative to
                        // the ground.
                        pos1.X = formScene.SceneControl.Scene.Camera.Longitude;
                        pos1.Y = formScene.SceneControl.Scene.Camera.Latitude;
                        geoModel.Position = pos1;

                        Feature3D f = new Feature3D();
                        GeoPlacemark placeMark = new GeoPlacemark(System.IO.Path.GetFileNameWithoutExtension(fileName), geoModel);
     
                        f.Geometry = placeMark;                                               
                        Camera camera = scene.Camera;
                        camera.Longitude = pos1.X;
                        camera.Latitude = pos1.Y;
                        // The camera sits 100 above the top of the model's bounding box, with a
                        // tilt of 70. For example, an upper Z of 50 gives an altitude of 150.
                        camera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                        camera.AltitudeMode = AltitudeMode.RelativeToGround;
                        camera.Tilt = 70;
                        scene.Camera = camera;
                        // A feature that has no camera of its own gets one above the placemark at
                        // a height of 1000.
                        if (f.Camera.IsEmpty)
                        {
                            f.Camera = new Camera(placeMark.Position.X, placeMark.Position.Y, 1000);
                        }
                        f.Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
                        // The feature is inserted at index 0, so after the refresh the new feature
                        // is the node's first child. That is why the next lines select Nodes[0].
                        Feature3D featrue3DInserted = feature3Ds.Insert(0, f);

                        tree.RefreshNode(layer3ds);
                        layer3ds.ExpandAll();
                        tree.SelectedNode = layer3ds.Nodes[0];

                        Layer3DKML layer3DKML = null;
                        // The KML layer is taken directly from a layer node. From a KMLNodes node
                        // it is found by walking up the tree.
                        if (layer3ds.Type == Layer3DsTreeNodeDataType.Layer3DKML)
                        {
                            layer3DKML = layer3ds.GetData() as Layer3DKML;
                        }
                        else if (layer3ds.Type == Layer3DsTreeNodeDataType.KMLNodes)
                        {
                            layer3DKML = GetLayer3DTreeNode(layer3ds).GetData() as Layer3DKML;
                        }

                        // The dock bar is updated inside the loop, so after several files it ends
                        // up showing the last inserted feature.
                        IDockBar kmlPropertiesDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                        if (kmlPropertiesDockBar != null)
                        {
                            kmlPropertiesDockBar.Visible = true;
                            ((kmlPropertiesDockBar.Control) as _KmlPropertiesContainer).CurrentLayer = layer3DKML;
                            ((kmlPropertiesDockBar.Control) as _KmlPropertiesContainer).FormScene = formScene;
                            ((kmlPropertiesDockBar.Control) as _KmlPropertiesContainer).CurrentFeature3Ds = new Feature3D[] { featrue3DInserted };
                            // The dock bar is activated before the node-animation tab is shown and
                            // the node track is drawn for the assigned feature.
                            kmlPropertiesDockBar.Active();
                            ((kmlPropertiesDockBar.Control) as _KmlPropertiesContainer).ShowNodeAnimationTab();
                            ((kmlPropertiesDockBar.Control) as _KmlPropertiesContainer).DrawNodeTrack();
                        }  

                    }
                    // Success is reported once, after every chosen file has been added. Cancelling
                    // the dialog reports neither start nor success.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.AddKMLFeatureToScene);
                }
            }
            catch (Exception ex)
            {
                // The whole exception, not just its stack trace, is logged with the function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AddKMLFeatureToScene);
            }
        }

        /// <summary>
        /// Walks up parent links from a KML nodes or node-animation node until it reaches a
        /// Layer3DKML node, recursing through intermediate nodes. For example, nested KMLNodes
        /// under KMLNodes under a layer resolve in two steps. A root node, or an ancestor of any
        /// other type, gives null.
        /// </summary>
        private Layer3DsTreeNodeBase GetLayer3DTreeNode(Layer3DsTreeNodeBase treeNode)
        {
            Layer3DsTreeNodeBase nodeResult = null;
            try
            {
                if (treeNode.Parent != null)
                {
                    if (treeNode.Type == Layer3DsTreeNodeDataType.KMLNodeAnimations || treeNode.Type == Layer3DsTreeNodeDataType.KMLNodes)
                    {
                        Layer3DsTreeNodeBase dataNode = treeNode.Parent as Layer3DsTreeNodeBase;
                        if (dataNode.Type == Layer3DsTreeNodeDataType.Layer3DKML)
                        {
                            nodeResult = dataNode;
                        }
                        else
                        {
                            nodeResult = GetLayer3DTreeNode(dataNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeResult;
        }
    }
}
