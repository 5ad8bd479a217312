/*
 * Handles the layer manager's jump-to command for a 3D scene. Run reads the selected node of the
 * shared 3D layer tree and moves the active scene's view so that the node's layer, terrain or
 * feature comes into sight. The node type decides the route. Ordinary layers and terrain are
 * framed by their bounds. A dataset layer with zero-size bounds sends a camera to its first
 * object's inner point. A 3D feature frames its model's animation track, or else flies to its
 * stored camera or to the object itself. Enable limits the command to one selected node, and any
 * failure in Run is logged instead of thrown.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using E3DUI = SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerJumpTo : CtrlAction
    {
        public _CtrlActionLayer3DManagerJumpTo()
            : base()
        {
        }
        public _CtrlActionLayer3DManagerJumpTo(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerJumpTo);

                IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                E3DUI.Layer3DsTree tree3D = LayersTreeWarp.GetLayer3DsTree();
                // Only the tree's selected node is used; Enable keeps the command off unless
                // exactly one node is selected. Node types other than the three handled below
                // change nothing.
                E3DUI.Layer3DsTreeNodeBase parent = tree3D.SelectedNode as E3DUI.Layer3DsTreeNodeBase;
                //如果选中的节点是图层项
                if (parent.Type == E3DUI.Layer3DsTreeNodeDataType.Layer3D)
                {
                    Layer3D layer3D = ((E3DUI.TreeNodeBase)parent).GetData() as Layer3D;
                    Rectangle2D rect = layer3D.Bounds;
                    // type为数据集类型并且范围为0时取第一个对象的内点作为viewcenter
                    if (layer3D.Type == Layer3DType.Dataset && (rect.Height == 0 && rect.Width == 0))
                    {
                        DatasetVector dataset = ((Layer3DDataset)layer3D).Dataset as DatasetVector;
                        // Only the first record is read, and its geometry is taken before the
                        // recordset is closed and disposed.
                        Recordset recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                        Geometry geo = null;
                        if (recordset != null)
                        {
                            recordset.MoveFirst();
                            geo = recordset.GetGeometry();
                            recordset.Close();
                            recordset.Dispose();
                            recordset = null;
                        }
                        // The camera moves only when a geometry was obtained; otherwise this
                        // branch ends without a view change or refresh.
                        if (geo != null)
                        {
                            Camera camera = formScene.SceneControl.Scene.Camera;
                            // The inner point supplies longitude and latitude, and the altitude is
                            // fixed at 1000. Like every other view change in this method, Fly gets
                            // 0 as its second argument.
                            camera.Longitude = geo.InnerPoint.X;
                            camera.Latitude = geo.InnerPoint.Y;
                            camera.Altitude = 1000;

                            formScene.SceneControl.Scene.Fly(camera, 0);
                            formScene.SceneControl.Scene.Refresh();
                        }
                    }
                    else
                    {
                        // Non-dataset layers, and dataset layers whose bounds have any width or
                        // height, are framed by their bounds rectangle.
                        formScene.SceneControl.Scene.EnsureVisible(rect, 0);
                        formScene.SceneControl.Scene.Refresh();
                    }

                }
                else if (parent.Type == E3DUI.Layer3DsTreeNodeDataType.TerrainLayer)// 地形图层
                {
                    TerrainLayer terrainLayer = ((E3DUI.TreeNodeBase)parent).GetData() as TerrainLayer;
                    // Terrain layers have no zero-size fallback, so their bounds are framed
                    // directly.
                    formScene.SceneControl.Scene.EnsureVisible(terrainLayer.Bounds, 0);
                    formScene.SceneControl.Scene.Refresh();

                }
                else if (parent.Type == E3DUI.Layer3DsTreeNodeDataType.Feature3D)
                {
                    Feature3D fea = ((E3DUI.TreeNodeBase)parent).GetData() as Feature3D;
                    // A feature with a stored camera flies to it, and a feature without one flies
                    // to the object itself. In both branches a model with an animation track is
                    // framed by that track instead.
                    if (!fea.Camera.IsEmpty)
                    {
                        Geometry geometry = fea.Geometry;
                        // Placemarks can wrap other placemarks, so this unwraps until a
                        // non-placemark geometry is reached; for example, placemark → placemark →
                        // model ends at the model.
                        while (geometry is GeoPlacemark)
                        {
                            geometry = (geometry as GeoPlacemark).Geometry;
                        }
                        // The track must exist and be non-empty; its bounds are then framed, so
                        // the area shown covers the whole track.
                        if (geometry is GeoModel
                            && (geometry as GeoModel).NodeAnimation.GetTrack() != null
                            && !(geometry as GeoModel).NodeAnimation.GetTrack().IsEmpty)
                        {
                            Rectangle2D rect = (geometry as GeoModel).NodeAnimation.GetTrack().Bounds;
                            formScene.SceneControl.Scene.EnsureVisible(rect, 0);
                        }
                        else
                        {
                            formScene.SceneControl.Scene.Fly(fea.Camera, 0);
                        }
                    }
                    else
                    {
                        Geometry geometry = fea.Geometry;
                        while (geometry is GeoPlacemark)
                        {
                            geometry = (geometry as GeoPlacemark).Geometry;
                        }
                        if (geometry is GeoModel
                            && (geometry as GeoModel).NodeAnimation.GetTrack() != null
                            && !(geometry as GeoModel).NodeAnimation.GetTrack().IsEmpty)
                        {
                            Rectangle2D rect = (geometry as GeoModel).NodeAnimation.GetTrack().Bounds;
                            formScene.SceneControl.Scene.EnsureVisible(rect, 0);
                        }
                        else
                        {
                            // FlyToObject receives the unwrapped geometry, not the outer
                            // placemark.
                            CommonToolkit.SceneWrap.FlyToObject(formScene.SceneControl.Scene, geometry, 0);
                        }
                    }

                    // One refresh after both branches covers all four Feature3D outcomes.
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                // Every failure, including a null scene form, node or data cast, ends here and is
                // logged under this command's function ID.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.Layer3DManagerJumpTo);
            }
        }

        public override bool Enable()
        {
            // Enable stays true when no tree is available or the check throws.
            bool enable = true;
            try
            {
                E3DUI.Layer3DsTree tree3D = LayersTreeWarp.GetLayer3DsTree();
                if (tree3D != null)
                {
                    // For example, selecting two layers gives false, and selecting one gives true.
                    enable = tree3D.SelectedNodes.Length == 1;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
