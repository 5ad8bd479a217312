/*
 * Defines the settings shared by the neighbourhood statistic parameter types: the source grid
 * dataset, the datasource and name for the result, the neighbourhood unit, the statistics mode,
 * and whether no-value cells are skipped. Subclasses add their shape-specific sizes and must
 * report their shape through ShapeType. The two enum properties reject undefined values with
 * InvalidEnumArgumentException, both in their setters and when an instance is copied. Because the
 * default constructor also assigns named members, the private enum fields only ever hold defined
 * values.
 */
using System;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 邻域分析分析的地图代数分析（或邻域统计）是对某一个点的一定半径范围内各个点的统计值。这种统计除了指定圆形半径的方式外，也可以通过指定范围大小的方式进行。
    /// 另外，也可以对单元格进行直接的统计。NeighbourStatisticsParameter为它们的抽象类，用户可以根据实际分析需求选用相应的类型。
    /// </summary>
    public abstract class NeighbourStatisticsParameter
    {
         
        /// <summary>
        /// 进行邻域统计的源数据集
        /// </summary>
        private DatasetGrid m_SourceDataset;

        /// <summary>
        /// 结果数据集的目标数据源
        /// </summary>
        private Datasource m_TargetDatasource;

        /// <summary>
        /// 邻域单位类型
        /// </summary>
        private NeighbourUnitType m_UnitType;

        /// <summary>
        /// 统计方式
        /// </summary>
        private GridStatisticsMode m_StatisticsMode;

        /// <summary>
        /// 输出结果数据集名
        /// </summary>
        private string m_TargetDatasetName;

        /// <summary>
        /// 邻域统计过程中是否跳过空值。true表示忽略无数据单元格，false为不忽略
        /// </summary>
        private bool m_isIgnoreNoValue;

        /// <summary>
        /// 获取邻域的形状类型，这是一个抽象属性。
        /// </summary>
        /// <value>
        /// NeighbourShapeType枚举值中的一个，各种邻域形状的具体说明，请参阅
        /// <see cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShapeType"/>。
        /// </value>
        public abstract NeighbourShapeType ShapeType
        {
            // There is no setter, so the shape is fixed by the concrete subclass.
            get;
        }

        /// <summary>
        /// Copy the construction function
        /// </summary>
        /// <param name="parameter">Neighbour Stastistics analysis Parametrs</param>
        protected NeighbourStatisticsParameter(NeighbourStatisticsParameter parameter)
        {
            // Both enum fields of the source are checked before any field is assigned. An
            // undefined value throws InvalidEnumArgumentException carrying the parameter name
            // "value" and the offending integer. A null parameter throws NullReferenceException at
            // this first field access.
            if (!Enum.IsDefined(typeof(NeighbourUnitType), parameter.m_UnitType))
            {
                throw new InvalidEnumArgumentException("value", (int)parameter.m_UnitType, typeof(NeighbourUnitType));
            }
            if (!Enum.IsDefined(typeof(GridStatisticsMode), parameter.m_StatisticsMode))
            {
                throw new InvalidEnumArgumentException("value", (int)parameter.m_StatisticsMode, typeof(GridStatisticsMode));
            }

            // Once both checks pass, the six fields are assigned one to one from the source.
            m_TargetDatasource = parameter.m_TargetDatasource;
            m_TargetDatasetName = parameter.m_TargetDatasetName;
            m_SourceDataset = parameter.m_SourceDataset;
            m_UnitType = parameter.m_UnitType;
            m_StatisticsMode = parameter.m_StatisticsMode;
            m_isIgnoreNoValue = parameter.m_isIgnoreNoValue;
        }

        /// <summary>
        /// Create a parameter instance
        /// </summary>
        protected NeighbourStatisticsParameter()
        {
            // The defaults are: no source, target or result name; a cell-based neighbourhood; Sum
            // statistics; and no-value cells skipped. The source and target stay null until
            // assigned.
            m_SourceDataset = null;
            m_TargetDatasource = null;
            m_TargetDatasetName = null;
            m_UnitType = NeighbourUnitType.Cell;
            m_StatisticsMode = GridStatisticsMode.Sum;
            m_isIgnoreNoValue = true;
        }

        /// <summary>
        /// 邻域统计分析的栅格数据集是指进行地图代数统计的栅格数据集文件。
        /// </summary>
        /// <value>栅格数据集文件</value>
        public DatasetGrid SourceDataset
        {
            get
            {
                return m_SourceDataset;
            }
            set
            {
                m_SourceDataset = value;
            }
        }

        /// <summary>
        /// 设置创建的目标数据集对象
        /// 一个数据集存放在一个数据源中
        /// </summary>
        public Datasource TargetDatasource
        {
            get
            {
                return m_TargetDatasource;
            }
            set
            {
                m_TargetDatasource = value;
            }
        }

        /// <summary>
        /// 获取或设置邻域分析分析的邻域单位，以单元格或者距离(长度)为单位进行统计分析
        /// </summary>
        /// <value>邻域单位</value>
        public NeighbourUnitType UnitType
        {
            get
            {
                return m_UnitType;
            }
            set
            {
                // Enum.IsDefined rejects integers cast to the enum that match no named member. For
                // example, (NeighbourUnitType)99 throws here unless 99 is a defined value, and the
                // previous unit then stays stored.
                if (!Enum.IsDefined(typeof(NeighbourUnitType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(NeighbourUnitType));
                }
                m_UnitType = value;
            }
        }

        /// <summary>
        /// 获取或设置邻域分析分析的统计方式
        /// </summary>
        /// <value>统计方式</value>
        public GridStatisticsMode StatisticsMode
        {
            get
            {
                return m_StatisticsMode;
            }
            set
            {
                // This is the same check for the statistics mode. On failure, the earlier mode
                // remains in effect.
                if (!Enum.IsDefined(typeof(GridStatisticsMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GridStatisticsMode));
                }
                m_StatisticsMode = value;
            }
        }

        /// <summary>
        /// 获取或设置的输出结果数据集名称，不设置时将采用默认名称
        /// </summary>
        /// <value>输出结果数据集名称</value>
        public string TargetDatasetName
        {
            get
            {
                return m_TargetDatasetName;
            }
            set
            {
                // The value is stored as given; null is what the default constructor leaves here.
                m_TargetDatasetName = value;
            }
        }

        /// <summary>
        /// 获取或设置是否忽略无数据单元格，true表示忽略无数据单元格，false为不忽略
        /// </summary>
        public  bool IsIgnoreNoValue
        {
            get
            {
                return m_isIgnoreNoValue;
            }
            set
            {
                // The default is true, set by the parameterless constructor.
                m_isIgnoreNoValue = value;
            }
        }
    }
}
