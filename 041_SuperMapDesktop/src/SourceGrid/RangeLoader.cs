using System;

namespace SourceGrid
{
	/// <summary>
	/// Range of the complete Grid.
	/// </summary>
	internal class RangeFullGrid : IRangeLoader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeFullGrid()
		{
		}

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public Range GetRange(GridVirtual p_Grid)
		{
			return p_Grid.CompleteRange;
		}
	}

	/// <summary>
	/// Full Range for the grid without fixed rows
	/// </summary>
	internal class RangeFullGridNoFixedRows : IRangeLoader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeFullGridNoFixedRows()
		{
		}

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public Range GetRange(GridVirtual p_Grid)
		{
			// Covers the rows from the first non-fixed row to the last, across every column. With
			// 5 rows and 1 fixed row this gives rows 1 to 4. Range.Empty is returned when there
			// are fewer rows than fixed rows.
			if (p_Grid.Rows.Count >= p_Grid.FixedRows)
				return new Range(p_Grid.FixedRows,0,p_Grid.Rows.Count-1,p_Grid.Columns.Count-1);
			else
				return Range.Empty;
		}
	}

	/// <summary>
	/// Full range For the grid without fixed columns
	/// </summary>
	internal class RangeFullGridNoFixedCols : IRangeLoader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeFullGridNoFixedCols()
		{
		}

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public Range GetRange(GridVirtual p_Grid)
		{
			// Covers the columns from the first non-fixed column to the last, across every row.
			// Range.Empty is returned when there are fewer columns than fixed columns.
			if (p_Grid.Columns.Count >= p_Grid.FixedColumns)
				return new Range(0,p_Grid.FixedColumns,p_Grid.Rows.Count-1,p_Grid.Columns.Count-1);
			else
				return Range.Empty;
		}
	}

	/// <summary>
	/// Range of the fixed Grid rows.
	/// </summary>
	internal class RangeFixedRows : IRangeLoader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeFixedRows()
		{
		}

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public Range GetRange(GridVirtual p_Grid)
		{
            // Range.Empty is returned when there are fewer rows than fixed rows; otherwise the
            // range starts at row 0 and spans all columns.
            if (p_Grid.Rows.Count >= p_Grid.FixedRows)
			    return new Range(0,0,p_Grid.FixedRows-1,p_Grid.Columns.Count-1);
            else
                return Range.Empty;
		}
	}

	/// <summary>
	/// Range of the fixed Grid columns.
	/// </summary>
	internal class RangeFixedCols : IRangeLoader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeFixedCols()
		{
		}

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public Range GetRange(GridVirtual p_Grid)
		{
            if (p_Grid.Columns.Count >= p_Grid.FixedColumns)
			    return new Range(0,0,p_Grid.Rows.Count-1,p_Grid.FixedColumns-1);
            else
                return Range.Empty;
		}
	}

	/// <summary>
	/// Range of the specified range
	/// </summary>
    internal class RangeLoader : IRangeLoader
	{
		/// <summary>
		/// Fixed range that GetRange hands back unchanged, whatever grid is passed; setting Range
		/// changes what later calls return.
		/// </summary>
		private Range mRange;

		/// <summary>
		/// Constructor acceping a range;
		/// </summary>
		/// <param name="range"></param>
		public RangeLoader(Range range)
		{
			mRange = range;
		}


		/// <summary>
		/// Retrieve the range to show
		/// </summary>
		public Range Range
		{
			get{return mRange;}
			set{mRange = value;}
		}


		#region IRangeLoader Members

		/// <summary>
		/// Retrieve the range
		/// </summary>
		/// <param name="p_Grid">Grid to retrieve the range from</param>
		public virtual Range GetRange(GridVirtual p_Grid)
		{
			// p_Grid is ignored here; an override can compute the range from the grid instead.
			return mRange;
		}

		#endregion
	}
}
