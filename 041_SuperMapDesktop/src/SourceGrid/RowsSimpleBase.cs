using System;

namespace SourceGrid
{
	/// <summary>
	/// Base class rows where all the row have the same height.
	/// </summary>
	internal abstract class RowsSimpleBase : RowsBase
	{
		/// <summary>
		/// Grid RowHeight
		/// </summary>
		private int mRowHeight;

		public RowsSimpleBase(GridVirtual grid) : base(grid)
		{
			// Every row shares one height, so setting the height of any row changes them all.
			mRowHeight = grid.DefaultHeight;
		}

		public int RowHeight
		{
			get { return mRowHeight; }
			set
			{
				if (mRowHeight != value)
				{
					mRowHeight = value;
					PerformLayout();
				}
			}
		}

		public override int GetHeight(Int32 row)
		{
			return RowHeight;
		}

		public override void SetHeight(Int32 row, Int32 height)
		{
			RowHeight = height;
		}
	}
}
