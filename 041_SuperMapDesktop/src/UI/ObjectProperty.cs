/*
 * Holds one named value together with component-model style metadata: default, category,
 * description, read-only and browsable flags. ObjectType is taken from the runtime type of the
 * current value. ObjectTypeConverter maps that type to a converter type for Point2D, Point3D or
 * Camera values. The two constructors differ in that the short one fills the metadata itself.
 */
using System;
using System.Drawing.Design;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 对象属性
	/// </summary>
	internal class ObjectProperty
	{

		/// <summary>
		/// The short constructor sets this to the same object as the initial current value.
		/// </summary>
		private object m_defaultValue;
		/// <summary>
		/// 对象的默认值
		/// </summary>
		public object DefaultValue
		{
			get { return m_defaultValue; }
			set { m_defaultValue = value; }
		}


		private string m_objectName;
		/// <summary>
		/// 对象名称
		/// </summary>
		public string ObjectName
		{
			// There is no setter, so the name is fixed by whichever constructor ran.
			get { return m_objectName; }
		}

		private object m_currentValue;
		/// <summary>
		/// 对象的当前值
		/// </summary>
		public object CurrentValue
		{
			get { return m_currentValue; }
			set { m_currentValue = value; }
		}


		private bool m_browsable;

		/// <summary>
		/// 是否要浏览
		/// </summary>
		public bool Browsable
		{
			get { return m_browsable; }
			set { m_browsable = value; }
		}

		private bool m_readonly;
		/// <summary>
		/// 是否只读
		/// </summary>
		public bool ReadOnly
		{
			get { return m_readonly; }
			set { m_readonly = value; }
		}

		private string m_description;
		/// <summary>
		/// 描述
		/// </summary>
		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		private string m_category;
		/// <summary>
		/// 类别
		/// </summary>
		public string Category
		{
			get { return m_category; }
			set { m_category = value; }
		}

		/// <summary>
		/// 对象类型
		/// </summary>
		public Type ObjectType
		{
			get
			{
				// Stays null when CurrentValue is null, so callers must handle a null type.
				Type objType = null;
				if(CurrentValue != null)
				{
					objType = CurrentValue.GetType();
				}
				return objType;
			}
		}

		/// <summary>
		/// 对象的类型转换器
		/// </summary>
		internal Type ObjectTypeConverter
		{
			get
			{
				Type converterType = null;
				// A null ObjectType matches no branch and yields null. For example, a Point3D
				// value gives TypeConverterPoint3D, while a string value gives null.
				if(ObjectType == typeof(SuperMap.Data.Point2D))
				{
					converterType = typeof( SuperMap.Desktop.UI.TypeConverterPoint2D );
				}
                else if (ObjectType == typeof(SuperMap.Data.Point3D))
                {
                    converterType = typeof(SuperMap.Desktop.UI.TypeConverterPoint3D);
                }
                else if(ObjectType == typeof(SuperMap.Realspace.Camera))
                {
                    converterType = typeof(SuperMap.Desktop.UI.TypeConverterCamera);
                }
				return converterType;
			}
		}

		/// <summary>
		/// 使用默认的对象编辑器
		/// </summary>
		public bool UseDefaultObjectEditor
		{
			get
			{
				// Returns a constant true whatever the value.
				return true;
			}
		}

		/// <summary>
		/// 对象的编辑窗体
		/// </summary>
		internal UITypeEditor ObjectEditor
		{
			get
			{
				// Returns a constant null whatever the value.
				return null;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="currentValue"></param>
		/// <param name="objectName"></param>
		internal ObjectProperty(object currentValue,string objectName,bool readOnly)
		{
			m_currentValue = currentValue;
			m_objectName = objectName;
			// Description and category start as empty strings, not null, and the entry starts
			// non-browsable.
			m_description = string.Empty;
			m_category = string.Empty;
			m_readonly = readOnly;

			m_defaultValue = currentValue;
			m_browsable = false;
		}
		/// <summary>
		/// Stores every argument as given, including any nulls.
		/// </summary>
		internal ObjectProperty(object currentValue,string objectName,object defaultValue,string category,string description, bool readOnly,bool browsable)
		{
			m_currentValue = currentValue;
			m_objectName = objectName;
			m_description = description;
			m_category = category;
			m_readonly = readOnly;
			m_defaultValue = defaultValue;
			m_browsable = browsable;
		}
	}
}
