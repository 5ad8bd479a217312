using System;
using System.ComponentModel;
using System.Reflection;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 分析类设置基础参数的定义及构造函数(自动插值分析、密度分析、距离分析、TIN 等值线（面）分析、单值聚合分析、路径分析、插值分析、提取字符串点等栅格分析工具均继承自该类)。
	/// </summary>
	public class GridAnalystSetting
	{
		//栅格分析参数成员变量
		private BoundsType m_boundsType; //当源数据集之间范围不相同时，采用的范围类型。可设置为结果范围与 Env 环境范围的并集 Union，也可设置为交集Intersection。
		private Rectangle2D m_bounds; //分析结果范围，由 Bounds 获取或设置。
		private CellSizeType m_cellSizeType;  //返回或设置目标栅格值的分辨率类型,提供如下六种类型：最大、最小、最佳、平均、LEFT、RIGHT。
		private double m_cellSize;   //返回或设置目标栅格值的分辨率大小。
		private GeoRegion m_validRegion;     //有效掩膜区域，由 ValidRegion 获取或设置。
		private string m_gridOutputNamePrefix;  //输出结果栅格数据集的名前缀。
		private string m_vectorOutputNamePrefix;  //输出结果矢量数据集的名前缀。
		private Datasource m_outputDatasource; //输出结果栅格和矢量数据集所属的数据源。
		private bool m_isShowProgress; //是否显示执行过程中的进度条。

		//新增成员变量
		private PixelFormat m_pixelFormat;  //输出结果栅格数据集的像素类型
		private bool m_bUseNoValue;  //是否记录 NoValue 值

		/// <summary>
		/// 分析类设置基础参数类的拷贝构造函数。
		/// </summary>
		/// <param name="gridAnalystSetting"></param>
		public GridAnalystSetting(GridAnalystSetting gridAnalystSetting)
		{
			// A null source is rejected here with ArgumentNullException, before any field is read.
			if (gridAnalystSetting == null)
			{
				throw new ArgumentNullException("gridAnalystSetting", RS.GetString(RS.ArgumentIsNull));
			}

			// Only the fields assigned below are taken from the source.
			this.m_boundsType = gridAnalystSetting.m_boundsType;
			Rectangle2D r = gridAnalystSetting.m_bounds;
			this.m_bounds = r;

			this.m_cellSizeType = gridAnalystSetting.m_cellSizeType;
			this.m_cellSize = gridAnalystSetting.m_cellSize;
			// Reference-typed members such as the mask region and output datasource are assigned,
			// not cloned, so both settings objects point at the same instances.
			this.m_validRegion = gridAnalystSetting.m_validRegion;
			this.m_gridOutputNamePrefix = gridAnalystSetting.m_gridOutputNamePrefix;
			this.m_vectorOutputNamePrefix = gridAnalystSetting.m_vectorOutputNamePrefix;
			this.m_outputDatasource = gridAnalystSetting.m_outputDatasource;
			this.m_isShowProgress = gridAnalystSetting.m_isShowProgress;
			this.m_pixelFormat = gridAnalystSetting.m_pixelFormat;
			this.m_bUseNoValue = gridAnalystSetting.m_bUseNoValue;
		}
		/// <summary>
		/// 分析类设置基础参数类的构造函数。栅格分析参数类的默认构造函数。在该构造函数中会为属性赋默认值，
		/// BoundsType = BoundsType.Intersection, 当源数据集之间范围不相同时，采用的范围类型为结果范围与当前
		/// 环境范围的交集。
		/// CellSizeType = CellSizeType.Min，分析结果栅格值的分辨率类型为最小。
		/// CellSize = 0, 分析结果栅格值的分辨率大小，单位与分析数据栅格的分辨率保持一致。
		/// ValidRegion = null, 有效掩膜区域为 null
		/// GridOutputNamePrefix = null, 输出结果栅格数据集的名前缀为空
		/// VectorOutputNamePrefix = null, 输出结果矢量数据集的名前缀为空
		/// OutputDatasource = NULL, 输出结果栅格和矢量数据集所属的数据源为正在编辑的当前数据源
		/// IsShowProgress = true 显示分析过程中的进度条
		/// </summary>
		public GridAnalystSetting()
		{
			// These defaults describe an intersection extent, the minimum cell size, no mask, no
			// name prefixes and no explicit datasource.
			m_boundsType = BoundsType.Intersection;
			m_cellSizeType = CellSizeType.Min;
			// A cell size of 0 here means no custom resolution has been set.
			m_cellSize = 0;
			m_validRegion = null;

			m_gridOutputNamePrefix = null;
			m_vectorOutputNamePrefix = null;
			m_outputDatasource = null;
			// An all-zero rectangle is the starting extent until Bounds is assigned.
			Rectangle2D rect = new Rectangle2D(0.0, 0.0, 0.0, 0.0);
			m_bounds = rect;
			m_isShowProgress = true;
			m_bUseNoValue = false;
			// The defaults here are Double pixels and UseNoValue off.
			m_pixelFormat = PixelFormat.Double;
		}

		/// <summary>
		/// 返回或设置当源数据集之间范围不相同时，采用的范围类型。
		/// 默认设置为交集范围。分析结果范围默认为输入数据集范围的交集。
		/// </summary>
		public BoundsType BoundsType
		{
			get
			{
				return m_boundsType;
			}
			set
			{
				// Enum.IsDefined rejects integers cast to BoundsType that match no named member.
				// The stored value is left unchanged when the exception is thrown.
				if (!Enum.IsDefined(typeof(BoundsType), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(BoundsType));
				}
				m_boundsType = value;
			}
		}

		/// <summary>
		/// 分析结果范围(等于Env.Bound环境范围值)。
		/// </summary>
		public Rectangle2D Bounds
		{
			get
			{
				return m_bounds;
			}
			set
			{
				m_bounds = value;
			}
		}

		/// <summary>
		/// 返回或设置目标栅格值的分辨率类型。
		/// 输出结果栅格值的分辨率类型，默认为最小分辨率。
		/// 分辨率的类型有最大、最小、最佳、平均、LEFT、RIGHT。
		/// </summary>
		public CellSizeType CellSizeType
		{
			get
			{
				return m_cellSizeType;
			}
			set
			{
				// The same named-member check as BoundsType applies here, so an out-of-range cast
				// never reaches the field.
				if (!Enum.IsDefined(typeof(CellSizeType), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(CellSizeType));
				}
				m_cellSizeType = value;
			}
		}

		/// <summary>
		/// 返回或设置目标栅格值的分辨率大小。目标栅格值的分辨率大小。
		/// 当属性 CellSizeType 设置为 CellSizeType.VALUE 时，需要额外设置该属性，表示设置自定义的分辨率大小。
		/// </summary>
		public double CellSize
		{
			get
			{
				return m_cellSize;
			}
			set
			{
				// No range check is made, so zero or negative values are stored as given.
				m_cellSize = value;
			}
		}

		/// <summary>
		/// 返回或设置有效掩膜区域(等于Env.MaskRegion环境掩膜区域值)
		/// </summary>
		public GeoRegion ValidRegion
		{
			get
			{
				return m_validRegion;
			}
			set
			{
				// Null is accepted and stored; the default is null.
				m_validRegion = value;
			}
		}

		/// <summary>
		/// 返回或设置输出栅格数据集的名称前缀。默认的名称为 ResultParam+源数据集名，如 ResultParamSlope 等等。
		/// 输出的栅格结果数据集的名称前缀。 输出结果栅格数据集名称为该前缀加上"_AlgorithmName"，
		/// AlgorithmName是不同栅格分析方法定义的方法名。
		/// 如果名称前缀字符串为NULL获为空，则输出结果栅格数据集名称为AlgorithmName加上0～99的某个三位数字，
		/// 如 Slope123, Slope234, TIN0 等等。 注意：名称前缀字符串不能有空格，而且不能以数字开头。
		/// </summary>
		public string GridOutputNamePrefix
		{
			get
			{
				return m_gridOutputNamePrefix;
			}
			set
			{
				// The setter does not enforce the no-spaces or no-leading-digit rule from the
				// summary; any string, or null, is stored.
				m_gridOutputNamePrefix = value;
			}
		}

		/// <summary>
		/// 返回或设置输出矢量数据集的名称前缀。
		/// 默认的名称为 ResultParam + 源数据集名，如 ResultParamTriangle 等等。输出的矢量结果数据集的名称前缀。
		/// 输出矢量结果数据集名称为该前缀加上"_AlgorithmName"，AlgorithmName是不同栅格分析方法定义的方法名。
		/// 如果名称前缀字符串为NULL或为空，则输出结果矢量数据集名称为 AlgorithmName 加上0～999的某个三位数字，
		/// 如 Slope123, Slope234, TIN0 等等。注意：名称前缀字符串不能有空格，而且不能以数字开头。
		/// </summary>
		public string VectorOutputNamePrefix
		{
			get
			{
				return m_vectorOutputNamePrefix;
			}
			set
			{
				// As with the grid prefix, the value is stored without validation.
				m_vectorOutputNamePrefix = value;
			}
		}

		/// <summary>
		/// 返回或设置输出栅格和矢量数据集所属的数据源。
		/// 输出栅格和矢量数据集所属的数据源，默认为工作空间中进行编辑操作的当前数据源，即环境参数 Environment.Datasource。
		/// </summary>
		public Datasource OutputDatasource
		{
			get
			{
				return m_outputDatasource;
			}
			set
			{
				// Null is accepted; the constructor default is null.
				m_outputDatasource = value;
			}
		}

		/// <summary>
		/// 返回或设置是否显示分析过程中的进度条。
		/// </summary>
		public bool IsShowProgress
		{
			get
			{
				return m_isShowProgress;
			}
			set
			{
				m_isShowProgress = value;
			}
		}

		/// <summary>
		/// 是否记录 NoValue 值(if bUseNoValue = true, 则计算结果中的 NoValue 保持不变；
		/// 为 false 时，结果的 NoValue 会变)。设置是否记录 NoValue 值。
		/// 默认不进行记录，分析结果的无值域也可能发生变化。
		/// 目前仅插值分析有此设置。
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public bool UseNoValue
		{
			get
			{
				return m_bUseNoValue;
			}
			set
			{
				m_bUseNoValue = value;
			}
		}

		/// <summary>
		/// 输出结果栅格数据集的像素类型。
		/// 插值分析和模型 API 支持此设置, 整型分析结果支持 32 位深度、特殊值/浮点型支持 64 位深度。
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public PixelFormat PixelFormat
		{
			get
			{
				return m_pixelFormat;
			}
			set
			{
				m_pixelFormat = value;
			}
		}
	}
}
