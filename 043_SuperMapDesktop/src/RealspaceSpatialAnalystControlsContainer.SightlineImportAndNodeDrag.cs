/*
 * Imports sightline viewer and target points from a point dataset into analysis instances and the
 * instance tree. It also handles the highlighting used when target-point nodes are dragged between
 * sightline instances. ImportSightlinePoints shows a dialog and checks that the dataset's
 * coordinate system suits the current scene type. It then builds one sightline instance per
 * instance-field value, or one instance for the whole dataset, or appends targets to the instance
 * selected in the tree. When a Globe scene shows projected data, each point is reprojected through
 * TranslateGeoPoint3D first. The drag helpers share m_dragOverNode, which the highlight methods
 * set and CancelHighLightTarNode() reads, and each helper writes its exceptions to the application
 * output instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using DrawingRectangle = System.Drawing.Rectangle;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维空间分析控件容器
    /// </summary>
    internal partial class RealspaceSpatialAnalystControlsContainer : UIUserControl
    {
        #region 事件定义

        /// <summary>
        /// Subscribers are stored in the delegate field m_instanceNodeAdded; OnInstanceNodeAdded is the
        /// only place shown that invokes it.
        /// </summary>
        public event InstanceNodeAddedEventHandler InstanceNodeAdded
        {
            // Handlers are combined as a multicast delegate, so adding the same handler twice
            // makes it run twice for each added node.
            add { m_instanceNodeAdded += value; }
            remove { m_instanceNodeAdded -= value; }
        }

        /// <summary>
        /// 添加新的三维分析实例节点后触发此方法
        /// </summary>
        /// <param name="instance">三维分析实例</param>
        internal void OnInstanceNodeAdded(RealspaceAnalystInstance instance)
        {
            // 手动进入编辑状态
            m_isEdit = true;
            // m_isEdit stays true for the whole time subscribers run, so code that reads it from
            // inside a handler sees the addition as an edit in progress. The null check skips the
            // call when no one has subscribed.
            if (m_instanceNodeAdded != null)
            {
                // One args object is built and passed to every subscriber, with this container as
                // the sender.
                m_instanceNodeAdded(this, new InstanceNodeAddedEventArgs(instance));
            }
            // 退出编辑状态
            m_isEdit = false;
        }

        /// <summary>
        /// 三维分析实例添加事件处理代理
        /// </summary>
        /// <param name="sender">三维分析实例事件发起者</param>
        /// <param name="e">三维分析实例添加事件参数</param>
        public delegate void InstanceNodeAddedEventHandler(object sender, InstanceNodeAddedEventArgs e);

        /// <summary>
        /// 三维分析实例添加事件参数
        /// </summary>
        public class InstanceNodeAddedEventArgs : EventArgs
        {
            /// <summary>
            /// 三维分析实例添加事件参数构造函数
            /// </summary>
            /// <param name="instance">要添加的三维分析实例</param>
            public InstanceNodeAddedEventArgs(RealspaceAnalystInstance instance)
            {
                m_instance = instance;
            }

            /// <summary>
            /// Holds the instance passed at construction. Because the same args object goes to
            /// every subscriber, a value set through Instance is what handlers invoked later see.
            /// </summary>
            private RealspaceAnalystInstance m_instance;

            public RealspaceAnalystInstance Instance
            {
                get { return m_instance; }
                set { m_instance = value; }
            }
        }

        #endregion


        #region 导入视点视线分析的视点

        /// <summary>
        /// 从数据集中导入视线分析的观察点和目标点
        /// </summary>
        /// <param name="onlySaveTargetPoint">是否只需要保存选中节点的数据集中的点到目标点</param>
        private void ImportSightlinePoints(bool onlySaveTargetPoint)
        {
            // Any exception in the import is caught below, for example a dataset that is not a
            // DatasetVector or a record whose geometry is not a 3D point. Instances and tree nodes
            // added before the failure remain.
            try
            {
                // 弹出窗体
                FormImportSightlinePointFormDataset formImportSightlinePointFormDataset = new FormImportSightlinePointFormDataset(onlySaveTargetPoint);
                // Nothing is imported unless the dialog closes with OK. The four field names it
                // returns are treated as absent when empty.
                if (formImportSightlinePointFormDataset.ShowDialog() == DialogResult.OK)
                {
                    DatasetVector datasetSlPoint = formImportSightlinePointFormDataset.DatasetSightlinePoint as DatasetVector;
                    string pointName = formImportSightlinePointFormDataset.PointName;
                    string instanceName = formImportSightlinePointFormDataset.InstanceName;
                    string pointType = formImportSightlinePointFormDataset.PointType;
                    string isVisible = formImportSightlinePointFormDataset.IsVisible;
                    // 当前场景类型
                    SceneType sceneType = m_currentFormScene.SceneControl.Scene.Type;
                    // 判断和当前场景是否类型匹配（2D地图冲突、3D地图和场景不能同时使用）
                    if ((datasetSlPoint.PrjCoordSys.Type != PrjCoordSysType.NonEarth && sceneType != SceneType.Globe) || (datasetSlPoint.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                    {
                        // Reached when a projected or geographic dataset meets a non-Globe scene,
                        // or a NonEarth (planar) dataset meets a Globe scene. Only this message is
                        // written and no point is imported.
                        Application.ActiveApplication.Output.Output(string.Format(Properties.SpatialAnalystResources.String_Message_ImportFailed, datasetSlPoint.Name));
                    }
                    else
                    {
                        // 用于标记坐标是否需要转换坐标系
                        bool projectionIsNotNull = false;
                        // 判断数据集是否包含实例属性
                        bool hasInstanceField = false;
                        // 判断数据集是否包含是否为观察点的属性  
                        bool hasIsPointField = false;

                        // 判断数据集是否包含是否可视的属性
                        bool hasVisibleField = false;
                        // 判断数据集是否包含点名的属性
                        bool hasPointNameField = false;

                        // 判断字段是否存在
                        foreach (FieldInfo fieldInfo in datasetSlPoint.FieldInfos)
                        {
                            // Each flag is set only when the dialog gave a non-empty name and a
                            // field with exactly that name exists (case-sensitive comparison).
                            // Every later read of a field is guarded by its flag.
                            if (!string.IsNullOrEmpty(instanceName) && fieldInfo.Name.Equals(instanceName))
                            {
                                hasInstanceField = true;
                            }
                            if (!string.IsNullOrEmpty(pointType) && fieldInfo.Name.Equals(pointType))
                            {
                                hasIsPointField = true;
                            }
                            if (!string.IsNullOrEmpty(pointName) && fieldInfo.Name.Equals(pointName))
                            {
                                hasPointNameField = true;
                            }
                            if (!string.IsNullOrEmpty(isVisible) && fieldInfo.Name.Equals(isVisible))
                            {
                                hasVisibleField = true;
                            }
                        }

                        // 标记坐标是否需要转换坐标系
                        if (sceneType == SceneType.Globe && datasetSlPoint.PrjCoordSys.Type != PrjCoordSysType.NonEarth
                            && datasetSlPoint.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetSlPoint.PrjCoordSys.Projection != null)
                        {
                            // Set only for a Globe scene showing a dataset that is neither
                            // NonEarth nor longitude/latitude and has a projection object. In that
                            // case every viewer and target point goes through TranslateGeoPoint3D
                            // before it is stored, while longitude/latitude data is used as is.
                            projectionIsNotNull = true;
                        }

                        // 遍历数据集的要素，添加到分析节点
                        // 观察点  目标点
                        if (!onlySaveTargetPoint)
                        {
                            // 含有实例
                            if (hasInstanceField)
                            {
                                // First pass: an attribute-only query grouped by the instance
                                // field yields one row per distinct instance value. These values
                                // are collected into instanceList.
                                QueryParameter queryParameter = new QueryParameter();
                                queryParameter.CursorType = CursorType.Dynamic;
                                queryParameter.HasGeometry = false;
                                queryParameter.ResultFields = new string[] { instanceName };
                                // 需求：GroupBy 返回结果有序
                                queryParameter.GroupBy = new string[] { instanceName };
                                // A null or empty result leaves instanceList empty, so no instance
                                // is created in this branch.
                                Recordset instanceRe = datasetSlPoint.Query(queryParameter);
                                List<string> instanceList = new List<string>();
                                if (instanceRe != null && instanceRe.RecordCount > 0)
                                {
                                    instanceRe.MoveFirst();
                                    while (!instanceRe.IsEOF)
                                    {                                        
                                        instanceList.Add(instanceRe.GetString(instanceName));
                                        instanceRe.MoveNext();
                                    }
                                    // 释放资源，回收资源
                                    CommonToolkit.ReleaseRecordset(ref instanceRe);
                                }
                                // Each distinct instance value becomes its own sightline instance,
                                // handled in the order the grouped query returned them.
                                if (instanceList.Count > 0)
                                {
                                    // 创建分析实例
                                    foreach (string tempInstance in instanceList)
                                    {
                                        // Single quotes are doubled so the value can sit inside
                                        // the quoted filter literal, for example O'Hare becomes
                                        // O''Hare. A null value is first turned into an empty
                                        // string.
                                        string escapedInstance = (tempInstance ?? string.Empty).Replace("'", "''");
                                        QueryParameter qp = new QueryParameter();
                                        qp.CursorType = CursorType.Static;
                                        qp.HasGeometry = true;
                                        // Second pass: all records of this instance value, with
                                        // geometry, on a static cursor so the same recordset can
                                        // be rewound for the target loop.
                                        qp.AttributeFilter = instanceName + "= '" + escapedInstance + "'";
                                        Recordset re = datasetSlPoint.Query(qp);
                                        if (re != null && re.RecordCount > 0)
                                        {
                                            // 获取观察点坐标
                                            Point3D viewerPoint = Point3D.Empty;
                                            // 获取观察点备注
                                            string viewerRemark = string.Empty;
                                            // With a point-type field, the viewer is the first
                                            // record of the group whose point-type value is 1. If
                                            // none matches, viewerPoint stays Empty and the group
                                            // ends with the failure message below.
                                            if (hasIsPointField)
                                            {
                                                QueryParameter queryParameterSecond = new QueryParameter();
                                                queryParameterSecond.CursorType = CursorType.Static;
                                                queryParameterSecond.HasGeometry = true;
                                                queryParameterSecond.AttributeFilter = instanceName + "= '" + escapedInstance + "' and " + pointType + "=" + 1;
                                                Recordset reSecond = datasetSlPoint.Query(queryParameterSecond);
                                                if (reSecond != null && reSecond.RecordCount > 0)
                                                {
                                                    reSecond.MoveFirst();
                                                    viewerPoint = (reSecond.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                                    if (hasPointNameField)
                                                    {
                                                        viewerRemark = reSecond.GetString(pointName);
                                                    }
                                                    // 释放资源，回收资源
                                                    CommonToolkit.ReleaseRecordset(ref reSecond);
                                                }
                                            }
                                            else
                                            {
                                                // Without a point-type field, the first record of
                                                // the group is the viewer. The coordinate check in
                                                // the target loop then keeps it out of the targets.
                                                re.MoveFirst();
                                                viewerPoint = (re.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                                if (hasPointNameField)
                                                {
                                                    viewerRemark = re.GetString(pointName);
                                                }
                                            }

                                            // 判断观察点是否有效（为空不创建）
                                            if (!viewerPoint.IsEmpty)
                                            {
                                                // 创建实例
                                                SightlineInstance tempSightlineInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.SightLine, string.Empty) as SightlineInstance;
                                                // 如果需要转换坐标系，则转换坐标
                                                Point3D rawViewerPoint = viewerPoint;
                                                // The raw value is saved before reprojection, so
                                                // rawViewerPoint stays in dataset coordinates and
                                                // can be compared with the raw target coordinates
                                                // read below.
                                                if (projectionIsNotNull)
                                                {
                                                    viewerPoint = TranslateGeoPoint3D(viewerPoint, datasetSlPoint.PrjCoordSys);
                                                }
                                                // The new instance receives the viewer, reprojected
                                                // when needed, and its remark before any target is
                                                // added.
                                                tempSightlineInstance.SetViewPoint(viewerPoint, viewerRemark);
                                                // The recordset that may have supplied the viewer is
                                                // scanned again from its first record.
                                                re.MoveFirst();
                                                // 遍历视点视线数据集，取数据集中的点集作为目标点并添加到实例中
                                                while (!re.IsEOF)
                                                {
                                                    Point3D targetPoint = (re.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                                    // The comparison uses the raw dataset coordinates.
                                                    // This works because the raw viewer coordinates
                                                    // are kept for it, so the viewer matches
                                                    // only its own record, or any record with identical
                                                    // coordinates.
                                                    if (!targetPoint.Equals(rawViewerPoint))
                                                    {
                                                        string tarRemark = string.Empty;
                                                        // Targets default to visible when the dataset has no
                                                        // visibility field.
                                                        bool targetVisible = true;
                                                        if (hasPointNameField)
                                                        {
                                                            tarRemark = re.GetString(pointName);
                                                        }
                                                        if (hasVisibleField)
                                                        {
                                                            targetVisible = re.GetBoolean(isVisible);
                                                        }
                                                        if (projectionIsNotNull)
                                                        {
                                                            targetPoint = TranslateGeoPoint3D(targetPoint, datasetSlPoint.PrjCoordSys);
                                                        }
                                                        // AddTargetPoint returns false for a point it does
                                                        // not accept. A tree node is added only for accepted
                                                        // points, so the tree lists the same targets as the
                                                        // instance.
                                                        if (tempSightlineInstance.AddTargetPoint(targetPoint, tarRemark, targetVisible))
                                                        {
                                                            // 把目标点添加到树节点
                                                            AddSightlineTargetNodeToTree(tempSightlineInstance, tarRemark, targetPoint, targetVisible);
                                                        }
                                                    }
                                                    re.MoveNext();
                                                }
                                            }
                                            else
                                            {
                                                // A group whose viewer is Empty gets this message
                                                // with its instance value, and no instance is
                                                // created for it.
                                                Application.ActiveApplication.Output.Output(string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ImportSightlineInstanceFailed, tempInstance));
                                            }
                                        }
                                        // The group's recordset is released whether or not it held
                                        // records.
                                        if (re != null)
                                        {
                                            // 释放资源，回收资源
                                            CommonToolkit.ReleaseRecordset(ref re);
                                        }
                                    }
                                }
                            }
                            // 不含有实例
                            else
                            {
                                // 获取点结果集
                                Recordset re = datasetSlPoint.GetRecordset(false, CursorType.Static);                               
                                // 获取观察点
                                Point3D viewerPoint = Point3D.Empty;
                                // 获取观察点备注
                                string viewerRemark = string.Empty;
                                // Ungrouped case: the whole dataset forms one instance. The viewer
                                // is the first record with point-type 1 when that field exists,
                                // otherwise the first record of the dataset.
                                if (hasIsPointField)
                                {
                                    QueryParameter queryParameterSecond = new QueryParameter();
                                    queryParameterSecond.CursorType = CursorType.Static;
                                    queryParameterSecond.HasGeometry = true;
                                    queryParameterSecond.AttributeFilter = pointType + "=" + 1;
                                    Recordset reSecond = datasetSlPoint.Query(queryParameterSecond);
                                    if (reSecond != null && reSecond.RecordCount > 0)
                                    {
                                        reSecond.MoveFirst();
                                        viewerPoint = (reSecond.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                        if (hasPointNameField)
                                        {
                                            viewerRemark = reSecond.GetString(pointName);
                                        }
                                        // 释放资源，回收资源
                                        CommonToolkit.ReleaseRecordset(ref reSecond);
                                    }
                                }
                                else
                                {
                                    // The first record of the full-dataset recordset becomes the
                                    // viewer. The target loop skips it by comparing coordinates.
                                    re.MoveFirst();
                                    viewerPoint = (re.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                    if (hasPointNameField)
                                    {
                                        viewerRemark = re.GetString(pointName);
                                    }
                                }

                                // 判断观察点是否有效（为空不创建）
                                if (!viewerPoint.IsEmpty)
                                {
                                    // 创建实例
                                    SightlineInstance tempSightlineInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.SightLine, string.Empty) as SightlineInstance;
                                    // 如果需要转换坐标系，则转换坐标
                                    Point3D rawViewerPoint = viewerPoint;
                                    if (projectionIsNotNull)
                                    {
                                        // The viewer is reprojected for SetViewPoint, and targets are
                                        // compared with its raw coordinates, exactly as in the grouped branch.
                                        viewerPoint = TranslateGeoPoint3D(viewerPoint,datasetSlPoint.PrjCoordSys);
                                    }
                                    // The viewer, reprojected when needed, is set before the
                                    // rewound scan adds targets.
                                    tempSightlineInstance.SetViewPoint(viewerPoint,viewerRemark);
                                    // Rewinds the full recordset so every record is considered as
                                    // a target.
                                    re.MoveFirst();
                                    // 遍历数据集中的目标点集并添加到当前实例中
                                    while (!re.IsEOF)
                                    {
                                        Point3D targetPoint = (re.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                        // Any record whose raw coordinates equal the raw viewer is
                                        // skipped, so copies of the viewer position are not added
                                        // as targets either.
                                        if (!targetPoint.Equals(rawViewerPoint))
                                        {
                                            string tarRemark = string.Empty;
                                            bool targetVisible = true;
                                            if (hasPointNameField)
                                            {
                                                tarRemark = re.GetString(pointName);
                                            }
                                            if (hasVisibleField)
                                            {
                                                targetVisible = re.GetBoolean(isVisible);
                                            }
                                            if (projectionIsNotNull)
                                            {
                                                targetPoint = TranslateGeoPoint3D(targetPoint,datasetSlPoint.PrjCoordSys);
                                            }
                                            // Only points accepted by AddTargetPoint get a node
                                            // under this instance in the tree.
                                            if (tempSightlineInstance.AddTargetPoint(targetPoint, tarRemark, targetVisible))
                                            {
                                                // 把目标点添加到树节点
                                                AddSightlineTargetNodeToTree(tempSightlineInstance,tarRemark,targetPoint,targetVisible);
                                            }
                                        }
                                        re.MoveNext();
                                    }
                                }
                                else
                                {
                                    // The message names the dataset, because this branch has no
                                    // instance value to report.
                                    Application.ActiveApplication.Output.Output(string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ImportSightlineDatasetFailed, datasetSlPoint.Name));
                                }
                                // 释放资源，回收资源
                                CommonToolkit.ReleaseRecordset(ref re);
                            }
                        }
                        // 目标点
                        else
                        {
                            // 获取到目标节点
                            SightlineInstance tempInstance = (m_treeViewInstances.SelectedNode as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                            
                            // Targets-only mode: every record is appended to the instance of the
                            // tree's selected node, which is cast to an instance tree node holding
                            // a SightlineInstance. There is no viewer selection and no
                            // viewer-coordinate check.
                            Recordset re = datasetSlPoint.GetRecordset(false, CursorType.Static);                           
                            re.MoveFirst();
                            while (!re.IsEOF)
                            {
                                Point3D targetPoint = (re.GetGeometry() as GeoPoint3D).InnerPoint3D;
                                string tarRemark = string.Empty;
                                bool targetVisible = true;
                                if (hasPointNameField)
                                {
                                    tarRemark = re.GetString(pointName);
                                }
                                if (hasVisibleField)
                                {
                                    targetVisible = re.GetBoolean(isVisible);
                                }
                                if (projectionIsNotNull)
                                {
                                    targetPoint = TranslateGeoPoint3D(targetPoint, datasetSlPoint.PrjCoordSys);
                                }
                                // A point rejected by AddTargetPoint gets no tree node.
                                if (tempInstance.AddTargetPoint(targetPoint, tarRemark, targetVisible))
                                {
                                    AddSightlineTargetNodeToTree(tempInstance,tarRemark,targetPoint,targetVisible);
                                }
                                re.MoveNext();
                            }
                            // 释放资源，回收资源
                            CommonToolkit.ReleaseRecordset(ref re);
                        }
                    }
                } 
            }
            catch (Exception exception)
            {
                // Only the stack trace is written, under the Exception info type, and the method
                // returns normally.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取一个内存数据源。若不存在，则新建一个内存数据源并返回；若存在，则直接返回
        /// </summary>
        private Datasource GetOrCreateTempDatasource()
        {
            // Stays null, and is returned as null, if the search or the creation throws.
            Datasource tempDatasource = null;
            try
            {
                // The active datasource selection is captured here and written back after the
                // search or creation, so that selection is left as it was found.
                Datasource[] tempDatasources = Application.ActiveDatasources;
                Workspace workspace = Application.ActiveApplication.Workspace;
                string memoryTag = ":memory:";
                // The first workspace datasource whose connection server equals the memory tag is
                // reused, so repeated calls return the same datasource instead of creating
                // another.
                foreach (Datasource datasource in workspace.Datasources)
                {
                    if (datasource.ConnectionInfo.Server == memoryTag)
                    {
                        tempDatasource = datasource;
                        break;
                    }
                }
                if (tempDatasource == null)
                {
                    // When none exists, a UDB datasource with the memory tag as its server is
                    // created under the alias from resources.
                    DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                    info.EngineType = EngineType.UDB;
                    info.Server = memoryTag;
                    info.Alias = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_MemoryDatasource;
                    tempDatasource = workspace.Datasources.Create(info);
                    
                }
                Application.ActiveDatasources = tempDatasources;

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return tempDatasource;
        }

        /// <summary>
        /// 根据数据集的名称，动态获取场景中非三维图层的内存数据集
        /// </summary>
        /// <param name="datasource">数据集的数据源</param>
        /// <param name="datasetName">数据集名称</param>
        /// <param name="datasetType">数据集类型</param>
        private DatasetVector GetMemoryDatasetVector(Datasource datasource, string datasetName, DatasetType datasetType)
        {
            DatasetVector tempDataset = null;
            try
            {
                // Without a current scene form the result stays null.
                if (m_currentFormScene != null)
                {
                    foreach (Layer3D layer in m_currentFormScene.SceneControl.Scene.Layers)
                    {
                        if(layer is Layer3DDataset)
                        {
                            Layer3DDataset layer3DDataset = layer as Layer3DDataset;
                            // Matches by datasource reference, exact dataset type and a substring
                            // test on the name. For example, a datasetName of Line also matches a
                            // dataset named SightLine_1, and the first matching layer in scene
                            // order wins.
                            if (layer3DDataset.Dataset.Datasource == datasource && layer3DDataset.Dataset.Type == datasetType && layer3DDataset.Dataset.Name.Contains(datasetName))
                            {
                                tempDataset = layer3DDataset.Dataset as DatasetVector;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // Null when no layer matched or an exception was caught.
            return tempDataset;
        }

        /// <summary>
        /// 根据源空间坐标点 转换为此投影坐标系下的对应的空间坐标点
        /// </summary>
        /// <param name="srcGeoPoint3D">待转换的空间坐标点</param>
        /// <param name="prjCoordSys">投影坐标系</param>
        private Point3D TranslateGeoPoint3D(Point3D srcGeoPoint3D,PrjCoordSys prjCoordSys)
        {
            // On failure this default-constructed point is returned instead of the input.
            Point3D tempPoint3D = new Point3D();
            try
            {
                // Inverse converts the collection it is given, so a one-element list is built and
                // its first entry is read back afterwards.
                Point2Ds point2Ds = new Point2Ds();
                // 地平坐标
                point2Ds.Add(new Point2D(srcGeoPoint3D.X,srcGeoPoint3D.Y));
                // 将地平坐标点转换为地理坐标点
                CoordSysTranslator.Inverse(point2Ds, prjCoordSys);
                // Only X and Y go through the inverse of prjCoordSys and Z is copied unchanged.
                // For example, (x, y, 120) becomes (longitude, latitude, 120).
                tempPoint3D = new Point3D(point2Ds[0].X, point2Ds[0].Y, srcGeoPoint3D.Z);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return tempPoint3D;
        }

        /// <summary>
        /// 根据源空间坐标面 转换为此投影坐标系下的对应的空间坐标面
        /// </summary>
        /// <param name="srcGeoRegion3D">待转换的空间坐标面</param>
        /// <param name="prjCoordSys">投影坐标系</param>
        private GeoRegion3D TranslateGeoRegion3D(GeoRegion3D srcGeoRegion3D,PrjCoordSys prjCoordSys)
        {
            // Returned empty on early failure. Parts translated before an exception stay in it.
            GeoRegion3D tempGeoRegion3D = new GeoRegion3D();
            try
            {
                // The 2D inverse carries no Z, so the Z of every point is stored in one flat list
                // in part-then-point order and reattached by a running index.
                List<double> listZSrc = new List<double>();
                List<Point2Ds> point2Ds = new List<Point2Ds>();
                for (int i = 0; i < srcGeoRegion3D.PartCount; i++)
                {
                    Point2Ds tempPoint2Ds = new Point2Ds();
                    for (int j = 0; j < srcGeoRegion3D[i].Count; j++)
                    {
                        tempPoint2Ds.Add(new Point2D(srcGeoRegion3D[i][j].X, srcGeoRegion3D[i][j].Y));
                        listZSrc.Add(srcGeoRegion3D[i][j].Z);
                    }
                    point2Ds.Add(tempPoint2Ds);
                }
                // index runs across all parts. With parts of 4 and 3 points, part 0 takes Z
                // entries 0 to 3 and part 1 takes entries 4 to 6. This pairing depends on Inverse
                // keeping each part's point count and order.
                int index = 0;
                for (int i = 0; i < point2Ds.Count; i++)
                {
                    // Each part is converted in place before being rebuilt as a 3D part with its
                    // saved Z values.
                    CoordSysTranslator.Inverse(point2Ds[i], prjCoordSys);
                    Point3Ds point3Ds = new Point3Ds();
                    for (int j = 0; j < point2Ds[i].Count; j++)
                    {
                        point3Ds.Add(new Point3D(point2Ds[i][j].X, point2Ds[i][j].Y, listZSrc[index]));
                        index++;
                    }
                    tempGeoRegion3D.AddPart(point3Ds);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return tempGeoRegion3D;
        }

        /// <summary>
        /// 判断选中的节点是否是相邻的。此方法用于通过鼠标框选的多节点选择判断
        /// </summary>
        /// <param name="selectedNodes">选中的节点的集合</param>
        private bool IsSelectedConsecutive(List<TreeNode> selectedNodes)
        {
            // Also the result when an exception is caught.
            bool isConsecutive = false;
            try
            {
                List<int> nodeIndex = new List<int>();               
                for (int i = 0; i < selectedNodes.Count; i++)
                {
                    // Index is the node's position within its own parent, so nodes under different
                    // parents can share an index.
                    nodeIndex.Add(selectedNodes[i].Index);
                }
                // 排序
                nodeIndex.Sort();
                // A single selected node always counts as consecutive.
                if (nodeIndex.Count == 1)
                {
                    isConsecutive = true;
                }
                else
                {
                    // An empty list gives false. Otherwise the result starts true and any gap
                    // clears it. Example: indices 5, 3, 4 sort to 3, 4, 5 and pass, while 2, 4
                    // (gap 2) or 3, 3 (gap 0) fail.
                    isConsecutive = nodeIndex.Count > 1;
                    for (int i = 1; i < nodeIndex.Count; i++)
                    {
                        if (nodeIndex[i] - nodeIndex[i - 1] != 1)
                        {
                            isConsecutive = false;
                            break;
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isConsecutive;
        }

        /// <summary>
        /// 获取选择节点后的新的选择节点
        /// </summary>
        /// <param name="selectedNodes">选中的节点的集合</param>
        private TreeNode GetNewSelectedNode(List<TreeNode> selectedNodes)
        {
            TreeNode newSelectNode = null;
            // selectedNodes must be non-empty, because its last entry is read before the try
            // block. That last node is the reference for the distance search.
            TreeNode tempNode = selectedNodes[selectedNodes.Count - 1]; 
            // int.MaxValue marks that no unselected sibling was found, and the method then returns
            // null.
            int index = int.MaxValue;
            try
            {               
                // Searches the reference node's siblings, so the reference node must have a
                // parent.
                foreach (TreeNode item in tempNode.Parent.Nodes)
                {
                    if (!selectedNodes.Contains(item))
                    {
                        // Keeps the smallest index distance from the reference node to any sibling
                        // that is not in selectedNodes.
                        index = index > Math.Abs(item.Index - tempNode.Index) ? Math.Abs(item.Index - tempNode.Index) : index;
                    }
                }
                if (index != int.MaxValue)
                {
                    // 取下一个节点
                    int tempInt = tempNode.Index - index >= 0 ? tempNode.Index - index : tempNode.Index + index;
                    // The position below the reference at that distance is used unless it would be
                    // negative, then the one above. Example: reference 4 with 4 and 5 selected
                    // among 0 to 6 gives distance 1 and index 3. Reference 0 with 0 and 1 selected
                    // gives distance 2, and since 0 - 2 < 0, index 2.
                    newSelectNode = tempNode.Parent.Nodes[tempInt];
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return newSelectNode;
        }

        #endregion

        #region 拖拽节点移动

        /// <summary>
        /// 高亮被拖拽（DragOver）的节点
        /// </summary>
        /// <param name="clientPoint">DragOver 节点的位置</param>
        /// <param name="e">拖拽事件参数声明</param>
        private void HightLightTarNode(Point clientPoint, ref DragEventArgs e)
        {
            try
            {
                // The QueryContinueDrag handler is removed and added again on every call, so
                // repeated DragOver events keep a single subscription until
                // RegistMouseMoveEvent(false) is called.
                RegistMouseMoveEvent(false);
                // The dragged data is read as a List<TreeNode>, and the parent of its first node
                // is taken as the source instance.
                RegistMouseMoveEvent(true);
                // 拖拽的节点
                List<TreeNode> nodes = (List<TreeNode>)e.Data.GetData(typeof(List<TreeNode>));
                TreeNode tempNode = m_treeViewInstances.GetNodeAt(clientPoint);               
                // A sightline instance node accepts the drop unless its instance is the one that
                // owns the dragged targets.
                if (tempNode is AnalystInstanceTreeNode && (tempNode as AnalystInstanceTreeNode).AnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine && !(tempNode as AnalystInstanceTreeNode).AnalystInstance.Equals((nodes[0].Parent as AnalystInstanceTreeNode).AnalystInstance))
                {
                    e.Effect = DragDropEffects.Move;
                    // Light-blue highlight. CancelHighLightTarNode restores SystemColors.Window.
                    tempNode.BackColor = Color.FromArgb(173, 216, 230);
                    // m_dragOverNode records the highlighted instance node for
                    // CancelHighLightTarNode() to restore.
                    m_dragOverNode = tempNode;
                }
                else if (tempNode is TargetPointTreeNode)
                {
                    // Hovering over a target node stands for its parent instance. Targets of the
                    // source instance itself refuse the drop.
                    if (!(tempNode.Parent as AnalystInstanceTreeNode).Equals(nodes[0].Parent))
                    {
                        e.Effect = DragDropEffects.Move;
                        tempNode.Parent.BackColor = Color.FromArgb(173, 216, 230);
                        m_dragOverNode = tempNode.Parent;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    // Empty space or any other node type refuses the drop, and nothing is
                    // highlighted.
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 高亮被拖拽（DragOver）的节点
        /// </summary>
        /// <param name="clientPoint">DragOver 节点的位置</param>
        private void HightLightTarNode(Point clientPoint)
        {
            try
            {
                TreeNode tempNode = m_treeViewInstances.GetNodeAt(clientPoint);
                // Variant without drag data: the tree's selected node stands in for the dragged
                // node. An instance node qualifies unless it is the selected node itself, and a
                // target node qualifies through its parent unless that parent is the selected
                // node's parent.
                if (tempNode is AnalystInstanceTreeNode && (tempNode as AnalystInstanceTreeNode).AnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine && !tempNode.Equals(m_treeViewInstances.SelectedNode))
                {
                    tempNode.BackColor = Color.FromArgb(173, 216, 230);
                    m_dragOverNode = tempNode;
                }
                else if (tempNode is TargetPointTreeNode && !tempNode.Parent.Equals(m_treeViewInstances.SelectedNode.Parent))
                {
                    tempNode.Parent.BackColor = Color.FromArgb(173, 216, 230);
                    m_dragOverNode = tempNode.Parent;
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消高亮被拖拽（DragOver）的节点
        /// </summary>
        private void CancelHighLightTarNode()
        {
            try
            {
                // Only the last recorded node is restored. m_dragOverNode is not cleared here, so
                // a later call repaints the same node again.
                if (m_dragOverNode != null)
                {
                    m_dragOverNode.BackColor = SystemColors.Window;
                    // Refresh forces the tree to repaint so the restored colour shows at once.
                    m_treeViewInstances.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消高亮被拖拽（DragOver）的节点
        /// </summary>
        /// <param name="clientPoint">DragOver 节点的位置</param>
        private void CancelHighLightTarNode(Point clientPoint)
        {
            try
            {
                // Restores whatever instance node lies under the point, or the parent of a target
                // node there, independently of m_dragOverNode.
                TreeViewHitTestInfo treeViewHitTestInfo = m_treeViewInstances.HitTest(clientPoint);
                if (treeViewHitTestInfo.Node is AnalystInstanceTreeNode && (treeViewHitTestInfo.Node as AnalystInstanceTreeNode).AnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                {
                    treeViewHitTestInfo.Node.BackColor = SystemColors.Window;
                    m_treeViewInstances.Refresh();
                }
                else if (treeViewHitTestInfo.Node is TargetPointTreeNode)
                {
                    treeViewHitTestInfo.Node.Parent.BackColor = SystemColors.Window;
                    m_treeViewInstances.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 订阅或取消订阅实例树的 QueryContinueDrag 事件
        /// </summary>
        private void RegistMouseMoveEvent(bool isRegist)
        {
            try
            {
                if (isRegist)
                {
                    // Each true call adds one more subscription, which is why HightLightTarNode
                    // removes before adding.
                    m_treeViewInstances.QueryContinueDrag += new QueryContinueDragEventHandler(m_treeViewInstances_QueryContinueDrag);
                }
                else
                {
                    // A new delegate for the same method and instance compares equal to the stored
                    // one, so this removes it, and removing when none is attached does nothing.
                    m_treeViewInstances.QueryContinueDrag -= new QueryContinueDragEventHandler(m_treeViewInstances_QueryContinueDrag);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
