/*
 * Digs excavation regions ("pits") into the scene's global image from area measurements, and
 * stores each pit as a tagged record in a temporary Region3D dataset inside an in-memory UDB
 * datasource. After a measurement, the user picks a texture style; the region gets a unique tag,
 * is added as an excavation region, and is saved with that tag so the record is selected in an
 * editable layer. Editing the record replaces the region carrying the same tag and outputs its
 * area, projected to UTM in globe scenes; selecting it also outputs its area. Deleting the dataset
 * or disconnecting the datasource clears the excavation regions, and closing the scene removes the
 * layer, the dataset and, when it is empty, the datasource.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using Timer = System.Timers.Timer;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneDig : CtrlAction
    {
        public _CtrlActionSceneDig()
        {
        }

        public _CtrlActionSceneDig(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Style dialog created on the first completed measurement and reused afterwards; its last
        /// GeoStyle3D is also applied when a pit record is edited.
        /// </summary>
        private _FormGlobalImageTextureStyle m_formGlobalImageTextureStyle;

        /// <summary>
        /// Temporary datasource shared by the pit datasets; it is set to null when it disconnects
        /// or is closed, so the next use looks it up or creates it again.
        /// </summary>
        private Datasource m_tempDatasource;
        private DatasetVector m_tempDatasetVector;
        /// <summary>
        /// The name is kept separately because Datasets_Deleted only receives the name of the
        /// dataset that was removed.
        /// </summary>
        private string m_tempDatasetName = string.Empty;
        private bool m_isDrawing;

        private SceneMeasure m_sceneMeasure;

        /// <summary>
        /// 三维面积测量类
        /// </summary>
        public SceneMeasure SceneMeasure
        {
            // Created on first access for the active form with IsOutputResult off; the area text
            // this class writes comes from the object-modified and selection handlers.
            get
            {
                if (m_sceneMeasure == null)
                {
                    m_sceneMeasure = new SceneMeasure(Application.ActiveForm);
                    m_sceneMeasure.IsOutputResult = false;
                }
                return m_sceneMeasure;
            }
        }

        private string m_areaUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(Unit.Meter);

        /// <summary>
        /// 对场景内的临时数据集创建临时的内存数据源，以便存储几何点信息
        /// </summary>
        /// <returns></returns>
        private void CreateOrGetTempDatasource()
        {
            // Reuses the first open datasource whose server is ":memory:" and creates a UDB one
            // with that server only if none exists.
            try
            {
                m_tempDatasource = null;
                Datasource[] activeDatasource = Application.ActiveDatasources;
                Workspace wk = Application.ActiveApplication.Workspace;
                string serverName = ":memory:";

                foreach (Datasource d in wk.Datasources)
                {
                    if (d.ConnectionInfo.Server == serverName)
                    {
                        m_tempDatasource = d;
                        break;
                    }
                }

                if (m_tempDatasource == null)
                {
                    DatasourceConnectionInfo conn = new DatasourceConnectionInfo();
                    conn.EngineType = EngineType.UDB;
                    conn.Server = serverName;
                    conn.Alias = RealspaceViewResources.String_TemeData;
                    m_tempDatasource = wk.Datasources.Create(conn);
                }
                // Handlers are removed before they are added, so calling this again on the same
                // datasource does not register them twice.
                m_tempDatasource.Disconnected -= new DatasourceDisconnectedEventHandler(m_tempDatasource_Disconnected);
                m_tempDatasource.Datasets.Deleted -= new DatasetDeletedEventHandler(Datasets_Deleted);

                // 注册事件
                m_tempDatasource.Disconnected += new DatasourceDisconnectedEventHandler(m_tempDatasource_Disconnected);
                m_tempDatasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                //因为创建连接是在添加数据源，因此此处需要设置激活数据源
                Application.ActiveDatasources = activeDatasource;
            }
            catch (Exception ex)
            {
                // On failure only the stack trace is logged, and m_tempDatasource may remain null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当删除地物数据集时，会清除挖坑地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            try
            {
                // Matching is done by the stored name, since the dataset object is already gone
                // when this event fires.
                if (m_tempDatasetVector != null)
                {
                    if (e.DatasetName.Equals(m_tempDatasetName))
                    {
                        IFormScene formScene = Application.ActiveForm as IFormScene;
                        if (formScene != null)
                        {
                            // This clears every excavation region in the active scene, not only
                            // those created from this dataset.
                            if (formScene.SceneControl.Scene.GlobalImage.ExcavationRegionCount > 0)
                            {
                                formScene.SceneControl.Scene.GlobalImage.ClearExcavationRegions();
                            }
                        }
                        m_tempDatasetVector = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the regions and both references, so CreateDatasetToScene must reconnect before
        /// any further pit can be stored.
        /// </summary>
        private void m_tempDatasource_Disconnected(object sender, DatasourceDisconnectedEventArgs e)
        {
            IFormScene formScene = Application.ActiveForm as IFormScene;
            if (formScene != null && formScene.SceneControl.Scene.GlobalImage.ExcavationRegionCount > 0)
            {
                formScene.SceneControl.Scene.GlobalImage.ClearExcavationRegions();
            }
            m_tempDatasource = null;
            m_tempDatasetVector = null;
        }

        /// <summary>
        /// 将地物数据集添加到场景中
        /// </summary>
        private void CreateDatasetToScene()
        {
            try
            {
                // The datasource is connected lazily, on the first dataset creation.
                if (m_tempDatasource == null)
                {
                    CreateOrGetTempDatasource();
                }
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // The name is derived from the resource base name and made unique within the
                // datasource, so repeated calls do not collide.
                string datasetName = m_tempDatasource.Datasets.GetAvailableDatasetName(RealspaceViewResources.String_SceneDig_DatasetName);

                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Region3D);
                DatasetVector datasetVectorResult = m_tempDatasource.Datasets.Create(datasetInfo);
                // SceneDigTag holds the excavation-region tag; this field is what links a record
                // to its region in ObjectModified.
                datasetVectorResult.FieldInfos.Add(new FieldInfo("SceneDigTag", FieldType.Text));
                if (datasetVectorResult != null)
                {
                    // Globe scenes store longitude and latitude; any other scene type uses a
                    // non-earth planar system.
                    if (formScene.SceneControl.Scene.Type == SceneType.Globe)
                    {
                        datasetVectorResult.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    }
                    else
                    {
                        datasetVectorResult.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                    }
                    m_tempDatasetVector = datasetVectorResult;
                    m_tempDatasetName = m_tempDatasetVector.Name;//为了在数据集删除时，清除挖坑地
                    Layer3DSettingVector layer3DSettingVector = new Layer3DSettingVector();
                    layer3DSettingVector.Style.AltitudeMode = AltitudeMode.Absolute;
                    layer3DSettingVector.Style.MarkerColor = System.Drawing.Color.FromArgb(255, 0, 255);
                    layer3DSettingVector.Style.LineColor = System.Drawing.Color.FromArgb(255, 255, 255, 0);
                    layer3DSettingVector.Style.LineWidth = 1;
                    // Alpha 0 makes the fill invisible, so only the yellow outline and magenta
                    // markers are drawn over the pit.
                    layer3DSettingVector.Style.FillForeColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                    // The dataset is added as a scene layer, where it can later be selected and
                    // edited.
                    formScene.SceneControl.Scene.Layers.Add(datasetVectorResult, layer3DSettingVector, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取可用标识
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private string GetExcavationRegionVaildTag(string tag)
        {
            // Tries suffixes 0, 1, 2 and so on; if "MeasureAreaWindy0" and "MeasureAreaWindy1"
            // already exist, it returns "MeasureAreaWindy2".
            string vaildTag = string.Empty;
            int i = 0;
            while (true)
            {
                int index = (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.IndexOfExcavationRegion(tag + i);
                if (index == -1)
                {
                    vaildTag = tag + i;
                    break;
                }
                i++;
            }
            return vaildTag;
        }

        /// <summary>
        /// 将挖坑地要素添加到数据集中
        /// </summary>
        /// <param name="geoRegion"></param>
        /// <param name="tag"></param>
        private void AddGeoRegionToDataset(GeoRegion3D geoRegion, string tag)
        {
            try
            {
                // Nothing is stored when no pit dataset exists, although the excavation region
                // itself has already been added by the caller.
                if (m_tempDatasetVector != null)
                {
                    int id = -1;
                    Recordset recordset = m_tempDatasetVector.GetRecordset(true, CursorType.Dynamic);
                    Dictionary<string, object> filedValues = new Dictionary<string, object>();
                    filedValues.Add("SceneDigTag", tag);
                    // The geometry and the tag are written in one new record, and Update commits
                    // it.
                    bool isSucceed = recordset.AddNew(geoRegion, filedValues);
                    recordset.Update();
                    if (isSucceed)
                    {
                        // The new record's ID is read by moving to the last record, and it stays
                        // -1 if AddNew failed.
                        recordset.MoveLast();
                        id = recordset.GetID();
                    }
                    if (recordset != null)
                    {
                        recordset.Close();
                        recordset.Dispose();
                        recordset = null;
                    }
                    // id大于0再将其设置为可编辑状态
                    if (id > 0)
                    {
                        IFormScene formScene = Application.ActiveForm as IFormScene;
                        Layer3DDataset layer3DDataset = null;
                        // Finds the first Region3D layer showing the temp dataset and makes it
                        // editable, so the new pit can be reshaped.
                        foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                        {
                            if (layer3D is Layer3DDataset
                                && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Region3D
                                && (layer3D as Layer3DDataset).Dataset == m_tempDatasetVector)
                            {
                                layer3DDataset = layer3D as Layer3DDataset;
                                if (layer3DDataset.IsEditable)
                                {
                                    break;
                                }
                                else
                                {
                                    // 如果不是可编辑状态，将其设置为可编辑
                                    layer3DDataset.IsEditable = true;
                                    break;
                                }
                            }
                        }
                        if (layer3DDataset != null)
                        {
                            // The selection is replaced by just the new record, and UpdateData
                            // applies it.
                            layer3DDataset.Selection.Clear();
                            layer3DDataset.Selection.Add(id);
                            layer3DDataset.Selection.UpdateData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维场景窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CtrlActionSceneDig_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                DatasetVector datasetVector = null;
                // 关闭的时候，将过程中创建的临时图层和数据清除掉
                IFormScene iScene = sender as IFormScene;
                // When the scene control is already disposed, its layers are not touched, but the
                // dataset and datasource cleanup below still runs.
                if (!iScene.SceneControl.IsDisposed)
                {
                    foreach (Layer3D layer3D in iScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D is Layer3DDataset)
                        {
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            // A layer is matched by datasource, type and a name containing the pit
                            // base name, and only the first match is removed.
                            if (layer3DDataset.Dataset.Datasource == m_tempDatasource
                                && layer3DDataset.Dataset.Type == DatasetType.Region3D
                                && layer3DDataset.Dataset.Name.Contains(RealspaceViewResources.String_SceneDig_DatasetName))
                            {
                                datasetVector = layer3DDataset.Dataset as DatasetVector;
                                iScene.SceneControl.Scene.Layers.Remove(layer3DDataset.Name);
                                break;
                            }
                        }
                    }
                }

                if (m_tempDatasource != null)
                {
                    if (datasetVector != null)
                    {
                        // The dataset is deleted only if it is still present in the datasource.
                        int index = m_tempDatasource.Datasets.IndexOf(datasetVector.Name);
                        if (index != -1)
                        {
                            m_tempDatasource.Datasets.Delete(datasetVector.Name);
                        }
                    }
                    //当数据源下没有数据集时，删除数据源
                    if (m_tempDatasource.Datasets == null || m_tempDatasource.Datasets.Count == 0)
                    {
                        // The datasource is closed by its alias, and the reference is dropped so a
                        // later dig creates a new one.
                        Application.ActiveApplication.Workspace.Datasources.Close(m_tempDatasource.Alias);
                        m_tempDatasource = null;
                    }
                }
            }
            catch (ObjectDisposedException ode)
            {
                // A disposed Datasource gets a readable message; any other disposed object is
                // logged as a stack trace.
                if (ode.ObjectName.Equals("Datasource"))
                {
                    Application.ActiveApplication.Output.Output(RealspaceViewResources.String_SceneDig_TempDatasourceDisposed);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ode.StackTrace, InfoType.Exception);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 重载方法

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                // Digging is enabled only while the active scene shows its underground; a
                // non-scene form throws here and leaves the command disabled.
                enable = formScene.SceneControl.Scene.Underground.IsVisible;
            }
            catch
            { }
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            // The button appears pressed while the shared measurement is in area mode.
            checkState = SceneMeasure.MeasureType == MeasureType.Area ? CheckState.Checked : CheckState.Unchecked;

            return checkState;
        }
		/// <summary>
		/// Base name from which GetExcavationRegionVaildTag builds unique region tags.
		/// </summary>
		private static string m_MeasureAreaWindyTag = "MeasureAreaWindy";
        public override void SceneControl_ObjectModified(object sender, ObjectEventArgs e)
        {
            try
            {
                // Only edits made in a pit layer of the temp datasource are handled.
                if (e.Layer is Layer3DDataset
                    && (e.Layer as Layer3DDataset).Dataset.Type == DatasetType.Region3D
                    && (e.Layer as Layer3DDataset).Dataset.Datasource == m_tempDatasource
                    && (e.Layer as Layer3DDataset).Dataset.Name.Contains(RealspaceViewResources.String_SceneDig_DatasetName))
                {
                    int id = e.ID;
                    DatasetVector regionDv = (e.Layer as Layer3DDataset).Dataset as DatasetVector;

                    QueryParameter param = new QueryParameter();
                    // The edited record is fetched again by SMID, together with its geometry and
                    // tag.
                    param.AttributeFilter = "SMID = " + id;
                    param.HasGeometry = true;
                    Recordset recordset = regionDv.Query(param);
                    recordset.MoveFirst();
                    // The geometry is cloned and given the most recently chosen texture style;
                    // this reads m_formGlobalImageTextureStyle, which is set by a completed
                    // measurement.
                    GeoRegion3D geoRegion = (recordset.GetGeometry() as GeoRegion3D).Clone() as GeoRegion3D;
                    geoRegion.Style3D = m_formGlobalImageTextureStyle.GeoStyle3D;

                    string tag = recordset.GetFieldValue("SceneDigTag").ToString();
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // The old region with the same tag is removed before the edited shape is
                    // added, so the pit follows the new outline; when the tag is not found, the
                    // shape is just added.
                    int index = formScene.SceneControl.Scene.GlobalImage.IndexOfExcavationRegion(tag);
                    if (index != -1)
                    {
                        formScene.SceneControl.Scene.GlobalImage.RemoveExcavationRegion(index);
                    }
                    (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.AddExcavationRegion(geoRegion, tag);
                    //输出
                    string areaUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(Unit.Meter);
                    // In a planar scene the area is taken directly in the scene's own units, and
                    // the output is labelled with the meter-based unit name.
                    double area = geoRegion.Area;
                    //场景是球面产生的结果，转到平面坐标系
                    if (formScene.SceneControl.Scene.Type == SceneType.Globe)
                    {
                        // The projection is the UTM zone that holds the centre of the region.
                        PrjCoordSys prjCoordSys = GetUTMPrjCoordSys(geoRegion.Bounds.Center);
                        area = ForwardGeoRegion3D(geoRegion, prjCoordSys).Area;
                    }
                    // The output text is built from the resource format, with the area and the
                    // unit name as arguments.
                    string result = string.Format(RealspaceViewResources.String_Scene_MeasureAreaWindy, area, areaUnit);
                    Application.ActiveApplication.Output.Output(result);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Every layer in the scene is scanned, and area is reported only for pit layers with
        /// exactly one selected record.
        /// </summary>
        public override void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D is Layer3DDataset
                        && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Region3D
                        && (layer3D as Layer3DDataset).Dataset.Datasource == m_tempDatasource
                        && (layer3D as Layer3DDataset).Dataset.Name.Contains(RealspaceViewResources.String_SceneDig_DatasetName)
                        && layer3D.Selection != null
                        && layer3D.Selection.Count == 1)
                        {
                            Recordset recordset = layer3D.Selection.ToRecordset();
                            if (recordset != null && recordset.RecordCount == 1)
                            {
                                GeoRegion3D geoRegion = recordset.GetGeometry() as GeoRegion3D;
                                //输出
                                string areaUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(Unit.Meter);
                                double area = geoRegion.Area;
                                //场景是球面产生的结果，转到平面坐标系
                                if (formScene.SceneControl.Scene.Type == SceneType.Globe)
                                {
                                    PrjCoordSys prjCoordSys = GetUTMPrjCoordSys(geoRegion.Bounds.Center);
                                    area = ForwardGeoRegion3D(geoRegion, prjCoordSys).Area;
                                }
                                string result = string.Format(RealspaceViewResources.String_Scene_MeasureAreaWindy, area, areaUnit);
                                Application.ActiveApplication.Output.Output(result);
                                // The geometry and the recordset are released after output.
                                SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoRegion);
                            }
                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneMeasure_MeasureCompleted(object sender, MeasureEventArgs e)
        {
            try
            {
                if (e.Geometry != null)
                {
                    if (m_formGlobalImageTextureStyle == null)
                    {
                        m_formGlobalImageTextureStyle = new _FormGlobalImageTextureStyle();
                    }
                    // The underground depth of the active scene is passed to the dialog as
                    // MaxDepth.
                    m_formGlobalImageTextureStyle.MaxDepth = ((Application.ActiveForm as IFormScene).SceneControl.Scene.Underground.Depth);
                    // If the dialog is cancelled, no region is added or stored, but the
                    // measurement marks are still cleared below.
                    if (m_formGlobalImageTextureStyle.ShowDialog() == DialogResult.OK)
                    {
                        // The style is set on a clone, so the measurement's own geometry keeps its
                        // style.
                        GeoRegion3D geoRegion = e.Geometry.Clone() as GeoRegion3D;
                        geoRegion.Style3D = m_formGlobalImageTextureStyle.GeoStyle3D;
                      
                        //挖坑地先求标志名
                        string tag = GetExcavationRegionVaildTag(m_MeasureAreaWindyTag);

                        (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.AddExcavationRegion(geoRegion, tag);

                        //将挖坑地添加到数据集中
                        AddGeoRegionToDataset(geoRegion, tag);
                    }

                    // The measurement marks are removed after every non-null result, whichever
                    // button closed the dialog.
                    this.SceneMeasure.ClearMeasureMark();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维返回二维
        /// </summary>
        /// <param name="geoRegion3D"></param>
        /// <returns></returns>
        private GeoRegion ConvertToGeoregion(GeoRegion3D geoRegion3D)
        {
            // Copies each part's points into a 2D region and drops Z; on error it returns whatever
            // parts were already added.
            GeoRegion srcRegion = new GeoRegion();
            try
            {
                int count = geoRegion3D.PartCount;
                for (int i = 0; i < count; i++)
                {
                    Point2Ds point2Ds = geoRegion3D[i].ToPoint2Ds();
                    srcRegion.AddPart(point2Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return srcRegion;
        }

        /// <summary>
        /// The transverse Mercator system of the UTM zone that holds the given longitude and
        /// latitude, on WGS 1984, so that areas near it keep their size.
        /// </summary>
        private PrjCoordSys GetUTMPrjCoordSys(Point2D center)
        {
            // Zones are 6° wide starting at −180°; longitude 116.4 gives floor(296.4/6)+1 = 50,
            // and the clamp maps exactly 180° (which would be 61) to 60.
            int zone = Math.Max(1, Math.Min(60, (int)Math.Floor((center.X + 180) / 6) + 1));
            PrjParameter prjParameter = new PrjParameter();
            // For zone 50 the central meridian is 50·6 − 183 = 117°.
            prjParameter.CentralMeridian = zone * 6 - 183;
            prjParameter.ScaleFactor = 0.9996;
            prjParameter.FalseEasting = 500000;
            // The southern hemisphere uses a false northing of 10,000,000, so that northings stay
            // positive.
            prjParameter.FalseNorthing = center.Y >= 0 ? 0 : 10000000;
            GeoCoordSys geoCoordSys = new GeoCoordSys(GeoCoordSysType.WGS1984, GeoSpatialRefType.SpatialRefEarthLongitudeLatitude);
            return new PrjCoordSys(geoCoordSys, new Projection(ProjectionType.TransverseMercator), prjParameter, "UTM " + zone + (center.Y >= 0 ? "N" : "S"));
        }

        /// <summary>
        /// 先拼出坐标再投影
        /// </summary>
        /// <param name="srcGeoRegion3D"></param>
        /// <param name="prjCoordSys"></param>
        /// <returns></returns>
        private GeoRegion3D ForwardGeoRegion3D(GeoRegion3D srcGeoRegion3D, PrjCoordSys prjCoordSys)
        {
            // The first pass splits each part into 2D points and saves the Z values in one flat
            // list, in point order. The second pass projects each part and reattaches the
            // altitudes using a running index, which needs Forward to keep each part's point count
            // and order. On error the partly built region is returned.
            GeoRegion3D desGeoRegion3D = new GeoRegion3D();

            try
            {
                List<double> altitudes = new List<double>();
                List<Point2Ds> partList = new List<Point2Ds>();
                //拼 并缓存高程
                for (int partIndex = 0; partIndex < srcGeoRegion3D.PartCount; partIndex++)
                {
                    Point2Ds point2Ds = new Point2Ds();
                    for (int index = 0; index < srcGeoRegion3D[partIndex].Count; index++)
                    {
                        point2Ds.Add(new Point2D(srcGeoRegion3D[partIndex][index].X, srcGeoRegion3D[partIndex][index].Y));
                        altitudes.Add(srcGeoRegion3D[partIndex][index].Z);

                    }
                    partList.Add(point2Ds);
                }
                
                //分 添加高程
                int altitudesIndex = 0;
                for (int i = 0; i < partList.Count; i++)
                {
                    // Forward converts the part's points in place into the projected coordinate
                    // system.
                    CoordSysTranslator.Forward(partList[i], prjCoordSys);
                    Point3Ds point3ds = new Point3Ds();
                    for (int s = 0; s < partList[i].Count; s++)
                    {
                        point3ds.Add(new Point3D(partList[i][s].X, partList[i][s].Y, altitudes[altitudesIndex]));
                        altitudesIndex++;
                    }
                    desGeoRegion3D.AddPart(point3ds);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desGeoRegion3D;
        }
        #endregion
    }
}
