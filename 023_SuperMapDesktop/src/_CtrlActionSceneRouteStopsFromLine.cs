/*
 * Builds fly-route stops from one selected line object in the scene. Run takes the first object of
 * the first selection and gets its line from a KML feature or from the first record of a dataset
 * layer. It checks that a scratch Route can be built from that line, asks the user for altitude
 * and tilt, and appends one stop per vertex to the fly manager's current route through
 * AddSceneRouteFromPoint3Ds or AddSceneRouteFromPoint2Ds. Both helpers convert projected
 * coordinates to longitude and latitude, give each stop a unique name, and refresh the fly manager
 * and the route manager panel. Enable repeats the selection and geometry tests, so the action is
 * enabled only on a supported line while flying is stopped.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneRouteStopsFromLine : _CtrlActionSceneRouteCurrent
    {
        /// <summary>
        /// Default altitude and tilt offered in the dialogs; each accepted dialog overwrites them,
        /// so the next run starts from the user's last values.
        /// </summary>
        private double m_Altitude = 20;
        private double m_Tilt = 76;
        public _CtrlActionSceneRouteStopsFromLine(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            base.Run();
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly);
            FormScene activeForm = Application.ActiveForm as FormScene;
            // Enable requires exactly one selection set, and only the first object of it is used
            // below.
            SuperMap.Realspace.Selection3D[] selections = activeForm.SceneControl.Scene.FindSelection(true);
            SuperMap.Data.Recordset recordset = null;
            try
            {
                // Scratch route used only to test that the line can become a route and, at the
                // end, to detect failure through its stop count; the stops the user keeps go to
                // the fly manager's current route instead.
                SuperMap.Realspace.Route route = new SuperMap.Realspace.Route();
                // Stays Cancel unless a dialog returns OK, so the success branch below runs only
                // after the user confirms.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                SuperMap.Data.GeoLine3D geoLine3D = null;
                SuperMap.Data.GeoLine geoLine = null;
                SuperMap.Data.PrjCoordSys prjCoordSys = null;
                SuperMap.Realspace.Selection3D selection3D = selections[0];
                // KML features leave prjCoordSys null, so their coordinates are used as longitude
                // and latitude without conversion.
                if (selection3D.Layer is SuperMap.Realspace.Layer3DKML)
                {
                    SuperMap.Realspace.Feature3D feature = selection3D.Layer.Features.FindFeature(selection3D[0], SuperMap.Realspace.Feature3DSearchOption.ID);
                    SuperMap.Data.Geometry geometry = feature.Geometry;
                    // Placemarks can wrap other placemarks, so the loop unwraps until it reaches
                    // the inner geometry; anything other than a 3D line yields null.
                    while (geometry is SuperMap.Data.GeoPlacemark)
                    {
                        geometry = (geometry as SuperMap.Data.GeoPlacemark).Geometry;
                    }
                    geoLine3D = geometry as SuperMap.Data.GeoLine3D;

                    feature.Dispose();
                }
                else if (selection3D.Layer is SuperMap.Realspace.Layer3DDataset)
                {
                    // Only the first record is read, and its projection is kept so the helpers can
                    // convert projected coordinates. The recordset is released right away, and the
                    // finally block covers the case where an exception comes before that.
                    recordset = selection3D.ToRecordset();
                    recordset.MoveFirst();
                    SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                    geoLine = geometry as SuperMap.Data.GeoLine;
                    geoLine3D = geometry as SuperMap.Data.GeoLine3D;
                    prjCoordSys = recordset.Dataset.PrjCoordSys;
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }

                if (geoLine3D != null)
                {
                    if (route.FromGeoLine3D(geoLine3D))
                    {
                        _FormSceneRouteFromLine3D frmFromLine3D = new _FormSceneRouteFromLine3D(m_Altitude, m_Tilt);
                        if ((result = frmFromLine3D.ShowDialog()) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.m_Altitude = frmFromLine3D.Altitude;
                            this.m_Tilt = frmFromLine3D.Tilt;
                            // All parts are joined in order into one point list, so a two-part
                            // line of 3 and 4 vertices gives 7 stops.
                            SuperMap.Data.Point3Ds point3Ds = new SuperMap.Data.Point3Ds();
                            for (int i = 0; i < geoLine3D.PartCount; i++)
                            {
                                point3Ds.AddRange(geoLine3D[i].ToArray());
                            }

                            // Uniform altitude drops the Z values and puts every stop at the
                            // dialog altitude; otherwise each stop keeps its own vertex's Z.
                            if (frmFromLine3D.IsUniformAltitude)
                            {
                                this.AddSceneRouteFromPoint2Ds(this.CurrentFlyManager, point3Ds.ToPoint2Ds(), prjCoordSys, this.m_Altitude, this.m_Tilt);
                            }
                            else
                            {
                                this.AddSceneRouteFromPoint3Ds(this.CurrentFlyManager, point3Ds, prjCoordSys, this.m_Tilt);
                            }
                        }
                    }
                    CommonToolkit.ReleaseGeometry(ref geoLine3D);
                }
                else if (geoLine != null)
                {
                    // A temporary 3D line is built from the 2D points only for the route test; an
                    // empty line skips the test and is reported as a failure below.
                    Point2Ds point2Ds = new Point2Ds();
                    for (int i = 0; i < geoLine.PartCount; i++)
                    {
                        point2Ds.AddRange(geoLine[i].ToArray());
                    }
                    SuperMap.Data.GeoLine3D geoLine31 = null;
                    if (point2Ds.Count > 0)
                    {
                        SuperMap.Data.Point3Ds point3ds1 = point2Ds.ToPoint3Ds();
                        geoLine31 = new GeoLine3D(point3ds1);
                    }
                    if (geoLine31 != null && route.FromGeoLine3D(geoLine31))
                    {
                        _FormSceneRouteFromLine frmFromLine = new _FormSceneRouteFromLine(this.m_Altitude, this.m_Tilt);
                        if ((result = frmFromLine.ShowDialog()) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.m_Altitude = frmFromLine.Altitude;
                            this.m_Tilt = frmFromLine.Tilt;
                            this.AddSceneRouteFromPoint2Ds(this.CurrentFlyManager, point2Ds, prjCoordSys, this.m_Altitude, this.m_Tilt);
                        }
                    }
                    CommonToolkit.ReleaseGeometry(ref geoLine);
                }

                // An empty scratch route means no usable line was found or the route test failed,
                // and this is reported as a failed function; a filled route with a cancelled
                // dialog does nothing.
                if ((route.Stops.Count == 0))
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_CreateFlyPathByLineFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly);
                }
                else if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly);
                    // On success the scene route manager panel is shown and activated so the new
                    // stops are visible.
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                    System.Windows.Forms.Control control = dockBar.Control;
                    dockBar.Visible = true;
                    dockBar.Active();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// Vertices are reduced to 2D for longitude and latitude, while altitude comes from
        /// point3Ds at the same index; this requires ToPoint2Ds to keep the order and count of the
        /// points.
        /// </summary>
        private void AddSceneRouteFromPoint3Ds(SuperMap.Realspace.FlyManager currentFlyManager, SuperMap.Data.Point3Ds point3Ds, SuperMap.Data.PrjCoordSys prjCoordSys, double tilt)
        {
            try
            {
                SuperMap.Data.Point2Ds point2Ds = point3Ds.ToPoint2Ds();
                // Inverse converts projected coordinates to geographic ones in place; data already
                // in longitude and latitude, non-earth data and data with no projection are used
                // as they are.
                if (prjCoordSys != null && (prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth))
                {
                    SuperMap.Data.CoordSysTranslator.Inverse(point2Ds, prjCoordSys);
                }
                // The stop count is taken before adding, so the update and panel refresh below
                // happen only when at least one stop was appended.
                int stopCount = CurrentFlyManager.Routes.CurrentRoute.Stops.Count;
                for (int i = 0; i < point2Ds.Count; i++)
                {
                    //飞行线路站点
                    SuperMap.Realspace.Camera camera = new SuperMap.Realspace.Camera();
                    camera.Longitude = point2Ds[i].X;
                    camera.Latitude = point2Ds[i].Y;
                    camera.Altitude = point3Ds[i].Z;
                    camera.Tilt = tilt;
                    SuperMap.Realspace.RouteStop stop = new SuperMap.Realspace.RouteStop();
                    // Picks the lowest name from Stop1 upward that is not already in
                    // CurrentSceneRoute, checked before each stop; if Stop1 and Stop2 exist, the
                    // new stop becomes Stop3.
                    int index = 1;
                    string sName = "Stop" + index.ToString();
                    while (_RealspaceToolkit.IsContaintRouteStopName(this.CurrentSceneRoute, sName))
                    {
                        index++;
                        sName = "Stop" + index.ToString();
                    }
                    stop.Name = sName;
                    stop.Camera = camera;
                    CurrentFlyManager.Routes.CurrentRoute.Stops.Add(stop);
                }
                if (CurrentFlyManager.Routes.CurrentRoute.Stops.Count != stopCount)
                {
                    // The fly manager is updated first, then the route manager panel reloads the
                    // route so its list shows the new stops.
                    this.CurrentFlyManager.Update();
                    //刷新场景漫游管理器对话框
                    IDockBar sceneRouteControl = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                    _SceneRouteManagerContainer sceneRouteManagerControl = sceneRouteControl.Control as _SceneRouteManagerContainer;
                    sceneRouteManagerControl.SceneRouteManagerControl.RefreshSceneRoute();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Works like the 3D variant except that every stop gets the single altitude passed in, so
        /// with altitude 20 and tilt 76 each camera gets Altitude 20 and Tilt 76.
        /// </summary>
        private void AddSceneRouteFromPoint2Ds(SuperMap.Realspace.FlyManager currentFlyManager, SuperMap.Data.Point2Ds point2Ds, SuperMap.Data.PrjCoordSys prjCoordSys, double altitude, double tilt)
        {
            try
            {
                if (prjCoordSys != null && (prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth))
                {
                    SuperMap.Data.CoordSysTranslator.Inverse(point2Ds, prjCoordSys);
                }
                int stopCount = CurrentFlyManager.Routes.CurrentRoute.Stops.Count;
                for (int i = 0; i < point2Ds.Count; i++)
                {
                    //飞行线路站点
                    SuperMap.Realspace.Camera camera = new SuperMap.Realspace.Camera();
                    camera.Longitude = point2Ds[i].X;
                    camera.Latitude = point2Ds[i].Y;
                    camera.Altitude = altitude;
                    camera.Tilt = tilt;
                    SuperMap.Realspace.RouteStop stop = new SuperMap.Realspace.RouteStop();
                    int index = 1;
                    string sName = "Stop" + index.ToString();
                    while (_RealspaceToolkit.IsContaintRouteStopName(this.CurrentSceneRoute, sName))
                    {
                        index++;
                        sName = "Stop" + index.ToString();
                    }
                    stop.Name = sName;
                    stop.Camera = camera;
                    CurrentFlyManager.Routes.CurrentRoute.Stops.Add(stop);
                }
                if (CurrentFlyManager.Routes.CurrentRoute.Stops.Count != stopCount)
                {
                    this.CurrentFlyManager.Update();
                    //刷新场景漫游管理器对话框
                    IDockBar sceneRouteControl = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                    _SceneRouteManagerContainer sceneRouteManagerControl = sceneRouteControl.Control as _SceneRouteManagerContainer;
                    sceneRouteManagerControl.SceneRouteManagerControl.RefreshSceneRoute();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Creating stops is allowed only while flying is stopped and a current route
                // exists to receive them.
                if (CurrentFlyManager.Status == SuperMap.Realspace.FlyStatus.Stopped && CurrentFlyManager.Routes.CurrentRoute != null)
                {
                    IFormScene iFormScene = Application.ActiveForm as IFormScene;
                    SuperMap.Realspace.Selection3D[] selections = iFormScene.SceneControl.Scene.FindSelection(true);
                    if (selections.Length == 1)
                    {
                        SuperMap.Realspace.Selection3D selection3D = selections[0];
                        if (selection3D.Layer is SuperMap.Realspace.Layer3DKML)
                        {
                            SuperMap.Realspace.Feature3D feature = selection3D.Layer.Features.FindFeature(selection3D[0], SuperMap.Realspace.Feature3DSearchOption.ID);
                            SuperMap.Data.Geometry geometry = feature.Geometry;
                            while (geometry is SuperMap.Data.GeoPlacemark)
                            {
                                geometry = (geometry as SuperMap.Data.GeoPlacemark).Geometry;
                            }
                            // Uses the same unwrapping as Run: only a 3D line qualifies on KML
                            // layers, while dataset layers accept 2D or 3D lines.
                            result = geometry is SuperMap.Data.GeoLine3D;
                        }
                        else if (selection3D.Layer is SuperMap.Realspace.Layer3DDataset)
                        {
                            SuperMap.Data.Recordset recordset = selection3D.ToRecordset();
                            recordset.MoveFirst();
                            SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                            if (geometry is SuperMap.Data.GeoLine || geometry is SuperMap.Data.GeoLine3D)
                            {
                                result = true;
                            }
                            // The geometry and recordset read for the test are released before
                            // returning.
                            CommonToolkit.ReleaseGeometry(ref geometry);
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
            }
            catch
            { }
            return result;
        }
    }
}
