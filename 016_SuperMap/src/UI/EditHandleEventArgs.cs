/*
 * Carries the details of an edit-handle operation to event handlers: the X/Y position, the handle
 * kind, the geometries being edited, the selected node indexes and the part index. Every value is
 * fixed by the constructor except Cancel, which a handler may set to ask for the operation to be
 * cancelled. ToString renders all of these except the geometries as one brace-delimited line.
 */
using System;
using System.Text;


namespace SuperMap.UI
{
	/// <summary>
	/// 编辑句柄事件参数类
	/// </summary>
	public class EditHandleEventArgs : EventArgs
	{
		/// <summary>
		/// This is the only field that can change after construction, through the Cancel setter.
		/// </summary>
		private bool m_cancel;
		private double m_x;
		private double m_y;

		private EditHandleType m_type;
        private SuperMap.Data.Geometry[] m_editGeometries;
        /// <summary>
        /// Stored as given, with no copy. PointIndexs and PointIndexes both return this same array,
        /// so a change a handler makes to its elements is visible through both.
        /// </summary>
        private int[] m_pointIndexs;
        private int m_partIndex;

		/// <summary>
		/// 构造一个编辑击活事件参数实例
		/// </summary>
		/// <param name="x">X坐标</param>
		/// <param name="y">Y坐标</param>
		/// <param name="handle">操作手柄种类</param>
		/// <param name="cancel">是否取消操作</param>
		/// <param name="pointIndexs">所选节点的索引列表</param>
        /// <param name="partIndex">所选节点的子对象索引</param>
        /// <param name="editGeometries">被编辑的对象数组</param>
        public EditHandleEventArgs(double x, double y, EditHandleType handle, bool cancel, int[] pointIndexs, int partIndex, SuperMap.Data.Geometry[] editGeometries)
		{
			this.m_x = x;
			this.m_y = y;
			this.m_type = handle;
			this.m_cancel = cancel;
			this.m_editGeometries = editGeometries;
			this.m_pointIndexs = pointIndexs;
            this.m_partIndex = partIndex;
		}

		/// <summary>
		/// 获取或设置是否取消操作
		/// </summary>
		/// <value>取消操作标志</value>
		/// <remarks>取消当前的编辑操作</remarks>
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
		/// 获取X坐标
		/// </summary>
		/// <value>X坐标</value>
		public double X
		{
			get
			{
				return m_x;
			}
		}

		/// <summary>
		/// 获取Y坐标
		/// </summary>
		/// <value>Y坐标</value>
		public double Y
		{
			get
			{
				return m_y;
			}
		}

		/// <summary>
		/// 获取操作手柄种类
		/// </summary>
		/// <value>操作手柄种类</value>
		public EditHandleType Handle
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// 被编辑的对象数组。
		/// </summary>
        public SuperMap.Data.Geometry[] EditGeometries
		{
			get
			{
				return m_editGeometries;
			}
		}

        /// <summary>
        /// 返回在被编辑对象中的节点索引数组。
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete]
        public int[] PointIndexs
        {
            get
            {
                return m_pointIndexs;
            }
        }

        /// <summary>
        /// 返回在被编辑对象中的节点索引数组。
        /// </summary>
        public int[] PointIndexes
        {
            // Returns the same stored array as the obsolete PointIndexs.
            get
            {
                return m_pointIndexs;
            }
        }

        /// <summary>
        /// 返回在被编辑对象中的子对象索引。
        /// </summary>
        /// <value>选中子对象的索引。</value>
        public int PartIndex
        {
            get
            {
                return m_partIndex;
            }
        }

        /// <summary>
        /// 返回描述此实例值的字符串。
        /// </summary>
        /// <returns> <see cref="System.String" />，表示编辑的手柄事件参数实例。</returns>
        public override String ToString()
        {
            // The result has the form
            // {Cancel=False,X=1.5,Y=2,Handle=…,PointIndexs={3,7},PartIndex=0}, with the handle
            // written as its enum name; EditGeometries is left out.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Cancel=");
            builder.Append(this.m_cancel);
            builder.Append(",X=");
            builder.Append(this.m_x);
            builder.Append(",Y=");
            builder.Append(this.m_y);
            builder.Append(",Handle=");
            builder.Append(this.m_type);
            builder.Append(",PointIndexs={");

            // The first element is written bare and each later one with a leading comma, so there
            // is no trailing comma: {3, 7, 9} becomes PointIndexs={3,7,9}, and an empty array
            // gives PointIndexs={}.
            for (int i = 0; i < this.m_pointIndexs.Length; i++)
            {
                if (i == 0)
                {
                    builder.Append(this.m_pointIndexs[0]);
                }
                else
                {
                    builder.Append(String.Format(",{0}", this.m_pointIndexs[i]));
                }
            }

            builder.Append("},PartIndex=");
            builder.Append(this.m_partIndex);
            builder.Append("}");

            return builder.ToString();
        }
	}
}
