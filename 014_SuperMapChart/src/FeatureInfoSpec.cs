namespace SuperMap.Chart
{
	/// <summary>
	///     <para>
	///     The FeatureInfoSpec class contains relevant information of feature in S-57 document.
	///     </para>
	/// </summary>
	///     <para>
	///      FeatureInfoSpec类包含与S-57文档中地物相关的信息。
	/// </para>
	///
	public class FeatureInfoSpec
    {

		#region 内部构造函数
		/// <summary>
		/// Built only inside this library; fields start null or zero and are filled through the
		/// internal setters.
		/// </summary>
		internal FeatureInfoSpec()
		{
			m_acronym = null;
			m_name = null;
			m_localName = null;
			// Zero marks a code that has not been set.
			m_code = 0;
			m_primitive = null;
			m_arrAttribute = null;
		}
		#endregion

		#region 属性
		/// <summary>
		///     <para>
		///     The acronym of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的标识。
		///     </para>
		///
public string Acronym
		{
			get { return m_acronym; }
			internal set { m_acronym = value; }
		}

		/// <summary>
		///     <para>
		///     The name of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的名称。
		///     </para>
		///
		public string Name
		{
			get { return m_name; }
			internal set { m_name = value; }
		}

		/// <summary>
		///     <para>
		///     The native name of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的本国语言名称。
		/// </para>
		///
		public string LocalName
		{
			get { return m_localName; }
			internal set { m_localName = value; }
		}

		/// <summary>
		///     <para>
		///     The code of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的编码。
		/// </para>
		///
		public int Code
		{
			get { return m_code; }
			internal set { m_code = value; }
		}

		/// <summary>
		///     <para>
		///     The geometry of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的几何结构。
		/// </para>
		///
		public string Primitive
		{
			get { return m_primitive; }
			internal set { m_primitive = value; }
		}

		/// <summary>
		///     <para>
		///     The attribute information of feature in S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     S-57文档中地物的属性信息。
		///     </para>
		///
		public AttributeSpec[] AttributeFields
		{
			// Returns the stored array itself, so callers share it with this object.
			get { return m_arrAttribute; }
			internal set { m_arrAttribute = value; }
		}
		#endregion

		#region 内部变量
		private string m_acronym; 
		private string m_name; 
		private string m_localName; 
		private int m_code; 
		private string m_primitive; 
		private AttributeSpec[] m_arrAttribute;
		#endregion
	}
}
