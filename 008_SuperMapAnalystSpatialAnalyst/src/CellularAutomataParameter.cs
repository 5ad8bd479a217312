/*
 * Holds the inputs and options of a cellular automata run: the cell grid, the spatial variable
 * grids, where and how often intermediate states are saved or flushed to a file, and the
 * simulation and iteration counts. Properties only store and return values with no checks, so
 * zero, negative or null settings reach the consumer unchanged. Reset copies each field from
 * another instance and is what the copy constructor runs.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
	public partial class CellularAutomataParameter
	{
		protected DatasetGrid m_CellGrid;
		/// <summary>
		/// This is an array reference, so copies made by Reset share it, and replacing an element
		/// through one object shows in the other.
		/// </summary>
		protected DatasetGrid[] m_arrSpatialVariableGrid;
		protected Datasource m_OutputDataSource;
		protected string m_strOutputDatasetName;
		protected bool m_bSave;
		protected int m_nSaveFrequency;
		protected int m_nFlushFrequency;
		protected int m_nSimulationCount;
		protected string m_FlushFilePathName;
		protected int m_nIterations;

		/// <summary>
		/// Assigns field by field, so reference-typed settings (the grids, the array and the
		/// datasource) end up shared with para rather than duplicated; para must not be null.
		/// </summary>
		internal void Reset(CellularAutomataParameter para)
		{
			m_CellGrid = para.m_CellGrid;
			m_arrSpatialVariableGrid = para.m_arrSpatialVariableGrid;
			m_OutputDataSource = para.m_OutputDataSource;
			m_strOutputDatasetName = para.m_strOutputDatasetName;
			m_bSave = para.m_bSave;
			m_nSaveFrequency = para.m_nSaveFrequency;
			m_nFlushFrequency = para.m_nFlushFrequency;
			m_nSimulationCount = para.m_nSimulationCount;
			m_FlushFilePathName = para.m_FlushFilePathName;
			m_nIterations = para.m_nIterations;
		}
		/// <summary>
		/// CA参数类复制构造函数
		/// </summary>
		public CellularAutomataParameter(CellularAutomataParameter para)
		{
			// Reuses Reset, so copying through this constructor assigns exactly the same fields as
			// refilling an existing object.
			Reset(para);
		}
		/// <summary>
		/// CA参数类的构造函数，构造新的CA参数类的对象。
		/// 在该构造函数中会为属性分配默认值，CellGrid = null, OutputDataSource = null,
		/// SaveFrequency = 10, FlushFrequency = 10, SimulationCount = 0, Iterations = 10
		/// IsSave = false,不保存中间的 CA 结果，默认只用到了最后的一个结果；不需要设置 OutputDatasetName。
		/// 需要保存中间结果时，才需要设置该属性。
		/// </summary>
		public CellularAutomataParameter()
		{
			// The output dataset name and the flush file path are not assigned here and so start
			// as null; they only matter once saving or flushing is used.
			m_CellGrid = null;
			m_arrSpatialVariableGrid = null;
			m_OutputDataSource = null;
			m_bSave = false;
			m_nSaveFrequency = 10;
			m_nFlushFrequency = 10;
			// SimulationCount starts at 0 while Iterations starts at 10; the two counts are kept
			// and set independently of each other.
			m_nSimulationCount = 0;
			m_nIterations = 10;
		}
		/// <summary>
		/// 元栅格数据集
		/// </summary>
		public DatasetGrid CellGrid
		{
			get
			{
				return m_CellGrid;
			}
			set
			{
				m_CellGrid = value;
			}
		}
		/// <summary>
		/// 空间差异变量栅格数据集数组
		/// </summary>
		public DatasetGrid[] SpatialVariableGrids
		{
			get
			{
				return m_arrSpatialVariableGrid;
			}
			set
			{
				m_arrSpatialVariableGrid = value;
			}
		}
		/// <summary>
		/// 保存结果栅格中间状态的数据源
		/// </summary>
		public Datasource OutputDataSource
		{
			get
			{
				return m_OutputDataSource;
			}
			set
			{
				m_OutputDataSource = value;
			}
		}
		/// <summary>
		/// 保存结果栅格中间状态的数据集名称
		/// </summary>
		public string OutputDatasetName
		{
			get
			{
				return m_strOutputDatasetName;
			}
			set
			{
				m_strOutputDatasetName = value;
			}
		}
		/// <summary>
		/// 确定是否需要保存结果栅格的中间状态
		/// </summary>
		public bool IsSave
		{
			get
			{
				return m_bSave;
			}
			set
			{
				m_bSave = value;
			}
		}
		/// <summary>
		/// 当需要保存结果栅格的中间状态时，指定以间隔值（间隔值+1）保存结果栅格的中间状态
		/// </summary>
		public int SaveFrequency
		{
			get
			{
				return m_nSaveFrequency;
			}
			set
			{
				m_nSaveFrequency = value;
			}
		}
		/// <summary>
		/// 当需要周期性写备 CA 模型的结果时，指定写文件的间隔，默认为 10。
		/// </summary>
		public int FlushFrequency
		{
			get
			{
				return m_nFlushFrequency;
			}
			set
			{
				m_nFlushFrequency = value;
			}
		}
		/// <summary>
		/// 中间结果的磁盘的文件名。当需要周期性地把结果转为磁盘文件写入时使用。
		/// </summary>
		public string FlushFilePathName
		{
			get
			{
				return m_FlushFilePathName;
			}
			set
			{
				m_FlushFilePathName = value;
			}
		}
		/// <summary>
		/// 模拟运算次数
		/// </summary>
		public int SimulationCount
		{
			get
			{
				return m_nSimulationCount;
			}
			set
			{
				m_nSimulationCount = value;
			}
		}
		/// <summary>
		/// 模拟迭代次数
		/// </summary>
		public int Iterations
		{
			get
			{
				return m_nIterations;
			}
			set
			{
				m_nIterations = value;
			}
		}
	}
}
