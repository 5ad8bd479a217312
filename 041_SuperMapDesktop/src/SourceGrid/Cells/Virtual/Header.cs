/*
 * Abstract virtual header cell. On construction it takes the shared header view, becomes
 * unselectable, redraws on mouse events and adds the shared resize-both controller. ResizeEnabled
 * reports and toggles that controller.
 */
namespace SourceGrid.Cells.Virtual
{
	/// <summary>
	/// A generic CellVirtual header
	/// </summary>
	internal abstract class Header:CellVirtual
	{
		#region Constructor/Destructor
        /// <summary>
        /// 初始化 <see cref="Header"/> class.
        /// </summary>
		public Header()
		{
			View = SourceGrid.Cells.Views.Header.Default;

			AddController(SourceGrid.Cells.Controllers.Unselectable.Default);
			AddController(SourceGrid.Cells.Controllers.MouseInvalidate.Default);

			ResizeEnabled = true;
		}
		#endregion

        #region 方法

        /// <summary>
        /// 调整大小。
        /// </summary>
		public bool ResizeEnabled
		{
			get
			{
				return (FindController(typeof(SourceGrid.Cells.Controllers.Resizable)) == Cells.Controllers.Resizable.ResizeBoth);
			}
			set
			{
				// The early return when the state already matches keeps the shared controller from
				// being added twice or removed when absent.
				if (value == ResizeEnabled)
					return;

				if (value)
					AddController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
				else
					RemoveController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
			}
		}
        #endregion
	}
}
