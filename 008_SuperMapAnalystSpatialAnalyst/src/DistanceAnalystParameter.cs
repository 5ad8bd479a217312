/*
 * Collects the inputs and output names for a grid distance analysis: the source dataset, optional
 * cost and surface grids, a barrier dataset, slope limits, path smoothing and where results are
 * written. Each value is a plain field behind a property. Only CostGrid, MaxUpslopeDegree,
 * MaxDownslopeDegree and PathLineSmoothMethod validate their input; on bad input they throw and
 * keep the old value. OutputDataSource and TargetDatasource read and write the same field, so
 * either name sets the result datasource. The copy constructor copies references, so copies share
 * the same datasets and datasources.
 */
using System;
using System.ComponentModel;
using GeoCore;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// <para>${SuperMap_DistanceAnalystParameter_DistanceAnalystParameter_D}</para>
	/// </summary>
	/// <example>
	/// 本例演示如何获取 DistanceAnalystParameter对象，并进行相应的设置。
	/// <code>
	/// // 最大距离
	/// DistanceAnalystParameter disParameter = new DistanceAnalystParameter();
	/// disParameter.MaxDistance = 200;
	/// // 量算分辨距离量测场及其表面时的最小面元大小。
	/// disParameter.CellSize = 30d;
	/// // 起始数据集
	/// disParameter.SourceDataset = datasetGrid;
	/// // 目标数据源
	/// disParameter.TargetDatasource = datasourceGrid;
	/// // 用于获取代价的栅格数据集
	/// disParameter.CostGrid = datasetGrid;
	/// // 用于获取最大可攀升表面值的表面的栅格值
	/// disParameter.SurfaceGrid = datasetGrid;
	/// // 源数据的所有权信息
	/// disParameter.AllocationDatasource = datasetGrid;
	/// // 距离数据的所有权信息
	/// disParameter.DistanceDatasource = datasetGrid;
	/// // 距离数据的方向
	/// disParameter.DirectionDatasource = datasetGrid;
	/// // 生成的距离栅格数据的名称
	/// disParameter.DistanceGridName = "distanceGrid";
	/// // 生成的方向栅格数据的名称
	/// disParameter.DirectionGridName = "diretionGrid";
	/// // 生成的分配栅格数据的名称
	/// disParameter.AllocationGridName = "allocationGrid";
	/// // 生成的最大向上修正角度
	/// disParameter.MaxUpslopeDegree = 40;
	/// // 生成的最大向下修正角度
	/// disParameter.MaxDownslopeDegree = 30;
    /// // 生成的路径线平滑处理后的线对象
    /// disParameter.PathLineSmoothMethod = SmoothMethod.None;
    /// </code>
	/// </example>
	public class DistanceAnalystParameter
	{
		/// <summary>
		/// The parameterless constructor starts this at -1, and the setter accepts any value.
		/// </summary>
		private double m_MaxDistance;
		/// <summary>
		/// Starts at 0; the setter has no range check.
		/// </summary>
		private double m_cellSize;
		private Dataset m_sourceDataset;
		private DatasetGrid m_costGrid;
		private DatasetGrid m_SurfaceGrid;
		/// <summary>
		/// This field and the next two are exposed only through properties marked obsolete and
		/// hidden from editor browsing.
		/// </summary>
		private Datasource m_DistanceDatasource;
		private Datasource m_DirectionDatasource;
		private Datasource m_AllocationDatasource;
		/// <summary>
		/// Shared by OutputDataSource and TargetDatasource, so writing through one changes what the
		/// other returns.
		/// </summary>
		private Datasource m_TargetDatasource;
        private DatasetVector m_BarrierRegion;		

		private string m_DistanceGridName;
		private string m_DirectionGridName;
		private string m_AllocationGridName;
		private double m_MaxUpslopeDegree;
		private double m_MaxDownslopeDegree;
		/// <summary>
		/// The smoothing method and degree are independent fields. The method is checked against
		/// SmoothMethod's defined members; the degree is not checked.
		/// </summary>
		private SmoothMethod m_PathLineSmoothMethod;
		private int m_PathLineSmoothDegree;

		/// <summary>
		/// 距离量算分析参数类的拷贝构造函数。
		/// </summary>
		/// <param name="parameter">需要拷贝的对象。</param>
		public DistanceAnalystParameter( DistanceAnalystParameter parameter )
		{
			// Copies every field one by one. The dataset and datasource fields are references (the
			// default constructor sets them to null), so the copy points at the same objects
			// rather than duplicates.
			m_cellSize = parameter.m_cellSize;
			m_MaxDistance = parameter.m_MaxDistance;

			m_sourceDataset = parameter.m_sourceDataset;
			m_costGrid = parameter.m_costGrid;
			m_SurfaceGrid = parameter.m_SurfaceGrid;
			m_TargetDatasource = parameter.m_TargetDatasource;

			m_DirectionDatasource = parameter.m_DirectionDatasource;
			m_DistanceDatasource = parameter.m_DistanceDatasource;
			m_AllocationDatasource = parameter.m_AllocationDatasource;

			m_DistanceGridName = parameter.m_DistanceGridName;
			m_DirectionGridName = parameter.m_DirectionGridName;
			m_AllocationGridName = parameter.m_AllocationGridName;

			m_MaxUpslopeDegree = parameter.m_MaxUpslopeDegree;
			m_MaxDownslopeDegree = parameter.m_MaxDownslopeDegree;

			m_PathLineSmoothMethod = parameter.m_PathLineSmoothMethod;
			m_PathLineSmoothDegree = parameter.m_PathLineSmoothDegree;

			m_BarrierRegion = parameter.m_BarrierRegion;
		}

        /// <summary>
        /// 距离分析参数类的构造函数。
        /// </summary>
        public DistanceAnalystParameter()
		{
			// Defaults are MaxDistance -1, cell size 0, every dataset, datasource and name null,
			// both slope limits 90, and smoothing set to None with degree 0.
			m_MaxDistance = -1;
			m_cellSize = 0;

			m_sourceDataset = null;
			m_costGrid = null;
			m_SurfaceGrid = null;
			m_DirectionDatasource = null;
			m_DistanceDatasource = null;
			m_AllocationDatasource = null;

			m_DistanceGridName = null;
			m_DirectionGridName = null;
			m_AllocationGridName = null;

			m_TargetDatasource = null;

			m_BarrierRegion = null;

			m_MaxUpslopeDegree = 90;
			m_MaxDownslopeDegree = 90;
			m_PathLineSmoothDegree = 0;
			m_PathLineSmoothMethod = SmoothMethod.None;
		}


		/// <summary>
		/// 计算量算的分辨率。
		/// </summary>
		public double CellSize
		{
			get
			{
				return m_cellSize;
			}
			set
			{
				m_cellSize = value;
			}
		}

		/// <summary>
		/// 最大待算距离，任何大于该距离量测场的面元都将被设置为 NoData 值，单位与源数据单位相同。
		/// </summary>
		public double MaxDistance
		{
			get
			{
				return m_MaxDistance;
			}
			set
			{
				m_MaxDistance = value;
			}
		}
		
        /// <summary>
        /// 距离分析起始点对象。
        /// </summary>
        public Dataset SourceDataset
		{
			get
			{
				return m_sourceDataset;
			}
			set
			{
				m_sourceDataset = value;
			}
		}
		
        /// <summary>
        /// 用于获取代价的栅格数据集。
        /// </summary>
        public DatasetGrid CostGrid
		{
			get
			{
				return m_costGrid;
			}
			set
			{
				// A grid whose smallest cell value is negative is refused with ArgumentException,
				// and the previous grid stays. A grid with values from 0 to 5 has a minimum of 0
				// and is accepted.
				if (value.MinValue < 0)
				{
					throw new ArgumentException(nameof (value), RS.GetString(RS.CanNotBeNegativeOrBothZero));
				}
				m_costGrid = value;
			}
		}
		
        /// <summary>
        /// 用于获取最大可攀升表面值的表面的栅格值。
        /// </summary>
        public DatasetGrid SurfaceGrid
		{
			get
			{
				return m_SurfaceGrid;
			}
			set
			{
				m_SurfaceGrid = value;
			}
		}

        /// <summary>
        /// 实验性属性，将来软件版本可能会改动。
        /// <para>
        /// 存放当前操作所在的数据源。
        /// </para>
        /// </summary>
        /// <value>目标数据源。</value>
		[System.Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Datasource OutputDataSource
		{
			get
			{
				// Reads m_TargetDatasource, the same field that TargetDatasource uses.
				return m_TargetDatasource;
			}
			set
			{
				m_TargetDatasource = value;
			}
		}

		/// <summary>
		/// 存放结果数据集的数据源。
		/// </summary>
		/// <value>目标数据源。</value>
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
        /// Marked obsolete and hidden from editor browsing, but it still stores and returns its own
        /// field.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Obsolete]
        public Datasource DistanceDatasource
		{
			get
			{
				return m_DistanceDatasource;
			}
			set
			{
				m_DistanceDatasource = value;
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Obsolete]
        public Datasource DirectionDatasource
		{
			get
			{
				return m_DirectionDatasource;
			}
			set
			{
				m_DirectionDatasource = value;
			}
		}

        [System.Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Datasource AllocationDatasource
		{
			get
			{
				return m_AllocationDatasource;
			}
			set
			{
				m_AllocationDatasource = value;
			}
		}

        /// <summary>
        /// 距离数据名称。
        /// </summary>
        public string DistanceGridName
		{
			get
			{
				return m_DistanceGridName;
			}
			set
			{
				m_DistanceGridName = value;
			}
		}

        /// <summary>
        /// 方向数据名称。
        /// </summary>
        public string DirectionGridName
		{
			get
			{
				return m_DirectionGridName;
			}
			set
			{
				m_DirectionGridName = value;
			}
		}

        /// <summary>
        /// 分配数据名称。
        /// </summary>
        public string AllocationGridName
		{
			get
			{
				return m_AllocationGridName;
			}
			set
			{
				m_AllocationGridName = value;
			}
		}

        /// <summary>
        /// 最大向上修正角度。
        /// </summary>
        public double MaxUpslopeDegree
		{
			get
			{
				return m_MaxUpslopeDegree;
			}
			set
			{
				// Only negative angles throw: -1 is refused, while 0 and 90 are stored. This
				// setter has no upper bound.
				if (value < 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "MaxUpslopeDegree");
				}
				m_MaxUpslopeDegree = value;
			}
		}
		
        /// <summary>
        /// 最大向下修正角度。
        /// </summary>
        public double MaxDownslopeDegree
		{
			get
			{
				return m_MaxDownslopeDegree;
			}
			set
			{
				// Follows the same rule as MaxUpslopeDegree: a negative value throws, and zero or
				// more is kept.
				if (value < 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "MaxDownslopeDegree");
				}
				m_MaxDownslopeDegree = value;
			}
		}

        /// <summary>
        /// 路径平滑处理方式。
        /// </summary>
        public SmoothMethod PathLineSmoothMethod
		{
			get
			{
				return m_PathLineSmoothMethod;
			}
			set
			{
				// Enum.IsDefined rejects a value cast from an integer that matches no named
				// SmoothMethod member. Such a value throws InvalidEnumArgumentException before the
				// field is touched.
				if (!Enum.IsDefined(typeof(SmoothMethod), value))
				{
					throw new InvalidEnumArgumentException(nameof (SmoothMethod), (int) value, typeof(SmoothMethod));
				}
				m_PathLineSmoothMethod = value;
			}
		}
		
        /// <summary>
        /// 路径平滑度。
        /// </summary>
        public int PathLineSmoothDegree
		{
			get
			{
				return m_PathLineSmoothDegree;
			}
			set
			{
				// Accepts any int, including negatives, and is not tied to PathLineSmoothMethod.
				m_PathLineSmoothDegree = value;
			}
		}
		
        /// <summary>
        /// 距离量算的障碍面，可有可无。
        /// 该数据必须是面数据集或点数据集，该对象不为空时，量算空间内所穿越的障碍面为不可穿越、
        /// 穿越时操作无效。为空时表示无障碍面。
        /// </summary>
        public DatasetVector BarrierRegion
		{
			get
			{
				return m_BarrierRegion;
			}
			set
			{
				// Stored without a type check, so the summary's point-or-region requirement is not
				// tested here.
				m_BarrierRegion = value;
			}
		}
	}
}
