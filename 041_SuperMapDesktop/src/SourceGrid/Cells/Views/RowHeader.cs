using System;

namespace SourceGrid.Cells.Views
{
	/// <summary>
	/// Header visual cell
	/// </summary>
	[Serializable]
	internal class RowHeader : Header
	{

		#region Static

		/// <summary>
		/// Default RowHeader cell
		/// </summary>
		public static readonly RowHeader Default;
		/// <summary>
		/// Default is one shared view built once, so a change to it reaches every holder of this
		/// instance.
		/// </summary>
		static RowHeader()
		{
			Default=new RowHeader();
		}

		#endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RowHeader"/> class.
        /// </summary>
		public RowHeader()
		{
			// Row headers get the themed row header background in place of the base default.
			Background = new DevAge.Drawing.VisualElements.RowHeaderThemed();
		}

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="p_Source">拷贝源对象</param>
		public RowHeader(RowHeader p_Source)
            : base(p_Source)
		{
		}

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>RowHeader对象</returns>
		public override object Clone()
		{
			return new RowHeader(this);
		}

		/// <summary>
		/// Narrows Background to IRowHeader. The getter casts, so a background set through the base
		/// type that is not an IRowHeader throws InvalidCastException here.
		/// </summary>
		public new DevAge.Drawing.VisualElements.IRowHeader Background
		{
			get
			{
				return (DevAge.Drawing.VisualElements.IRowHeader)base.Background;
			}
			set
			{
				base.Background = value;
			}
		}

        /// <summary>
        /// 重写PrepareView方法
        /// </summary>
        /// <param name="context">SourceGrid 包.CellContext</param>
		protected override void PrepareView(CellContext context)
		{
			base.PrepareView(context);
		}
		
	}
}
