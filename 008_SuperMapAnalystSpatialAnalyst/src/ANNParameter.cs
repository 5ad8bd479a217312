using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// Holds neural-network training options: neighborhood size, learning rate, sample count and an
	/// optional custom neighborhood mask.
	/// </summary>
	public class ANNParameter
	{
		private int m_nNeighborhoodNumber;
		private double m_dLearningRate;
		private int m_nSampleCount;
		private bool m_bCustomNeighborhood;
		private bool[][] m_arrCustomNeighborhoods;

		public ANNParameter(ANNParameter para)
		{
			// A null para throws NullReferenceException here.
			m_nNeighborhoodNumber = para.m_nNeighborhoodNumber;
			m_dLearningRate = para.m_dLearningRate;
			m_nSampleCount = para.m_nSampleCount;
			m_bCustomNeighborhood = para.m_bCustomNeighborhood;
			// The jagged array is shared by reference, not copied, so editing a row changes both
			// objects.
			m_arrCustomNeighborhoods = para.m_arrCustomNeighborhoods;
		}
		/// <summary>
		/// ANN参数类的构造函数，构造新的ANN参数类的对象。
		/// 在该构造函数中会为属性分配默认值，NeighborhoodNumber = 7, LearningRate = 0.2, SampleCount = 1000,
		/// IsCustomNeighborhood = false，CustomNeighborhoods = null
		/// </summary>
		public ANNParameter()
		{
			// These defaults give 7 neighbors, a learning rate of 0.2, 1000 samples and no custom
			// neighborhood.
			m_nNeighborhoodNumber = 7;
			m_dLearningRate = 0.2;
			m_nSampleCount = 1000;
			m_bCustomNeighborhood = false;
			m_arrCustomNeighborhoods = null;
		}
		/// <summary>
		/// 是否使用自定义的邻域
		/// </summary>
		public bool IsCustomNeighborhood
		{
			get
			{
				return m_bCustomNeighborhood;
			}
			set
			{
				m_bCustomNeighborhood = value;
			}
		}
		/// <summary>
		/// 邻域数。定义模版邻域用九个数据表示。
		/// </summary>
		public int NeighborhoodNumber
		{
			get
			{
				return m_nNeighborhoodNumber;
			}
			set
			{
				m_nNeighborhoodNumber = value;
			}
		}
		/// <summary>
		/// 自定义的邻域数组。设置邻域时的支持的形态为数组，可以用数组的形式来自定义邻域。自定义一个 5*5 邻域数组如下：
		/// bool[][] m_arrNeighborhood = new bool[][]
		/// {
		///   new bool[]{ false, false, false, false, false},
		///   new bool[]{ false, false, false, false, false},
		///   new bool[]{ false, false, false, false, false},
		///   new bool[]{ false, false, false, false, false},
		///   new bool[]{ false, false, false, false, false}
		/// }
		/// </summary>
		public bool[][] CustomNeighborhoods
		{
			get
			{
				return m_arrCustomNeighborhoods;
			}
			set
			{
				// The array is stored as given, with no check on its shape or on null.
				m_arrCustomNeighborhoods = value;
			}
		}
		/// <summary>
		/// 学习率
		/// </summary>
		public double LearningRate
		{
			get
			{
				return m_dLearningRate;
			}
			set
			{
				m_dLearningRate = value;
			}
		}
		/// <summary>
		/// 样本数。用随机抽样的方式来训练 ANN，缺省的样本数量为 1000. 
		/// 如果该值为负值或者超过抽样数（栅格数值*栅格单元尺寸/区域尺寸）时，将使用实际的栅格单元数量来计算。
		/// 注意：计算出的采样数量可能和设置的值不一样，实际的采样数量的等于整个栅格面积除以栅格单元面积。
		/// </summary>
		public int SampleCount
		{
			get
			{
				return m_nSampleCount;
			}
			set
			{
				// Negative values are stored unchanged. Per the summary, negative or too-large
				// values fall back to the actual cell count when the model runs.
				m_nSampleCount = value;
			}
		}
	}
}
