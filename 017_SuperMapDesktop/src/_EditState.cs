/*
 * Computes which map editing operations are available from what is selected in one map window.
 * CheckEnable clears and rebuilds a cached picture of the selection: total and editable selection
 * counts, the dataset types seen, and the geometry types and coarse geometry kinds seen.
 * ProcessGeometryTypeList fills those per-geometry lists and the shared 2D/3D flags. The
 * Is...Enable members then read that cache, so they reflect the map only as of the last
 * CheckEnable call. Fillet, chamfer and decompose also open the active editable layer's selection
 * directly. EditAction stores the current edit action and raises EditStateActionChanged when it
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑状态模型
    /// </summary>
    internal class _EditState
    {
        #region 构造器

        /// <summary>
        /// Keeps the owning map window, whose MapControl every later query goes through, and
        /// creates empty lists so members read before the first CheckEnable see zero counts and
        /// empty lists instead of null.
        /// </summary>
        public _EditState(FormMap formMap)
        {
            m_formMap = formMap;

            m_selectedDatasetTypes = new List<DatasetType>();
            m_editableDatasetTypes = new List<DatasetType>();
            m_selectedGeometryTypes = new List<GeometryType>();
            m_selectedGeometryKinds = new List<GeometryKind>();
            m_editableSelectedGeometryKinds = new List<GeometryKind>();
            m_editableSelectedGeometryTypes = new List<GeometryType>();

            m_selectedGeometryCount = 0;
            m_editableSelectedGeometryCount = 0;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 编辑动作改变事件
        /// </summary>
        public event EventHandler<EditStateActionEventArgs> EditStateActionChanged;

        /// <summary>
        /// 当前编辑动作
        /// </summary>
        public EditStateAction EditAction
        {
            get { return m_editAction; }
            set
            {
                // Assigning the same action again does nothing, so the event fires only on a real
                // change.
                if (m_editAction != value)
                {
                    // The event arguments are built before the field is overwritten so they carry
                    // both the old and the new action.
                    EditStateActionEventArgs eventArgs = new EditStateActionEventArgs(m_editAction, value);

                    m_editAction = value;

                    if (this.EditStateActionChanged != null)
                    {
                        this.EditStateActionChanged(this, eventArgs);
                    }
                }
            }
        }

        /// <summary>
        /// 追踪层的显示样式
        /// </summary>
        internal GeoStyle TrackingStyle
        {
            get
            {
                // Created on first read and then reused, so every caller gets the same instance
                // and any change one caller makes is seen by the others.
                if (m_trackingStyle == null)
                {
                    this.m_trackingStyle = new GeoStyle();
                    this.m_trackingStyle.LineSymbolID = 2;
                    this.m_trackingStyle.FillOpaqueRate = 0;
                }
                return m_trackingStyle;
            }
        }

        /// <summary>
        /// 当前活动地图中选中的对象数量
        /// </summary>
        internal int SelectedGeometryCount
        {
            get { return m_selectedGeometryCount; }
        }

        /// <summary>
        /// 当前地图选中对象的数据集类型列表
        /// </summary>
        internal List<DatasetType> SelectedDatasetTypes
        {
            get { return m_selectedDatasetTypes; }
        }

        /// <summary>
        /// 当前地图可编辑的数据集类型列表
        /// </summary>
        internal List<DatasetType> EidtableDatasetTypes
        {
            get { return m_editableDatasetTypes; }
        }

        /// <summary>
        /// 当前活动地图选中对象的几何类型列表
        /// </summary>
        internal List<GeometryType> SelectedGeometryTypes
        {
            get { return m_selectedGeometryTypes; }
        }

        /// <summary>
        /// 是否可以补面
        /// </summary>
        internal bool IsEraseEnable
        {
            get
            {
                // Only geometries in editable layers' selections count here; with none of those
                // selected the answer is false whatever the kind list holds.
                if (this.m_editableSelectedGeometryCount > 0)
                {
                    // Tests the kinds collected from editable layers' selections against Line,
                    // Region and Compound.
                    return ListWrap.IsListContainAny(m_editableSelectedGeometryKinds, GeometryKind.Line, GeometryKind.Region, GeometryKind.Compound);
                }

                return false;
            }
        }

        /// <summary>
        /// 光滑是否可用
        /// </summary>
        internal bool IsSmoothEnable
        {
            get { return ListWrap.IsListContainAny(m_editableSelectedGeometryTypes, GeometryType.GeoLine, GeometryType.GeoRegion); }
        }

        /// <summary>
        /// 合并是否可用
        /// </summary>
        internal bool IsUnionEnable
        {
            get
            {
                bool isUnionEnable = false;

                // Needs at least two selected geometries from any layers, and the 2D and 3D flags
                // must differ, so exactly one of them is set; a selection mixing 2D and 3D
                // geometries fails here.
                if (this.m_selectedGeometryCount > 1
                    && this.m_has2DGeometrySelected != this.m_has3DGeometrySelected)
                {
                    // The kinds tested here come from every selected geometry, editable or not,
                    // not only from editable layers.
                    if (ListWrap.IsListOnlyContain(this.m_selectedGeometryKinds, GeometryKind.Region, GeometryKind.Line))
                    {
                        DatasetType checkDatasetType = DatasetType.CAD;

                        // Only the first selected geometry type picks the dataset type to look
                        // for: 1210, 1209 or GeoRegion3D choose Region3D, and any other type
                        // chooses Region.
                        if ((int)this.SelectedGeometryTypes[0] == 1210
                            || (int)this.SelectedGeometryTypes[0] == 1209
                            || this.SelectedGeometryTypes[0] == GeometryType.GeoRegion3D)
                        {
                            checkDatasetType = DatasetType.Region3D;
                        }
                        else
                        {
                            checkDatasetType = DatasetType.Region;
                        }

                        if (this.m_editableDatasetTypes.Count > 0)
                        {
                            // For example, if the first type is GeoLine, Region is chosen, so an
                            // editable Region or CAD layer allows union but an editable Line layer
                            // alone does not.
                            if (ListWrap.IsListContainAny(this.m_editableDatasetTypes, DatasetType.CAD, checkDatasetType))
                            {
                                isUnionEnable = true;
                            }
                        }
                    }
                }

                return isUnionEnable;
            }
        }

        /// <summary>
        /// 按区域分割是否可用
        /// </summary>
        internal bool IsSplitByRegionEnable
        {
            get
            {
                if (this.m_editableSelectedGeometryCount > 0)
                {
                    // Decided by the editable layers' dataset types, not by the kinds of the
                    // selected geometries, once anything editable is selected.
                    return ListWrap.IsListContainAny(m_editableDatasetTypes, DatasetType.Region, DatasetType.Line, DatasetType.CAD);
                }

                return false;
            }
        }

        /// <summary>
        /// 按线分割是否可用
        /// </summary>
        internal bool IsSplitByLineEnable
        {
            get
            {
                if (this.m_editableSelectedGeometryCount > 0)
                {
                    return ListWrap.IsListContainAny(m_editableDatasetTypes, DatasetType.Region, DatasetType.Line, DatasetType.CAD);
                }
                return false;
            }
        }

        /// <summary>
        /// 旋转是否可用
        /// </summary>
        internal bool IsRotateEnable
        {
            get
            {
                if (this.m_editableSelectedGeometryCount > 0)
                {
                    // Tests the kinds collected from editable layers' selections against Compound,
                    // Text, Point, Region and Line.
                    return ListWrap.IsListOnlyContain(this.m_editableSelectedGeometryKinds, GeometryKind.Compound, GeometryKind.Text, GeometryKind.Point, GeometryKind.Region, GeometryKind.Line);
                }
                return false;
            }
        }

        /// <summary>
        /// 整饰是否可用
        /// </summary>
        internal bool IsReshapeEnable
        {
            get
            {
                // Requires exactly one editable selected geometry, and its kind is then tested
                // against Compound alone.
                if (this.m_editableSelectedGeometryCount == 1)
                {
                    return ListWrap.IsListOnlyContain(this.m_editableSelectedGeometryKinds, GeometryKind.Compound);
                }
                return false;
            }
        }

        /// <summary>
        /// 重采样是否可用
        /// </summary>
        internal bool IsResampleEnable
        {
            get { return ListWrap.IsListOnlyContain(m_editableSelectedGeometryTypes, GeometryType.GeoLine, GeometryType.GeoRegion); }
        }

        /// <summary>
        /// 偏移是否可用
        /// </summary>
        internal bool IsOffsetEnable
        {
            // No selection count is checked here, only the types of the editable layers.
            get { return ListWrap.IsListContainAny(this.m_editableDatasetTypes, DatasetType.Line, DatasetType.Region, DatasetType.CAD); }
        }

        /// <summary>
        /// 镜像是否可用
        /// </summary>
        internal bool IsMirrorEnable
        {
            get
            {
                if (this.m_editableSelectedGeometryCount > 0)
                {
                    return !ListWrap.IsListContainAny(this.m_editableSelectedGeometryKinds, GeometryKind.Text, GeometryKind.Other);
                }
                return false;
            }
        }

        /// <summary>
        /// 局部更新
        /// </summary>
        internal bool IsPartialUpdateEnable
        {
            // Same dataset types as IsOffsetEnable, and likewise independent of the selection
            // count.
            get { return ListWrap.IsListContainAny(this.m_editableDatasetTypes, DatasetType.CAD, DatasetType.Region, DatasetType.Line); }
        }

        /// <summary>
        /// 移动对象是否可用
        /// </summary>
        internal bool IsMoveObjEnable
        {
            get { return this.m_editableSelectedGeometryCount > 0; }
        }

        /// <summary>
        /// 抽稀是否可用
        /// </summary>
        internal bool IsPointsAvgErrorEnable
        {
            get { return ListWrap.IsListContainAny(this.m_editableDatasetTypes, DatasetType.Line, DatasetType.CAD); }
        }

        /// <summary>
        /// 线串反向是否可用
        /// </summary>
        internal bool IsLineReverseEnable
        {
            get { return ListWrap.IsListContainAny(this.m_editableSelectedGeometryTypes, GeometryType.GeoLine, GeometryType.GeoLineM); }
        }

        /// <summary>
        /// 圆角是否可用
        /// </summary>
        internal bool IsFilletEnable
        {
            get
            {
                bool isFilletEnable = false;

                Recordset recordset = null;
                try
                {
                    // Fillet needs exactly two editable selected geometries, and the active
                    // editable layer itself must be editable, hold both in its selection, and be a
                    // Line, CAD or LineM dataset.
                    if (this.m_editableSelectedGeometryCount == 2)
                    {
                        Layer layer = this.m_formMap.MapControl.ActiveEditableLayer;

                        if (layer.IsEditable && layer.Selection.Count == 2)
                        {
                            if (layer.Dataset.Type == DatasetType.Line
                                || layer.Dataset.Type == DatasetType.CAD
                                || layer.Dataset.Type == DatasetType.LineM)
                            {
                                // The first two records are read in order; each must be a GeoLine
                                // of one part with exactly two points. A record that is not a
                                // GeoLine becomes null through the as cast and leaves the result
                                // false.
                                recordset = layer.Selection.ToRecordset();

                                GeoLine geometry = recordset.GetGeometry() as GeoLine;

                                recordset.MoveNext();

                                GeoLine geometry2 = recordset.GetGeometry() as GeoLine;

                                if (geometry != null && geometry2 != null
                                    && geometry.PartCount == 1 && geometry[0].Count == 2
                                    && geometry2.PartCount == 1 && geometry2[0].Count == 2)
                                {
                                    isFilletEnable = true;
                                }

                                // Both geometries are disposed once the test is done, whether it
                                // passed or not; the recordset is disposed in finally.
                                if (geometry != null)
                                {
                                    geometry.Dispose();
                                    geometry = null;
                                }

                                if (geometry2 != null)
                                {
                                    geometry2.Dispose();
                                    geometry2 = null;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Any exception, for example from a null active editable layer, lands in the
                    // empty catch and the result stays false; the recordset is still disposed
                    // here.
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }

                return isFilletEnable;
            }
        }

        /// <summary>
        /// 分解对象是否可用
        /// </summary>
        internal bool IsDecomposeEnable
        {
            get
            {
                bool isDecomposeEnable = false;

                Recordset recordset = null;
                try
                {
                    // Only the case of exactly one editable selected geometry is considered, and
                    // only the first record of the active editable layer's selection is read.
                    if (this.m_editableSelectedGeometryCount == 1)
                    {
                        Layer layer = this.m_formMap.MapControl.ActiveEditableLayer;

                        recordset = layer.Selection.ToRecordset();

                        Geometry geometry = recordset.GetGeometry();

                        if (geometry != null)
                        {
                            // A compound can always be decomposed; lines, 3D lines, regions, 3D
                            // regions, measured lines and texts need more than one part, and any
                            // other type stays false. For example, a GeoRegion with 3 parts gives
                            // true and a single-part GeoRegion gives false.
                            if (geometry.Type == GeometryType.GeoCompound)
                            {
                                isDecomposeEnable = true;
                            }
                            else if (geometry.Type == GeometryType.GeoLine)
                            {
                                GeoLine line = (GeoLine)geometry;
                                isDecomposeEnable = line.PartCount > 1;
                            }
                            else if (geometry.Type == GeometryType.GeoLine3D)
                            {
                                GeoLine3D line = (GeoLine3D)geometry;
                                isDecomposeEnable = line.PartCount > 1;
                            }
                            else if (geometry.Type == GeometryType.GeoRegion)
                            {
                                GeoRegion region = (GeoRegion)geometry;
                                isDecomposeEnable = region.PartCount > 1;
                            }
                            else if (geometry.Type == GeometryType.GeoRegion3D)
                            {
                                GeoRegion3D region = geometry as GeoRegion3D;
                                isDecomposeEnable = region.PartCount > 1;
                            }
                            else if (geometry.Type == GeometryType.GeoLineM)
                            {
                                GeoLineM line = (GeoLineM)geometry;
                                isDecomposeEnable = line.PartCount > 1;
                            }
                            else if (geometry.Type == GeometryType.GeoText)
                            {
                                GeoText text = (GeoText)geometry;
                                isDecomposeEnable = text.PartCount > 1;
                            }
                        }

                        // Disposed here on the normal path; the recordset is disposed in finally.
                        if (geometry != null)
                        {
                            geometry.Dispose();
                            geometry = null;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }

                return isDecomposeEnable;
            }
        }

        /// <summary>
        /// 组合对象是否可用
        /// </summary>
        internal bool IsCombinationEnable
        {
            get
            {
                bool isCombinationEnable = false;
                try
                {
                    // Needs at least two selected geometries from any layers. With more than one
                    // dataset type selected, only an editable CAD layer allows combining. With one
                    // type, it must not be Point or Point3D, and CAD or that same type must be
                    // editable. For example, two regions from an editable Region layer give true,
                    // while a line plus a region give true only when a CAD layer is editable.
                    if (this.m_selectedGeometryCount > 1)
                    {
                        if (this.m_selectedDatasetTypes.Count > 1)
                        {
                            if (this.m_editableDatasetTypes.Contains(DatasetType.CAD))
                            {
                                isCombinationEnable = true;
                            }
                        }
                        else if (this.m_selectedDatasetTypes.Count == 1 && m_selectedDatasetTypes[0] != DatasetType.Point && m_selectedDatasetTypes[0] != DatasetType.Point3D)
                        {
                            if (this.m_editableDatasetTypes.Contains(DatasetType.CAD) || this.m_editableDatasetTypes.Contains(this.m_selectedDatasetTypes[0]))
                            {
                                isCombinationEnable = true;
                            }
                        }
                    }
                }
                catch
                {
                }
                // Any exception leaves the result false.
                return isCombinationEnable;
            }
        }

        /// <summary>
        /// 用面裁剪是否可用
        /// </summary>
        internal bool IsClipRegionByRegonEnable
        {
            // True only when exactly one editable layer exists and it is a Region dataset; the
            // list has one entry per editable layer, so two editable Region layers give false.
            get { return this.m_editableDatasetTypes.Count == 1 && this.m_editableDatasetTypes[0] == DatasetType.Region; }
        }

        /// <summary>
        /// 线条打虚 / 单一或复合线对象离散
        /// </summary>
        internal bool IsExplodeLineEnable
        {
            get
            {
                bool isExplodeLineEnable = false;

                try
                {
                    if (this.m_editableSelectedGeometryCount > 0)
                    {
                        // True when any editable selected geometry was classified as Line.
                        isExplodeLineEnable = this.m_editableSelectedGeometryKinds.Contains(GeometryKind.Line);
                    }
                }
                catch
                {
                }
                return isExplodeLineEnable;
            }
        }

        /// <summary>
        /// 线连接是否可用
        /// </summary>
        internal bool IsJointLineEnable
        {
            get
            {
                bool isJointLineEnable = false;

                // Editable layer types are tested separately from the selection; the kind list
                // passed here comes from every selected geometry, editable or not, and there must
                // be at least two of them.
                if (ListWrap.IsListContainAny(m_editableDatasetTypes, DatasetType.CAD, DatasetType.Line)
                    && this.m_selectedGeometryCount > 1)
                {
                    if (ListWrap.IsListOnlyContain(m_selectedGeometryKinds, GeometryKind.Line))
                    {
                        isJointLineEnable = true;
                    }
                }
                return isJointLineEnable;
            }
        }

        /// <summary>
        /// 复制对象是否可用
        /// </summary>
        internal bool IsCopyObjEnable
        {
            get { return this.m_editableSelectedGeometryCount > 0; }
        }

        /// <summary>
        /// 生成岛洞是否可用
        /// </summary>
        internal bool IsHoleyRegionEnable
        {
            get
            {
                bool isHoleyRegionEnable = false;
                // Requires an editable CAD or Region layer and at least two selected geometries;
                // the kinds checked come from all selections, not only editable ones.
                if (ListWrap.IsListContainAny(this.m_editableDatasetTypes, DatasetType.CAD, DatasetType.Region) && this.m_selectedGeometryCount > 1)
                {
                    // 修改为可编辑图层才生成岛洞
                    if (ListWrap.IsListOnlyContain(this.m_selectedGeometryKinds, GeometryKind.Region))
                    {
                        isHoleyRegionEnable = true;
                    }
                }

                return isHoleyRegionEnable;
            }
        }

        /// <summary>
        /// 倒角是否可用
        /// </summary>
        internal bool IsChamferEnable
        {
            get
            {
                bool isChamferEnable = false;

                Recordset recordset = null;
                try
                {
                    // Same test as IsFilletEnable: two editable selected geometries in an editable
                    // Line, CAD or LineM layer, each a single-part GeoLine of exactly two points.
                    if (this.m_editableSelectedGeometryCount == 2)
                    {
                        Layer layer = this.m_formMap.MapControl.ActiveEditableLayer;

                        if (layer.IsEditable && layer.Selection.Count == 2)
                        {
                            if (layer.Dataset.Type == DatasetType.Line
                                || layer.Dataset.Type == DatasetType.CAD
                                || layer.Dataset.Type == DatasetType.LineM)
                            {
                                recordset = layer.Selection.ToRecordset();

                                GeoLine geometry = recordset.GetGeometry() as GeoLine;

                                recordset.MoveNext();

                                GeoLine geometry2 = recordset.GetGeometry() as GeoLine;

                                if (geometry != null && geometry2 != null
                                    && geometry.PartCount == 1 && geometry[0].Count == 2
                                    && geometry2.PartCount == 1 && geometry2[0].Count == 2)
                                {
                                    isChamferEnable = true;
                                }

                                if (geometry != null)
                                {
                                    geometry.Dispose();
                                    geometry = null;
                                }

                                if (geometry2 != null)
                                {
                                    geometry2.Dispose();
                                    geometry2 = null;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }

                return isChamferEnable;
            }
        }

        /// <summary>
        /// 打断是否可用
        /// </summary>
        /// <returns></returns>
        internal bool IsBreakEnable()
        {
            // Unlike the properties this is a method, and it reads through the
            // EidtableDatasetTypes and SelectedGeometryTypes properties; the geometry types tested
            // against GeoLine come from every selection, editable or not.
            bool isBreakEnable = false;
            try
            {
                if (ListWrap.IsListContainAny(this.EidtableDatasetTypes, DatasetType.Line, DatasetType.LineM, DatasetType.CAD))
                {
                    if (ListWrap.IsListOnlyContain(this.SelectedGeometryTypes, GeometryType.GeoLine))
                    {
                        isBreakEnable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The stack trace goes to the application output, and the result stays false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isBreakEnable;
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Rebuilds every cached value that the Is...Enable members read, so it must run after the
        /// selection or the editable layers change and before those members are queried.
        /// </summary>
        internal void CheckEnable()
        {
            try
            {
                // Everything is reset first so nothing accumulates across calls; an exception
                // anywhere below stops the rebuild silently, keeping whatever was collected so
                // far.
                this.m_selectedGeometryCount = 0;
                this.m_editableSelectedGeometryCount = 0;
                this.m_has3DGeometrySelected = false;
                this.m_has2DGeometrySelected = false;

                m_selectedDatasetTypes.Clear();
                m_editableDatasetTypes.Clear();
                m_selectedGeometryTypes.Clear();
                m_selectedGeometryKinds.Clear();
                m_editableSelectedGeometryKinds.Clear();
                m_editableSelectedGeometryTypes.Clear();

                //当前地图是否有选中实体
                Selection[] allSelection = this.m_formMap.MapControl.Map.FindSelection(true);

                // First pass: every selection on the map adds its count, adds its dataset type
                // once, and adds its geometry types and kinds to the all-selection lists.
                foreach (Selection selection in allSelection)
                {
                    m_selectedGeometryCount += selection.Count;

                    if (!m_selectedDatasetTypes.Contains(selection.Dataset.Type))
                    {
                        m_selectedDatasetTypes.Add(selection.Dataset.Type);
                    }

                    ProcessGeometryTypeList(selection, false);
                }

                //可编辑图层选择集中实体参与运算
                foreach (Layer layer in this.m_formMap.MapControl.GetEditableLayers())
                {
                    // Second pass: each editable layer adds its dataset type with no duplicate
                    // check, so two editable Line layers put Line in the list twice. A non-empty
                    // selection on that layer is counted and classified into the editable lists.
                    if (layer.Dataset != null)
                    {
                        m_editableDatasetTypes.Add(layer.Dataset.Type);
                    }

                    if (layer.Selection.Count > 0)
                    {
                        m_editableSelectedGeometryCount += layer.Selection.Count;
                        ProcessGeometryTypeList(layer.Selection, true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads every record of one selection and adds each geometry's type and coarse kind, each
        /// at most once, to either the editable or the all-selection lists, as chosen by
        /// isEditableOnly. The 2D and 3D flags are shared by both passes of CheckEnable and are
        /// never reset here.
        /// </summary>
        private void ProcessGeometryTypeList(Selection selection, bool isEditableOnly)
        {
            Recordset recordset = null;
            Geometry geometry = null;
            try
            {
                List<GeometryType> geometryTypList = null;
                List<GeometryKind> geometryKinds = null;
                if (isEditableOnly)
                {
                    geometryKinds = this.m_editableSelectedGeometryKinds;
                    geometryTypList = this.m_editableSelectedGeometryTypes;
                }
                else
                {
                    geometryKinds = this.m_selectedGeometryKinds;
                    geometryTypList = this.m_selectedGeometryTypes;
                }

                recordset = selection.ToRecordset();

                while (!recordset.IsEOF)
                {
                    geometry = recordset.GetGeometry();

                    if (geometry != null)
                    {
                        // A geometry counts as 3D when it derives from Geometry3D; any other
                        // non-null geometry sets the 2D flag.
                        if (!this.m_has3DGeometrySelected && geometry is SuperMap.Data.Geometry3D)
                        {
                            this.m_has3DGeometrySelected = true;
                        }

                        if (!this.m_has2DGeometrySelected && !(geometry is SuperMap.Data.Geometry3D))
                        {
                            this.m_has2DGeometrySelected = true;
                        }

                        if (!geometryTypList.Contains(geometry.Type))
                        {
                            geometryTypList.Add(geometry.Type);
                        }

                        // The _Toolkit tests run in this order and the first match wins, so a
                        // geometry passing several tests gets only the earliest kind. GeoCompound
                        // is matched by its type, and anything left over becomes Other.
                        if (_Toolkit.IsMarkerGeometry(geometry))
                        {
                            if (!geometryKinds.Contains(GeometryKind.Point))
                            {
                                geometryKinds.Add(GeometryKind.Point);
                            }
                        }
                        else if (_Toolkit.IsLineGeometry(geometry))
                        {
                            if (!geometryKinds.Contains(GeometryKind.Line))
                            {
                                geometryKinds.Add(GeometryKind.Line);
                            }
                        }
                        else if (_Toolkit.IsRegionGeometry(geometry))
                        {
                            if (!geometryKinds.Contains(GeometryKind.Region))
                            {
                                geometryKinds.Add(GeometryKind.Region);
                            }
                        }
                        else if (_Toolkit.IsTextGeometry(geometry))
                        {
                            if (!geometryKinds.Contains(GeometryKind.Text))
                            {
                                geometryKinds.Add(GeometryKind.Text);
                            }
                        }
                        else if (geometry.Type == GeometryType.GeoCompound)
                        {
                            if (!geometryKinds.Contains(GeometryKind.Compound))
                            {
                                geometryKinds.Add(GeometryKind.Compound);
                            }
                        }
                        else
                        {
                            if (!geometryKinds.Contains(GeometryKind.Other))
                            {
                                geometryKinds.Add(GeometryKind.Other);
                            }
                        }
                    }

                    // Each geometry is released before moving to the next record, so only one is
                    // held at a time.
                    CommonToolkit.ReleaseGeometry(ref geometry);

                    recordset.MoveNext();
                }
            }
            catch (Exception ex)
            {
                // An error ends the scan of this selection only; records already read stay
                // counted, and the stack trace goes to the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on every exit, so the recordset and any geometry still held are disposed.
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }

                if (geometry != null)
                {
                    geometry.Dispose();
                    geometry = null;
                }
            }
        }

        /// <summary>
        /// 列表中的元素是否全部属于指定的项
        /// </summary>
        internal static bool IsListOnlyContain<T>(List<T> list, params T[] checkItems)
        {
            // Returns false for an empty list or no check items; otherwise true only if every
            // element equals some check item. For example, [Line, Region] with (Region, Line)
            // gives true, and [Line, Point] gives false.
            bool isOnlyContain = false;
            if (list.Count > 0 && checkItems.Length > 0)
            {
                isOnlyContain = list.TrueForAll(delegate(T item)
                {
                    foreach (T checkItem in checkItems)
                    {
                        if (checkItem.Equals(item))
                        {
                            return true;
                        }
                    }
                    return false;
                });
            }
            return isOnlyContain;
        }

        /// <summary>
        /// 列表中是否存在属于指定项的元素
        /// </summary>
        internal static bool IsListContainAny<T>(List<T> list, params T[] checkItems)
        {
            // Returns false for an empty list or no check items; otherwise true as soon as one
            // element equals any check item. For example, [Point, Text] with (Text, Other) gives
            // true.
            bool isContainAny = false;
            if (list.Count > 0 && checkItems.Length > 0)
            {
                isContainAny = list.Exists(delegate(T item)
                {
                    foreach (T checkItem in checkItems)
                    {
                        if (checkItem.Equals(item))
                        {
                            return true;
                        }
                    }
                    return false;
                });
            }
            return isContainAny;
        }
        #endregion
        #region 字段

        private FormMap m_formMap;
        private EditStateAction m_editAction;
        private GeoStyle m_trackingStyle;
        private int m_selectedGeometryCount;
        private int m_editableSelectedGeometryCount;
        /// <summary>
        /// Set by ProcessGeometryTypeList when a 2D or a 3D geometry is read in either pass,
        /// cleared by CheckEnable, and compared by IsUnionEnable.
        /// </summary>
        private bool m_has2DGeometrySelected;
        private bool m_has3DGeometrySelected;

        //当前地图选中对象的数据集类型列表
        private List<DatasetType> m_selectedDatasetTypes;

        //当前地图可编辑的数据集类型列表
        private List<DatasetType> m_editableDatasetTypes;

        //当前活动地图选中对象的几何体类型列表
        private List<GeometryType> m_selectedGeometryTypes;

        //当前活动地图选中对象的几何对象类型列表
        private List<GeometryKind> m_selectedGeometryKinds;

        //当前活动地图可编辑选中对象的几何对象类型列表
        private List<GeometryKind> m_editableSelectedGeometryKinds;

        //当前活动地图可编辑选中对象的几何体类型列表
        private List<GeometryType> m_editableSelectedGeometryTypes;

        /// <summary>
        /// Coarse buckets that ProcessGeometryTypeList assigns to each geometry; the kind lists
        /// hold one entry per kind seen.
        /// </summary>
        private enum GeometryKind
        {
            Point,
            Line,
            Region,
            Text,
            Compound,
            Other
        }

        #endregion
    }
}
