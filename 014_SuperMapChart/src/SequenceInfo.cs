namespace SuperMap.Chart
{
	/// <summary>
	///     <para>The SequenceInfo class describes relevant information of sequence in database used in coding S-57 document.
	///     </para>
	/// </summary>
	///     <para>
	///      SequenceInfo类包含在为S-57文档编码使用的数据库中的序列相关信息。
	///     </para>
	///
	public class SequenceInfo
	{
		#region 变量
		/// <summary>
		/// Plain value holder with no native resources and no checks between the start and maximum
		/// values.
		/// </summary>
		private string m_name;
		private long m_startValue;
		private long m_maxValue;
		#endregion

		#region 构造函数
		/// <summary>
		///     <para>
		///     The constructor function of the SequenceInfo class.
		///     </para>
		/// </summary>
		/// <param name="name">
		///     <para>
		///     Sequence name.
		///     </para>
		/// </param>
		///     <para> 序列名
		///     </para>
		///
		/// <param name="startValue">
		///     <para>
		///     Sequence start value.
		///     </para>
		/// </param>
		///     <para> 序列起始值
		///     </para>
		///
		/// <param name="maxValue">
		///     <para>
		///     Sequence maximal value.
		///     </para>
		/// </param>
		///     <para> 序列最大值
		///     </para>
		///
		public SequenceInfo(string name, long startValue, long maxValue)
		{
			m_name = name;
			m_startValue = startValue;
			m_maxValue = maxValue;
		}
		/// <summary>
		///     <para>
		///     The constructor function of the SequenceInfo class.
		///     </para>
		/// </summary>
		/// <returns>
		///     <para>+
		///     An SequenceInfo object.
		///     </para>
		/// </returns>
		///     <para>+
		///     一个SequenceInfo对象
		///     </para>
		///
		public SequenceInfo()
		{
			// The parameterless form marks an unset sequence with a null name and -1 for both
			// values.
			m_name = null;
			m_startValue = -1;
			m_maxValue = -1;
		}
		#endregion

		#region 公有属性
		
		/// <summary>
		///     <para>Sequence name.
		///     </para>
		/// </summary>
		///     <para>
		/// 序列名
		///     </para>
		///
		public string SequenceName
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}

		}

		/// <summary>
		///     <para>Sequence start value.
		///     </para>
		/// </summary>
		///     <para>
		/// 序列起始值
		///     </para>
		///
		public long StartValue
		{
			get
			{
				return m_startValue;
			}
			set
			{
				m_startValue = value;
			}
		}

		/// <summary>
		///     <para>Sequence maximal value.
		///     </para>
		/// </summary>
		///     <para>
		/// 序列最大值
		///     </para>
		///
		public long MaxValue
		{
			get
			{
				return m_maxValue;
			}
			set
			{
				m_maxValue = value;
			}
		}
		#endregion

    }
}
