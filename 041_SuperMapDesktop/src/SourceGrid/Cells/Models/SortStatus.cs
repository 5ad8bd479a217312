/*
 * Pairs a header sort style with an optional comparer; the one-argument constructor leaves
 * Comparer null, and the two-argument one sets both.
 */
using System.Collections;

namespace SourceGrid.Cells.Models
{
	internal struct SortStatus
	{
		public DevAge.Drawing.HeaderSortStyle Style;
		public IComparer Comparer;

		public SortStatus(DevAge.Drawing.HeaderSortStyle p_Style)
		{
			Style = p_Style;
			Comparer = null;
		}

		public SortStatus(DevAge.Drawing.HeaderSortStyle p_Style,IComparer p_Comparer):this(p_Style)
		{
			Comparer = p_Comparer;
		}
        
	}
}
