using SuperMap.Data;
using GeoCore;
using System.Runtime.InteropServices;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${SuperMap_EdgeMatchParameter_EdgeMatchParameter_D}</para>
    /// </summary>
    /// <example>
    /// 本例演示如何在相邻数据集间做边连接并获取结果数据集；
    /// <code>
    /// Datasource edgeMatchDatasource = datasourceConnection.Datasources.Create(datasourceConnectionInfo);
    /// DatasetVector datasetVectorRoadAndOceanLine1 = datasourceConnection.Datasources[0].Datasets["RoadAndOceanLine1"] as DatasetVector;
    /// DatasetVector datasetVectorRoadAndOceanLine2 = datasourceConnection.Datasources[0].Datasets["RoadAndOceanLine2"] as DatasetVector;
    /// DatasetVector leftDataSets = datasetVectorRoadAndOceanLine1;
    /// DatasetVector rightDataSets = datasetVectorRoadAndOceanLine2;
    /// Dataset[] leftTargetDataSets = new Dataset[] { leftDataSets };
    /// Dataset[] rightTargetDataSets = new Dataset[] { rightDataSets };
    /// EdgeMatchParameter Parameteredge = new EdgeMatchParameter();
    /// Parameteredge.IsUnion = false;
    /// Parameteredge.EdgeMatchMode = EdgeMatchMode.TheMidPoint;
    /// Parameteredge.Tolerance = 20.0;
    /// Parameteredge.EdgeMatchAttributeMethod = EdgeMatchAttributeMethod.TheNotNull;
    /// Parameteredge.SourceFieldNames = new string[] { "SmUserId", "SmTopology", "SmSdeID", "SmArea", "SmPerimeter" };
    /// Parameteredge.TargetFieldNames = new string[] { "SmUserId", "SmTopology", "SmSdeID", "SmArea", "SmPerimeter" };
    /// DatasetVector[] resultDatasets = Generalization.EdgeMatch(Parameteredge, leftTargetDataSets, rightTargetDataSets);
    /// GeoRegion region = new GeoRegion();
    /// region = resultDatasets[0].GetGeoRegion(1);               
    /// </code>
    /// </example>
    public class EdgeMatchParameter
    {
        private EdgeMatchMode m_edgeMatchMode;
        private bool m_bIsUnion;
        private double m_dTolerance;
        private GeoLine m_edgeMatchLine;
        private Datasource m_outputDatasource;
        private string m_outputDatasetLinkName;
        private EdgeMatchAttributeMethod m_edgeMatchAttMethod;
        private string[] m_sourceFields;
        private string[] m_targetFields;

        /// <summary>
        /// 边连接的参数类的拷贝构造函数。
        /// </summary>
        /// <param name="edgeMatchParameter">需要拷贝的对象。</param>
        public EdgeMatchParameter(EdgeMatchParameter edgeMatchParameter)
        {
            // The copy is shallow: the match line, output datasource and both field-name arrays
            // are shared with the source, so editing an array element shows in both objects.
            m_edgeMatchMode = edgeMatchParameter.m_edgeMatchMode;
            m_bIsUnion = edgeMatchParameter.m_bIsUnion;
            m_dTolerance = edgeMatchParameter.m_dTolerance;
            m_edgeMatchLine = edgeMatchParameter.m_edgeMatchLine;
            m_outputDatasource = edgeMatchParameter.m_outputDatasource;
            m_outputDatasetLinkName = edgeMatchParameter.m_outputDatasetLinkName;
            m_edgeMatchAttMethod = edgeMatchParameter.m_edgeMatchAttMethod;
            m_sourceFields = edgeMatchParameter.m_sourceFields;
            m_targetFields = edgeMatchParameter.m_targetFields;
        }
        /// <summary>
        /// 边连接的参数类的构造函数。
        /// </summary>
        public EdgeMatchParameter()
        {
            // Defaults are the midpoint mode, no union, zero tolerance and the not-null attribute
            // method.
            this.m_edgeMatchMode = EdgeMatchMode.TheMidPoint;
            m_bIsUnion = false;
            m_dTolerance = 0;
            m_edgeMatchLine = null;
            m_outputDatasource = null;
            m_outputDatasetLinkName = null;
            m_edgeMatchAttMethod = EdgeMatchAttributeMethod.TheNotNull;
            m_sourceFields = null;
            m_targetFields = null;
        }

        /// <summary>
        /// 结果数据集是否与原数据集合并。
        /// </summary>
        public bool IsUnion
        {
            // The U1 marshalling makes the bool cross native calls as one byte.
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            { return m_bIsUnion; }
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            { m_bIsUnion = value; }
        }

        /// <summary>
        /// 边连接的模式。
        /// </summary>
        /// <value>TheMidPoint 取两相邻线的线段的中点连接而成的连接直线为处理线。
        /// TheAveragePoint 取两相邻线对应的两节点的平均点连成处理线。
        /// </value>
        public EdgeMatchMode EdgeMatchMode
        {
            get
            { return m_edgeMatchMode; }
            set
            { m_edgeMatchMode = value; }
        }

        /// <summary>
        /// 边连接中缩小处理的辨别精度。
        /// </summary>
        public double Tolerance
        {
            get { return m_dTolerance; }
            // No range check is made, so a negative tolerance is stored as given.
            set { m_dTolerance = value; }
        }

        /// <summary>
        /// 处理线。
        /// 进行边连接处理的参考线对象。
        /// </summary>
        public GeoLine EdgeMatchLine
        {
            get { return m_edgeMatchLine; }
            set { m_edgeMatchLine = value; }

        }
        /// <summary>
        /// 存放结果数据集或连接数据集的数据源。
        /// </summary>
        /// <value>结果数据集的数据源。</value>
        public Datasource OutputDatasource
        {
            get { return m_outputDatasource; }
            set { m_outputDatasource = value; }
        }

        /// <summary>
        /// 保存连接后的结果数据集名称。
        /// </summary>

        public string OutputDatasetLinkName
        {
            get { return m_outputDatasetLinkName; }
            set { m_outputDatasetLinkName = value; }
        }

        /// <summary>
        /// 边连接的属性数量缩小处理方法。
        /// </summary>
        public EdgeMatchAttributeMethod EdgeMatchAttributeMethod
        {
            get { return m_edgeMatchAttMethod; }
            set { m_edgeMatchAttMethod = value; }
        }

        /// <summary>
        /// 源数据集的字段。
        /// </summary>
        public string[] SourceFieldNames
        {
            get
            {
                return m_sourceFields;
            }
            set
            {
                // The array is stored by reference; a caller that later changes it changes this
                // parameter. Source and target arrays are expected to pair up by index, as in the
                // example, but their lengths are not checked.
                m_sourceFields = value;
            }
        }

        /// <summary>
        /// 目标数据集的字段。
        /// </summary>
        public string[] TargetFieldNames
        {
            get
            {
                return m_targetFields;
            }
            set
            {
                m_targetFields = value;
            }
        }
    }
}
