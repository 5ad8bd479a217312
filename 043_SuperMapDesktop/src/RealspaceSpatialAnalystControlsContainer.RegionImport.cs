/*
 * Turns the polygons of a vector dataset into 3D spatial analyses in the current scene, creating
 * one shadow, contour, flood or slope analysis instance per record. Shadow import receives the
 * dataset and field names as arguments, while the other three show an import dialog that supplies
 * them. Each path first rejects a dataset whose coordinate system does not fit the scene type. It
 * then matches the supplied field names against the dataset's fields and decides once whether
 * regions must be translated for the globe. Each record then overrides defaults with its field
 * values, derives a coverage region from its geometry, builds the analysis and hands it to a new
 * instance from CreateAnalystInstance.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维空间分析控件容器
    /// </summary>
    internal partial class RealspaceSpatialAnalystControlsContainer : UIUserControl
    {
        #region 方法
        /// <summary>
        /// 导入阴影分析区域对象
        /// </summary>
        /// <param name="datasetVector">面矢量数据集</param>
        /// <param name="regionName">区域名称字段名</param>
        /// <param name="minAltitudeName">最小可视高度字段名</param>
        /// <param name="maxAltitudeName">最大可视高度字段名</param>
        /// <param name="spacingName">间距</param>
        private void ImportShadowRegions(DatasetVector datasetVector, string regionName, string minAltitudeName, string maxAltitudeName, string spacingName)
        {
            // Any exception in the body ends the whole import at that point. Records already
            // processed keep the instances made for them, and the rest of the dataset is not read.
            try
            {
                // 1、设置阴影日照时段
                bool isAccepted = false;
                // Shadow import only proceeds when at least one scene layer has shadows turned on
                // with a shadow type other than none. Otherwise the user gets a warning box and
                // the dataset is never opened.
                foreach (Realspace.Layer3D layer3d in m_currentFormScene.SceneControl.Scene.Layers)
                {
                    if (layer3d.IsShadowEnabled && layer3d.ShadowType != ShadowType.ShadowTypeNone)
                    {
                        isAccepted = true;
                        // One qualifying layer is enough, so the scan stops at the first match.
                        break;
                    }
                }

                if (isAccepted)
                {
                    SceneType sceneType = m_currentFormScene.SceneControl.Scene.Type;
                    // A longitude/latitude dataset only fits a globe scene and a non-earth dataset
                    // only fits a non-globe scene. Either mismatch writes the import-failed
                    // message with the dataset name and imports nothing. Projected datasets pass
                    // this check in both scene types.
                    if ((datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe)
                        || (datasetVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_Message_ImportFailed, datasetVector.Name));
                    }
                    else
                    {
                        // isChecked marks whether regions need translation into the globe's
                        // coordinates. The Enable flags record whether each parameter field exists
                        // in the dataset, so the record loop only reads fields that were found.
                        bool isChecked = false;
                        bool nameEnable = false;
                        bool minAltitudeEnable = false;
                        bool maxAltitudeEnable = false;
                        bool spacingEnable = false;

                        // 筛选参数字段名
                        foreach (FieldInfo fileInfo in datasetVector.FieldInfos)
                        {
                            // The else-if chain lets one field set at most one flag. If two
                            // parameter names are the same field name, only the one earlier in the
                            // chain counts as present. A null or empty parameter name never
                            // matches, so its default stays in force.
                            if (!string.IsNullOrEmpty(regionName) && fileInfo.Name.Equals(regionName))
                            {
                                nameEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(minAltitudeName) && fileInfo.Name.Equals(minAltitudeName))
                            {
                                minAltitudeEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(maxAltitudeName) && fileInfo.Name.Equals(maxAltitudeName))
                            {
                                maxAltitudeEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(spacingName) && fileInfo.Name.Equals(spacingName))
                            {
                                spacingEnable = true;
                                continue;
                            }
                        }

                        // 如果数据源是非地理坐标系，区域对象需要进行投影转换
                        if (m_currentFormScene.SceneControl.Scene.Type == SceneType.Globe && datasetVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth && datasetVector.PrjCoordSys.Projection != null)
                        {
                            // Translation is needed only when a globe scene receives a projected
                            // dataset that has a projection. It is decided once here because it
                            // depends on the dataset, not on individual records.
                            isChecked = true;
                        }

                        // The recordset is opened with a static cursor and without update access;
                        // records are only read.
                        Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                        if (recordset != null)
                        {
                            // An empty dataset creates no instances and also skips the detail
                            // display after the loop.
                            if (recordset.RecordCount > 0)
                            {
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    // The geometry is cast with as, so this holds the record's
                                    // region as a GeoRegion3D, or null when the geometry is of
                                    // another type.
                                    GeoRegion3D geoRegion3D = recordset.GetGeometry() as GeoRegion3D;
                                    // name
                                    string name = regionName;
                                    // Without a matching name field, the instance is named with
                                    // the field name string itself. With one, the record's value
                                    // in that field becomes the name.
                                    if (nameEnable)
                                    {
                                        name = recordset.GetString(name);
                                    }
                                    // minAltitude
                                    double minAltitude = 1.0;
                                    // Each numeric parameter keeps its default of minimum altitude
                                    // 1.0, maximum 10.0 and spacing 5.0 unless its field exists
                                    // and the record's value is non-null. For example, a record
                                    // with maximum altitude 30 and no spacing field gives 1.0, 30
                                    // and 5.0.
                                    if (minAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(minAltitudeName);
                                        if (value != null)
                                        {
                                            minAltitude = Convert.ToDouble(value);
                                        }
                                    }
                                    // maxAltitude
                                    double maxAltitude = 10.0;
                                    if (maxAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(maxAltitudeName);
                                        if (value != null)
                                        {
                                            maxAltitude = Convert.ToDouble(value);
                                        }
                                    }
                                    // spacing
                                    double spacing = 5.0;
                                    if (spacingEnable)
                                    {
                                        object value = recordset.GetFieldValue(spacingName);
                                        if (value != null)
                                        {
                                            spacing = Convert.ToDouble(value);
                                        }
                                    }

                                    // 区域对象影响区域
                                    GeoRegion3D coverageRegion = null;
                                    // A translated region is produced from the record geometry and
                                    // the dataset's coordinate system. Otherwise a new GeoRegion3D
                                    // is built from it, so the query holds an object separate from
                                    // the one released at the end of the iteration.
                                    if (isChecked)
                                    {
                                        coverageRegion = TranslateGeoRegion3D(geoRegion3D, datasetVector.PrjCoordSys);
                                    }
                                    else
                                    {
                                        coverageRegion = new GeoRegion3D(geoRegion3D);
                                    }
                                    // A new shadow instance is requested under the chosen name,
                                    // and the result is used as a ShadowAnalystInstance.
                                    ShadowAnalystInstance shadowAnalystInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.Shadow, name) as ShadowAnalystInstance;
                                    shadowAnalystInstance.MinAltitude = minAltitude;
                                    shadowAnalystInstance.MaxAltitude = maxAltitude;
                                    // The altitudes are set before the visibility query is
                                    // initialized, and the query is initialized before any of its
                                    // members are used. Spacing, style and query region must all
                                    // be in place before Build computes the result.
                                    shadowAnalystInstance.InitializeShadowVisiblityQuery();
                                    shadowAnalystInstance.ShadowVisiblityQuery.Spacing = spacing;
                                    // The coverage region takes the instance's shadow style before
                                    // it becomes the query region.
                                    coverageRegion.Style3D = shadowAnalystInstance.ShadowStyle;
                                    shadowAnalystInstance.ShadowVisiblityQuery.QueryRegion = coverageRegion;
                                    shadowAnalystInstance.ShadowVisiblityQuery.Build();
                                    // UpdateData runs after the query is built so the parameter
                                    // panel shows the values just assigned.
                                    shadowAnalystInstance.ParametersControl.UpdateData();

                                    // Only the geometry read from the record is released here; the
                                    // coverage region stays with the query. MoveNext then advances
                                    // so the loop reaches end of file.
                                    CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                                    recordset.MoveNext();
                                }
                                // The recordset is released once every record has been turned into
                                // an instance, before the details of the current shadow instance
                                // are shown.
                                CommonToolkit.ReleaseRecordset(ref recordset);

                                // 详细信息
                                (CurrentAnalystInstance as ShadowAnalystInstance).ShowShadowInfo();
                            }
                        }
                    }
                }
                else
                {
                    // This warning is the only feedback when no layer casts shadows.
                    MessageBox.Show(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ShadowAnalystError,
                        UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, as a warning in the output window, and the
                // method returns normally.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }


        /// <summary>
        /// 导入等值面区域对象
        /// </summary>
        private void ImportContourMapRegions()
        {
            // Contour import gets the dataset and the names of the name, minimum altitude, maximum
            // altitude and interval fields from its dialog. If the dialog is not confirmed with
            // OK, nothing happens.
            try
            {
                FormImportContourMapRegion formImportContourMapRegion = new FormImportContourMapRegion();
                if (formImportContourMapRegion.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's chosen dataset is used as a vector dataset, and its coordinate
                    // system drives both checks below.
                    DatasetVector datasetVector = formImportContourMapRegion.DatasetContourMapRegion as DatasetVector;
                    string regionName = formImportContourMapRegion.RegionName;
                    string minAltitudeName = formImportContourMapRegion.MinAltitude;
                    string maxAltitudeName = formImportContourMapRegion.MaxAltitude;
                    string intervalName = formImportContourMapRegion.Interval;

                    // 地理坐标系与投影坐标系判断
                    SceneType sceneType = m_currentFormScene.SceneControl.Scene.Type;
                    // The rule is the same as for shadows: longitude/latitude data needs a globe
                    // scene and non-earth data needs a non-globe scene. On a mismatch only the
                    // failure message is written.
                    if ((datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe)
                        || (datasetVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_Message_ImportFailed, datasetVector.Name));
                    }
                    else
                    {
                        // The interval flag takes the place of the shadow spacing flag; the other
                        // flags work as in shadow import.
                        bool isChecked = false; //转换系统
                        bool nameEnable = false;
                        bool minAltitudeEnable = false;
                        bool maxAltitudeEnable = false;
                        bool intervalEnable = false;

                        // 筛选参数字段名
                        foreach (FieldInfo fileInfo in datasetVector.FieldInfos)
                        {
                            // At most one flag is set per field, and null or empty names never
                            // match, exactly as in shadow import.
                            if (!string.IsNullOrEmpty(regionName) && fileInfo.Name.Equals(regionName))
                            {
                                nameEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(minAltitudeName) && fileInfo.Name.Equals(minAltitudeName))
                            {
                                minAltitudeEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(maxAltitudeName) && fileInfo.Name.Equals(maxAltitudeName))
                            {
                                maxAltitudeEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(intervalName) && fileInfo.Name.Equals(intervalName))
                            {
                                intervalEnable = true;
                                continue;
                            }
                        }

                        // 如果数据源是非地理坐标系，区域对象需要进行投影转换
                        if (m_currentFormScene.SceneControl.Scene.Type == SceneType.Globe && datasetVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth && datasetVector.PrjCoordSys.Projection != null)
                        {
                            // Regions are translated only for a globe scene showing a projected
                            // dataset with a projection.
                            isChecked = true;
                        }

                        Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                        if (recordset != null)
                        {
                            // An empty dataset creates no contour maps.
                            if (recordset.RecordCount > 0)
                            {
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    // Each record gets its own ContourMap bound to the current
                                    // scene, fully opaque and with its border shown.
                                    Realspace.SpatialAnalyst.ContourMap contourMap = new ContourMap(m_currentFormScene.SceneControl.Scene);
                                    contourMap.Opacity = 100.0;
                                    // The colour table comes from the scheme named
                                    // GradienScheme13. Math.Max clamps a negative lookup index to
                                    // 0, so a lookup returning -1 falls back to the first scheme
                                    // in the list.
                                    contourMap.BorderVisible = true;

                                    // 默认使用颜色方案13绘制，修改等值面颜色色彩
                                    contourMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(contourMap.ColorDictTable,
                                        UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("GradienScheme13"), 0)]);

                                    // This region is the record's own geometry, used only as the
                                    // source of the coverage region and released at the end of the
                                    // iteration.
                                    GeoRegion3D geoRegion3D = recordset.GetGeometry() as GeoRegion3D;
                                    // name
                                    string name = regionName;
                                    // When the name field is missing, the field name string itself
                                    // names the instance.
                                    if (nameEnable)
                                    {
                                        name = recordset.GetString(name);
                                    }
                                    // minAltitude
                                    if (minAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(minAltitudeName);
                                        if (value != null)
                                        {
                                            // Altitudes and interval are assigned only when the
                                            // field exists and the value is non-null. Otherwise
                                            // the ContourMap keeps the values it was created with,
                                            // since no defaults are set here.
                                            contourMap.MinVisibleAltitude = Convert.ToDouble(value);
                                        }
                                    }
                                    // maxAltitude
                                    if (maxAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(maxAltitudeName);
                                        if (value != null)
                                        {
                                            contourMap.MaxVisibleAltitude = Convert.ToDouble(value);
                                        }
                                    }
                                    // interval
                                    if (intervalEnable)
                                    {
                                        object value = recordset.GetFieldValue(intervalName);
                                        if (value != null)
                                        {
                                            // A non-null interval value overrides the contour
                                            // map's interval; it is converted the same way as the
                                            // altitudes.
                                            contourMap.Interval = Convert.ToDouble(value);
                                        }
                                    }

                                    // 区域对象影响区域
                                    GeoRegion3D coverageRegion = null;
                                    // The coverage region is chosen the same way as for shadows:
                                    // translated for a projected dataset in a globe scene,
                                    // otherwise a new region built from the record geometry.
                                    if (isChecked)
                                    {
                                        coverageRegion = TranslateGeoRegion3D(geoRegion3D, datasetVector.PrjCoordSys);
                                    }
                                    else
                                    {
                                        coverageRegion = new GeoRegion3D(geoRegion3D);
                                    }
                                    // The coverage region and every parameter are set before
                                    // Build, so the contour is computed for this record's region
                                    // with its own values.
                                    contourMap.CoverageRegion = coverageRegion;
                                    contourMap.Build();

                                    // The instance is created only after the contour map is built
                                    // and is then given that map. UpdateData refreshes the panel
                                    // from it.
                                    ContourMapInstance contourMapInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.ContourMap, name) as ContourMapInstance;
                                    contourMapInstance.ContourMap = contourMap;
                                    contourMapInstance.ParametersControl.UpdateData();

                                    // The record geometry is released while the contour map keeps
                                    // its coverage region.
                                    CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                                    recordset.MoveNext();
                                }
                                // The recordset is released only after the last record is
                                // processed.
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported by stack trace only; contour maps built before the failure
                // remain in their instances.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 导入淹没分析区域对象
        /// </summary>
        private void ImportFloodMapRegions()
        {
            // Flood import uses its dialog's region name, minimum altitude and maximum altitude
            // fields; it has no interval field.
            try
            {
                FormImportFloodRegion formImportContourMapRegion = new FormImportFloodRegion();
                if (formImportContourMapRegion.ShowDialog() == DialogResult.OK)
                {
                    // The dialog property name is kept as it stands; it supplies the flood region
                    // dataset.
                    DatasetVector datasetVector = formImportContourMapRegion.DatasetContourMapRegion as DatasetVector;
                    string regionName = formImportContourMapRegion.RegionName;
                    string minAltitudeName = formImportContourMapRegion.MinAltitude;
                    string maxAltitudeName = formImportContourMapRegion.MaxAltitude;

                    // 地理坐标系与投影坐标系判断
                    SceneType sceneType = m_currentFormScene.SceneControl.Scene.Type;
                    // Same coordinate system check as the other imports: a mismatch writes the
                    // failure message and skips the dataset.
                    if ((datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe)
                        || (datasetVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_Message_ImportFailed, datasetVector.Name));
                    }
                    else
                    {
                        // Only name and two altitude flags exist here, matched by the same else-if
                        // rules as before.
                        bool isChecked = false; //转换系统
                        bool nameEnable = false;
                        bool minAltitudeEnable = false;
                        bool maxAltitudeEnable = false;

                        // 筛选参数字段名
                        foreach (FieldInfo fileInfo in datasetVector.FieldInfos)
                        {
                            if (!string.IsNullOrEmpty(regionName) && fileInfo.Name.Equals(regionName))
                            {
                                nameEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(minAltitudeName) && fileInfo.Name.Equals(minAltitudeName))
                            {
                                minAltitudeEnable = true;
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(maxAltitudeName) && fileInfo.Name.Equals(maxAltitudeName))
                            {
                                maxAltitudeEnable = true;
                                continue;
                            }
                        }

                        // 如果数据源是非地理坐标系，区域对象需要进行投影转换
                        if (m_currentFormScene.SceneControl.Scene.Type == SceneType.Globe && datasetVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth && datasetVector.PrjCoordSys.Projection != null)
                        {
                            // The translation decision is shared by all records of the dataset.
                            isChecked = true;
                        }

                        Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                        if (recordset != null)
                        {
                            if (recordset.RecordCount > 0)
                            {
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    // Each flood region is drawn with a ContourMap of its own that
                                    // is fully opaque and has a border.
                                    Realspace.SpatialAnalyst.ContourMap contourMap = new ContourMap(m_currentFormScene.SceneControl.Scene);
                                    contourMap.Opacity = 100.0;
                                    contourMap.BorderVisible = true;
                                    // Flood maps are shown in coverage mode and use scheme
                                    // GradienScheme10, with the same fallback to index 0 when the
                                    // name is not found.
                                    contourMap.DisplayStyle = ContourMap.DisplayMode.COVERAGE;

                                    // 默认使用颜色方案10绘制，修改淹没颜色色彩
                                    contourMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(contourMap.ColorDictTable,
                                            UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("GradienScheme10"), 0)]);

                                    // The record geometry is read before the defaults so it can be
                                    // released after the instance is set up.
                                    GeoRegion3D geoRegion3D = recordset.GetGeometry() as GeoRegion3D;
                                    // name
                                    string name = regionName;

                                    // 淹没面初始高程值和最大可视高
                                    double elevation = 0;
                                    // By default the water surface starts at elevation 0 and may
                                    // rise to 1200. A record's fields override these when present
                                    // and non-null.
                                    double maxVisibleAltitude = 1200;

                                    if (nameEnable)
                                    {
                                        // As elsewhere, the record's value names the instance only
                                        // when the name field exists.
                                        name = recordset.GetString(name);
                                    }

                                    if (minAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(minAltitudeName);
                                        if (value != null)
                                        {
                                            // The minimum altitude field supplies the starting
                                            // water level rather than a visibility limit.
                                            elevation = Convert.ToDouble(value);
                                        }
                                    }

                                    if (maxAltitudeEnable)
                                    {
                                        object value = recordset.GetFieldValue(maxAltitudeName);
                                        if (value != null)
                                        {
                                            // The maximum altitude field supplies the highest
                                            // level, which goes to the instance rather than to the
                                            // map.
                                            maxVisibleAltitude = Convert.ToDouble(value);
                                        }
                                    }

                                    // 区域对象影响区域
                                    GeoRegion3D coverageRegion = null;
                                    // The coverage region limits the flood surface to this
                                    // record's region, translated when the globe needs it.
                                    if (isChecked)
                                    {
                                        coverageRegion = TranslateGeoRegion3D(geoRegion3D, datasetVector.PrjCoordSys);
                                    }
                                    else
                                    {
                                        coverageRegion = new GeoRegion3D(geoRegion3D);
                                    }

                                    // Both visible altitudes are set to the starting elevation, so
                                    // the built map shows a single level. For a record with
                                    // minimum 50 and maximum 300, the map is built at 50 to 50 and
                                    // the instance receives 300 as its ceiling.
                                    contourMap.MinVisibleAltitude = elevation;
                                    contourMap.MaxVisibleAltitude = contourMap.MinVisibleAltitude;
                                    contourMap.CoverageRegion = coverageRegion;
                                    contourMap.Build();

                                    // The instance is created after the map is built and then
                                    // given the map and the ceiling.
                                    FloodInstance floodInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.Flood, name) as FloodInstance;

                                    floodInstance.ContourMap = contourMap;
                                    floodInstance.MaxVisibleAltitude = maxVisibleAltitude;
                                    // UpdateData runs after both the map and the ceiling are
                                    // assigned so the panel shows them.
                                    floodInstance.ParametersControl.UpdateData();

                                    // Releasing the record geometry leaves the map's coverage
                                    // region in place.
                                    CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                                    recordset.MoveNext();
                                }
                                // After all regions are imported, the current flood instance's
                                // play button is set and playback starts. An empty dataset skips
                                // this step, and nothing plays.
                                CommonToolkit.ReleaseRecordset(ref recordset);
                                (CurrentAnalystInstance as FloodInstance).ParametersControl.SetToolButtonPlay();
                                // 播放
                                (CurrentAnalystInstance as FloodInstance).Play();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged as a stack trace; instances created before it remain but
                // playback is not started.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 导入坡度分析区域对象
        /// </summary>
        private void ImportSlopRegions()
        {
            // Slope import only takes a region name field. Every slope map uses its defaults apart
            // from colour, opacity and border.
            try
            {
                FormImportSlopRegion formImportContourMapRegion = new FormImportSlopRegion();
                if (formImportContourMapRegion.ShowDialog() == DialogResult.OK)
                {
                    // The chosen dataset is used as a vector dataset, like the other dialogs'
                    // datasets.
                    DatasetVector datasetVector = formImportContourMapRegion.DatasetContourMapRegion as DatasetVector;
                    string regionName = formImportContourMapRegion.RegionName;

                    // 地理坐标系与投影坐标系判断
                    SceneType sceneType = m_currentFormScene.SceneControl.Scene.Type;
                    // The same scene and coordinate system compatibility rule applies before any
                    // record is read.
                    if ((datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe)
                        || (datasetVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_Message_ImportFailed, datasetVector.Name));
                    }
                    else
                    {
                        bool isChecked = false; //转换系统
                        bool nameEnable = false;

                        // 筛选参数字段名
                        foreach (FieldInfo fileInfo in datasetVector.FieldInfos)
                        {
                            // Only the name field is looked up, so a dataset without it still
                            // imports with the field name string as each name.
                            if (!string.IsNullOrEmpty(regionName) && fileInfo.Name.Equals(regionName))
                            {
                                nameEnable = true;
                                continue;
                            }
                        }

                        // 如果数据源是非地理坐标系，区域对象需要进行投影转换
                        if (m_currentFormScene.SceneControl.Scene.Type == SceneType.Globe && datasetVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth && datasetVector.PrjCoordSys.Projection != null)
                        {
                            // Translation is decided once, as in the other imports.
                            isChecked = true;
                        }

                        Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                        if (recordset != null)
                        {
                            if (recordset.RecordCount > 0)
                            {
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    // Each record gets its own SlopeMap bound to the current
                                    // scene.
                                    Realspace.SpatialAnalyst.SlopeMap slopeMap = new SlopeMap(m_currentFormScene.SceneControl.Scene);
                                    slopeMap.Opacity = 100.0;
                                    // The colour table uses scheme GradienScheme1, and a negative
                                    // lookup index falls back to the first scheme.
                                    slopeMap.BorderVisible = true;

                                    // 默认使用颜色方案1绘制，修改色彩颜色色彩
                                    slopeMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(slopeMap.ColorDictTable,
                                            UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("GradienScheme1"), 0)]);

                                    GeoRegion3D geoRegion3D = recordset.GetGeometry() as GeoRegion3D;
                                    // name
                                    string name = regionName;
                                    // The name comes from the record when the field exists.
                                    if (nameEnable)
                                    {
                                        name = recordset.GetString(name);
                                    }

                                    // 区域对象影响区域
                                    GeoRegion3D coverageRegion = null;
                                    if (isChecked)
                                    {
                                        coverageRegion = TranslateGeoRegion3D(geoRegion3D, datasetVector.PrjCoordSys);
                                    }
                                    else
                                    {
                                        coverageRegion = new GeoRegion3D(geoRegion3D);
                                    }
                                    // The coverage region is assigned before Build so the slope is
                                    // computed for this region only.
                                    slopeMap.CoverageRegion = coverageRegion;
                                    slopeMap.Build();

                                    // The instance is created after the slope map is built,
                                    // receives it, and refreshes its panel.
                                    SlopeMapInstance slopeMapInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.Slope, name) as SlopeMapInstance;
                                    slopeMapInstance.SlopeMap = slopeMap;
                                    slopeMapInstance.ParametersControl.UpdateData();

                                    // Only the record geometry is released here; the slope map
                                    // keeps its coverage region.
                                    CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                                    recordset.MoveNext();
                                }
                                // The recordset is released after the loop; no playback or detail
                                // display follows for slopes.
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As with the other imports, only the stack trace is logged and earlier slope
                // instances remain.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }
        #endregion
    }
}
