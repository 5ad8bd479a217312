/*
 * Keeps a vector dataset and its scene layer in step with the flatten regions of one OSGB layer,
 * so regions can be named, added, edited, renamed, shown, hidden, highlighted and removed on both
 * sides. The constructor copies the flatten regions already on the OSGB layer into the dataset as
 * records with a FlattenTag and a Visible field. From then on, the tag string is the key that
 * links a record to a region index on the OSGB layer, which is looked up through
 * IndexOfFlattenRegion. Most methods query the dataset by tag, edit the record, refresh the
 * dataset's layer found by GetMemoryDatasetLayer, and then mirror the change on the OSGB layer.
 * Each method catches its own errors and writes them to the application output, so callers get
 * defaults such as -1, false or the last name tried instead of an exception.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class OSGBInstance
    {
        /// <summary>
        /// Style given to stored regions: absolute altitude, an opaque yellow outline of width 1,
        /// and a fill with alpha 0, so only the outline is drawn.
        /// </summary>
        private GeoStyle3D m_styleVisible;
        /// <summary>
        /// Ground-clamped style whose line and fill both have alpha 0.
        /// </summary>
        private GeoStyle3D m_styleUnVisible;
        /// <summary>
        /// Scene form that was active when the instance was built; Dispose removes the memory layer
        /// from this form, while the other methods look up whichever form is active at call time.
        /// </summary>
        private IFormScene m_formScene;
        private DatasetVector m_memoryDataset;
        private Layer3DOSGBFile m_OSGBLayer;
        private Layer3DDataset m_memoryLayer;

        /// <summary>
        /// 保存切平面信息的记录集
        /// </summary>
        public DatasetVector MemoryDataset
        {
            get
            {
                return m_memoryDataset;
            }
            set
            {
                m_memoryDataset = value;
            }
        }

        /// <summary>
        /// 此切面实例对应的的OSGB图层
        /// </summary>
        public Layer3DOSGBFile OSGBLayer
        {
            get
            {
                return m_OSGBLayer;
            }
            set
            {
                m_OSGBLayer = value;
            }
        }

        /// <summary>
        /// 保存切平面信息的内存图层
        /// </summary>
        public Layer3DDataset MemoryLayer
        {
            get
            {
                return m_memoryLayer;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OSGBInstance(Layer3DOSGBFile layer, DatasetVector datasetVector)
        {
            try
            {
                // The dataset must already have the FlattenTag and Visible fields, because every
                // record written here sets both; the batch collects all additions into the single
                // update after the loop.
                Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                recordset.Batch.Begin();
                recordset.MoveFirst();
                // Each region currently on the OSGB layer is copied with its tag and marked
                // visible; with a region count of zero the dataset gets no records.
                for (int i = 0; i < layer.FlattenRegionCount; i++)
                {
                    GeoRegion3D regionTmp = layer.GetFlattenRegion(i) as GeoRegion3D;
                    Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                    fieldValues.Add("FlattenTag", layer.GetFlattenRegionTag(i));
                    fieldValues.Add("Visible", true);
                    recordset.AddNew(regionTmp, fieldValues);
                }
                recordset.Batch.Update();
                CommonToolkit.ReleaseRecordset(ref recordset);

                // The fields are assigned only after the copy succeeds; if anything above throws
                // they stay null, and the null checks in most later methods then skip their work.
                m_memoryDataset = datasetVector;    //保存切平面数据的数据集
                m_OSGBLayer = layer;    //切平面对应的osgb图层
                // This must come after m_memoryDataset is assigned, because the lookup matches
                // scene layers against that field.
                m_memoryLayer = GetMemoryDatasetLayer();//切平面数据集对应图层
                m_formScene = Application.ActiveForm as IFormScene;

                m_styleVisible = new GeoStyle3D();      //可见切平面风格
                m_styleVisible.AltitudeMode = Data.AltitudeMode.Absolute;
                m_styleVisible.MarkerColor = Color.FromArgb(255, 0, 255);
                m_styleVisible.LineColor = Color.FromArgb(255, 255, 255, 0);
                m_styleVisible.LineWidth = 1;
                m_styleVisible.FillForeColor = Color.FromArgb(0, 255, 255, 255);
                m_styleUnVisible = new GeoStyle3D();     //不可见切平面风格
                m_styleUnVisible.AltitudeMode = Data.AltitudeMode.ClampToGround;
                m_styleUnVisible.MarkerColor = Color.FromArgb(255, 0, 255);
                m_styleUnVisible.LineColor = Color.FromArgb(0, 255, 255, 0);
                m_styleUnVisible.LineWidth = 1;
                m_styleUnVisible.FillForeColor = Color.FromArgb(0, 255, 255, 255);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and the constructor still completes, possibly
                // with unset fields.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 为切平面名称设置一个数据集不存在的新名称
        /// </summary>
        /// <param name="flattenName">新的切平面的名称</param>
        public string GetAvaliableName(string flattenName)
        {
            // Trace for "Plane" when "Plane" and "Plane_1" already exist: the first pass queries
            // "Plane" unchanged and number becomes 1, the next pass queries "Plane_1", and
            // "Plane_2" is returned once its query finds no record.
            string flattenNameTmp = flattenName;

            try
            {
                // A null or empty name falls back to the resource default with "_1" already
                // appended; the first pass tests that name, and the second pass rebuilds the same
                // "_1" name before trying "_2".
                if (string.IsNullOrEmpty(flattenName))
                {
                    flattenName = SuperMap.Desktop.Properties.RealspaceViewResources.String_FlatRegion;
                    flattenNameTmp = flattenName + "_1";
                }

                if (!flattenName.Equals(string.Empty) && !m_memoryDataset.IsDisposed)
                {
                    Recordset recordset = null;
                    int number = 0;
                    do
                    {
                        // The first pass keeps the name as given, so a plain name that is unused
                        // comes back without a suffix.
                        if (number != 0)
                        {
                            flattenNameTmp = flattenName + "_" + number;
                        }

                        QueryParameter queryPara = new QueryParameter();
                        queryPara.HasGeometry = false;
                        queryPara.CursorType = CursorType.Static;
                        // Quotes in the name are doubled so they stay part of the quoted literal
                        // in the filter.
                        queryPara.AttributeFilter = "FlattenTag='" + EscapeFilterValue(flattenNameTmp) + "'";
                        recordset = m_memoryDataset.Query(queryPara);
                        number++;
                    }
                    while (recordset != null && recordset.RecordCount > 0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // On an exception, the last candidate built so far is returned.
            return flattenNameTmp;
        }

        /// <summary>
        /// 判定FlattenTag值的名称是否可用
        /// </summary>
        /// <param name="name">要判定是否可用的名称</param>
        public bool IsAvaliableName(string name)
        {
            // The default is false, so a null or disposed dataset, or a query that throws, reports
            // the name as taken.
            bool isAvalibale = false;

            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    QueryParameter queryPara = new QueryParameter();
                    queryPara.HasGeometry = false;
                    queryPara.CursorType = CursorType.Static;
                    queryPara.AttributeFilter = "FlattenTag='" + EscapeFilterValue(name) + "'";
                    Recordset recordset = m_memoryDataset.Query(queryPara);
                    // A name counts as free when the query returns no recordset or one with zero
                    // rows.
                    isAvalibale = recordset == null || recordset.RecordCount == 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isAvalibale;
        }

        /// <summary>
        /// 增加切平面,如果添加成功返回添加数据集和OSGB文件的index,失败则返回-1
        /// </summary>
        public int AddFlattenRegion(Geometry geometry, string tag, bool isVisible)
        {
            // Stays -1 when the region is added hidden, because only visible regions are put on
            // the OSGB layer and the index comes from there.
            int index = -1;

            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    Recordset recordSet = m_memoryDataset.GetRecordset(true, CursorType.Dynamic);    //获取数据集记录集

                    if (recordSet != null)
                    {
                        int smID = -1;

                        recordSet.MoveFirst();
                        Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                        fieldValues.Add("FlattenTag", tag);
                        fieldValues.Add("Visible", isVisible);
                        (geometry as GeoRegion3D).Style3D = m_styleVisible;
                        // The geometry was given the visible style just above whatever isVisible
                        // says, so a hidden region is stored with that style too; the cast is used
                        // directly, so the geometry must be a GeoRegion3D.
                        bool isAddNewSuccess = recordSet.AddNew(geometry, fieldValues);
                        recordSet.Update();

                        if (isAddNewSuccess)
                        {
                            // The new record's ID is read from the last row after the update; it
                            // stays -1 if AddNew failed.
                            recordSet.MoveLast();
                            smID = recordSet.GetID();
                        }

                        CommonToolkit.ReleaseRecordset(ref recordSet);

                        if (isVisible)
                        {
                            // The same geometry and tag are passed to the OSGB layer, so the tag
                            // links the record and the region.
                            index = m_OSGBLayer.AddFlattenRegion(geometry, tag);
                            IFormScene formSence = Application.ActiveForm as IFormScene;
                            Layer3DDataset ltmp = null;

                            //寻找数据集对应内存图层
                            if (smID > 0)
                            {
                                foreach (Layer3D l in formSence.SceneControl.Scene.Layers)
                                {
                                    if (l is Layer3DDataset && (l as Layer3DDataset).Dataset.Type == DatasetType.CAD && (l as Layer3DDataset).Dataset == m_memoryDataset)
                                    {
                                        ltmp = l as Layer3DDataset;

                                        if (ltmp.IsEditable)
                                        {
                                            break;
                                        }

                                        ltmp.IsEditable = true;
                                        break;
                                    }
                                }

                                if (ltmp != null)
                                {
                                    ltmp.Selection.Clear();
                                    ltmp.Selection.Add(smID);
                                    ltmp.Selection.UpdateData();
                                }
                            }
                        }

                        CommonToolkit.ReleaseRecordset(ref recordSet);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        }

        /// <summary>
        /// 设置切平面
        /// </summary>
        public void SetFlattenRegion(int smID)
        {
            try
            {
                // Re-applies the stored geometry of the record with this SMID to the OSGB layer by
                // removing the region that has its tag and adding it again with the current shape.
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    QueryParameter queryPara = new QueryParameter();
                    queryPara.HasGeometry = true;
                    queryPara.AttributeFilter = "SMID = " + smID;
                    queryPara.CursorType = CursorType.Dynamic;
                    Recordset recSet = m_memoryDataset.Query(queryPara);

                    if (recSet != null && recSet.RecordCount > 0)
                    {
                        recSet.MoveFirst();
                        GeoRegion3D region = recSet.GetGeometry() as GeoRegion3D;
                        string flattenTag = recSet.GetFieldValue("FlattenTag").ToString();

                        int index = m_OSGBLayer.IndexOfFlattenRegion(flattenTag);

                        // Hidden records have no region on the OSGB layer, so they are left alone;
                        // if no record matches the SMID, nothing changes.
                        if (recSet.GetBoolean("Visible"))
                        {
                            m_OSGBLayer.RemoveFlattenRegion(index);
                            m_OSGBLayer.AddFlattenRegion(region, flattenTag);
                        }
                        CommonToolkit.ReleaseRecordset(ref recSet);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据tag移除对应的切平面面
        /// </summary>
        public bool RemoveFlattenRegion(string tag)
        {
            // True only when a region is removed from the OSGB layer, so deleting the record of a
            // hidden region still returns false.
            bool isSuccess = false;

            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    bool isVisible = false;
                    QueryParameter query = new QueryParameter();
                    query.HasGeometry = true;
                    query.AttributeFilter = "FlattenTag = '" + EscapeFilterValue(tag) + "'";
                    query.CursorType = CursorType.Dynamic;
                    Recordset recSet = m_memoryDataset.Query(query);   //查询

                    if (recSet != null && recSet.RecordCount > 0)
                    {
                        recSet.MoveFirst();
                        // Visibility is read before the delete because it decides whether the OSGB
                        // layer also holds a region for this tag.
                        isVisible = recSet.GetBoolean("Visible");    //切面是否在场景中
                        recSet.Batch.Begin();
                        // Only the record under the cursor, which is the first match for the tag,
                        // is deleted.
                        recSet.Delete();
                        recSet.Batch.Update();
                        Layer3D l = GetMemoryDatasetLayer();

                        if (l != null)
                        {
                            l.UpdateData();
                        }

                        CommonToolkit.ReleaseRecordset(ref recSet);
                    }

                    if (isVisible)
                    {
                        int i = m_OSGBLayer.IndexOfFlattenRegion(tag);
                        isSuccess = m_OSGBLayer.RemoveFlattenRegion(i);
                    }

                    // The scene is refreshed even when nothing matched; if the active form is not
                    // a scene, formScene is null and the resulting exception is only logged.
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSuccess;
        }

        /// <summary>
        /// 根据名称改变场景中切平面的tag
        /// </summary>
        /// <param name="preTag">切平面修改前的名称</param>
        /// <param name="newTag">切平面修改后的名称</param>
        public bool SetFlattenRegionTag(string preTag, string newTag)
        {
            // The result reflects only the field write in the dataset; the OSGB rename below runs
            // separately and does not change it.
            bool isSuccess = false;

            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    QueryParameter queryPara = new QueryParameter();
                    queryPara.HasGeometry = true;
                    queryPara.AttributeFilter = "FlattenTag = '" + EscapeFilterValue(preTag) + "'";
                    queryPara.CursorType = CursorType.Dynamic;
                    Recordset recordset = m_memoryDataset.Query(queryPara);

                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.Edit();
                        bool isVisible = recordset.GetBoolean("Visible");
                        isSuccess = recordset.SetFieldValue("FlattenTag", newTag);
                        recordset.Update();
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }

                // This runs even if no record matched, so any OSGB region carrying preTag is
                // renamed; hidden regions are absent there and give -1, which skips the rename.
                int index = m_OSGBLayer.IndexOfFlattenRegion(preTag);

                if (index != -1)
                {
                    m_OSGBLayer.SetFlattenRegionTag(index, newTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSuccess;
        }

        /// <summary>
        /// 设置切平面的可视性
        /// </summary>
        /// <param name="tags">tags需修改切平面的名称</param>
        /// <param name="visible">visible切平面可视性</param>
        public void SetObjectsVisible(List<string> tags, bool visible)
        {
            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    List<int> indexes = new List<int>();
                    string filter = "FlattenTag in ( ";
                    int k;
                    int i;

                    // Example: tags "a" and "b" produce FlattenTag in ( 'a','b'), because the
                    // trailing comma is cut off before the closing parenthesis. The same pass
                    // collects each tag's OSGB index, and a tag with no region there adds -1.
                    for (k = 0; k < tags.Count; k++)
                    {
                        i = m_OSGBLayer.IndexOfFlattenRegion(tags[k]);
                        indexes.Add(i);
                        filter = filter + "'" + EscapeFilterValue(tags[k]) + "'" + ",";
                    }

                    filter = filter.Substring(0, filter.Length - 1) + ")";

                    QueryParameter queryPara = new QueryParameter();
                    queryPara.HasGeometry = true;
                    queryPara.CursorType = CursorType.Dynamic;
                    queryPara.AttributeFilter = filter;
                    Recordset recordSet = m_memoryDataset.Query(queryPara);

                    if (recordSet != null && recordSet.RecordCount > 0)
                    {
                        recordSet.MoveFirst();

                        while (!recordSet.IsEOF)
                        {
                            recordSet.Edit();
                            GeoRegion3D g = recordSet.GetGeometry() as GeoRegion3D;

                            // Showing gives the geometry the visible style; hiding changes only
                            // the Visible field and leaves the geometry's style as it was.
                            if (visible)
                            {
                                g.Style3D = m_styleVisible;
                                recordSet.SetFieldValue("Visible", true);
                            }
                            else if (!visible)
                            {
                                recordSet.SetFieldValue("Visible", false);
                            }

                            // The geometry is written back so the style change reaches the stored
                            // record.
                            recordSet.SetGeometry(g);
                            recordSet.Update();
                            recordSet.MoveNext();
                        }

                        CommonToolkit.ReleaseRecordset(ref recordSet);
                    }

                    Layer3D layer = GetMemoryDatasetLayer();

                    if (layer != null)
                    {
                        layer.UpdateData();
                    }

                    // The collected indexes go to the OSGB layer's own visibility switch, so the
                    // regions stay on that layer instead of being added or removed as in
                    // SetObjectVisible.
                    if (indexes.Count > 0)
                    {
                        m_OSGBLayer.SetObjectsVisible(indexes, visible);
                        m_OSGBLayer.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置切平面的可视性
        /// </summary>
        /// <param name="tag">tag需修改切平面的名称</param>
        /// <param name="visible">visible切平面可视性</param>
        public void SetObjectVisible(string tag, bool visible)
        {
            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    // Filled from the matching record and used for the OSGB add below; it remains
                    // null when no record has the tag.
                    GeoRegion3D region = null;

                    QueryParameter queryPara = new QueryParameter();
                    queryPara.HasGeometry = true;
                    queryPara.CursorType = CursorType.Dynamic;
                    queryPara.AttributeFilter = "FlattenTag = '" + EscapeFilterValue(tag) + "'";
                    Recordset recordSet = m_memoryDataset.Query(queryPara);

                    if (recordSet != null && recordSet.RecordCount > 0)
                    {
                        recordSet.MoveFirst();
                        recordSet.Edit();
                        region = recordSet.GetGeometry() as GeoRegion3D;

                        if (visible)
                        {
                            region.Style3D = m_styleVisible;
                            recordSet.SetFieldValue("Visible", true);
                        }
                        else if (!visible)
                        {
                            recordSet.SetFieldValue("Visible", false);
                        }

                        recordSet.SetGeometry(region);
                        recordSet.Update();
                        CommonToolkit.ReleaseRecordset(ref recordSet);
                    }

                    int index;

                    // Showing adds the record's geometry to the OSGB layer as a new region under
                    // the tag, and hiding removes it; after hiding, index lookups for that tag
                    // return -1.
                    if (visible)
                    {
                        m_OSGBLayer.AddFlattenRegion(region, tag);
                    }
                    else
                    {
                        index = m_OSGBLayer.IndexOfFlattenRegion(tag);

                        if (index > -1)
                        {
                            m_OSGBLayer.RemoveFlattenRegion(index);
                        }
                    }

                    Layer3DDataset memlayer = GetMemoryDatasetLayer();

                    if (memlayer != null)
                    {
                        memlayer.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高亮选中的切平面
        /// </summary>
        public void HighLight(List<string> tags)
        {
            try
            {
                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    Layer3DDataset layer = GetMemoryDatasetLayer();

                    if (layer != null)
                    {
                        layer.Selection.Clear();
                        QueryParameter queryPara = new QueryParameter();
                        // Example: tags "a" and "b" give FlattenTag = 'a' or FlattenTag = 'b'. The
                        // list must hold at least one tag, because its last element is read
                        // directly; an empty list throws, and the exception is only logged.
                        string filter = "FlattenTag = ";
                        int i;

                        for (i = 0; i < tags.Count - 1; i++)
                        {
                            filter = filter + "'" + EscapeFilterValue(tags[i]) + "'" + " or FlattenTag = ";
                        }

                        filter = filter + "'" + EscapeFilterValue(tags[tags.Count - 1]) + "'";
                        queryPara.AttributeFilter = filter;
                        queryPara.HasGeometry = true;
                        queryPara.CursorType = CursorType.Dynamic;
                        Recordset recSet = m_memoryDataset.Query(queryPara);

                        if (recSet != null && recSet.RecordCount > 0)
                        {
                            List<int> smIDs = new List<int>();
                            recSet.MoveFirst();

                            while (!recSet.IsEOF)
                            {
                                smIDs.Add(recSet.GetID());
                                recSet.MoveNext();
                            }

                            // The matching SMIDs replace the selection; with no matches the
                            // selection stays cleared from above.
                            layer.Selection.Clear();
                            layer.Selection.AddRange(smIDs.ToArray());
                        }

                        layer.Selection.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消高亮
        /// </summary>
        public void CancelHithLight(List<string> tags)
        {
            try
            {
                // The tags argument is not read; the whole selection of the dataset's layer is
                // cleared.
                Layer3DDataset layer = GetMemoryDatasetLayer();
                layer.Selection.Clear();
                layer.UpdateData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 定位到包含切面的可见位置
        /// </summary>
        public void LocationTo(string tag)
        {
            try
            {
                // The bounds come from the OSGB layer, so only a region shown there can be
                // located; for a hidden region the index is -1 and nothing happens.
                int index = m_OSGBLayer.IndexOfFlattenRegion(tag);

                if (index != -1)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    formScene.SceneControl.Scene.EnsureVisible(m_OSGBLayer.GetFlattenRegion(index).Bounds, 0);
                    formScene.SceneControl.Scene.Refresh() ;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The memory layer is removed by name from the form recorded at construction, and
                // only if that form's scene still holds the same layer object.
                if (m_formScene != null && !m_formScene.SceneControl.IsDisposed)
                {
                    foreach (Layer3D layer in m_formScene.SceneControl.Scene.Layers)
                    {
                        if (layer.Equals(m_memoryLayer))
                        {
                            m_formScene.SceneControl.Scene.Layers.Remove(m_memoryLayer.Name);
                            break;
                        }
                    }
                }

                if (m_memoryDataset != null && !m_memoryDataset.IsDisposed)
                {
                    int indexDataset = m_memoryDataset.Datasource.Datasets.IndexOf(m_memoryDataset.Name);

                    if (indexDataset != -1)
                    {
                        // The datasource is kept before the delete and the field is cleared after
                        // it, so the methods above see a null dataset and skip their work.
                        Datasource ds = m_memoryDataset.Datasource;
                        m_memoryDataset.Datasource.Datasets.Delete(indexDataset);
                        m_memoryDataset = null;

                        // A datasource left with no datasets is closed through the workspace by
                        // its alias.
                        if (ds.Datasets == null || ds.Datasets.Count == 0)
                        {
                            Application.ActiveApplication.Workspace.Datasources.Close(ds.Alias);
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
        /// Finds the scene layer that shows m_memoryDataset by scanning the active scene form's
        /// layers for a CAD dataset layer bound to that same dataset object. It returns null if
        /// none matches, if the active form is not a scene, or on any error.
        /// </summary>
        private Layer3DDataset GetMemoryDatasetLayer()
        {
            Layer3DDataset l = null;

            try
            {
                IFormScene formSence = Application.ActiveForm as IFormScene;

                foreach (Layer3D layer in formSence.SceneControl.Scene.Layers)
                {
                    if (layer is Layer3DDataset && (layer as Layer3DDataset).Dataset.Type == DatasetType.CAD && (layer as Layer3DDataset).Dataset == m_memoryDataset)
                    {
                        l = layer as Layer3DDataset;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return l;
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Null is passed through unchanged; otherwise each single quote is doubled, so a'b
            // becomes a''b inside a quoted filter literal.
            if (value == null)
            {
                return null;
            }

            return value.Replace("'", "''");
        }
    }
}
