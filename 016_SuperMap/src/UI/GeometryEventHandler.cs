using System;
using System.Text;
using Data = SuperMap.Data;
using Mapping = SuperMap.Mapping;

namespace SuperMap.UI
{
	#region 对象事件

	/// <summary>
	/// 对象事件参数类<br />
	/// 用于作为触发地图PreGeometryRotated,PreGeometryDeleted等对象事件时的参数
	/// </summary>
	public class GeometryEventArgs:EventArgs
	{
        /// <summary>
        /// 设置选中对象的id号
        /// </summary>
        /// <param name="id">id号</param>
        /// <remarks>
        /// 设置选中对象的id号
        /// </remarks>
        internal void SetID(int id)
        {
            this.m_id = id;
        }

        private int m_id;
		/// <summary>
		/// Writable by handlers; setting it to true asks for the object operation to be stopped.
		/// </summary>
		private bool m_cancel;
		private Mapping.Layer m_layer; 

		/// <summary>
		/// 构造一个对象事件类的实例
		/// </summary>
		/// <param name="id">对象ID</param>
		/// <param name="cancel">取消操作标志</param>
		/// <param name="layer">对象所在的图层</param>
		public GeometryEventArgs(int id,bool cancel,Mapping.Layer layer)
		{
			this.m_id = id;
			this.m_cancel = cancel;
			this.m_layer = layer;
		}

		/// <summary>
		/// 获取对象的ID值
		/// </summary>
		/// <value>对象的Id值</value>
		/// <remarks>用于返回操作的ID值。</remarks>
		public int ID
		{
			get
			{
				return this.m_id;
			}
		}

		/// <summary>
		/// 设置取消对象操作的标志
		/// </summary>
		/// <value>取消操作标志</value>
		/// <remarks>设置取消操作的标志，当设置为真（true）时则取消对象操作，否则继续执行对象操作。</remarks>
		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			set
			{
				m_cancel = value;
			}
		}

		/// <summary>
		/// 获取对象所在的图层
		/// </summary>
		/// <value>对象所在的图层</value>
		public Mapping.Layer Layer
		{
			get
			{
				return m_layer;
			}
		}

		#region ToString重载

		/// <summary>
		/// 返回描述此对象参数实例值的字符串。
		/// </summary>
		/// <returns>返回一个对象事件参数类型的字符串。</returns>
		public override String ToString()
		{
			String layerName;
			// A missing layer is shown as the text Null instead of throwing when the layer name is
			// read.
			if (m_layer == null)
			{
				layerName = "Null";
			}
			else
			{
				layerName = m_layer.Name;
			}

			StringBuilder builder = new StringBuilder("{");
			builder.Append("ID=");
			builder.Append(this.m_id);
			builder.Append(",Cancel=");
			builder.Append(this.m_cancel);
			builder.Append(",Layer=\"");
			builder.Append(layerName);
			// The layer name is wrapped in quotes, for example {ID=12,Cancel=False,Layer="Roads"}.
			builder.Append("\"}");

			return builder.ToString();
		}
		#endregion
	}

	/// <summary>
	/// 选中地图上某些地物对象数量改变之后导致的事件参数类
	/// </summary>
	public class GeometrySelectedEventArgs:EventArgs
	{
		/// <summary>
		/// Holds only the number of objects involved, with no IDs; the count is not checked, so
		/// zero or a negative value passes through.
		/// </summary>
		private int m_count;

		/// <summary>
		/// 构造一个对象事件参数实例
		/// </summary>
		/// <param name="count">操作对象的数量</param>
		public GeometrySelectedEventArgs(int count)
		{
			m_count = count;
		}

		/// <summary>
		/// 获取数量
		/// </summary>
		/// <value>对象的数量</value>
		public int Count
		{
			get
			{
				return m_count;
			}
		}
	}

    /// <summary>
    /// 地图上某些地物对象的选择集发生变化之后触发事件的参数类。
    /// </summary>
    public class GeometrySelectChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Same layout as GeometrySelectedEventArgs; only the count is carried.
        /// </summary>
        private int m_count;

        /// <summary>
        /// 构造一个对象事件参数实例。
        /// </summary>
        /// <param name="count">操作对象的数量。</param>
        public GeometrySelectChangedEventArgs(int count)
        {
            m_count = count;
        }

        /// <summary>
        /// 获取数量。
        /// </summary>
        /// <value>对象的数量。</value>
        public int Count
        {
            get
            {
                return m_count;
            }
        }
    }

	/// <summary>
	/// 记录点或空间对象已添加对象事件参数类
	/// </summary>
	public class GeometryPointAddedEventArgs:EventArgs                             
	{
		private double m_x;
		private double m_y;
		/// <summary>
		/// Holds the point coordinates together with the geometry it was added to; neither is
		/// checked for null or range.
		/// </summary>
		private Data.Geometry m_geometry;

		/// <summary>
		/// 构造一个记录点或空间对象已添加对象事件参数实例
		/// </summary>
		/// <param name="x">坐标点的坐标x</param>
		/// <param name="y">坐标点的坐标y</param>
		/// <param name="geometry">空间对象</param>
		public GeometryPointAddedEventArgs(double x, double y, Data.Geometry geometry)
		{
			this.m_x = x;
			this.m_y = y;
			this.m_geometry = geometry;
		}

		/// <summary>
		/// 获取坐标点的坐标x
		/// </summary>
		/// <value>坐标点的坐标x</value>
		public double X
		{
			get
			{
				return m_x;
			}
		}

		/// <summary>
		/// 获取坐标点的坐标y
		/// </summary>
		/// <value>坐标点的坐标y</value>
		public double Y
		{
			get
			{
				return m_y;
			}
		}

		/// <summary>
		/// 获取空间对象
		/// </summary>
		/// <value>空间对象</value>
		public Data.Geometry Geometry
		{
			get
			{
				return m_geometry;
			}
		}
	}
	#endregion
}
