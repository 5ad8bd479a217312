/*
 * A mutable settings holder for a raster mosaic run. It holds the source datasets and their type,
 * the background value and its tolerance, the join method, pixel format, cell size and encoding,
 * the valid extent, and the target datasource, dataset name and pyramid flag. Each property reads
 * and writes its field directly with no checks, and the constructor fills in the defaults through
 * Initialize.
 */
using System.Collections.Generic;

using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _RasterMosaicSettingData
	{
		private DatasetType m_sourceDatasetType;
		private List<Dataset> m_sourceDatasets;
		private double m_backOrNoValue;
		private double m_backTolerance;
		private RasterJoinType m_rasterJoinMethod;
		private RasterJoinPixelFormat m_rasterJoinPixelFormatType;
		private double m_cellSize;
		private EncodeType m_encodeType;
		private Rectangle2D m_validRect;
		private Datasource m_targetDatasource;
		private string m_targetDatasetName;	// 保存拼接后栅格数据集的名称，如果为空，则以第一个数据集命名
		private bool m_buildResultPyramid;	// 对拼接后的结果是否构建金字塔

		/// <summary>
		/// 源数据类型， 栅格数据集或影像数据集
		/// </summary>
		public DatasetType SourceDatasetType
		{
			get
			{
				return m_sourceDatasetType;
			}
			set
			{
				m_sourceDatasetType = value;
			}
		}

		/// <summary>
		/// 源数据集集合
		/// </summary>
		public List<Dataset> SourceDatasets
		{
			get
			{
				return m_sourceDatasets;
			}
			set
			{
				m_sourceDatasets = value;
			}
		}

		/// <summary>
		/// 背景值/无效值，默认值 -9999
		/// </summary>
		public double BackOrNoValue
		{
			get
			{
				return m_backOrNoValue;
			}
			set
			{
				m_backOrNoValue = value;
			}
		}

		/// <summary>
		/// 背景值/无效值 的容限
		/// </summary>
		public double BackTolerance
		{
			get
			{
				return this.m_backTolerance;
			}
			set
			{
				this.m_backTolerance = value;
			}
		}

		/// <summary>
		/// 栅格拼接接边方式
		/// </summary>
		public RasterJoinType RasterJoinMethod
		{
			get
			{
				return m_rasterJoinMethod;
			}
			set
			{
				m_rasterJoinMethod = value;
			}
		}

		/// <summary>
		/// 栅格拼接数据类型，重采样后栅格像素格式，可以默认
		/// </summary>
		public RasterJoinPixelFormat RasterJoinPixelFormatType
		{
			get
			{
				return m_rasterJoinPixelFormatType;
			}
			set
			{
				m_rasterJoinPixelFormatType = value;
			}
		}

		/// <summary>
		/// 结果数据的分辨率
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
		/// 结果数据的存储类型
		/// </summary>
		public EncodeType EncodeType
		{
			get
			{
				return m_encodeType;
			}
			set
			{
				m_encodeType = value;
			}
		}

		/// <summary>
		/// 结果数据采样的有效范围
		/// </summary>
		public Rectangle2D ValidRect
		{
			get
			{
				return m_validRect;
			}
			set
			{
				m_validRect = value;
			}
		}

		/// <summary>
		/// 保存拼接结果的数据源
		/// </summary>
		public Datasource TargetDatasource
		{
			get
			{
				return m_targetDatasource;
			}
			set
			{
				m_targetDatasource = value;
			}
		}

		/// <summary>
		/// 保存拼接后栅格数据集的名称，如果为空，则以第一个数据集命名
		/// </summary>
		public string TargetDatasetName
		{
			get
			{
				return m_targetDatasetName;
			}
			set
			{
				m_targetDatasetName = value;
			}
		}

		/// <summary>
		/// 对拼接后的结果是否构建金字塔
		/// </summary>
		public bool BuildResultPyramid
		{
			get
			{
				return m_buildResultPyramid;
			}
			set
			{
				m_buildResultPyramid = value;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public _RasterMosaicSettingData()
		{
			// Initialize is private and called only here, so each new instance starts from the
			// defaults below.
			Initialize();
		}

		/// <summary>
		/// 初始化默认值
		/// </summary>
		private void Initialize()
		{
			// The list starts empty rather than null, so callers can Add sources right away; the
			// setter can still replace it with any list, including null.
			m_sourceDatasets = new List<Dataset>();
			m_backOrNoValue = -9999.0;
			m_backTolerance = 0.0;
            // Nearest-neighbour joining and the Default pixel format are the initial choices until
            // a caller overrides them.
            m_rasterJoinMethod = RasterJoinType.NearestNeighbor;
            m_rasterJoinPixelFormatType = RasterJoinPixelFormat.Default;
			m_cellSize = 1.0;
            m_encodeType = EncodeType.None;
			// Rectangle2D.Empty marks that no valid extent has been chosen yet.
			m_validRect = Rectangle2D.Empty;
			// The target datasource starts null and has to be assigned through TargetDatasource.
			m_targetDatasource = null;
			// m_buildResultPyramid is not assigned here and keeps the bool default of false, so no
			// pyramid is requested unless BuildResultPyramid is set.
			m_targetDatasetName = string.Empty;
		}
	}
}
