/*
 * Holds one attribute record: an ID, an optional Geometry shape, and parallel arrays of field
 * names and string values. The constructors chain so that the parameterless one produces empty
 * arrays of length 0, while the geometry-only one leaves both arrays null. The copy constructor
 * copies both arrays and the shape, so the copy shares no arrays with its source. Serialization
 * stores the four members under short keys that the private constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using PermissionSet = System.Security.Permissions.SecurityPermissionAttribute;
using PermissionAction = System.Security.Permissions.SecurityAction;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 属性记录类。
	/// </summary>
	[Serializable]
	public sealed class Entity : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 记录的 ID 号。
		/// </summary>
		public int ID;

		/// <summary>
		/// 记录的形状信息。
		/// </summary>
		public Geometry Shape;

		/// <summary>
		/// 与属性值相对应的字段名称数组。
		/// </summary>
		public string[] FieldNames;

		/// <summary>
		/// 记录的属性值。
		/// </summary>
		public string[] FieldValues;

		#endregion

		#region 构造函数
		/// <summary>
		/// 属性记录类默认构造函数。
		/// </summary>
		public Entity()
		: this((Geometry)null,0)
		{
		}

		/// <summary>
		/// 属性记录类构造函数。
		/// </summary>
		/// <param name="geometry">记录的形状信息。</param>
		public Entity(Geometry geometry)
			: this(geometry, null, null)
		{
		}
		
		/// <summary>
		/// 属性记录类构造函数。
		/// </summary>
		/// <param name="geometry">记录的形状信息。</param>
		/// <param name="fieldCount">字段值属性数量。</param>
		public Entity(Geometry geometry, int fieldCount)
			: this(geometry, new string[fieldCount], new string[fieldCount])
		{
		}

		/// <summary>
		/// 属性记录类构造函数。
		/// </summary>
		/// <param name="geometry">表示记录的形状信息。</param>
		/// <param name="fieldNames">表示属性值相对应的字段名称数组。</param>
		/// <param name="fieldValues">表示记录的属性值。</param>
		public Entity(Geometry geometry, string[] fieldNames, string[] fieldValues)
		{
			// ID is not set here, so it stays 0 for every constructor except the copy and
			// deserialization constructors.
			this.Shape = geometry;
			this.FieldNames = fieldNames;
			this.FieldValues = fieldValues;
		}

		/// <summary>
		/// 复制构造函数
		/// </summary>
		/// <param name="entity">用于复制构造的源记录。</param>
		public Entity(Entity entity)
		{
			// New arrays are allocated so later edits to either entity's arrays do not show in the
			// other. The strings themselves are shared, which is harmless because strings are
			// immutable.
			this.ID = entity.ID;
			if (entity.FieldNames != null)
			{
				this.FieldNames = new string[entity.FieldNames.Length];
				entity.FieldNames.CopyTo(this.FieldNames, 0);
			}
			if (entity.FieldValues != null)
			{
				this.FieldValues = new string[entity.FieldValues.Length];
				entity.FieldValues.CopyTo(this.FieldValues, 0);
			}
			if (entity.Shape != null)
			{
				// The shape is duplicated through Geometry's copy constructor rather than sharing
				// the reference. A null shape stays null.
				this.Shape = new Geometry(entity.Shape);
			}
		}
		#endregion

		#region ISerializable Members
		[PermissionSet(PermissionAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys "ID", "S", "FN" and "FV" must stay identical to those read in the private
			// deserialization constructor below.
			info.AddValue("ID", this.ID);
			info.AddValue("S", this.Shape);
			info.AddValue("FN", this.FieldNames);
			info.AddValue("FV", this.FieldValues);
		}

		private Entity(SerializationInfo info, StreamingContext context)
		{
			this.ID = info.GetInt32("ID");
			this.Shape = (Geometry)info.GetValue("S", typeof(Geometry));
			this.FieldNames = (string[])info.GetValue("FN", typeof(string[]));
			this.FieldValues = (string[])info.GetValue("FV", typeof(string[]));
		}

		#endregion
	}
}
