/*
 * Moves the active 3D scene's camera to the first selected object in one of three ways chosen by
 * GetFlyingMode: jump to it, animate to it, or circle around it. The constructor and the
 * selection-changed handler keep m_enable equal to whether the scene has any selection, and Enable
 * reports that value. Run first gets a Geometry from the selection, chosen by layer type. For a
 * projected dataset shown on a globe, it then converts the geometry's bounds to geographic
 * coordinates. Finally it drives the scene camera. Subclasses override GetFlyingMode, and may set
 * m_flyingCircleSpeedRatio before calling Run.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneGeometryFlying : CtrlAction
    {
        /// <summary>
        /// Cached enabled state. It is updated only in the constructor and on selection changes, so
        /// Enable does no scene work itself.
        /// </summary>
        private bool m_enable;
        /// <summary>
        /// Speed ratio for circle flying. It is -1 until a subclass assigns it, and Run replaces a
        /// value of 0 with 2.
        /// </summary>
        protected double m_flyingCircleSpeedRatio = -1;

        public _CtrlActionSceneGeometryFlying(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            // If the action is created while no scene window is active, m_enable keeps its default
            // of false until the selection changes.
            IFormScene formScene = Application.ActiveForm as IFormScene;
            if (formScene != null)
            {
                Selection3D[] selections = formScene.SceneControl.Scene.FindSelection(true);
                if (selections.Length > 0)
                {
                    this.m_enable = true;
                }
                else
                {
                    this.m_enable = false;
                }
            }
        }

        public override void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
            try
            {
                SceneControl sceneControl = sender as SceneControl;
                Selection3D[] selections = sceneControl.Scene.FindSelection(true);
                if (selections.Length > 0)
                {
                    this.m_enable = true;
                }
                else
                {
                    this.m_enable = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            // Declared outside the try so the catch can log the exception under the function ID of
            // the mode being run. Failures that happen before a mode is picked are logged with
            // NULL.
            FunctionID outFunctionID = FunctionID.NULL;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                Geometry geometry = null;
                Camera camera = Camera.Empty;
                // Marks geometry that this method owns. Geometry read from a recordset is disposed
                // at the end. Geometry taken from a KML, vector file or model feature is left
                // alone.
                bool needDispose = true;

                // These two are set only for dataset layers that use a real projection and are
                // shown in a globe scene. In that case the geometry's planar coordinates must be
                // converted back to longitude and latitude.
                bool needTranslater = false;
                PrjCoordSys outPeojection = null;
                DesktopFlyingMode flyingMode = GetFlyingMode();

                Selection3D[] selections3DArray = formScene.SceneControl.Scene.FindSelection(true);
                if (selections3DArray.Length > 0)
                {
                    // Only the first selection is used, and in the layer branches only its first
                    // selected ID, so any other selected objects are ignored.
                    Selection3D selection3D = selections3DArray[0];
                    if (selection3D.Layer.Type == Layer3DType.Dataset)//基础数据集
                    {
                        //使用recordset.GetGeometry获得的几何对象要Dispose
                        Recordset recordset = selection3D.ToRecordset();
                        geometry = recordset.GetGeometry();
                        needDispose = true;

                        Dataset dataset = (selection3D.Layer as Layer3DDataset).Dataset;
                        if (dataset.PrjCoordSys.Type != PrjCoordSysType.NonEarth &&
                            dataset.PrjCoordSys.Projection != null &&
                            dataset.PrjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION &&
                            formScene.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            needTranslater = true;
                            outPeojection = dataset.PrjCoordSys;
                        }
                    }
                    else if (selection3D.Layer.Type == Layer3DType.KML)//KML数据
                    {
                        Layer3DKML layerKML = selection3D.Layer as Layer3DKML;

                        Feature3D feature = layerKML.Features.FindFeature(selection3D[0], Feature3DSearchOption.None);
                        geometry = feature.Geometry;
                        // A placemark wraps another geometry, which may itself be a placemark, so
                        // the loop unwraps until it reaches a geometry that is not a placemark.
                        while (geometry is GeoPlacemark)
                        {
                            geometry = (geometry as GeoPlacemark).Geometry;
                        }
                        needDispose = false;
                        camera = feature.Camera;
                    }
                    else if (selection3D.Layer.Type == Layer3DType.VectorFile)//矢量数据
                    {
                        Layer3DVectorFile layerVector = selection3D.Layer as Layer3DVectorFile;
                        Feature3D[] feature3Ds = layerVector.GetFeature3Ds(new int[] { selection3D[0] });
                        geometry = feature3Ds[0].Geometry;
                        while (geometry is GeoPlacemark)
                        {
                            GeoPlacemark placeMark = geometry as GeoPlacemark;
                            geometry = placeMark.Geometry;
                        }
                        needDispose = false;
                    }
                    else if (selection3D.Layer.Type == Layer3DType.Model)//模型
                    {
                        Layer3DModel layerModel = selection3D.Layer as Layer3DModel;
                        Feature3D[] feature3D = layerModel.GetModels(new int[] { selection3D[0] });
                        geometry = feature3D[0].Geometry;
                        while (geometry is GeoPlacemark)
                        {
                            GeoPlacemark placeMark = geometry as GeoPlacemark;
                            geometry = placeMark.Geometry;
                        }
                        needDispose = false;
                    }
                    else if (selection3D.Layer.Type == Layer3DType.Map)//图层类型
                    {
                        Layer3DMap mapLayer = selection3D.Layer as Layer3DMap;
                        Map map = mapLayer.Map;
                        // For a map layer the selection lives in the 2D map, so the first map
                        // selection is turned into a recordset. Errors while reading its geometry
                        // are swallowed, which leaves geometry null and means nothing flies.
                        Mapping.Selection[] mapSelections = map.FindSelection(true);
                        // The using block disposes only the recordset. The geometry read from it
                        // is disposed separately, through needDispose.
                        using (Recordset recordset = mapSelections[0].ToRecordset())
                        {
                            try
                            {
                                geometry = recordset.GetGeometry();
                                needDispose = true;
                            }
                            catch
                            {
                            }
                        }
                    }


                    // Geometry is null for an unmatched layer type or a failed map read, and in
                    // that case Run does nothing further.
                    if (geometry != null)
                    {
                        // rect keeps the original projected bounds, captured before geometry may
                        // be replaced below.
                        Rectangle2D rect = geometry.Bounds;
                        if (needTranslater && outPeojection != null)
                        {
                            // Empty bounds mark a point-like geometry. Only its inner point is
                            // converted, and the result becomes a GeoPoint.
                            if (geometry.Bounds.IsEmpty)
                            {
                                Point2Ds points = new Point2Ds();
                                points.Add(geometry.InnerPoint);
                                CoordSysTranslator.Inverse(points, outPeojection);
                                geometry = new GeoPoint(points[0]);
                            }
                            else
                            {
                                // Otherwise the four corners of the bounds are converted, listed
                                // from lower-left counter-clockwise and repeated at the end to
                                // close the ring. For example, Left 0, Bottom 0, Right 10, Top 5
                                // gives (0,0),(10,0),(10,5),(0,5),(0,0) before the inverse
                                // projection builds a GeoRegion.
                                Point2D point2DLL = new Point2D(rect.Left, rect.Bottom);
                                Point2D point2DRL = new Point2D(rect.Right, rect.Bottom);
                                Point2D point2DRU = new Point2D(rect.Right, rect.Top);
                                Point2D point2DLU = new Point2D(rect.Left, rect.Top);
                                Point2Ds point2DsRect = new Point2Ds(new Point2D[] { point2DLL, point2DRL, point2DRU, point2DLU, point2DLL });
                                CoordSysTranslator.Inverse(point2DsRect, outPeojection);
                                geometry = new GeoRegion(point2DsRect);
                            }
                        }

                        // Each branch records its own function ID with the user info manager
                        // before moving the camera.
                        if (flyingMode == DesktopFlyingMode.FlyingTo)
                        {
                            outFunctionID = FunctionID.SceneGeometryFlying;
                            Application.ActiveApplication.UserInfoManage.FunctionRun(outFunctionID);
                            // A point-like geometry has no bounds to show, so the scene camera is
                            // placed over its inner point at altitude 1000 and flown there.
                            // Otherwise EnsureVisible frames the bounds.
                            if (geometry.Bounds.IsEmpty)
                            {
                                Camera cam = formScene.SceneControl.Scene.Camera;
                                cam.Longitude = geometry.InnerPoint.X;
                                cam.Latitude = geometry.InnerPoint.Y;
                                cam.Altitude = 1000;
                                // FlyingTo passes 0 as the extra argument to Fly and
                                // EnsureVisible, whereas FlyingPlay below calls the overloads
                                // without it.
                                formScene.SceneControl.Scene.Fly(cam, 0);
                            }
                            else
                            {
                                formScene.SceneControl.Scene.EnsureVisible(geometry.Bounds, 0);
                            }
                        }
                        else if (flyingMode == DesktopFlyingMode.FlyingPlay)
                        {
                            outFunctionID = FunctionID.SceneGeometryPlay;
                            Application.ActiveApplication.UserInfoManage.FunctionRun(outFunctionID);
                            if (geometry.Bounds.IsEmpty)
                            {
                                Camera cam = formScene.SceneControl.Scene.Camera;
                                cam.Longitude = geometry.InnerPoint.X;
                                cam.Latitude = geometry.InnerPoint.Y;
                                cam.Altitude = 1000;
                                formScene.SceneControl.Scene.Fly(cam);
                            }
                            else
                            {
                                formScene.SceneControl.Scene.EnsureVisible(geometry.Bounds);
                            }
                        }
                        else
                        {
                            outFunctionID = FunctionID.SceneGeometryFlyingCircle;
                            Application.ActiveApplication.UserInfoManage.FunctionRun(outFunctionID);
                            // Equals(0) tests for exactly 0.0. A ratio of 0 becomes 2, and any
                            // other value, including the default -1, is passed through unchanged.
                            if (m_flyingCircleSpeedRatio.Equals(0))
                            {
                                formScene.SceneControl.Scene.FlyCircle(geometry, 2);
                            }
                            else
                            {
                                formScene.SceneControl.Scene.FlyCircle(geometry, m_flyingCircleSpeedRatio);
                            }

                        }

                        // Disposal applies only to the recordset-based branches. If a coordinate
                        // translation happened, the geometry disposed here is the new GeoPoint or
                        // GeoRegion.
                        if (needDispose)
                        {
                            geometry.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, outFunctionID);
            }
        }

        /// <summary>
        /// The base mode is FlyingTo. Overriding this method is how a subclass selects the play or
        /// circle branch in Run.
        /// </summary>
        internal virtual DesktopFlyingMode GetFlyingMode()
        {
            return DesktopFlyingMode.FlyingTo;
        }

        public override bool Enable()
        {
            return this.m_enable;
        }
    }
}
