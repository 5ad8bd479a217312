/*
 * Provides the scene flight-route commands. The base action gets the active scene's fly manager
 * and its current route, and uses the route to decide whether a route command is enabled. It finds
 * or loads a KML layer named "flymanager", picks the moving model that matches a ModelType while
 * hiding the others, and resets the style of selected route stops. It also estimates an animation
 * speed from the camera's altitude and field of view. The subclass deletes the current route after
 * the user confirms. Fly path, modified flag and model type are static fields, so every instance
 * shares them.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using Path = System.IO.Path;
using System.IO;
using System.Drawing;
using Point = System.Drawing.Point;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 定点飞行判当前
    /// </summary>
    internal class _CtrlActionSceneRouteCurrent : CtrlAction
    {
        public _CtrlActionSceneRouteCurrent()
        {
            
        }
        /// <summary>
        /// Resets the shared static fly path and modified flag, so constructing any instance clears
        /// them for every instance.
        /// </summary>
        public _CtrlActionSceneRouteCurrent(IBaseItem caller, IForm formClass):base(caller,formClass)
        {

            try
            {
                m_isModifyed = false;
                m_flyPath = string.Empty;
                
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 过渡代码
        /// <summary>
        /// 用于开始动画的对话框中-根据视距换算固定速度的值
        /// </summary>
        /// <returns>进行动画需要的速度</returns>
        internal double CalculateSpeed()
        {
            double CONST_DegreeToRadian = 0.017453292519943295; //度转化为弧度的计算系数
            double CONST_EARTH_RADIUS = 6378137.0; // 地球赤道半径
            // The branch threshold is the equatorial radius times √2, about 9,020,048 m, and it is
            // compared against the camera altitude.
            double CONST_EARTH_Diameter = Math.Sqrt(CONST_EARTH_RADIUS * CONST_EARTH_RADIUS * 2.0);
            // The speed is the computed distance divided by this fixed 5.
            double minutes = 5.0;//预测时间（人为定义）
            double Speed = 0.0;
            try
            {
                FormScene CurSceneForm = Application.ActiveForm as FormScene;
                double sceneFOV = CurSceneForm.SceneControl.Scene.CameraFOV * CONST_DegreeToRadian; // 获取场景视野角度
                double sceneAltitude = CurSceneForm.SceneControl.Scene.Camera.Altitude;
                // Below the threshold the point where the view edge meets the sphere is found by
                // the law of sines. With FOV 60°, sceneFOV is about 1.0472 rad. At altitude 0:
                // dbSine = 0.5, Asin = 0.5236, dbRadians = 0, so Speed = 0. At altitude R: dbSine
                // = 1, dbRadians ≈ 1.0472, dbAB ≈ 26,716,700, so Speed ≈ 5,343,300.
                if (CONST_EARTH_Diameter > sceneAltitude)
                {
                    double dbA = Math.Sin(sceneFOV / 2) / CONST_EARTH_RADIUS;
                    double dbSine = dbA * (sceneAltitude + CONST_EARTH_RADIUS);
                    double dbRadians = Math.Asin(dbSine) - sceneFOV / 2;
                    double dbAB = dbRadians * 2.0 * (CONST_EARTH_RADIUS + sceneAltitude);
                    Speed = dbAB / minutes;
                }
                else
                {
                    // At or above the threshold the distance is π minus the field of view, times R
                    // plus altitude. For example, FOV 60° at altitude R gives (π − 1.0472)·2R ≈
                    // 26,716,700 before dividing by 5.
                    double dbAB = (Math.PI - sceneFOV) * (CONST_EARTH_RADIUS + sceneAltitude);
                    Speed = dbAB / minutes;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and Speed stays 0. This includes the one thrown when the
                // active form is not a FormScene.
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return Speed;
        }
        #endregion

        #region 成员变量
        private static string m_flyPath;
        /// <summary>
        /// Starts as the enum's zero value; FlyModel reads it to choose which model to show.
        /// </summary>
        private static ModelType m_currentModelType = 0;
        /// <summary>
        /// NeedSave combines this flag with the route count.
        /// </summary>
        private static bool m_isModifyed;
        private static GeoModel m_flyModel;
        #endregion
        #region 成员属性
        /// <summary>
        /// 飞行路线的路径名称
        /// </summary>
        public string FlyPath
        {
            get { return m_flyPath; }
            set { m_flyPath = value; }
        }

        public static ModelType CurrentModelType
        {
            get { return m_currentModelType; }
            set { m_currentModelType = value; }
        }
        public bool NeedSave
        {
            // True only when the flag is set and the active scene's fly manager holds at least one
            // route; with no scene form it is false.
            get { return m_isModifyed && (CurrentFlyManager != null && CurrentFlyManager.Routes.Count > 0); }
            set { m_isModifyed = value; }
        }
        public GeoModel FlyModel
        {
            // Each read runs GetKml, which can add the flymanager layer, and then GetGeoModel,
            // which changes feature visibility. Reading this property therefore changes the scene.
            get { return GetGeoModel(m_currentModelType, GetKml()); }
        }
        /// <summary>
        /// 当前场景编辑路线
        /// </summary>
        public Route CurrentSceneRoute
        {
            get
            {
                Route SceneRoute = null;
                try
                {
                    FormScene sceneForm = Application.ActiveForm as FormScene;
                    // The result stays null when the active form is not a FormScene, or when there
                    // is no fly manager or route collection.
                    if (sceneForm != null && CurrentFlyManager != null && CurrentFlyManager.Routes != null)
                    {
                        SceneRoute =CurrentFlyManager.Routes.CurrentRoute;
                    }
                }
                catch (Exception ex)
                {
                    Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return SceneRoute;
            }
        }
        public FlyManager CurrentFlyManager
        {
            get
            {
                FlyManager flyMgr = null;
                // Null unless the active form is an IFormScene, so callers must handle null.
                IFormScene sceneForm = Application.ActiveForm as IFormScene;
                if (sceneForm != null)
                {
                    flyMgr = sceneForm.SceneControl.Scene.FlyManager;
                }
                return flyMgr;
            }
        }
        #endregion
        #region 事件
        public override void  Run()
        {
            // If the active form is not a scene, the next line throws. The delete subclass catches
            // that in its own Run.
            IFormScene sceneForm = Application.ActiveForm as IFormScene;
            sceneForm.SceneControl.Focus();
            
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception from the lookup leaves the action disabled.
                enable = this.CurrentSceneRoute != null;
            }
            catch
            {
            }
            return enable;
        }
        /// <summary>
        /// 从当前场景中获取流服务模型
        /// 如果不存在流服务模型，则返回空
        /// </summary>
        /// <returns></returns>
        public Layer3DKML GetKml()
        {
            Layer3DKML kmlFromScene = null;
            try
            {
                IFormScene sceneForm = Desktop.Application.ActiveForm as IFormScene; ;
                if (sceneForm != null)
                {
                    Layer3DKML mapKml = null;
                    // Stops at the first KML layer whose name exactly equals "flymanager"
                    // (ordinal, case-sensitive).
                    foreach (Layer3D layer in sceneForm.SceneControl.Scene.Layers)
                    {
                        mapKml = layer as Layer3DKML;
                        if (mapKml != null && string.Equals(mapKml.Name, "flymanager"))
                        {
                            kmlFromScene = mapKml;
                            break;
                        }
                    }
                }
                // 描述飞行路线的流服务图层，目前只有一个情况，就是带有飞行路线
                if (kmlFromScene == null)
                {
                    // If no such layer exists, the template KML is loaded from a path relative to
                    // the application base directory, under the same name. The next search then
                    // finds it instead of adding it again. Without a scene form this line throws
                    // and null is returned.
                    string catchfilePath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\RealspaceView\flymanager.kml");
                    kmlFromScene = ((Desktop.Application.ActiveForm as IFormScene).SceneControl.Scene.Layers.Add(catchfilePath, Layer3DType.KML, true, "flymanager") as Layer3DKML);
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return kmlFromScene;
        }
        /// <summary>
        /// 根据传入的运动类型及kml模型获取运动实体，
        /// 如果不存在返回null
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="layerKml"></param>
        /// <returns></returns>
        public GeoModel GetGeoModel(ModelType modelType, Layer3DKML layerKml)
        {
            GeoModel geoModel = null;
            if (layerKml != null)
            {
                Feature3Ds features = layerKml.Features;
                if (features != null)
                {
                    // Every feature is hidden first, and only matching ones are shown again; if
                    // several match, the last one is returned.
                    for (int i = 0; i < features.Count; i++)
                    {
                        Feature3D feature3d = features[i] as Feature3D;
                        if (feature3d != null)
                        {
                            feature3d.IsVisible = false;
                            GeoPlacemark geoPlacemark = feature3d.Geometry as GeoPlacemark;
                            GeoModel model = geoPlacemark.Geometry as GeoModel;
                            if (model != null)
                            {
                                // Matching uses the model name without directory or extension, so
                                // a name such as "models/car.x" compares as "car". Each of the
                                // three names pairs with one ModelType.
                                if (Path.GetFileNameWithoutExtension(model.Name) == "CubixStudioFemale" && modelType==ModelType.person)
                                {
                                    feature3d.IsVisible = true;
                                    geoModel = model;
                                }
                                else if (Path.GetFileNameWithoutExtension(model.Name) == "car" && modelType==ModelType.car)
                                {
                                    feature3d.IsVisible = true;
                                    geoModel = model;
                                }
                                else if (Path.GetFileNameWithoutExtension(model.Name) == "plane" && modelType==ModelType.plane)
                                {
                                    feature3d.IsVisible = true;
                                    geoModel = model;
                                }
                                // ModelType.None leaves every feature hidden and returns null.
                                if (modelType == ModelType.None)
                                {
                                    geoModel = null;
                                }
                            }
                        }
                    }
                }
            }
            return geoModel;
        }
        /// <summary>
        /// 恢复选中的路线站点的原来颜色和大小
        /// </summary>
        internal void ResetSelectedRouteStops()
        {
            try
            {
                //恢复路线站点的颜色和大小
                IDockBar CurrentSceneRouteDockbar = Application.ActiveApplication.MainForm.
                    DockBarManager[typeof(_SceneRouteManagerContainer)];
                _SceneRouteManagerContainer CurSceneRouteMgrMenu =
                    CurrentSceneRouteDockbar.Control as _SceneRouteManagerContainer;
                // The selection is read from the tree in the route manager dock bar.
                TreeNode[] nodes = CurSceneRouteMgrMenu.SceneRouteManagerControl.SelectedNodes;
                foreach (var item in nodes)
                {
                    if (item.Tag is RouteStop)
                    {
                        // Stops are looked up by the tree node's text, so that text must equal the
                        // stop's name in the current route. AliceBlue and scale 1 are the values
                        // written back.
                        this.CurrentSceneRoute.Stops[item.Text].Style.MarkerColor=Color.AliceBlue;
                        this.CurrentSceneRoute.Stops[item.Text].Style.MarkerScale = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        #endregion
    }
    //删除定点飞行路线
    internal class _CtrlActionSceneRouteDelete : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteDelete(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                // Focuses the scene control first; a failure there lands in this method's catch.
                base.Run();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RVDeleteSceneRoute);
                string strConfim = string.Format(Desktop.Properties.RealspaceViewResources.String_DeleteSceneRoute_Confim, CurrentSceneRoute.Name);
                DialogResult result = MessageBox.Show(strConfim, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // The route is removed by name, then Update applies the change to the scene.
                    CurrentFlyManager.Routes.Remove(CurrentSceneRoute.Name);
                    CurrentFlyManager.Update();
                    // If routes remain, the first becomes current, so CurrentSceneRoute stays
                    // non-null and route commands stay enabled.
                    if (CurrentFlyManager.Routes.Count > 0)
                    {
                        CurrentFlyManager.Routes.CurrentRouteIndex=0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RVDeleteSceneRoute);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Deletion is enabled only while a current route exists and the fly manager status
                // is Stop; any other status disables it.
                if (this.CurrentSceneRoute != null)
                    enable = (CurrentFlyManager.Status == FlyStatus.Stop);
            }
            catch
            {
            }
            return enable;
        }
    }
}
