using SuperMap.Data;
using SuperMap.Data.SuperMapUGC;
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 支持拓扑图的层次布局类,继承自<see cref="TopologicalSchema"/>，以树形的方式对拓扑图进行绘制。
	/// </summary>
	/// <seealso cref="TopologicalSchema"/>
	/// <seealso cref="TopologicalSchemaBuilder"/>
	public class TopologicalHierarchicalSchema : TopologicalSchema
	{
		/// <summary>
		/// 指定一个层次内部节点间的距离，单位是图纸的尺寸。
		/// <para>
		/// 该属性是可选的，默认为 6.0，必须为大于0的数值。
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentException">该参数小于等于0时，抛出ArgumentException</exception>
		public unsafe double NodeSpacing
		{
			get
			{
				// m_pSchema is cast to the hierarchical native type. Every accessor in this class
				// relies on the schema being hierarchical.
				return Module1.awaj((GeoCore.UGSchematicHierarchical*)(m_pSchema));
			}
			set
			{
				// Zero is rejected along with negatives. The same rule applies to RankNodeSpacing.
				if (value <= 0)
				{
					//文本格式：必须为大于0的数值。
					throw new System.ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "NodeSpacing");
				}
				Module1.awak((GeoCore.UGSchematicHierarchical*)(m_pSchema) ,value);
			}
		}
		/// <summary>
		/// 指定在不同层次间的距离，单位是图纸的尺寸。
		/// <para>
		/// 该属性是可选的，默认为 6.0。必须为大于0的数值。
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentException">该参数小于等于0时，抛出ArgumentException</exception>
		public unsafe double RankNodeSpacing
		{
			get
			{
				return Module1.awal((GeoCore.UGSchematicHierarchical*)(m_pSchema));
			}
			set
			{
				if (value <= 0)
				{
					//文本格式：必须为大于0的数值。
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "RankNodeSpacing");
				}
				Module1.awam((GeoCore.UGSchematicHierarchical*)(m_pSchema) ,value);
			}
		}
		/// <summary>
		/// 指定层次化布局后的线弯曲成分。
		/// <para>
		/// 如果该参数为 1，其将保存的原始弧弯曲成分保留。如果为 0，弯曲成分将被删除;
		/// </para>
		/// <para>
		/// 该属性是可选的，默认为 1，必须大于等于 1。
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentException">该参数小于1时，抛出ArgumentException</exception>
		public unsafe int Smooth
		{
			get
			{
				return Module1.awai((GeoCore.UGSchematicHierarchical*)(m_pSchema));
			}
			set
			{
				// Values below 1, including 0, are rejected, so only 1 or more reaches the native
				// schema.
				if (value < 1)
				{
					//文本格式：必须大于等于1。
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustEqualsOrGreaterThanOne), "Smooth");
				}
				Module1.awah((GeoCore.UGSchematicHierarchical*)(m_pSchema) ,value);
			}
		}
		/// <summary>
		/// 拓扑图的方向，用于设定拓扑图的走向，以便适应拓扑图的设计、拓扑图的绘制风格等。
		/// <para>目前属性值为 0 或 1，0 代表从左到右，1 代表从上到下。</para>
		/// <para>该属性是可选的，默认为 0。</para>
		/// </summary>
		public unsafe TopologicalSchemaOrientation Orientation
		{
			get
			{
				// The native orientation is cast to int and mapped back through the converter. The
				// setter maps the other way before storing.
				return TopologicalSchemaOrientationConvert.ToTopologicalSchemaOrientation((int)Module1.avvt(m_pSchema));
			}
			set
			{
				var type = TopologicalSchemaOrientationConvert.ToUGToTopologicalSchemaOrientation(value);
				Module1.avvs(m_pSchema , type);
			}
		}
	}
}
