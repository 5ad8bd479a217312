/*
 * Moves a model along a network path in a 3D scene. A GeoModel is placed in a KML layer, and its
 * NodeAnimation follows the path while a FlyManager route carries the camera over the same points.
 * Instance must be set before GuidePath, because setting GuidePath runs the whole setup through it
 * in a fixed order: ConvertToRoute rewrites m_guidePath, then SetGuideModel builds the model,
 * SetPathGuid puts it in the layer and attaches the animation, and SetFlyPath builds the route.
 * Start, Pause and Stop then drive the node animation and the fly manager together. They rely on
 * the fields that this setup fills.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using SuperMap.Data;
using System.IO;
using static SuperMap.Desktop.UI.CommonToolkit;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class PathGuide3D
    {
        /// <summary>
        /// Seconds used both as the node animation Length and as the fly Duration. The GuidePath
        /// setter replaces 0 with 50.
        /// </summary>
        double m_sumtime;
        /// <summary>
        /// File loaded into the GeoModel. It is taken from Model and falls back to the default
        /// model path when null or missing on disk.
        /// </summary>
        string m_modelPath;
        /// <summary>
        /// Fetched from the instance's scene in SetFlyPath only while null, so a manager assigned
        /// through CurrentFlyManager is used instead.
        /// </summary>
        FlyManager m_flyManager;

        public NodeAnimation CurrentnodeAnimation
        {
            get { return m_currentnodeAnimation; }
            set { m_currentnodeAnimation = value; }
        }

        /// <summary>
        /// The scene's KML layer named "Pathguide", found or added by SetPathGuid. Its features are
        /// cleared on each call.
        /// </summary>
        Layer3DKML layerKML;
        public FlyManager CurrentFlyManager
        {
            get { return m_flyManager; }
            set { m_flyManager = value; }
        }

        GeoModel m_geoModel;
        GeoPlacemark m_geoPlacemark;
        NodeAnimation m_currentnodeAnimation;
        PlayMode m_playMode;

        /// <summary>
        /// PathGuide动画播放模式。
        /// </summary>
        public PlayMode PlayMode
        {
            get { return m_playMode; }
            set
            {
                m_playMode = value;
                SetPlayMode();
            }
        }

        /// <summary>
        /// Only Forward turns looping on for the current route; every other mode turns it off. With
        /// no fly manager yet, nothing is applied, and SetFlyPath does not reapply it to the route
        /// it adds. SetPathGuid sets the node animation to Forward regardless of this property.
        /// </summary>
        private void SetPlayMode()
        {
            if (this.CurrentFlyManager != null)
            {
                this.CurrentFlyManager.Routes.CurrentRoute.IsFlyingLoop = (m_playMode == PlayMode.Forward);
            }
        }

        PathGuideModel m_model;

        /// <summary>
        ///  路径模型。
        /// </summary>
        public PathGuideModel Model
        {
            get { return m_model; }
            set
            {
                // Only the model path changes here; the scene keeps the old model until GuidePath
                // is set again. A null model gives an empty path, which fails File.Exists there,
                // so the default model is used and a message is written.
                m_model = value;
                if (value != null)
                {
                    m_modelPath = m_model.ModelPath;
                }
                else
                {
                    m_modelPath = string.Empty;
                }

            }
        }

        /// <summary>
        /// 路径飞行动画总时间。
        /// </summary>
        public double Sumtime
        {
            get { return m_sumtime; }
            set { m_sumtime = value; }
        }

        NetInstance3D m_instance;
        /// <summary>
        ///路径飞行的实例对象。
        /// </summary>
        internal NetInstance3D Instance
        {
            get { return m_instance; }
            set { m_instance = value; }
        }

        GeoLine3D m_guidePath;

        /// <summary>
        /// 指定飞行路径。
        /// </summary>
        public GeoLine3D GuidePath
        {
            get { return m_guidePath; }
            set
            {
                // The raw value is stored first because ConvertToRoute reads it and replaces
                // m_guidePath with a converted copy. The one exception is a globe scene over a
                // vector dataset with no PrjCoordSys, where the value stays as given.
                m_guidePath = value;

                string defalutPath = PathGuideModel.GetDefaultModelPath();
                // A null path or a missing file both fall back to the default model; only the
                // missing-file case writes a message to the output window.
                if (m_modelPath == null)
                {
                    m_modelPath = defalutPath;
                }
                else if (m_modelPath != null && !File.Exists(m_modelPath))
                {
                    m_modelPath = defalutPath;
                    Application.ActiveApplication.Output.Output(Properties.NetworkAnalystResources.String_ModelAddField);
                }

                // A zero time becomes 50, so new PathGuide3D(null, 0) plays for 50 seconds.
                // Negative values are kept.
                if (m_sumtime == 0.0)
                {
                    m_sumtime = 50;
                }
                // These steps depend on each other: SetGuideModel reads the converted path, and
                // SetPathGuid needs the placemark built by SetGuideModel.
                ConvertToRoute(m_guidePath);
                SetGuideModel();
                SetPathGuid();
                // The route is named after the instance, so setting GuidePath again replaces that
                // instance's route instead of adding another.
                SetFlyPath(m_instance.Name);

            }
        }

        /// <summary>
        /// 开始路径飞行 
        /// </summary>
        public void Start()
        {
            // Both the animation and the fly manager were given m_sumtime as their length, so they
            // are started together. Calling this before GuidePath is set throws, because both
            // fields are still null.
            if (m_currentnodeAnimation.IsEnabled == false)
            {
                m_currentnodeAnimation.IsEnabled = true;
            }
            m_flyManager.Play();
        }

        /// <summary>
        /// 暂停路径飞行动画
        /// </summary>
        public void Pause()
        {
            // Unlike Stop, this keeps the animation's time position, so Start resumes from the
            // same place.
            if (m_currentnodeAnimation.IsEnabled == true)
            {
                m_currentnodeAnimation.IsEnabled = false;
            }
            m_flyManager.Pause();
        }

        /// <summary>
        /// 停止飞行动画
        /// </summary>
        public void Stop()
        {
            if (m_currentnodeAnimation.IsEnabled == true)
            {
                m_currentnodeAnimation.IsEnabled = false;
            }
            // Rewinding to 0 makes the next Start begin at the first path point.
            m_currentnodeAnimation.TimePostition = 0;
            m_flyManager.Stop();
        }

        /// <summary>
        /// 构造路径飞行对象。
        /// </summary>
        /// <param name="model">路径飞行模型。</param>
        /// <param name="sumtime">路径飞行的时间。</param>
        public PathGuide3D(PathGuideModel model,
            double sumtime)
        {
            // A null model falls back to a Car model.
            if (model != null)
            {
                m_model = model;
            }
            else
            {
                m_model = new PathGuideModel(PathGuideModelType.Car);
            }
            // Construction does not touch the scene; nothing is built until Instance and GuidePath
            // are set.
            m_modelPath = m_model.ModelPath;
            m_sumtime = sumtime;

        }

        /// <summary>
        /// 设置飞行的模型
        /// </summary>
        public void SetGuideModel()
        {
            m_geoModel = new GeoModel();
            // Reads the first point of the first part, so the path needs at least one part with at
            // least one point.
            SuperMap.Data.Point3D startPoint = m_guidePath[0][0];
            m_geoModel.FromFile(m_modelPath);//模型路径
            //设置模型的初始位置。
            m_geoModel.Position = new SuperMap.Data.Point3D(startPoint.X, startPoint.Y, startPoint.Z);
            // The altitude mode is copied from the net layer so that the model sits on the same
            // height reference as the network data.
            m_geoModel.Style3D = new GeoStyle3D
            {
                //设置高度值的模式,与相应的数据源保持一致。
                AltitudeMode = m_instance.NetLayer.GetLayerAltitudeMode()
            };
            // Only Plane models are scaled, to 0.4 on each axis; other model types keep their
            // default scale.
            if (m_model != null && m_model.ModelType == PathGuideModelType.Plane)
            {
                //设置飞机模型显示大小
                m_geoModel.ScaleX = 0.4;
                m_geoModel.ScaleY = 0.4;
                m_geoModel.ScaleZ = 0.4;
            }
            // Both the placemark and the feature are named after the model file without its
            // extension, so a file named truck with any extension gives "truck".
            m_geoPlacemark = new GeoPlacemark(Path.GetFileNameWithoutExtension(m_modelPath), m_geoModel);

        }

        /// <summary>
        /// 设置飞行的动画
        /// </summary>
        public void SetPathGuid()
        {
            // Reuses the scene's Pathguide KML layer; only when there is none is the template KML
            // file added.
            layerKML = null;
            // Does nothing if SetGuideModel has not built the model.
            if (m_geoModel != null)
            {
                //向场景中添加KML图层，用以存储模型动画。
                Scene scene = ((m_instance.NetLayer.NetForm.Form as IFormScene).SceneControl as SceneControl).Scene;
                if (scene != null)
                {
                    // 将场景中可写的Kml图层找出
                    foreach (Layer3D layer in scene.Layers)
                    {
                        // Matches on both the KML type and the exact name "Pathguide"; the first
                        // such layer is used.
                        if (layer is SuperMap.Realspace.Layer3DKML && layer.Name == "Pathguide")
                        {
                            layerKML = layer as Layer3DKML;
                            break;
                        }
                    }
                }
                if (layerKML == null)
                {
                    // The template path is resolved from the application base directory, one level
                    // up, into Templates\NetworkAnalyst. The layer is added under the name
                    // "Pathguide" so that later calls find and reuse it.
                    string kmlPath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "..\\Templates\\NetworkAnalyst\\Pathguide.kml");
                    layerKML = ((SceneControl)(m_instance.NetLayer.NetForm.Form as IFormScene).SceneControl).Scene.Layers.Add(kmlPath, Realspace.Layer3DType.KML, true, "Pathguide") as SuperMap.Realspace.Layer3DKML;
                };
                // Clearing first leaves the current model as the layer's only feature; any other
                // feature already in the layer is removed.
                layerKML.Features.Clear();
                Feature3D feature3D = new Feature3D();
                feature3D.Geometry = m_geoPlacemark;
                feature3D.Name = Path.GetFileNameWithoutExtension(m_modelPath);
                Feature3D result = layerKML.Features.Add(feature3D);//添加到jml中的第一个，用以存储模型
                layerKML.UpdateData();
                scene.Refresh();
                // Refreshes the layer tree so that a newly added or updated layer is shown.
                LayersTreeWarp.GetLayer3DsTree();
                LayersTreeWarp.Refresh3DsTreeNode(layerKML);
                // The animation is read back from the feature that Add returned.
                GeoModel geoModel = (((SuperMap.Realspace.Feature3D)result).Geometry as GeoPlacemark).Geometry as GeoModel;
                m_currentnodeAnimation = geoModel.NodeAnimation;
                m_currentnodeAnimation.PlayMode = PlayMode.Forward;
                // The track is the converted ground path. The animation stays disabled until Start
                // and runs for m_sumtime.
                m_currentnodeAnimation.SetTrack(m_guidePath);
                m_currentnodeAnimation.IsEnabled = false;
                m_currentnodeAnimation.Length = m_sumtime;                     
            }
        }

        /// <summary>
        /// 设置飞行动画的航线
        /// </summary>
        /// <param name="routeName"></param>
        public void SetFlyPath(string routeName)
        {
            if (m_flyManager == null)
            {
                m_flyManager = ((m_instance.NetLayer.NetForm.Form as IFormScene).SceneControl as SceneControl).Scene.FlyManager;
            }
            Route route = new Route();
            // Only the first part is used. Every point is lifted to Z = 100 for the camera route,
            // so (x, y, 0) becomes (x, y, 100), while the model track stays at the converted
            // height.
            Point3Ds point3Ds = m_guidePath[0].Clone();
            for (int i = 0; i < point3Ds.Count; i++)
            {
                point3Ds[i] = new Point3D(point3Ds[i].X, point3Ds[i].Y, 100);
            }
            GeoLine3D geoline3D = new GeoLine3D(point3Ds);
            route.FromGeoLine3D(geoline3D);//选择路径创建飞行线
            route.Name = routeName;//指定航线的路线名称

            Camera pathCamera = Camera.Empty;
            for (int i = 0; i < route.Stops.Count; i++)
            {
                pathCamera = route.Stops[i].Camera;
                // Each stop keeps its longitude, latitude, altitude and altitude mode, but heading
                // and tilt are reset to 0.
                route.Stops[i].Camera = new Camera(pathCamera.Longitude,
                                                  pathCamera.Latitude,
                                                  pathCamera.Altitude,
                                                  pathCamera.AltitudeMode)
                                                  {
                                                      Heading = 0,
                                                      Tilt = 0
                                                  };

            }

            // Removing a same-named route first keeps repeated GuidePath calls from stacking
            // duplicate routes.
            if (m_flyManager.Routes.Contains(route.Name))
            {
                m_flyManager.Routes.Remove(routeName);
            }
            m_flyManager.Routes.Add(route);
            //设置是否显示航线
            m_flyManager.Routes[routeName].IsLinesVisible = false;
            //设置是否显示航点
            m_flyManager.Routes[routeName].IsStopsVisible = false;
            //设置飞行持续时间，默认持续2秒，时间值的单位为秒。
            m_flyManager.Duration = m_sumtime;

            //设置飞行过程中的视野角度(Camera.Altitude)是否自动设置
            m_flyManager.Routes[routeName].IsAltitudeFixed = false;
            // Update is called after each auto-adjust flag is changed.
            m_flyManager.Update();
            // 设置飞行过程中的相机朝向(Camera.Heading)是否自动设置
            m_flyManager.Routes[routeName].IsHeadingFixed = false;
            m_flyManager.Update();
            //设置飞行过程中的相机仰角(Camera.Tilt)是否自动设置
            m_flyManager.Routes[routeName].IsTiltFixed = false;
            m_flyManager.Update();
        }

        /// <summary>
        /// 将数据集坐标转换成球面坐标
        /// </summary>
        /// <param name="geoline"></param>
        private void ConvertToRoute(GeoLine3D geoline)
        {
            #region//转换球面坐标
            // In a non-globe scene, or when the layer is not over a vector dataset, the path is only
            // flattened to Z = 0.
            bool is3D = (((IFormScene)m_instance.NetLayer.NetForm.Form).SceneControl as SceneControl).Scene.Type == SceneType.Globe;
            Point3Ds point3Ds1;
            // The net layer's layer must be a Layer3DDataset here, because the result of the
            // as-cast is used directly.
            if ((m_instance.NetLayer.Layer as SuperMap.Realspace.Layer3DDataset).Dataset as DatasetVector != null && is3D)
            {
                DatasetVector datasetForRoute = (m_instance.NetLayer.Layer as SuperMap.Realspace.Layer3DDataset).Dataset as DatasetVector;
                // With no PrjCoordSys, nothing is assigned and m_guidePath keeps the points given
                // to GuidePath, including their Z values.
                if (datasetForRoute.PrjCoordSys != null)
                {
                    if (datasetForRoute.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        // For projected data each point is inverse-projected on its own, through a
                        // one-element Point2Ds. The result is read back from that array and given
                        // Z = 0.
                        Point3Ds point3Ds = geoline[0].Clone();
                        Point2Ds point2Ds = null;
                        for (int i = 0; i < point3Ds.Count; i++)
                        {
                            point2Ds = new Point2Ds(new SuperMap.Data.Point2D[]{new SuperMap.Data.Point2D(point3Ds[i].X,
                                                                     point3Ds[i].Y)});
                            CoordSysTranslator.Inverse(point2Ds, datasetForRoute.PrjCoordSys);
                            point3Ds[i] = new Point3D(point2Ds[0].X, point2Ds[0].Y, 0);
                        }
                        m_guidePath = new GeoLine3D(point3Ds);
                    }
                    else
                    {
                        // Data already in longitude/latitude is only flattened to Z = 0.
                        point3Ds1 = geoline[0].Clone();
                        for (int i = 0; i < point3Ds1.Count; i++)
                        {
                            point3Ds1[i] = new Point3D(point3Ds1[i].X, point3Ds1[i].Y, 0);
                        }
                        m_guidePath = new GeoLine3D(point3Ds1);
                    }
                }
            }
            else
            {
                // A non-globe scene, or a layer that is not over a vector dataset, is only
                // flattened to Z = 0, with no projection change.
                point3Ds1 = geoline[0].Clone();
                for (int i = 0; i < point3Ds1.Count; i++)
                {
                    point3Ds1[i] = new Point3D(point3Ds1[i].X, point3Ds1[i].Y, 0);
                }
                m_guidePath = new GeoLine3D(point3Ds1);
            }
            #endregion
        }

        /// <summary>
        /// 以起始点居中
        /// </summary>
        public void StartPointCenter()
        {
            // Uses the application's active form rather than the instance's form, and does nothing
            // when that form is not a scene.
            IFormScene formScene = Application.ActiveForm as IFormScene;
            if (formScene != null)
            {
                var point3D = m_guidePath[0][0];

                // Only longitude and latitude are moved to the first path point; altitude, heading
                // and tilt are kept. The edited camera is then written back to the scene.
                Camera camera = ((SceneControl)formScene.SceneControl).Scene.Camera;
                camera.Longitude = m_guidePath[0][0].X;
                camera.Latitude = m_guidePath[0][0].Y;
                ((SceneControl)formScene.SceneControl).Scene.Camera = camera;
            }
        }
    }
}
