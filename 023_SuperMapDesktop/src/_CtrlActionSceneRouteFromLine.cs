/*
 * Builds a fly route from the single selected line in the scene and adds it to the current fly
 * manager. Enable requires the manager to be Ready and exactly one selection, whose first object
 * is a 3D line in a KML layer or a 2D or 3D line in a dataset layer. Run reads that geometry and
 * turns a 2D line into 3D. Route.FromGeoLine3D then makes the stops, a dialog asks for altitude
 * and tilt, and these are applied to each stop's camera. AddSceneRoute names the route and adds
 * it, and the route manager dock bar is shown. m_Altitude and m_Tilt carry the last confirmed
 * dialog values into the next run.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;

    internal class _CtrlActionSceneRouteFromLine : _CtrlActionSceneRouteCurrent
    {
        /// <summary>
        /// These defaults are shown in the dialog on first use. They are overwritten only when a
        /// dialog returns OK, so each later run starts from the previous values.
        /// </summary>
        private double m_Altitude = 20;
        private double m_Tilt = 76;
        public _CtrlActionSceneRouteFromLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            base.Run();
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteFromLine);
            FormScene formScene = Application.ActiveForm as FormScene;
            // The selection is indexed without a length check, so Run relies on Enable having
            // confirmed exactly one selection.
            Selection3D[] selections = formScene.SceneControl.Scene.FindSelection(true);
            Recordset recordsetTemp = null;
            try
            {
                SuperMap.Realspace.Route routeTemp = new SuperMap.Realspace.Route();
                // This stays Cancel unless a dialog returns OK, which the last step checks before
                // it adds the route.
                DialogResult dResult = DialogResult.Cancel;
                GeoLine3D geoLine3DTemp = null;
                GeoLine geoLineTemp = null;
                //从3d图层是KML的geoLine
                Selection3D selectionTemp = selections[0];
                if (selectionTemp.Layer is Layer3DKML)
                {
                    Feature3D feature3DTemp = selectionTemp.Layer.Features.FindFeature(selectionTemp[0], Feature3DSearchOption.IDandFocus);
                    Geometry geo = feature3DTemp.Geometry;
                    // Placemarks may wrap other placemarks, so the loop unwraps until a
                    // non-placemark geometry remains; anything other than GeoLine3D then gives
                    // null.
                    while (geo is GeoPlacemark)
                    {
                        geo = (geo as GeoPlacemark).Geometry;
                    }
                    geoLine3DTemp = geo as GeoLine3D;
                    feature3DTemp.Dispose();
                }
                else if (selectionTemp.Layer is Layer3DDataset)
                {
                    // Only the first record is read, and both casts are tried because a dataset
                    // layer may hold 2D or 3D lines.
                    recordsetTemp = selectionTemp.ToRecordset();
                    recordsetTemp.MoveFirst();
                    Geometry geo = recordsetTemp.GetGeometry();
                    geoLineTemp = geo as GeoLine;
                    geoLine3DTemp = geo as GeoLine3D;
                    CommonToolkit.ReleaseRecordset(ref recordsetTemp);
                }

                if (geoLine3DTemp != null)//3d
                {
                    if (routeTemp.FromGeoLine3D(geoLine3DTemp))
                    {
                        _FormSceneRouteFromLine3D _FormSceneRouteFromLine3D = new _FormSceneRouteFromLine3D(this.m_Altitude, this.m_Tilt);
                        dResult = _FormSceneRouteFromLine3D.ShowDialog();
                        if (dResult == DialogResult.OK)
                        {
                            this.m_Altitude = _FormSceneRouteFromLine3D.Altitude;
                            this.m_Tilt = _FormSceneRouteFromLine3D.Tilt;
                            // Stops are renamed in order, so three stops become Stop1, Stop2 and
                            // Stop3.
                            for (int i = 0; i < routeTemp.Stops.Count; i++)
                            {
                                SuperMap.Realspace.RouteStop stop = routeTemp.Stops[i];
                                stop.Name = "Stop" + (i + 1).ToString();
                                Camera cTemp = stop.Camera;
                                // For a 3D source, altitude is overwritten only when the dialog
                                // asks for a uniform altitude; otherwise each stop keeps its
                                // height from the line. Tilt is always set.
                                if (_FormSceneRouteFromLine3D.IsUniformAltitude)
                                {
                                    cTemp.Altitude = this.m_Altitude;

                                }
                                cTemp.Tilt = this.m_Tilt;
                                // The edited camera is written back to the stop.
                                stop.Camera = cTemp;
                            } 
                        }
                    }
                    CommonToolkit.ReleaseGeometry(ref geoLine3DTemp);
                }
                else if (geoLineTemp != null) //2d
                {
                    // geometry 转成 geometry3d，高程用0
                    Point2Ds point2Ds = new Point2Ds();
                    // Points from all parts are joined into one sequence, so a multi-part line
                    // becomes a single continuous 3D line.
                    for (int j = 0; j < geoLineTemp.PartCount; j++)
                    {
                        point2Ds.AddRange(geoLineTemp[j].ToArray());
                    }
                    GeoLine3D geoLine3DTemp2 = null;
                    // A line with no points gives no 3D line, so no route is built and the stop
                    // count stays zero.
                    if (point2Ds.Count > 0)
                    {
                        Point3Ds point3Ds = point2Ds.ToPoint3Ds();
                        geoLine3DTemp2 = new GeoLine3D(point3Ds);
                    }
                    if (geoLine3DTemp2 != null)
                    {
                        if (routeTemp.FromGeoLine3D(geoLine3DTemp2))
                        {
                            _FormSceneRouteFromLine _FormSceneRouteFromLine = new _FormSceneRouteFromLine(this.m_Altitude, this.m_Tilt);
                            dResult = _FormSceneRouteFromLine.ShowDialog();
                            if (dResult == DialogResult.OK)
                            {
                                this.m_Altitude = _FormSceneRouteFromLine.Altitude;
                                this.m_Tilt = _FormSceneRouteFromLine.Tilt;
                                for (int i = 0; i < routeTemp.Stops.Count; i++)
                                {
                                    SuperMap.Realspace.RouteStop stop = routeTemp.Stops[i];
                                    stop.Name = "Stop" + (i + 1).ToString();
                                    Camera cTemp = stop.Camera;
                                    // For a 2D source, the dialog altitude is applied to every
                                    // stop unconditionally.
                                    cTemp.Altitude = this.m_Altitude;
                                    cTemp.Tilt = this.m_Tilt;
                                    stop.Camera = cTemp;
                                }
                            }
                        }
                    }
                    CommonToolkit.ReleaseGeometry(ref geoLineTemp);
                }
                // With zero stops, for example when no line was read or it had no points, a
                // failure message is output and the function is marked failed. A cancelled dialog
                // with stops just falls through without adding anything.
                if (routeTemp.Stops.Count == 0)
                {
                    Application.ActiveApplication.Output.Output(Properties.RealspaceViewResources.String_CreateFlyPathByLineFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SceneRouteFromLine);
                    return;
                }
                if (dResult == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneRouteFromLine);
                    this.AddSceneRoute(routeTemp);
                    // The route manager dock bar is made visible and activated after the route is
                    // added.
                    IDockBar dockBarSceneRouteManager = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                    object dockBarControl = dockBarSceneRouteManager.Control;
                    dockBarSceneRouteManager.Visible = true;
                    dockBarSceneRouteManager.Active();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneRouteFromLine);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SceneRouteFromLine);
            }
            finally
            {
                // Runs on every exit path, including the early return and exceptions thrown after
                // the recordset was opened.
                CommonToolkit.ReleaseRecordset(ref recordsetTemp);
            }
        }

        internal void AddSceneRoute(SuperMap.Realspace.Route route)
        {
            try
            {
                route.Speed = CalculateSpeed();
                // The name search counts up from 1 until a name is unused. If suffixes 1 and 2
                // already exist, the route gets suffix 3.
                int index = 1;
                string fpName = Properties.RealspaceViewResources.String_Scene_NewRootName + index.ToString();
                while (this.CurrentFlyManager.Routes.Contains(fpName))
                {
                    index++;
                    fpName = Properties.RealspaceViewResources.String_Scene_NewRootName + index.ToString();
                }
                route.Name = fpName;
                route.DefaultStyle = _RealspaceToolkit.GetDefaultRouteStyle();
                this.CurrentFlyManager.Routes.Add(route);
                this.CurrentFlyManager.Update();
                // The new route is last in the list, so Count - 1 makes it the current route; this
                // is set after Update.
                this.CurrentFlyManager.Routes.CurrentRouteIndex = this.CurrentFlyManager.Routes.Count - 1;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                // Routes are offered only while the fly manager's status is Ready.
                if (CurrentFlyManager.Status == FlyStatus.Ready)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    Selection3D[] selections = formScene.SceneControl.Scene.FindSelection(true);
                    if (selections.Length == 1)
                    {
                        Selection3D selectionTemp = selections[0];
                        if (selectionTemp.Layer is Layer3DKML)
                        {
                            // This uses the same unwrapping as Run, so enabling and running accept
                            // the same geometries; an exception anywhere leaves the action
                            // disabled.
                            Feature3D feature3DTemp = selectionTemp.Layer.Features.FindFeature(selectionTemp[0], Feature3DSearchOption.IDandFocus);
                            Geometry geo = feature3DTemp.Geometry;
                            while (geo is GeoPlacemark)
                            {
                                geo = (geo as GeoPlacemark).Geometry;
                            }
                            enabled = geo is GeoLine3D;
                        }
                        else if (selectionTemp.Layer is Layer3DDataset) //三维数据集图层
                        {
                            Recordset recordsetTemp = selectionTemp.ToRecordset();
                            recordsetTemp.MoveFirst();
                            Geometry geo = recordsetTemp.GetGeometry();
                            if (geo is GeoLine || geo is GeoLine3D)
                            {
                                enabled = true;
                            }
                            // Each poll of Enable releases the geometry and recordset it opened.
                            CommonToolkit.ReleaseGeometry(ref geo);
                            CommonToolkit.ReleaseRecordset(ref recordsetTemp);
                        }
                    }
                }
            }
            catch
            {
            }
            return enabled;
        }
    }
}
