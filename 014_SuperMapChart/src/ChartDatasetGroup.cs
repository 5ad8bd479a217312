/*
 * Wraps a dataset group that holds chart data and exposes it as an S-57 or S-57 edit chart group.
 * CreateInstance asks native code which chart type the group is, builds the matching subclass,
 * pins it with a GCHandle, and records the group and its datasource. The other members read
 * through that stored DatasetGroup: CompilationScale uses its S-57 extension information, and
 * GetFeatureDatasets uses its members. Dispose(bool) runs ChartDatasetGroupDtor whatever the flag,
 * and the subclasses chain to it after their own teardown.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">海图数据集分组抽象类。</para>
    /// <para type="description">海图数据集分组为基于多类型矢量数据集的抽象数据集模型，其中包括矢量数据集、影像数据集的集合，是海图数据访问和管理的基本单位。</para>
    /// <para type="description">海图数据集分组为海图数据的访问和管理提供了最直接的接口，同时也为深入开发和应用提供了基础的操作接口。海图数据集分组主要实现以下两个方面的功能：管理海图文件中应用数据的组织结构；与数据集管理操作接口相似，用于管理海图文件中的数据集分组应用数据。</para>
    /// <para type="description">海图数据集分组主要用于海图相关数据的访问和管理，根据不同的海图数据格式，有不同的数据集分组类（如S57 的数据集分组 S57DatasetGroup ） 。</para>
    /// </summary>
    public abstract partial class ChartDatasetGroup : IDisposable
    {
        /// <summary>
        /// Null after construction; S57DatasetGroup.PrjCoordSys treats a null value here as a
        /// disposed group.
        /// </summary>
        internal unsafe UGC.UGChartDatasetGroup* m_pUGChartDatasetGroup;
        internal DatasetGroup m_datasetGroup;
        internal Datasource m_datasource;
        internal License m_license; // 用于防止 license 对象被回收


        #region 构造和析构

        internal unsafe UGC.UGChartDatasetGroup* ugcHandle
        {
            get
            {
                return m_pUGChartDatasetGroup;
            }
        }

        /// <summary>
        /// <para type="description">海图数据集分组类的构造函数。</para>
        /// </summary>
        protected unsafe ChartDatasetGroup()
        {
            // The constructor leaves all three references null. CreateInstance fills
            // m_datasetGroup and m_datasource afterwards, so members that rely on them need an
            // instance that came through CreateInstance.
            this.m_pUGChartDatasetGroup = null;
            this.m_datasetGroup = null;
            this.m_datasource = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        /// <summary>
        ///<para type="description">函数功能：释放资源。</para>
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            // Both branches call ChartDatasetGroupDtor, so the teardown does not depend on the
            // disposing flag.
            if (disposing)
            {
                ChartDatasetGroupDtor();
            }
            else
            {
                ChartDatasetGroupDtor();
            }
        }

        /// <summary>
        /// <para type="description">函数功能：释放资源。</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion



        /// <summary>
        ///<para type="description">返回指定数据集分组对应的海图数据集分组类型。</para>
        /// </summary>
        public static unsafe ChartDatasetGroupType GetChartDatasetGroupType(DatasetGroup datasetGroup)
        {
            // Checked first, so a null argument raises ArgumentNullException instead of failing on
            // the datasetGroup.ugcHandle read.
            if (datasetGroup == null)
            {
                throw new ArgumentNullException("datasetGroup", RS.GetString(RS.ArgumentIsNull));
            }

            // The group's own native handle is passed as the generic native group type. The result
            // drives the switch: UGCDS57Group maps to S57DatasetGroup, and UGCDSENCGroup maps to
            // S57EditDatasetGroup.
            UGC.UGChartDatasetGroup.ChartDatasetGroupType type = DataConnectionBase.ugcChartDatasetGroupType((UGC.UGDatasetGroup*)datasetGroup.ugcHandle);

            switch (type)
            {
                case UGC.UGChartDatasetGroup.ChartDatasetGroupType.UGCDS57Group:
                    return ChartDatasetGroupType.S57DatasetGroup;
                case UGC.UGChartDatasetGroup.ChartDatasetGroupType.UGCDSENCGroup:
                    return ChartDatasetGroupType.S57EditDatasetGroup;
                // Any native group type not mapped above is reported as Unknown, never as an
                // exception.
                default:
                    return ChartDatasetGroupType.Unknown;
            }
        }

        /// <summary>
        /// The chart group of the given dataset group, by its chart type; null for a group that is no chart one.
        /// </summary>
        public static ChartDatasetGroup CreateInstance(DatasetGroup datasetGroup)
        {
            // A null argument throws inside GetChartDatasetGroupType before any object is created.
            ChartDatasetGroupType type = GetChartDatasetGroupType(datasetGroup);
            ChartDatasetGroup result;
            if (type == ChartDatasetGroupType.S57DatasetGroup)
            {
                S57DatasetGroup group = new S57DatasetGroup();
                // A normal GCHandle keeps the new group reachable by the garbage collector until
                // the subclass teardown frees it. The handle's IntPtr is also what the Stepped
                // remover passes to native code to identify this group.
                group.m_selfHandle = System.Runtime.InteropServices.GCHandle.Alloc(group);
                result = group;
            }
            else if (type == ChartDatasetGroupType.S57EditDatasetGroup)
            {
                S57EditDatasetGroup group = new S57EditDatasetGroup();
                group.m_selfHandle = System.Runtime.InteropServices.GCHandle.Alloc(group);
                result = group;
            }
            else
            {
                // An unknown type returns before any handle is allocated, so there is nothing to
                // free.
                return null;
            }
            // Done after the type branch so that both subclasses get the same wiring; the
            // datasource is read from the group once and cached.
            result.m_datasetGroup = datasetGroup;
            result.m_datasource = datasetGroup.Datasource;
            return result;
        }

        /// <summary>
        /// The compilation scale of the chart, kept in the group's S-57 extension information.
        /// </summary>
        public long CompilationScale
        {
            get
            {
                // Builds a new extension-info object on every read and disposes it at once through
                // using, so each call reads the current value at the cost of one construction per
                // read.
                using (S57DatasetGroupExtInfo extInfo = new S57DatasetGroupExtInfo(m_datasetGroup))
                {
                    return extInfo.ChartScale;
                }
            }
        }

        /// <summary>
        /// The vector datasets of the group, in its order.
        /// </summary>
        public DatasetVector[] GetFeatureDatasets()
        {
            System.Collections.Generic.List<DatasetVector> result = new System.Collections.Generic.List<DatasetVector>();
            // Walks the group by index. Entries that are not DatasetVector make the as cast return
            // null and are skipped, so the result keeps the group's order without them and is
            // empty when none match; for example, vector A, non-vector B and vector C give A and
            // C.
            for (int i = 0; i < m_datasetGroup.Count; i++)
            {
                DatasetVector dataset = m_datasetGroup[i] as DatasetVector;
                if (dataset != null)
                {
                    result.Add(dataset);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// <para type="description">返回构造海图数据集分组对象时所依据的分组。</para>
        /// </summary>
        public DatasetGroup DatasetGroup
        {
            get
            {
                return m_datasetGroup;
            }
        }
    }
}
