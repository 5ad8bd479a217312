/*
 * Keeps one node of a 3D network analysis tree, with a parent, a child collection and a geometry
 * that lives as a record in a temporary dataset. The owning NetInstance3D picks that dataset from
 * the parent's ElementType, so the parent must be set before the geometry or caption is read or
 * written. The Geometry getter finds the record by ID. The setter either edits that record or,
 * while ID is still -1, appends a new one and takes over its record ID and position. Setting
 * Caption rewrites the text part of the stored geometry and then notifies the instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  类，三维网络分析元素对象。
    /// </summary>
    internal class NetElement3D : IDisposable
    {
        /// <summary>
        /// <para>整型，ID号。</para>
        /// </summary>
        private int m_id;

        /// <summary>
        /// <para>三维网络分析的实例。</para>
        /// </summary>
        private NetInstance3D m_netInstance;

        /// <summary>
        /// <para>名称。</para>
        /// </summary>
        private string m_name;

        /// <summary>
        /// <para>标注。</para>
        /// </summary>
        private string m_caption;

        /// <summary>
        /// <para>子元素。</para>
        /// </summary>
        private NetElement3DCollection m_childElements;

        /// <summary>
        /// <para>是否展开。</para>
        /// </summary>
        private bool m_isExpanded;

        /// <summary>
        /// <para>是否显示。</para>
        /// </summary>
        private bool m_visiable;

        /// <summary>
        /// <para>元素类型。</para>
        /// </summary>
        private Element3DType m_elementType;

        /// <summary>
        /// <para>父元素。</para>
        /// </summary>
        private NetElement3D m_parentElement;

        /// <summary>
        /// <para>关联的ID。</para>
        /// </summary>
        private int m_relatedID;

        /// <summary>
        /// <para>关联类型。</para>
        /// </summary>
        private NeededGeometryType m_relatedType;

        /// <summary>
        /// <para>颜色。</para>
        /// </summary>
        private Color m_color;
       
        /// <summary>
        /// Weight kept only in memory and reached through Cost; the attribute rows written by the
        /// Geometry setter put a fixed 0 in their Cost field instead.
        /// </summary>
        private double m_cost;

        /// <summary>
        /// Position of this element's record in its dataset, taken as the record count just before
        /// the record was appended, so it is zero-based.
        /// </summary>
        private int m_index;

        #region 属性
        /// <summary>
        /// <para>获取或设置ID标识。</para>
        /// </summary>
        public int ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }
        /// <summary>
        /// <para>获取或设置标注。</para>
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                m_caption = value;
                // When ID is still negative, UpdateMarkCaption does nothing, so only the field
                // changes. Otherwise the stored text is rewritten before the instance is notified,
                // so a handler that reads the record sees the new caption.
                UpdateMarkCaption(value);
                m_netInstance.OnElementCaptionChanged(this);
            }
        }
        /// <summary>
        /// <para>获取名称。</para>
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// <para>获取或设置权重。</para>
        /// </summary>
        public double Cost
        {
            get
            {
                return m_cost;
            }
            set
            {
                m_cost = value;
            }
        }
        /// <summary>
        /// <para>获取或设置是要素的类型。</para>
        /// </summary>
        public Element3DType ElementType
        {
            get
            {
                return m_elementType;
            }
            set
            {
                m_elementType = value;
            }
        }

        /// <summary>
        /// <para>根据网络元素的ID 获取网络元素几何对象。</para>
        /// </summary>
        public SuperMap.Data.Geometry Geometry
        {
            get
            {
                Geometry geometry = null;

                // A negative ID means no record has been written yet, so null is returned without
                // touching any dataset.
                if (this.ID >= 0)
                {
                    // The dataset comes from the parent's type, so all children of one parent
                    // share one dataset, and Parent must be non-null here.
                    DatasetVector datasetVector = m_netInstance.GetTempDataset(this.Parent.ElementType); ;
                    if (datasetVector != null)
                    {
                        using (Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic))
                        {
                            // If the seek fails, for example because the record was deleted, the
                            // result stays null.
                            if (recordset != null && recordset.SeekID(this.ID))
                            {
                                geometry = recordset.GetGeometry();
                            }
                        }
                    }
                }

                return geometry;
            }
            set
            {
                // The assigned geometry is consumed: the finally block disposes it whatever
                // happens, so callers must not use it after the assignment.
                try
                {
                   
                    // Assigning null, or having no instance, detaches the element by resetting ID
                    // to -1 in the else branch below. Any stored record is left in place.
                    if (value != null && m_netInstance != null)
                    {
                        DatasetVector datasetVector = m_netInstance.GetTempDataset(this.Parent.ElementType);

                        if (datasetVector == null)
                        {
                            // A missing temporary dataset is only reported, so nothing is written
                            // and ID keeps its old value.
                            Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_TempDataDeleteWarning);
                        }

                        if (datasetVector != null)
                        {
                            Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                            // An element that already has a record gets its geometry replaced in
                            // place. BeginStop and BeginEdge elements also rewrite their NodeID or
                            // EdgeID field from RelatedID, which is -1 when no relation is set.
                            if (this.ID >= 0)
                            {
                                recordset.SeekID(this.ID);
                                recordset.Edit();
                                recordset.SetGeometry(value);

                                if (this.ElementType == Element3DType.BeginStop)
                                {
                                    recordset.SetInt32("NodeID", this.RelatedID);
                                }
                                if (this.ElementType == Element3DType.BeginEdge)
                                {
                                    recordset.SetInt32("EdgeID", this.RelatedID);
                                }
                                recordset.Update();
                            }
                            else
                            {
                                // New-record path, which needs the parent because the dataset is
                                // chosen from its type.
                                if (this.Parent != null && m_netInstance != null)
                                {
                                    Dictionary<string, object> attributes = new Dictionary<string, object>();

                                    // The attribute set depends on the element type. Stop-like
                                    // types get StopID and StopIndex 0, the caption as alias and
                                    // the type name. ServiceCenter gets the current negative ID as
                                    // CenterID and a distance of 100. Result types get the
                                    // negative ID, the name and a Cost of 0. TSPRoot, BarrierEdge
                                    // and any other type get no attributes.
                                    switch (this.ElementType)
                                    {
                                        case Element3DType.Stop:
                                        case Element3DType.Service:
                                        case Element3DType.Event:
                                        case Element3DType.MTSPCenter:
                                        case Element3DType.MTSPGoal:
                                        case Element3DType.TSPBegin:
                                        case Element3DType.TSPEnd:
                                        case Element3DType.TSPBeginandEnd:
                                        case Element3DType.TSPMiddle:
                                        case Element3DType.BeginEdge:
                                        case Element3DType.EndEdge:
                                        case Element3DType.BeginStop:
                                        case Element3DType.EndStop:
                                        case Element3DType.Edge:
                                        case Element3DType.NodeStop:
                                        case Element3DType.BarrierStop:
                                            attributes.Add("StopID", 0);
                                            attributes.Add("StopIndex", 0);
                                            attributes.Add("StopAlias", this.Caption);
                                            attributes.Add("Type", this.ElementType.ToString());
                                            break;
                                        case Element3DType.ServiceCenter:
                                            attributes.Add("CenterID", this.ID);
                                            attributes.Add("CenterName", this.Caption);
                                            attributes.Add("ServiceDistance", 100);//权重
                                            attributes.Add("Type", this.ElementType.ToString());
                                            break;
                                        case Element3DType.ResultPoint:
                                        case Element3DType.ResultRoute:
                                        case Element3DType.ResultRegion:
                                            attributes.Add("ID", this.ID);
                                            attributes.Add("Name", this.Name);
                                            attributes.Add("Cost", 0);//权重
                                            attributes.Add("Type", this.ElementType.ToString());
                                            break;
                                        case Element3DType.TSPRoot:
                                            break;
                                        case Element3DType.BarrierEdge:
                                            break;
                                        default:
                                            break;
                                    }

                                    // Taken before the append, so a dataset that already holds 4
                                    // records gives this element Index 4.
                                    m_index = recordset.RecordCount;
                                    
                                    // On success the new record ID replaces -1, so any later
                                    // assignment goes to the edit branch above. If the append
                                    // fails, ID stays negative.
                                    if (recordset.AddNew(value, attributes))
                                    {
                                        m_id = recordset.GetID();
                                    }

                                    // The ID attribute was filled before the append with the
                                    // negative ID. For routes it is overwritten here with the real
                                    // record ID.
                                    if (this.ElementType == Element3DType.ResultRoute)
                                    {
                                        recordset.SetFieldValue("ID", m_id);
                                    }
                                    if (this.ElementType == Element3DType.BeginStop)
                                    {
                                        recordset.SetInt32("NodeID", this.RelatedID);
                                    }
                                    if (this.ElementType == Element3DType.BeginEdge)
                                    {
                                        recordset.SetInt32("EdgeID", this.RelatedID);
                                    }
                                    // Commits the field values set after AddNew.
                                    recordset.Update();
                                }
                            }

                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                    else
                    {
                        // Reached for a null value or a missing instance.
                        m_id = -1;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with their stack trace and are not rethrown, so the caller
                    // cannot tell whether the write happened, apart from checking ID.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                finally
                {
                    // Runs on every path, including the exception path, so the caller's geometry
                    // is always disposed.
                    if (value != null)
                    {
                        value.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// <para>网络元素3D对象的父对象。</para>
        /// </summary>
        /// <code>默认为：NULL。</code>
        public NetElement3D Parent
        {
            get
            {
                return m_parentElement;
            }
            set
            {
                m_parentElement = value;
            }
        }

        /// <summary>
        /// <para>获取或设置子元素。</para>
        /// </summary>
        public NetElement3DCollection NetElements
        {
            get
            {
                return m_childElements;
            }
            set
            {
                m_childElements = value;
            }
        }

        /// <summary>
        /// <para>获取或设置是否展开。</para>
        /// </summary>
        public bool isExpanded
        {
            get
            {
                return m_isExpanded;
            }
            set
            {
                m_isExpanded = value;
            }
        }
        /// <summary>
        /// <para>获取或设置是否可见。</para>
        /// </summary>
        public bool Visiable
        {
            get
            {
                return m_visiable;
            }
            set
            {
                m_visiable = value;
            }
        }

        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }
        /// <summary>
        /// <para>获取或设置关联的ID。</para>
        /// </summary>
        public int RelatedID
        {
            get
            {
                return m_relatedID;
            }
            set
            {
                // Every negative value is folded to -1, so -5 is stored as -1. This keeps -1 as
                // the single "no related node or edge" marker, which the stop and edge writes and
                // GetRelateGeometry's filter then use.
                if (value >= 0)
                {
                    m_relatedID = value;
                }
                else
                {
                    m_relatedID = -1;
                }
            }
        }

        /// <summary>
        /// <para>获取或设置关联类型。</para>
        /// </summary>
        public NeededGeometryType RelatedType
        {
            get
            {
                return m_relatedType;
            }
            set
            {
                m_relatedType = value;
            }
        }
        /// <summary>
        /// <para>获取或设置颜色。</para>
        /// </summary>
        public Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }
        #endregion 属性

        #region 构造方法
        /// <summary>
        /// <para>初始化 SuperMap.Desktop.NetElement3D 的新实例。</para>
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="netInstance">三维网络分析的实例。</param>
        internal NetElement3D(string name, NetInstance3D netInstance)
        {
            // The name also serves as the first caption. ID -1 marks an element that has no record
            // yet, and RelatedID -1 marks one that has no relation.
            this.m_name = name;
            this.m_caption = name;
            this.m_id = -1;
            this.m_isExpanded = true;
            this.m_netInstance = netInstance;
            // Children are bound to the same network instance as their parent.
            this.m_childElements = new NetElement3DCollection(m_netInstance);
            this.m_visiable = true;
            this.m_parentElement = null;
            this.m_relatedID = -1;
            this.m_relatedType = NeededGeometryType.All;
            this.m_color = Color.White;
            this.m_cost = 0;
        }
        #endregion 构造方法

        /// <summary>
        /// <para>获取关联结果，3D内容的几何对象。</para>
        /// </summary>
        public Geometry GetRelateGeometry(string relateField)
        {
            // Looks up a record in the parent's temporary dataset whose given field equals
            // RelatedID and returns the geometry of the first match. It returns null when there is
            // no parent, no dataset, no match or an error.
            Geometry geometry = null;

            try
            {
                if (this.Parent != null)
                {
                    DatasetVector datasetVector = m_netInstance.GetTempDataset(this.Parent.ElementType);

                    if (datasetVector != null)
                    {
                        QueryParameter param = new QueryParameter();
                        // Builds a plain attribute filter, so a relateField of "NodeID" and a
                        // RelatedID of 12 give "NodeID = 12". An unset relation gives "NodeID =
                        // -1".
                        param.AttributeFilter = relateField + " = " + this.m_relatedID;
                        // The query recordset is released before the method returns.
                        Recordset recordset = datasetVector.Query(param);

                        try
                        {
                            // An empty query result leaves geometry null.
                            recordset.MoveFirst();
                            if (recordset.RecordCount > 0)
                            {
                                geometry = recordset.GetGeometry();
                            }
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and end with a null return.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geometry;
        }

        /// <summary>
        /// <para>函数，更新标注。</para>
        /// </summary>
        private void UpdateMarkCaption(string caption)
        {

            // Looks for a text part in the first or second slot of the stored compound geometry
            // and replaces that text's first part with the new caption at the same anchor point.
            // The whole compound is then written back. Records whose geometry is not a GeoCompound
            // are left unchanged.
            try
            {
                DatasetVector datasetVector = null;
                Recordset recordset = null;
                Geometry geometry = null;
                Point3D point3D = Point3D.Empty;

                if (m_netInstance != null && this.ID >= 0)
                {
                    // Like the Geometry accessors, this needs Parent to be set so the right
                    // dataset can be chosen.
                    datasetVector = m_netInstance.GetTempDataset(this.Parent.ElementType);

                    if (datasetVector != null)
                    {
                        recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                        if (recordset != null)
                        {
                            try
                            {
                                if (recordset.SeekID(this.ID))
                                {
                                    geometry = recordset.GetGeometry();

                                    if (geometry is GeoCompound)
                                    {
                                        GeoCompound complex = geometry as GeoCompound;
                                        GeoText3D geoText = null;

                                        if (complex[0].Type == GeometryType.GeoText3D)
                                        {
                                            geoText = complex[0] as GeoText3D;
                                        }
                                        else if (complex[1].Type == GeometryType.GeoText3D)
                                        {
                                            geoText = complex[1] as GeoText3D;
                                        }
                                        if (geoText != null)
                                        {
                                            // The anchor point is read before the old part is
                                            // removed, so the new caption stays at the old
                                            // position.
                                            point3D = geoText.InnerPoint3D;

                                            if (geoText.PartCount > 0)
                                            {
                                                geoText.RemovePart(0);
                                            }

                                            geoText.AddPart(new TextPart3D(caption, point3D));
                                        }

                                        // This runs even when no text part was found, which writes
                                        // the unchanged compound back.
                                        recordset.Edit();
                                        recordset.SetGeometry(geometry);
                                        recordset.Update();
                                    }
                                }
                            }
                            finally
                            {
                                // Both the fetched geometry and the recordset are released on
                                // every path out of the try block.
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 接口实现
        /// <summary>
        /// <para>执行与释放或重置非托管资源相关的应用程序定义的任务。</para>
        /// </summary>
        public void Dispose()
        {
        }

        #endregion 接口实现
    }
}
