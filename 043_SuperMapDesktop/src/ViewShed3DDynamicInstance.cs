/*
 * Runs a moving viewshed analysis in a 3D scene. A route line is either drawn with the scene
 * control's route-creation action or taken from a selected 3D line layer, and it is stored in a
 * memory dataset whose InstanceName field holds this instance's Name. A model placemark named Key
 * then animates along the route, raised by a bottom altitude, while a Viewshed3D is rebuilt at the
 * model's offset position. Scene control events (Tracking, Tracked, MouseUp, ActionChanged) drive
 * the input phase, and the model's TimePositionChanged event drives playback through the
 * TimePosition setter, which moves the viewer, sets direction and pitch, and moves the camera.
 * Route, bottom altitude, total time and the offset fields are shared by every rebuild, so the
 * route must exist before the offset setters, Play or the timing setters are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds one moving-viewshed analysis. Key names its model feature in m_layerModel, and Name
    /// tags its route record in the memory dataset and its preview geometry in the scene's tracking
    /// layer.
    /// </summary>
    class ViewShed3DDynamicInstance : RealspaceAnalystInstance
    {
        #region 字段

        /// <summary>
        /// Previous value of Name, kept so the Name setter can find the dataset record under its
        /// old InstanceName before renaming it. It starts empty, so the first rename queries for
        /// records whose InstanceName is empty.
        /// </summary>
        private string m_name = string.Empty;
        /// <summary>
        /// Scene action saved when events are registered and restored when they are unregistered.
        /// In select-object mode a saved value of Auto restores SelectObject3D instead.
        /// </summary>
        private Action3D m_preAction = Action3D.Auto;

        /// <summary>
        /// Set by the first Tracking event of a drawing, after this instance is named and added to
        /// the container's tree and list. Tracked and ActionChanged read it to decide whether that
        /// registration has to be undone on cancel.
        /// </summary>
        private bool m_isStarted = false;
        /// <summary>
        /// Mirrors the argument of the last successful RegisterSceneControlEvents call. Dispose
        /// reads it to know whether handlers and the preview geometry still need removing.
        /// </summary>
        private bool m_isRegistSceneEvent = false;

        /// <summary>
        /// Tip shown only in select-object mode. It is created only while null and nulled again on
        /// unregister, so repeated registration shows a single tip.
        /// </summary>
        private UI.UserTipsControl m_userTipsControl;

        /// <summary>
        /// Last requested animation time. InitializePlaySetting and ModelFeature reuse it after
        /// replacing the track, so the model goes back to the same moment on the new track.
        /// </summary>
        private double m_currentTime;

        //保存视线分析的模型类
        SuperMap.Realspace.Layer3DKML m_layerModel;

        //保存视线分析的游览路线样式
        SuperMap.Data.GeoStyle3D m_trackRouteStyle;
        /// <summary>
        /// Built on the first HighLight call from a clone of the route style and then cached, so
        /// later changes to m_trackRouteStyle do not reach it.
        /// </summary>
        SuperMap.Data.GeoStyle3D m_highLightStyle;
        /// <summary>
        /// Tip shown while drawing. A new one is created on every draw-mode registration and closed
        /// on unregister.
        /// </summary>
        UI.UserTipsControl m_tipsAnalystInfo;

        /// <summary>
        /// Backing field for SceneControl. Every scene, camera and tracking-layer access in this
        /// class goes through it.
        /// </summary>
        SuperMap.UI.SceneControl m_sceneControl;
        /// <summary>
        /// Set once Dispose has run its main body. It prevents a second cleanup and stops HighLight
        /// and CancelHighLight from touching the disposed viewshed.
        /// </summary>
        bool m_isDisposed = false;
        /// <summary>
        /// Parameter panel that receives UpdateRouteInfo after route changes and UpdatePlayInfo
        /// after each animation tick.
        /// </summary>
        private ViewShed3DDynamicAnalystControl m_viewShed3DDynamicAnalystControl;
        //记录视线分析的游览路线数据
        private GeoLine3D m_playRoute = null;
        //保存方向偏移值
        private double m_direction = 0.0;
        //保存角偏移值
        private double m_pitch = 0.0;
        //模型的底面海拔值
        private double m_bottomAltitude = 0.0;
        //边模型的相对视点X坐标
        private double m_relativeDistanceX = 0.0;
        //边模型的相对视点Y坐标
        private double m_relativeDistanceY = 0.0;
        //边模型的相对视点Z坐标
        private double m_relativeDistanceZ = 1.7;
        //视线分析的游览路线的总距离
        private double m_totalDistance = 0.0;
        //设置游览路线的总时间
        private double m_totalTime = 0.0;
        //游览的速度
        private double m_speed = 0.0;
        //视线分析时，是否使用循环播放
        private bool m_isCyclePlay = false;
        //游览模式
        private PlayType m_playType = PlayType.MoveSceneWithPlay;
        //模型的种类
        private ModelType m_modelType = ModelType.Male;
        //模型的游览数据
        private SuperMap.Data.GeoModel m_playModel = null;
        //保存视线分析的模型位置
        private double m_timePosition;
        //视线分析
        private SuperMap.Realspace.SpatialAnalyst.Viewshed3D m_viewshed3D;

        //模型的相对路径
        string m_modelPath = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ModelPath;
        //视线高亮颜色
        System.Drawing.Color m_colorHighlight = System.Drawing.Color.FromArgb(255, 0, 0, 255);
        //视线默认颜色
        System.Drawing.Color m_colorDefault = System.Drawing.Color.FromArgb(118, 91, 174);

        //视线分析的上一个三维相机视点位置
        private Point3D m_prePosition = Point3D.Empty;
        //视线分析的上一个方向
        private double m_preDirection = int.MinValue;
        //视线分析的上一个倾角
        private double m_preTilt = int.MinValue;
        /// <summary>
        /// Multiplier applied to the X and Y viewer offsets only when the scene type is Globe,
        /// before they are added to the position's X and Y. In other scene types the offsets are
        /// added unscaled. The Z offset is never scaled.
        /// </summary>
        private readonly double ratio = 0.00001171865072;


        /// <summary>
        /// Degrees-to-radians factor: 90 * DTOR = π/2 and 180 * DTOR = π.
        /// </summary>
        private static double DTOR = Math.PI / 180;
        #endregion

        #region 方法
        /// <summary>
        /// The scene control is assigned before the Viewshed3D is created, because the viewshed is
        /// built from that scene. The parameter control is cast with as, so a control of another
        /// type leaves ParametersControl null and later UpdateRouteInfo and UpdatePlayInfo calls
        /// would fail.
        /// </summary>
        public ViewShed3DDynamicInstance(SceneControl sceneControl, string name, UserControl paramsControl)
            : base(name)
        {
            this.SceneControl = sceneControl;
            this.ParametersControl = paramsControl as ViewShed3DDynamicAnalystControl;
            this.Key = name;
            this.InputModel = RouteInputModel.Draw;
            this.m_modelType = ModelType.Male;
            this.m_playType = PlayType.MoveSceneWithPlay;
            // Defaults: viewshed distance 100 with zero pitch and direction, 10 units of total
            // time, and no distance until a route is set, so speed stays 0 until a route arrives.
            m_viewshed3D = new SuperMap.Realspace.SpatialAnalyst.Viewshed3D(this.SceneControl.Scene);
            this.m_viewshed3D.Distance = 100;
            this.m_viewshed3D.Pitch = 0.0;
            this.m_viewshed3D.Direction = 0.0;
            this.m_pitch = 0.0;
            this.m_direction = 0.0;
            this.m_totalTime = 10;
            this.m_currentTime = 0.0;
            this.m_totalDistance = 0;
            // Route style is a purple line of width 3, placed relative to the ground and raised
            // 0.1, presumably to keep the drawn line off the terrain surface.
            this.m_trackRouteStyle = new GeoStyle3D();
            this.m_trackRouteStyle.LineColor = System.Drawing.Color.FromArgb(118, 91, 174);
            this.m_trackRouteStyle.LineWidth = 3;
            this.m_trackRouteStyle.AltitudeMode = AltitudeMode.RelativeToGround;
            this.m_trackRouteStyle.BottomAltitude = 0.1;
        }

        /// <summary>
        /// 球坐标(经 纬 高 ) 转 笛卡尔坐标(X,Y,Z)
        /// </summary>
        /// <param name="dLongitude"></param>
        /// <param name="dLatitude"></param>
        /// <param name="dRadius"></param>
        /// <returns></returns>
        private static Point3D SphericalToCartesian(double dLongitude, double dLatitude, double dRadius)
        {
            // Converts longitude and latitude in degrees, plus a height, to Cartesian coordinates
            // on a sphere of radius 6378137 plus the height. Y runs along the polar axis, and X
            // and Z lie in the equatorial plane. If any step throws, the exception is logged and
            // the zero point is returned.
            Point3D point3D = new Point3D();
            try
            {
                //增加地球表面到中心轴的距离
                double R = dRadius + 6378137.0;
                //把经纬度转成弧度
                double B = (double)(dLongitude * DTOR);
                double L = (double)(dLatitude * DTOR);
                //半径
                double r = R * Math.Cos(L);//平面半径

                // r is the distance from the polar axis, and longitude splits it between X (sine)
                // and Z (cosine). For example, longitude 0 and latitude 0 at height 0 give X=0,
                // Y=0, Z=6378137, while longitude 90 gives X=6378137 and Z≈0.
                point3D.X = r * Math.Sin(B);
                point3D.Y = R * Math.Sin(L);
                point3D.Z = r * Math.Cos(B);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return point3D;
        }

        /// <summary>
        /// 计算跟随模型在视线分析条带方向的最大长度
        /// </summary>
        /// <param name="modelIndex">模型类型的索引</param>
        /// <returns></returns>
        private double CaculateModelLength(int modelIndex)
        {
            double maxLength = 0.0;
            // Both bounding-box corners of the play model are converted to Cartesian coordinates,
            // and the X–Y diagonal between them is measured. m_playModel must be non-null, because
            // it is dereferenced without a check.
            Point3D upper = SphericalToCartesian(this.m_playModel.BoundingBox.Upper.X, this.m_playModel.BoundingBox.Upper.Y, this.m_playModel.BoundingBox.Upper.Z);
            Point3D lower = SphericalToCartesian(this.m_playModel.BoundingBox.Lower.X, this.m_playModel.BoundingBox.Lower.Y, this.m_playModel.BoundingBox.Lower.Z);

            //把直角划分成一个三角形
            double hypotenuse = Math.Sqrt(Math.Pow(upper.X - lower.X, 2) + Math.Pow(upper.Y - lower.Y, 2));
            maxLength = -1;
            // When either horizontal difference is zero, the box is flat along one axis and the
            // diagonal is already the only edge length.
            if (Toolkit.IsZero(upper.X - lower.X) || Toolkit.IsZero(upper.Y - lower.Y))
            {
                maxLength = hypotenuse;
            }
            else
            {
                double tanValue = Math.Abs(upper.Y - lower.Y) / Math.Abs(upper.X - lower.X);
                // The diagonal is split back into its two legs through the tangent. For dx=3 and
                // dy=4: hypotenuse 5, tan=4/3, shortEdge=5/√(16/9+1)=3, longEdge=√(25−9)=4. The
                // legs come back as |dx| and |dy| whichever is larger.
                double shortEdge = hypotenuse / Math.Sqrt(Math.Pow(tanValue, 2) + 1);
                double longEdge = Math.Sqrt(Math.Pow(hypotenuse, 2) - Math.Pow(shortEdge, 2));
                maxLength = Math.Max(shortEdge, longEdge);
                // Index 1 or 2 picks the shorter leg, 3 in the example above. Every other index
                // keeps the longer leg, 4.
                if (modelIndex == 1 || modelIndex == 2)
                {
                    maxLength = Math.Min(shortEdge, longEdge);
                }
            }
            return maxLength;
        }

        /// <summary>
        /// 添加游览路线
        /// </summary>
        /// <param name="geometry"></param>
        void AddRouteToDataset(Geometry3D geometry)
        {
            try
            {
                // When no memory dataset exists, nothing happens. Otherwise one record is appended
                // with InstanceName = Name, and the passed geometry's own Style3D is overwritten
                // with the route style, so the caller's object changes too. Records are only
                // appended, so each call adds another record with the same InstanceName.
                // ObjectDisposedException is ignored silently and other exceptions are logged.
                if (this.MemoryDataset != null)
                {
                    Recordset recordset = this.MemoryDataset.GetRecordset(true, CursorType.Dynamic);
                    System.Collections.Generic.Dictionary<string, object> attribute = new System.Collections.Generic.Dictionary<string, object>();
                    attribute.Add("InstanceName", this.Name);
                    geometry.Style3D = this.m_trackRouteStyle;
                    recordset.AddNew(geometry, attribute);
                    recordset.Update();
                    
                    if (recordset != null)
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                    // Only the first 3D dataset layer bound to the memory dataset is refreshed,
                    // and the loop stops there. Without UpdateData the new record would not appear
                    // in the scene.
                    foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                    {
                        if (layer is Layer3DDataset && (layer as Layer3DDataset).Dataset == this.MemoryDataset)
                        {
                            layer.UpdateData();
                            break;
                        }
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加游览路线
        /// </summary>
        /// <param name="geometry"></param>
        void AddRouteToTrackLayer(Geometry3D geometry)
        {

            try
            {
                // The tracking layer is keyed by Name. An existing tag has its geometry replaced
                // and a missing one is added, so the repeated Tracking events during a drawing
                // keep updating one preview geometry rather than stacking new ones.
                geometry.Style3D = this.m_trackRouteStyle;
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.Name);
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Set(index, geometry);
                }
                else
                {
                    this.m_sceneControl.Scene.TrackingLayer.Add(geometry, this.Name);
                }
                this.m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置游览路线样式
        /// </summary>
        /// <param name="style"></param>
        void SetRouteStyle(Data.GeoStyle3D style)
        {
            try
            {
                QueryParameter parameter = new QueryParameter();
                // Single quotes in the name are doubled so the filter stays a valid string
                // literal. For example, the name O'Neil becomes InstanceName = 'O''Neil'.
                parameter.AttributeFilter = "InstanceName = '" + (this.Name ?? string.Empty).Replace("'", "''") + "'";
                parameter.HasGeometry = true;
                Recordset recordset = this.MemoryDataset.Query(parameter);
                // Only the first matching record is restyled. Its geometry is cast with as, so a
                // non-line record gives null and the resulting exception is logged. The dataset
                // layer and the scene are refreshed afterwards so the new colour shows.
                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    recordset.Edit();
                    GeoLine3D line3D = recordset.GetGeometry() as GeoLine3D;
                    line3D.Style3D = style;
                    recordset.SetGeometry(line3D);
                    recordset.Update();
                    CommonToolkit.ReleaseRecordset(ref recordset);

                    foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                    {
                        if (layer is Layer3DDataset && (layer as Layer3DDataset).Dataset == this.MemoryDataset)
                        {
                            layer.UpdateData();
                            break;
                        }
                    }
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (ObjectDisposedException)
            {

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置游览路线图层名字
        /// </summary>
        /// <param name="preName"></param>
        /// <param name="newName"></param>
        void SetRouteName(string preName, string newName)
        {
            try
            {
                QueryParameter parameter = new QueryParameter();
                // Changes the InstanceName of the record the cursor sits on after the query, which
                // is the first match, from preName to newName. No layer refresh follows, because
                // only an attribute changes.
                parameter.AttributeFilter = "InstanceName='" + (preName ?? string.Empty).Replace("'", "''") + "'";
                parameter.HasGeometry = true;
                Recordset recordset = this.MemoryDataset.Query(parameter);
                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.Edit();
                    recordset.SetFieldValue("InstanceName", newName);
                    recordset.Update();

                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (ObjectDisposedException)
            {

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除游览路线
        /// </summary>
        void RemoveRouteFromDataset()
        {
            try
            {
                QueryParameter parameter = new QueryParameter();
                // A dynamic cursor is requested so the record can be deleted through the query
                // result. The first matching record is removed inside a batch, and then the
                // dataset layer and the scene are refreshed.
                parameter.AttributeFilter = "InstanceName = '" + (this.Name ?? string.Empty).Replace("'", "''") + "'";
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;
                // The inner try swallows ObjectDisposedException from an already released dataset
                // and logs any other error. The outer try covers building the query parameter.
                try
                {
                    Recordset recordset = this.MemoryDataset.Query(parameter);
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        recordset.Batch.Begin();
                        recordset.Delete();
                        recordset.Batch.Update();

                        CommonToolkit.ReleaseRecordset(ref recordset);

                        foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                        {
                            if (layer is Layer3DDataset && (layer as Layer3DDataset).Dataset == this.MemoryDataset)
                            {
                                layer.UpdateData();
                                break;
                            }
                        }
                        this.m_sceneControl.Scene.Refresh();
                    }
                }
                catch (ObjectDisposedException)
                {

                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 移除游览路线
        /// </summary>
        void RemoveRouteFromTrackLayer()
        {
            try
            {
                // Removes the first tracking-layer geometry tagged with Name. When there is no
                // tag, nothing is removed and the scene is not refreshed.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.Name);
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册相关事件
        /// </summary>
        /// <param name="isRegister"></param>
        void RegistPlayEvent(bool isRegister)
        {
            try
            {
                // Play passes true, and Pause and Stop pass false. Removing with a new delegate
                // works because delegates compare by target and method. The calls are not counted:
                // each true call adds one handler and each false call removes one.
                if (isRegister)
                {
                    this.m_playModel.NodeAnimation.TimePositionChanged += new TimePositionChangedEventHandler(NodeAnimation_TimePositionChanged);
                }
                else
                {
                    this.m_playModel.NodeAnimation.TimePositionChanged -= new TimePositionChangedEventHandler(NodeAnimation_TimePositionChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入模型数据
        /// </summary>
        /// <param name="filePath"></param>
        SuperMap.Data.GeoModel ImportModel(string filePath, ModelType modelType)
        {
            // Loads a model from the file and makes it ground-relative. Male and female models are
            // turned 180° about Z. The model is placed at the first point of the route's first
            // part, or at the origin when there is no route, and is wrapped in a placemark named
            // Key. If any step throws, the error is logged and whatever geoModel holds at that
            // point is returned.
            SuperMap.Data.GeoModel geoModel = null;
            try
            {
                geoModel = new GeoModel();
                geoModel.FromFile(filePath);
                geoModel.Style3D = new GeoStyle3D();
                geoModel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                if (modelType == ModelType.Male || modelType == ModelType.Female)
                {
                    geoModel.RotationZ = 180;
                }
                Point3D startPosition = new Point3D(0, 0, 0);
                if (this.m_playRoute != null)
                {
                    startPosition = this.m_playRoute[0][0];
                }
                geoModel.Position = startPosition;
                Feature3D kmlFeature = new Feature3D();
                GeoPlacemark placemark = new GeoPlacemark(this.Key, geoModel);

                kmlFeature.Geometry = placemark;

                //设置相机位置,避免模型过大
                Camera oCamera = this.m_sceneControl.Scene.Camera;
                // The camera is set over the start point at the model's top height plus 100, and
                // it is stored on the feature as that feature's camera.
                oCamera.Longitude = startPosition.X;
                oCamera.Latitude = startPosition.Y;
                oCamera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                kmlFeature.Name = this.Key;
                kmlFeature.Camera = oCamera;
                //添加进图层
                Feature3D tempFeature = this.m_layerModel.Features.Add(kmlFeature);
                // The model returned is read back from the feature that Features.Add produced, not
                // taken from the local object built above.
                geoModel = (tempFeature.Geometry as GeoPlacemark).Geometry as SuperMap.Data.GeoModel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoModel;
        }

        /// <summary>
        /// 获取视线分析的Y偏移后的坐标
        /// </summary>
        /// <param name="direction"></param>
        Point2D GetViewShedPositionY(double direction, double x, double y, SceneType sceneType)
        {
            // For every direction range the result reduces to (x + d·cos θ, y − d·sin θ) with d
            // the Y offset. For example, θ=90 and d=2 gives (x, y−2), and θ=−90 gives (x, y+2).
            // Directions outside [−180, 180] leave the point unchanged.
            Point2D point = new Point2D(x, y);
            try
            {
                // In Globe scenes the offset is multiplied by ratio first. Other scene types add
                // it as given.
                double distance = this.m_relativeDistanceY;
                if (sceneType == SceneType.Globe)
                {
                    distance = this.m_relativeDistanceY * ratio;
                }

                if (direction >= 0 && direction < 90)
                {
                    double offsetLon = Math.Cos(direction * (Math.PI / 180)) * distance;
                    double offsetLat = Math.Sin(direction * (Math.PI / 180)) * distance;
                    point.X = x + offsetLon;
                    point.Y = y - offsetLat;
                }
                else if (direction >= 90 && direction <= 180)
                {
                    double offsetLon = Math.Cos((180 - direction) * (Math.PI / 180)) * distance;
                    double offsetLat = Math.Sin((180 - direction) * (Math.PI / 180)) * distance;
                    point.X = x - offsetLon;
                    point.Y = y - offsetLat;
                }
                else if (direction < 0 && direction > -90)
                {
                    double offsetLon = Math.Cos(-direction * (Math.PI / 180)) * distance;
                    double offsetLat = Math.Sin(-direction * (Math.PI / 180)) * distance;
                    point.X = x + offsetLon;
                    point.Y = y + offsetLat;
                }
                else if (direction <= -90 && direction >= -180)
                {
                    double offsetLon = Math.Cos((180 + direction) * (Math.PI / 180)) * distance;
                    double offsetLat = Math.Sin((180 + direction) * (Math.PI / 180)) * distance;
                    point.X = x - offsetLon;
                    point.Y = y + offsetLat;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return point;
        }

        /// <summary>
        /// 获取视线分析的X偏移后的坐标
        /// </summary>
        /// <param name="direction"></param>
        Point2D GetViewShedPositionX(double direction, double x, double y, SceneType sceneType)
        {
            // Every direction branch reduces to (x + d·sin θ, y + d·cos θ) with d the X offset.
            // For example, θ=0 and d=2 gives (x, y+2), and θ=90 gives (x+2, y). This vector is
            // perpendicular to the Y offset's (cos θ, −sin θ), so the two offsets move along
            // crossing axes.
            Point2D point = new Point2D(x, y);
            try
            {
                double distance = this.m_relativeDistanceX;
                if (sceneType == SceneType.Globe)
                {
                    distance = distance * ratio;
                }
                if (direction >= 0 && direction < 90)
                {
                    double offsetLon = Math.Sin(direction * (Math.PI / 180)) * distance;
                    double offsetLat = Math.Cos(direction * (Math.PI / 180)) * distance;
                    point.X = x + offsetLon;
                    point.Y = y + offsetLat;
                }
                else if (direction >= 90 && direction <= 180)
                {
                    point.X = x + Math.Sin((180 - direction) * (Math.PI / 180)) * distance;
                    point.Y = y - Math.Cos((180 - direction) * (Math.PI / 180)) * distance;
                }
                else if (direction < 0 && direction >= -90)
                {
                    point.X = x - Math.Sin(-direction * (Math.PI / 180)) * distance;
                    point.Y = y + Math.Cos(-direction * (Math.PI / 180)) * distance;
                }
                else if (direction >= -180 && direction < -90)
                {
                    point.X = x - Math.Sin((180 + direction) * (Math.PI / 180)) * distance;
                    point.Y = y - Math.Cos((180 + direction) * (Math.PI / 180)) * distance;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return point;
        }

        /// <summary>
        /// 获取视线分析的偏移后位置
        /// </summary>
        /// <returns></returns>
        Point3D GetViewShedPosition()
        {
            // Takes the animation's current position, applies the X offset and then the Y offset
            // using the animation's direction, and then adds the Z offset unscaled. In a non-Globe
            // scene at (0,0,10) with direction 0, X=2, Y=3 and Z=1.7, the steps give (0,2), then
            // (3,2), then Z=11.7. The result is Point3D.Empty when PlayModel is null.
            Point3D point = Point3D.Empty;
            try
            {
                // Reading PlayModel goes through ModelFeature, which can swap m_playModel or
                // rebuild its track before the position is read.
                if (this.PlayModel != null)
                {
                    point = new Point3D(this.m_playModel.NodeAnimation.Postition.X, this.m_playModel.NodeAnimation.Postition.Y, this.m_playModel.NodeAnimation.Postition.Z);
                    if (this.m_relativeDistanceX != 0)
                    {
                        Point2D pointX = this.GetViewShedPositionX(this.m_playModel.NodeAnimation.Direction, point.X, point.Y, this.m_sceneControl.Scene.Type);
                        point = new Point3D(pointX.X, pointX.Y, point.Z);
                    }
                    if (this.m_relativeDistanceY != 0)
                    {
                        Point2D pointY = this.GetViewShedPositionY(this.m_playModel.NodeAnimation.Direction, point.X, point.Y, this.m_sceneControl.Scene.Type);
                        point = new Point3D(pointY.X, pointY.Y, point.Z);
                    }

                    if (this.m_relativeDistanceZ != 0.0)
                    {
                        point.Z += this.m_relativeDistanceZ;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return point;
        }

        /// <summary>
        /// 获取视线分析的绝对方向值
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        double GetAbsoluteDirection(double direction)
        {
            // The horizontal offset m_direction is added, and the sum is wrapped once into [−180,
            // 180]. For example, 170+30=200 becomes −160, and −170−30=−200 becomes 160. A single
            // wrap keeps sums between −540 and 540 inside the range.
            double absuluteValue = direction;
            try
            {
                absuluteValue += this.m_direction;
                if (absuluteValue < -180)
                {
                    absuluteValue += 360;
                }
                if (absuluteValue > 180)
                {
                    absuluteValue -= 360;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return absuluteValue;
        }
        /// <summary>
        /// 获取视线分析的绝对角值
        /// </summary>
        /// <param name="pitch"></param>
        /// <returns></returns>
        double GetAbsolutePitch(double pitch)
        {
            // The vertical offset m_pitch is added, and the sum is reflected at ±90 rather than
            // clamped. For example, 80+20=100 becomes 80, and −80−20=−100 becomes −80.
            double absuluteValue = pitch;
            try
            {
                absuluteValue += this.m_pitch;
                if (absuluteValue > 90)
                {
                    absuluteValue = 180 - absuluteValue;
                }
                else if (absuluteValue < -90)
                {
                    absuluteValue = -(180 + absuluteValue);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return absuluteValue;
        }
        /// <summary>
        /// 根据游览线的底面进行偏移
        /// </summary>
        /// <param name="bottomAltitude"></param>
        GeoLine3D GetTrackByBottomAltitude(double bottomAltitude)
        {
            // Builds a new line with every part and point of m_playRoute raised by bottomAltitude,
            // leaving m_playRoute unchanged. For example, a point at Z=5 with bottomAltitude 2
            // becomes Z=7. When the route is null the error is logged and an empty line is
            // returned, so callers that index [0][0] need a route.
            GeoLine3D trackRoute = new GeoLine3D();
            try
            {
                for (int i = 0; i < this.m_playRoute.PartCount; i++)
                {
                    Point3Ds point3Ds = new Point3Ds();
                    for (int j = 0; j < this.m_playRoute[i].Count; j++)
                    {
                        Point3D point = this.m_playRoute[i][j];
                        Point3D position = new Point3D(point.X, point.Y, point.Z + bottomAltitude);
                        point3Ds.Add(position);
                    }
                    trackRoute.AddPart(point3Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return trackRoute;
        }

        /// <summary>
        /// 获取模型的类型
        /// </summary>
        /// <param name="modelPath"></param>
        internal ModelType GetModelType(string modelPath)
        {
            // Uses exact string matches against the resource names of the built-in models, and any
            // other path maps to Custom. A null path throws inside Equals, and the result is
            // logged and Custom is returned.
            ModelType modelType = ModelType.Custom;
            try
            {
                if (modelPath.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Male))
                {
                    modelType = ModelType.Male;
                }
                else if (modelPath.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Female))
                {
                    modelType = ModelType.Female;
                }
                else if (modelPath.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Car))
                {
                    modelType = ModelType.Car;
                }
                else if (modelPath.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Plane))
                {
                    modelType = ModelType.Plane;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return modelType;
        }

        #endregion

        #region 属性

        public override SceneControl SceneControl
        {
            get
            {
                return this.m_sceneControl;
            }
            set
            {
                this.m_sceneControl = value;
            }
        }

        /// <summary>
        /// Dispose compares the container's background instance against this same type before
        /// deleting the shared memory dataset.
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.ViewShedDynamic;
            }
        }

        public override bool IsDisposed
        {
            get
            {
                return this.m_isDisposed;
            }
        }

        /// <summary>
        /// 分析的控件对象
        /// </summary>
        public ViewShed3DDynamicAnalystControl ParametersControl
        {
            get
            {
                return this.m_viewShed3DDynamicAnalystControl;
            }
            set
            {
                this.m_viewShed3DDynamicAnalystControl = value;
            }
        }

        /// <summary>
        /// 视线分析游览路线类
        /// </summary>
        public GeoLine3D PlayRoute
        {
            get
            {
                return this.m_playRoute;
            }
            set
            {
                // Playback is disabled and the track is rebuilt from the new route raised by the
                // bottom altitude before the distance changes. Speed and total time are not
                // recomputed here.
                this.m_playRoute = value;
                //添加右转时闪现的问题
                if (this.PlayModel != null)
                {
                    this.m_playModel.NodeAnimation.IsEnabled = false;
                    this.m_playModel.NodeAnimation.SetTrack(this.GetTrackByBottomAltitude(this.m_bottomAltitude));
                }

                // In Globe scenes the length is measured geodesically under a longitude/latitude
                // coordinate system. Otherwise the planar Length is used. The route is then
                // appended to the dataset, so setting a route again adds another record.
                if (this.m_sceneControl.Scene.Type == SceneType.Globe)
                {
                    PrjCoordSys destPrjCoordSys = new PrjCoordSys();
                    destPrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    this.m_totalDistance = Geometrist.ComputeLength(this.m_playRoute, destPrjCoordSys);
                }
                else
                {
                    this.m_totalDistance = this.m_playRoute.Length;
                }
                AddRouteToDataset(this.m_playRoute);
            }
        }

        /// <summary>
        /// 获取和设置视线分析的视点水平偏移值
        /// </summary>
        public double Direction
        {
            get
            {
                return this.m_direction;
            }
            set
            {
                // Stores the horizontal offset and rebuilds the viewshed from the animation's
                // current position, pitch and direction with all offsets applied. PlayModel must
                // be available.
                this.m_direction = value;
                //更改模型自身的方向
                this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.PlayModel.NodeAnimation.Pitch);
                this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                this.m_viewshed3D.Build();
            }
        }

        /// <summary>
        /// 获取和设置视线分析的视点垂直偏移值
        /// </summary>
        public double Pitch
        {
            get
            {
                return this.m_pitch;
            }
            set
            {
                // Same rebuild sequence as Direction, with the vertical offset changed first so
                // GetAbsolutePitch sees the new value.
                this.m_pitch = value;
                //更改模型自身的角度
                this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.PlayModel.NodeAnimation.Pitch);
                this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                this.m_viewshed3D.Build();
            }
        }

        public double BottomAltitde
        {
            get
            {
                return this.m_bottomAltitude;
            }
            set
            {
                // When a route exists, the track is replaced by the route raised to the new
                // altitude and playback is paused. The length and the last time position are then
                // restored after SetTrack, so the model stays at the same moment along the new
                // track, and the viewshed is rebuilt there.
                this.m_bottomAltitude = value;
                if (this.m_playRoute != null)
                {
                    this.PlayModel.NodeAnimation.SetTrack(this.GetTrackByBottomAltitude(this.m_bottomAltitude));
                    this.m_playModel.NodeAnimation.IsEnabled = false;
                    this.m_playModel.NodeAnimation.Length = this.TotalTime;
                    this.m_playModel.NodeAnimation.TimePostition = this.m_timePosition;
                    this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                    this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.m_playModel.NodeAnimation.Pitch);
                    this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                    this.m_viewshed3D.Build();
                }
            }
        }

        /// <summary>
        /// 获取和设置视线分析的视点相对距离(Z)
        /// </summary>
        public double RelativeDistanceZ
        {
            get
            {
                return this.m_relativeDistanceZ;
            }
            set
            {
                // Each offset setter stores its value first, because GetViewShedPosition reads the
                // fields directly, and then rebuilds the viewshed at the new viewer position.
                this.m_relativeDistanceZ = value;
                //更改模型自身的角度
                this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.PlayModel.NodeAnimation.Pitch);
                this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                this.m_viewshed3D.Build();
            }
        }

        /// <summary>
        /// 获取和设置视线分析的视点相对距离(X)
        /// </summary>
        public double RelativeDistanceX
        {
            get
            {
                return this.m_relativeDistanceX;
            }
            set
            {
                this.m_relativeDistanceX = value;
                //更改模型自身的角度
                this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.PlayModel.NodeAnimation.Pitch);
                this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                this.m_viewshed3D.Build();
            }
        }
        /// <summary>
        /// 获取和设置视线分析的视点相对距离(Y)
        /// </summary>
        public double RelativeDistanceY
        {
            get
            {
                return this.m_relativeDistanceY;
            }
            set
            {
                this.m_relativeDistanceY = value;
                //更改模型自身的角度
                this.m_viewshed3D.ViewerPosition = this.GetViewShedPosition();
                this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.PlayModel.NodeAnimation.Pitch);
                this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                this.m_viewshed3D.Build();
            }
        }

        /// <summary>
        /// 获取/设置游览路线的总距离
        /// </summary>
        public double TotalDistance
        {
            get
            {
                return this.m_totalDistance;
            }
            set
            {
                // Plain assignment. Speed and total time are not recalculated, and the animation
                // is not touched.
                this.m_totalDistance = value;
            }
        }
        /// <summary>
        /// 获取/设置游览路线的总时间
        /// </summary>
        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
            set
            {
                // Speed is derived as distance divided by time, for example 500 over 10 gives 50.
                // Setting the time pauses playback, resizes the animation and restores the last
                // time position. A time of 0 gives an infinite or NaN speed under double division.
                this.m_totalTime = value;
                this.m_speed = this.m_totalDistance * 1.0 / this.m_totalTime;
                this.PlayModel.NodeAnimation.IsEnabled = false;
                this.m_playModel.NodeAnimation.Length = this.m_totalTime * 1.0;
                this.m_playModel.NodeAnimation.TimePostition = this.m_timePosition;
            }
        }

        /// <summary>
        /// 获取/设置游览模型的速度
        /// </summary>
        public double Speed
        {
            get
            {
                return this.m_speed;
            }
            set
            {
                // Inverse of TotalTime: total time is distance divided by speed, for example 500
                // at speed 25 gives 20. Playback is paused and the animation is resized to the new
                // time.
                this.m_speed = value;
                this.m_totalTime = this.m_totalDistance * 1.0 / this.m_speed;
                this.PlayModel.NodeAnimation.IsEnabled = false;
                this.m_playModel.NodeAnimation.Length = this.m_totalTime * 1.0;
                this.m_playModel.NodeAnimation.TimePostition = this.m_timePosition;
            }
        }

        /// <summary>
        /// 获取/设置游览模型是否循环播放
        /// </summary>
        public bool IsCyslePlay
        {
            get
            {
                return this.m_isCyclePlay;
            }
            set
            {
                // ReplayMode loops the animation. NodeAnimation_TimePositionChanged also reads
                // m_isCyclePlay and stops at the end only when looping is off.
                this.m_isCyclePlay = value;
                this.PlayModel.NodeAnimation.PlayMode = this.m_isCyclePlay ? SuperMap.Data.PlayMode.ReplayMode : SuperMap.Data.PlayMode.OnceMode;
            }
        }

        /// <summary>
        /// 获取/设置游览路线的游览方式
        /// </summary>
        public PlayType PlayType
        {
            get
            {
                return this.m_playType;
            }
            set
            {
                this.m_playType = value;
                // In the other play modes the model is shown, and the scene camera is placed 20
                // above the model's current position with a tilt of 70.
                if (this.m_playType != PlayType.FirstPersonPlay)
                {
                    if (this.m_playModel != null)
                    {
                        this.ModelFeature.IsVisible = true;
                        Point3D startPoint = this.m_playModel.NodeAnimation.Postition;
                        SuperMap.Realspace.Camera camera = this.m_sceneControl.Scene.Camera;
                        camera.Longitude = startPoint.X;
                        camera.Latitude = startPoint.Y;
                        camera.Altitude = startPoint.Z + 20;
                        camera.Tilt = 70;
                        this.m_sceneControl.Scene.Camera = camera;
                    }
                }
                else if (this.m_playType == PlayType.FirstPersonPlay)
                {
                    //隐藏模型
                    if (m_playModel != null)
                    {
                        // The model is hidden only while the animation runs. The first-person
                        // camera is put at the offset viewer position, with the absolute direction
                        // and pitch mapped to camera heading and tilt.
                        this.ModelFeature.IsVisible = !this.IsPlaying;
                        Point3D startPoint = this.GetViewShedPosition();
                        SuperMap.Realspace.Camera camera = this.m_sceneControl.Scene.FirstPersonCamera;
                        camera.Longitude = startPoint.X;
                        camera.Latitude = startPoint.Y;
                        camera.Altitude = startPoint.Z;
                        double pitch = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                        // Heading is moved from [−180, 180] into [0, 360): for example, −30
                        // becomes 330 and 45 stays 45. Tilt is pitch plus 90, so a level pitch of
                        // 0 gives a tilt of 90.
                        camera.Heading = pitch < 0 ? 360 + pitch : pitch;
                        camera.Tilt = GetAbsolutePitch(this.m_playModel.NodeAnimation.Pitch) + 90;
                        this.m_sceneControl.Scene.FirstPersonCamera = camera;
                    }
                }
            }
        }

        /// <summary>
        /// 获取/设置模型的路径
        /// </summary>
        public string ModelPath
        {
            get;
            set;
        }

        /// <summary>
        /// 获取/设置当前模型的类型
        /// </summary>
        public ModelType ModelType
        {
            get
            {
                return this.m_modelType;
            }
            set { this.m_modelType = value; }
        }

        /// <summary>
        /// 获取当前游览的模型
        /// </summary>
        public GeoModel PlayModel
        {
            get
            {
                // The condition reads ModelFeature, and its getter may replace m_playModel or
                // rebuild its track. Reading this property therefore has side effects. The cached
                // model is returned whether or not the check passes.
                if (this.m_layerModel != null && !this.m_layerModel.IsDisposed && this.ModelFeature != null)
                {
                    return this.m_playModel;
                }
                else
                {
                    this.ModelType = this.ModelType;
                }
                return m_playModel;
            }
        }
        /// <summary>
        /// Looks up the model feature by Key and keeps m_playModel and m_modelType in step with the
        /// feature actually stored in the layer.
        /// </summary>
        internal Feature3D ModelFeature
        {
            get
            {
                if (this.m_layerModel == null)
                {
                    this.ModelType = this.m_modelType;
                }
                Feature3D feature3D = null;
                // Matches Key by exact name, and only the first match is used.
                Feature3D[] features = this.m_layerModel.Features.FindFeature(this.Key, Realspace.Feature3DSearchOption.ExactName);
                if (features != null && features.Length > 0)
                {
                    feature3D = features[0];
                }
                // When the layer holds a different model than the cached one, the type is
                // recomputed from that model's Name and the model becomes the new m_playModel.
                if (feature3D != null && !(feature3D.Geometry as GeoPlacemark).Geometry.Equals(this.m_playModel))
                {
                    this.m_modelType = GetModelType(((feature3D.Geometry as GeoPlacemark).Geometry as GeoModel).Name);
                    this.m_playModel = (feature3D.Geometry as GeoPlacemark).Geometry as SuperMap.Data.GeoModel;
                }
                else if (feature3D == null)
                {
                    this.ModelType = this.m_modelType;
                    feature3D = this.ModelFeature;
                }
                else if (this.m_playModel.NodeAnimation.Length == 0 || this.m_playModel.NodeAnimation.GetTrack() == null || this.m_playModel.NodeAnimation.GetTrack().IsEmpty)
                {
                    this.m_playModel.NodeAnimation.IsEnabled = false;
                    this.m_playModel.NodeAnimation.SetTrack(GetTrackByBottomAltitude(this.m_bottomAltitude));
                    this.m_playModel.NodeAnimation.Length = this.m_totalTime * 1.0;
                    this.m_playModel.NodeAnimation.TimePostition = this.m_currentTime;
                }
                return feature3D;
            }
        }

        /// <summary>
        /// 获取/设置当前模型游览的相对位置
        /// </summary>
        public double TimePosition
        {
            get
            {
                return m_timePosition;
            }
            set
            {
                // Does nothing until the viewshed exists. m_currentTime is updated first. The
                // model is moved to the requested time only when the animation is paused, because
                // a running animation is already there.
                if (this.m_viewshed3D != null)
                {
                    this.m_currentTime = value;
                    if (!this.PlayModel.NodeAnimation.IsEnabled)
                    {
                        this.m_playModel.NodeAnimation.TimePostition = this.m_currentTime;
                    }
                    // The viewshed always follows the offset viewer position and the absolute
                    // pitch and direction, and it is rebuilt on every call, once per animation
                    // tick during playback.
                    Point3D playPosition = this.GetViewShedPosition();
                    this.m_viewshed3D.ViewerPosition = new Point3D(playPosition.X, playPosition.Y, playPosition.Z);
                    this.m_viewshed3D.Pitch = this.GetAbsolutePitch(this.m_playModel.NodeAnimation.Pitch);
                    this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                    this.m_viewshed3D.Build();
                    // In first-person mode the first-person camera sits exactly at the viewer
                    // position, with the same heading and tilt mapping as the PlayType setter.
                    if (this.m_playType == PlayType.FirstPersonPlay)
                    {
                        SuperMap.Realspace.Camera camera = this.m_sceneControl.Scene.FirstPersonCamera;
                        camera.Longitude = playPosition.X;
                        camera.Latitude = playPosition.Y;
                        camera.Altitude = playPosition.Z;
                        double pitch = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                        camera.Heading = pitch < 0 ? 360 + pitch : pitch;
                        camera.Tilt = GetAbsolutePitch(this.m_playModel.NodeAnimation.Pitch) + 90;
                        this.m_sceneControl.Scene.FirstPersonCamera = camera;
                    }
                    else if (this.m_playType == PlayType.MoveSceneWithPlay && !this.m_prePosition.IsEmpty)
                    {
                        // The camera is moved by how far the model moved since the last call, so
                        // the view keeps its distance and angle to the model.
                        double x = this.m_playModel.NodeAnimation.Postition.X - this.m_prePosition.X;
                        double y = this.m_playModel.NodeAnimation.Postition.Y - this.m_prePosition.Y;
                        double z = this.m_playModel.NodeAnimation.Postition.Z - this.m_prePosition.Z;
                        double newHeading = (this.m_playModel.NodeAnimation.Direction - this.m_preDirection);
                        double newTilt = this.m_playModel.NodeAnimation.Pitch - this.m_preTilt;
                        SuperMap.Realspace.Camera currentCamera = this.m_sceneControl.Scene.Camera;
                        currentCamera.Longitude += x;
                        currentCamera.Latitude += y;
                        currentCamera.Altitude += z;

                        // The heading change is wrapped into [0, 360]. For example, 350+20 gives
                        // 10, and 5−10 gives 355.
                        if ((currentCamera.Heading + newHeading) > 360)
                        {
                            currentCamera.Heading = currentCamera.Heading + newHeading - 360;
                        }
                        else if ((currentCamera.Heading + newHeading) < 0)
                        {
                            currentCamera.Heading = 360 + currentCamera.Heading + newHeading;
                        }
                        else
                        {
                            currentCamera.Heading = currentCamera.Heading + newHeading;
                        }

                        // The tilt change is clamped rather than wrapped. For example, 85+10 gives
                        // 90, and 3−10 gives 0.
                        if ((currentCamera.Tilt + newTilt) > 90)
                        {
                            currentCamera.Tilt = 90;
                        }
                        else if ((currentCamera.Tilt + newTilt) < 0)
                        {
                            currentCamera.Tilt = 0;
                        }
                        else
                        {
                            currentCamera.Tilt = currentCamera.Tilt + newTilt;
                        }

                        this.m_sceneControl.Scene.Camera = currentCamera;
                        this.m_sceneControl.Scene.Refresh();
                    }

                    // The baseline for the next call's movement, turn and tilt change is stored
                    // only after the camera update above has used the old one.
                    this.m_prePosition = new Point3D(this.m_playModel.NodeAnimation.Postition.X, this.m_playModel.NodeAnimation.Postition.Y, this.m_playModel.NodeAnimation.Postition.Z);
                    this.m_preDirection = this.m_playModel.NodeAnimation.Direction;
                    this.m_preTilt = this.m_playModel.NodeAnimation.Pitch;
                    this.m_timePosition = value;
                }
            }
        }

        /// <summary>
        /// 获取当前游览的单个视线分析
        /// </summary>
        public SuperMap.Realspace.SpatialAnalyst.Viewshed3D Viewshed3D
        {
            get
            {
                return this.m_viewshed3D;
            }
        }

        /// <summary>
        /// 获取游览是否正在进行中
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                // True while the model's animation is enabled. Every setter that pauses the
                // animation also makes this false.
                return this.PlayModel.NodeAnimation.IsEnabled;
            }
        }
        public override string Name
        {
            get
            {
                return base.Name;
            }
            // The dataset record is renamed under the old value in m_name before m_name takes the
            // new one.
            set
            {
                base.Name = value;
                this.SetRouteName(m_name, value);
                this.m_name = value;
            }
        }

        /// <summary>
        /// Feature name of the model in the KML layer. It is set from the constructor's name, and
        /// the Name setter leaves it unchanged.
        /// </summary>
        public string Key
        {
            get;
            set;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Fires repeatedly while a route is drawn. The first event names the instance and
        /// registers it with the container. Every event updates the preview line, the total
        /// distance and the speed, and refreshes the panel. A non-line geometry gives a null cast,
        /// and the exception is logged.
        /// </summary>
        void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                if (!m_isStarted)
                {
                    m_isStarted = true;
                    this.Name = container.CurrentAnalystInstances.GetAvailableInstanceName("");
                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                    container.CurrentAnalystInstances.Add(this);
                }

                this.AddRouteToTrackLayer(e.Geometry);
                if (this.m_sceneControl.Scene.Type == SceneType.Globe)
                {
                    PrjCoordSys destPrjCoordSys = new PrjCoordSys();
                    destPrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    this.m_totalDistance = Geometrist.ComputeLength(e.Geometry as GeoLine3D, destPrjCoordSys);
                }
                else
                {
                    this.m_totalDistance = (e.Geometry as GeoLine3D).Length;
                }
                // The speed uses the current total time, for example 300 over the default 10 gives
                // 30.
                this.m_speed = this.m_totalDistance * 1.0 / this.m_totalTime;
                this.m_viewShed3DDynamicAnalystControl.UpdateRouteInfo();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires when drawing ends. The ActionChanged handler is detached before anything else, so
        /// no action change made during this handler reaches m_sceneControl_ActionChanged.
        /// </summary>
        void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            this.m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

            try
            {
                if (InputModel == RouteInputModel.Draw)
                {
                    // Only a non-empty line with positive length becomes the route. Anything else
                    // undoes the container registration made in Tracking.
                    if (e.Geometry != null && !e.Geometry.IsEmpty && (e.Geometry as GeoLine3D).Length > 0.0)
                    {
                        //移除其它的Track图层的对象
                        this.RemoveRouteFromTrackLayer();
                        this.AddRouteToDataset(e.Geometry as Geometry3D);
                        if (this.m_sceneControl.Scene.Type == SceneType.Globe)
                        {
                            PrjCoordSys destPrjCoordSys = new PrjCoordSys();
                            destPrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                            this.m_totalDistance = Geometrist.ComputeLength(e.Geometry as GeoLine3D, destPrjCoordSys);
                        }
                        else
                        {
                            this.m_totalDistance = (e.Geometry as GeoLine3D).Length;
                        }
                        // The route is kept as a clone, while the dataset receives the event
                        // geometry itself. Looping is reset and the male model is selected, and
                        // the viewer starts at the first raised point.
                        this.m_playRoute = e.Geometry.Clone() as GeoLine3D;
                        this.m_isCyclePlay = false;
                        this.ModelType = ModelType.Male;
                        this.m_viewshed3D.ViewerPosition = this.GetTrackByBottomAltitude(this.m_bottomAltitude)[0][0];
                        this.InitializePlaySetting();
                        this.m_viewShed3DDynamicAnalystControl.UpdateRouteInfo();
                    }
                    else
                    {
                        if (m_isStarted)
                        {
                            container.RemoveAnalystInstanceNode(this.AnalystType, this);
                            container.CurrentAnalystInstances.Remove(this);
                        }
                    }
                    // In both cases the drawing session ends: the flag is cleared, the handlers
                    // are removed and the container's tool state is unchecked.
                    this.m_isStarted = false;
                }
                RegisterSceneControlEvents(false);
                container.CancelCheckedState();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NodeAnimation_TimePositionChanged(object sender, TimePositionChangedEventArgs e)
        {
            try
            {
                // Playback stops only when the time equals TotalTime exactly and looping is off.
                // Stop resets to time 0 and unsubscribes from the event.
                if ((e.TimePosition == this.TotalTime && !this.m_isCyclePlay))
                {
                    //播放结束
                    this.Stop();
                }
                else
                {
                    this.m_currentTime = e.TimePosition;
                    this.TimePosition = e.TimePosition;
                }
                // The panel is refreshed after both stopping and normal ticks.
                m_viewShed3DDynamicAnalystControl.UpdatePlayInfo();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_sceneControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // In draw mode a single right click with no preview under Name cancels the drawing
                // by removing the handlers.
                if (this.InputModel == RouteInputModel.Draw && e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
                {
                    int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.Name);
                    if (index == -1)
                    {
                        this.RegisterSceneControlEvents(false);

                    }
                }
                else if (this.InputModel == RouteInputModel.SelectObject && e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
                {
                    // In select mode each GeoLine3D in each selected 3D dataset layer is turned
                    // into the route. With several lines each one repeats the whole setup, so the
                    // last one processed becomes the route and each adds the instance to the
                    // container again.
                    Selection3D[] selection3Ds = this.m_sceneControl.Scene.FindSelection(true);
                    if (selection3Ds != null && selection3Ds.Length > 0)
                    {
                        foreach (Selection3D selection3D in selection3Ds)
                        {
                            if (selection3D.Layer is SuperMap.Realspace.Layer3DDataset)
                            {
                                Recordset recordset = selection3D.ToRecordset();
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry is GeoLine3D)
                                    {
                                        GeoLine3D newGeometry = new GeoLine3D(geometry as GeoLine3D);
                                        // Projected data is converted to the scene's geographic
                                        // coordinates only in Globe scenes.
                                        if (selection3D.Layer is Layer3DDataset && (selection3D.Layer as Layer3DDataset).Dataset.PrjCoordSys.Projection != null && this.m_sceneControl.Scene.Type == SceneType.Globe)
                                        {
                                            newGeometry = _RealspaceSpatialAnalystToolkit.TranslateGeoLine3D(geometry as GeoLine3D, (selection3D.Layer as Layer3DDataset).Dataset.PrjCoordSys);
                                        }

                                        // The route style comes from the source layer's vector
                                        // setting, changed to width 3 with the default route
                                        // colour.
                                        Data.GeoStyle3D style = ((selection3D.Layer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).Style;
                                        style.LineWidth = 3;
                                        style.LineColor = this.m_colorDefault;
                                        this.m_trackRouteStyle = style;
                                        newGeometry.Style3D = this.m_trackRouteStyle;

                                        AddRouteToDataset(newGeometry);
                                        if (this.m_sceneControl.Scene.Type == SceneType.Globe)
                                        {
                                            PrjCoordSys destPrjCoordSys = new PrjCoordSys();
                                            destPrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                                            this.m_totalDistance = Geometrist.ComputeLength(newGeometry, destPrjCoordSys);
                                        }
                                        else
                                        {
                                            this.m_totalDistance = newGeometry.Length;
                                        }
                                        this.m_speed = this.m_totalDistance * 1.0 / this.m_totalTime;
                                        this.m_playRoute = newGeometry;
                                        this.m_isCyclePlay = false;
                                        this.ModelType = ModelType.Male;
                                        this.m_viewshed3D.ViewerPosition = this.GetTrackByBottomAltitude(this.m_bottomAltitude)[0][0];
                                        container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                                        container.CurrentAnalystInstances.Add(this);
                                        InitializePlaySetting();
                                    }
                                    recordset.MoveNext();
                                }
                            }
                            // After each selection is processed, the selection on every scene
                            // layer is cleared.
                            foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                            }
                        }
                    }
                    // The select mode ends after one right click whether or not a line was found.
                    RegisterSceneControlEvents(false);
                    container.CancelSelectRouteCheckedState();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        public override void Dispose()
        {
            try
            {
                // The steps run once. First the model feature named Key is removed from the model
                // layer, and the layer tree group is refreshed.
                if (!m_isDisposed)
                {
                    if (this.m_layerModel != null && !this.m_layerModel.IsDisposed)
                    {
                        int featureCount = m_layerModel.Features.Count;
                        // Runs backwards so that a removal cannot shift the indexes still to be
                        // visited. It stops after the first match.
                        for (int i = featureCount - 1; i >= 0; i--)
                        {
                            Feature3D feature3D = this.m_layerModel.Features[i] as Feature3D;
                            if (feature3D.Name.Equals(this.Key))
                            {
                                this.m_layerModel.Features.Remove(feature3D);
                                this.m_layerModel.UpdateData();
                                SuperMap.UI.Layer3DsTree layers = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                                SuperMap.UI.Layer3DsTreeNodeBase realspaceGroupNode = null;
                                if (layers != null)
                                {
                                    // Searches the children of the tree's second root node for the
                                    // node with that exact text.
                                    foreach (TreeNode itemNode in layers.Nodes[1].Nodes)
                                    {
                                        if (itemNode.Text == "ViewShed3DDynamicAnalystModel")
                                        {
                                            realspaceGroupNode = itemNode as SuperMap.UI.Layer3DsTreeNodeBase;
                                            break;
                                        }
                                    }
                                    if (realspaceGroupNode != null)
                                    {
                                        layers.RefreshNode(realspaceGroupNode);
                                    }
                                }
                                // When no model features remain, the whole model layer is removed
                                // from the scene.
                                if (this.m_layerModel.Features != null && this.m_layerModel.Features.Count == 0)
                                {
                                    this.m_sceneControl.Scene.Layers.Remove(this.m_layerModel.Name);
                                    if (layers != null)
                                    {
                                        layers.RefreshNode(layers.Nodes[1] as SuperMap.UI.Layer3DsTreeNodeBase);
                                    }
                                }
                                break;
                            }
                        }
                    }
                    #region 移除游览路线及注销事件
                    // Handlers and the preview are cleared only if the events are still
                    // registered, and the tracking layer is touched only while the control is
                    // alive.
                    if (this.m_isRegistSceneEvent)
                    {
                        this.RegisterSceneControlEvents(false);
                        if (!this.m_sceneControl.IsDisposed)
                        {
                            this.RemoveRouteFromTrackLayer();
                            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                            container.CancelCheckedState();
                        }
                    }
                    if (this.m_viewshed3D != null)
                    {
                        this.m_viewshed3D.Clear();
                        this.m_viewshed3D.Dispose();
                    }
                    #endregion

                    if (this.m_playRoute != null)
                    {
                        CommonToolkit.ReleaseGeometry(ref m_playRoute);
                    }
                    // The record must be removed before the RecordCount check below, so that the
                    // emptiness test includes this instance's removal.
                    this.RemoveRouteFromDataset();
                    this.m_isDisposed = true;

                    if (this.MemoryDataset != null)
                    {
                        try
                        {
                            if (this.MemoryDataset.RecordCount == 0)
                            {
                                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                                // The shared dataset is kept while the container still has a live
                                // background instance of this same analysis type.
                                if (container == null || container.InstanceBackground == null || container.InstanceBackground.AnalystType != RealspaceSpatialAnalystType.ViewShedDynamic || container.InstanceBackground.IsDisposed)
                                {
                                    Datasource datasource = this.MemoryDataset.Datasource;
                                    if (!this.m_sceneControl.IsDisposed)
                                    {
                                        foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                                        {
                                            if (layer is Layer3DDataset && (layer as Layer3DDataset).Dataset == this.MemoryDataset)
                                            {
                                                this.m_sceneControl.Scene.Layers.Remove(layer.Name);
                                                break;
                                            }
                                        }
                                        // The dataset's layer is removed before the dataset is
                                        // deleted. The datasource is closed once it holds no
                                        // datasets.
                                        datasource.Datasets.Delete(this.MemoryDataset.Name);
                                        if (datasource.Datasets == null || datasource.Datasets.Count == 0)
                                        {
                                            Application.ActiveApplication.Workspace.Datasources.Close(datasource.Alias);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override DatasetVector CreateMemoryDataset(Datasource datasource, string name, DatasetType datasetType)
        {
            DatasetVector datasetVector = null;
            try
            {
                // Works only when the active form is a scene form, and otherwise returns null. The
                // InstanceName field is what every query filter in this class matches on.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    string datasetName = datasource.Datasets.GetAvailableDatasetName(name);
                    DatasetVectorInfo vectorInfo = new DatasetVectorInfo(datasetName, datasetType);
                    datasetVector = datasource.Datasets.Create(vectorInfo);
                    datasetVector.FieldInfos.Add(new FieldInfo("InstanceName", FieldType.Text));
                    if (datasetVector != null)
                    {
                        // The coordinate system follows the scene: longitude/latitude for Globe,
                        // non-earth otherwise. The dataset is added as a ground-relative layer.
                        if (formScene.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            datasetVector.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                        }
                        else
                        {
                            datasetVector.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                        }

                        Realspace.Layer3DSettingVector layerSetting = new Realspace.Layer3DSettingVector();
                        layerSetting.Style.AltitudeMode = AltitudeMode.RelativeToGround;
                        formScene.SceneControl.Scene.Layers.Add(datasetVector, layerSetting, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetVector;
        }

        public override void RegisterSceneControlEvents(bool isRegist)
        {
            try
            {
                // When the control is null or disposed nothing happens, and m_isRegistSceneEvent
                // keeps its old value.
                if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                {
                    if (this.InputModel == RouteInputModel.Draw)
                    {
                        if (isRegist)
                        {
                            // The current action is saved before the switch to CreateRoute below,
                            // so unregistering can return to it.
                            this.m_preAction = m_sceneControl.Action;
                            m_sceneControl.Cursor = System.Windows.Forms.Cursors.Cross;
                            m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseUp);
                            m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                            m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                            // MouseUp gets two handlers: one ends a canceled drawing, and the
                            // other clears IsMouseDown, which ActionChanged reads.
                            this.m_sceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(SceneControl_MouseUp);
                            this.m_sceneControl.MouseDown += new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseDown);
                            m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            this.m_tipsAnalystInfo = new UI.UserTipsControl(m_sceneControl);
                            this.m_tipsAnalystInfo.Offset = new System.Drawing.Point(16, -18);
                            this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                            this.m_tipsAnalystInfo.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_ViewshedDynamic;
                            this.m_tipsAnalystInfo.StartToShow();
                            m_sceneControl.Action = Action3D.CreateRoute;
                        }
                        else
                        {
                            this.m_sceneControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseUp);
                            m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                            m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                            this.m_sceneControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(SceneControl_MouseUp);
                            this.m_sceneControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseDown);
                            // ActionChanged is detached before the action is restored on the next
                            // line, so restoring the action does not re-enter that handler.
                            m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            m_sceneControl.Action = m_preAction;
                            m_sceneControl.Cursor = System.Windows.Forms.Cursors.Default;
                            m_sceneControl.IsCursorCustomized = false;
                            if (m_tipsAnalystInfo != null)
                            {
                                m_tipsAnalystInfo.Close();
                                m_tipsAnalystInfo.Dispose();
                            }
                        }
                    }
                    else if (this.InputModel == RouteInputModel.SelectObject)
                    {
                        if (isRegist)
                        {
                            if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                            {
                                this.m_sceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseUp);
                                this.m_preAction = m_sceneControl.Action;
                                // Track mode plus the SelectObject3D action lets the user pick a
                                // line, and unregistering puts track mode back to Edit.
                                m_sceneControl.TrackMode = TrackMode3D.Track;
                                m_sceneControl.Action = Action3D.SelectObject3D;
                                m_sceneControl.IsCursorCustomized = true;
                                m_sceneControl.Cursor = System.Windows.Forms.Cursors.Arrow;
                                if (m_userTipsControl == null)
                                {
                                    m_userTipsControl = new UI.UserTipsControl(m_sceneControl);
                                    m_userTipsControl.IsHideWhenTipsOut = false;
                                    m_userTipsControl.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_PleaseSelectLine3D;
                                    m_userTipsControl.StartToShow();
                                }
                            }
                        }
                        else
                        {
                            if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                            {
                                this.m_sceneControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseUp);
                                m_sceneControl.Action = m_preAction == Action3D.Auto ? Action3D.SelectObject3D : m_preAction;
                                m_sceneControl.Cursor = System.Windows.Forms.Cursors.Default;
                                m_sceneControl.IsCursorCustomized = false;
                                m_sceneControl.TrackMode = TrackMode3D.Edit;
                                if (m_userTipsControl != null)
                                {
                                    m_userTipsControl.Close();
                                    m_userTipsControl.Dispose();
                                    m_userTipsControl = null;
                                }
                            }
                        }
                    }
                    // Recorded only after a live control was handled. Dispose reads this flag.
                    this.m_isRegistSceneEvent = isRegist;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // A switch from CreateRoute to Pan while a button is held is ignored, with IsMouseDown
            // set by the MouseDown and second MouseUp handlers.
            if (e.OldAction == Action3D.CreateRoute && e.NewAction == Action3D.Pan && this.IsMouseDown)
            {
                return;
            }
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            // Switching to select, pan or rectangle-select aborts the analysis and removes its
            // container registration if it was started.
            if (e.NewAction == Action3D.SelectObject3D || e.NewAction == Action3D.Pan || e.NewAction == Action3D.RectSelectObject3D)
            {
                if (m_isStarted)
                {
                    container.RemoveAnalystInstanceNode(this.AnalystType, this);
                    container.CurrentAnalystInstances.Remove(this);
                    this.m_isStarted = false;
                }
                // The new action is stored first because unregistering sets Action to m_preAction.
                // This keeps the action the user just chose instead of reverting to the old one.
                this.m_preAction = e.NewAction;
                RegisterSceneControlEvents(false);
                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = System.Windows.Forms.Cursors.Default;
                container.CancelCheckedState();
            }
        }

        void m_sceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.IsMouseDown = true;
        }

        void SceneControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.IsMouseDown = false;
        }
        /// <summary>
        /// 播放
        /// </summary>
        public void Play()
        {
            try
            {
                if (this.m_layerModel.IsDisposed)
                {
                    this.ModelType = this.ModelType;
                }
                // The model is hidden in first-person mode, the animation is enabled, the viewshed
                // is built at the current state, and the per-tick handler is subscribed.
                this.ModelFeature.IsVisible = !(this.m_playType == PlayType.FirstPersonPlay);
                this.m_playModel.NodeAnimation.IsEnabled = true;
                this.m_viewshed3D.Build();
                this.RegistPlayEvent(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            try
            {
                // The model is shown again, and the paused time is pushed through TimePosition so
                // the viewshed and camera match the frame where playback stopped.
                if (!this.ModelFeature.IsVisible)
                {
                    this.ModelFeature.IsVisible = true;
                }
                this.m_playModel.NodeAnimation.IsEnabled = false;
                this.TimePosition = this.m_playModel.NodeAnimation.TimePostition;
                this.RegistPlayEvent(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            try
            {
                // The model is shown, and time 0 through TimePosition returns the model, viewshed
                // and camera to the start of the route.
                if (!this.ModelFeature.IsVisible)
                {
                    this.ModelFeature.IsVisible = true;
                }
                if (this.m_playModel.NodeAnimation.IsEnabled)
                {
                    this.m_playModel.NodeAnimation.IsEnabled = false;
                }
                this.TimePosition = 0;
                this.RegistPlayEvent(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 初始化游览设置
        /// </summary>
        public void InitializePlaySetting()
        {
            try
            {
                // Nothing happens without a route. The model takes the route's style, and the
                // animation gets the raised track, the total time and the current time while
                // paused.
                if (this.m_playRoute != null)
                {
                    this.PlayModel.Style3D = this.m_playRoute.Style3D;
                    this.m_playModel.NodeAnimation.IsEnabled = false;
                    this.m_playModel.NodeAnimation.SetTrack(this.GetTrackByBottomAltitude(this.m_bottomAltitude));
                    this.m_playModel.NodeAnimation.Length = this.m_totalTime * 1.0;
                    this.m_playModel.NodeAnimation.TimePostition = this.m_currentTime;
                    Point3D startPoint = this.GetViewShedPosition();
                    if (this.m_playType == PlayType.FirstPersonPlay)
                    {
                        SuperMap.Realspace.Camera camera = this.m_sceneControl.Scene.FirstPersonCamera;
                        camera.Longitude = startPoint.X;
                        camera.Latitude = startPoint.Y;
                        camera.Altitude = startPoint.Z;
                        // Heading and tilt here use the animation's own direction and pitch,
                        // without m_direction or m_pitch added. Heading still maps −30 to 330 and
                        // tilt adds 90.
                        camera.Heading = this.m_playModel.NodeAnimation.Direction < 0 ? 360 + this.m_playModel.NodeAnimation.Direction : this.m_playModel.NodeAnimation.Direction;
                        camera.Tilt = this.m_playModel.NodeAnimation.Pitch + 90;
                        this.m_sceneControl.Scene.FirstPersonCamera = camera;
                    }
                    else if (this.m_playType == PlayType.MoveSceneWithPlay && !this.m_prePosition.IsEmpty)
                    {
                        // The scene camera is shifted by how far the model moved since the last
                        // recorded position. m_prePosition itself is not updated here.
                        double x = this.m_playModel.NodeAnimation.Postition.X - this.m_prePosition.X;
                        double y = this.m_playModel.NodeAnimation.Postition.Y - this.m_prePosition.Y;
                        double z = this.m_playModel.NodeAnimation.Postition.Z - this.m_prePosition.Z;
                        SuperMap.Realspace.Camera camera = this.m_sceneControl.Scene.Camera;
                        camera.Longitude += x;
                        camera.Latitude += y;
                        camera.Altitude += z;
                        this.m_sceneControl.Scene.Camera = camera;
                        this.m_sceneControl.Scene.Refresh();
                    }

                    // Unlike the camera branch above, the viewshed gets the absolute direction and
                    // pitch with the offsets included.
                    this.m_viewshed3D.ViewerPosition = new Point3D(startPoint.X, startPoint.Y, startPoint.Z);
                    this.m_viewshed3D.Direction = this.GetAbsoluteDirection(this.m_playModel.NodeAnimation.Direction);
                    this.m_viewshed3D.Pitch = GetAbsolutePitch(this.m_playModel.NodeAnimation.Pitch);
                    this.m_viewshed3D.Build();

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高亮显示当前分析
        /// </summary>
        public override void HighLight()
        {
            try
            {
                //设置游览路线高亮样式
                if (this.m_highLightStyle == null)
                {
                    this.m_highLightStyle = new GeoStyle3D();
                    this.m_highLightStyle = m_trackRouteStyle.Clone();
                    this.m_highLightStyle.LineColor = this.m_highLightColor;
                }
                SetRouteStyle(m_highLightStyle);
                if (this.m_viewshed3D != null && !this.m_isDisposed)
                {
                    // Opaque blue hint line while highlighted. CancelHighLight sets it to opaque
                    // white.
                    this.m_viewshed3D.HintLineColor = System.Drawing.Color.FromArgb(255, 0, 0, 255);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消高亮显示当前分析
        /// </summary>
        public override void CancelHighLight()
        {
            try
            {
                // Restores the normal route style on the dataset record and a white hint line,
                // unless the analysis is disposed.
                SetRouteStyle(m_trackRouteStyle);
                if (this.m_viewshed3D != null && !this.m_isDisposed)
                {
                    this.m_viewshed3D.HintLineColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 缩放到当前分析
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                // Highlights first. A circle of the viewshed's distance, 100 by default, is
                // centred on the viewer, and its bounds are brought into view without a zoom
                // animation before the circle is released.
                this.HighLight();
                if (this.m_viewshed3D != null)
                {
                    GeoCircle3D geoCircle = new GeoCircle3D(m_viewshed3D.ViewerPosition, this.m_viewshed3D.Distance);
                    this.m_sceneControl.Scene.EnsureVisible(geoCircle.Bounds, ZoomStyle.None);
                    CommonToolkit.ReleaseGeometry(ref geoCircle);
                    this.m_sceneControl.Scene.Refresh();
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
