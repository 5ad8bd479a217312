using System;

namespace SourceGrid
{
	/// <summary>
	/// Exception generated when two cells are overlapping
	/// </summary>
	internal class OverlappingCellException : SourceGridException
	{
		/// <summary>
		/// OverlappingCellException to generate when two cells are overlapping
		/// </summary>
		/// <param name="p_strErrDescription"></param>
		public OverlappingCellException(string p_strErrDescription) : base(p_strErrDescription)
		{
		}
		
		/// <summary>
		/// OverlappingCellException to generate when two cells are overlapping
		/// </summary>
		/// <param name="p_strErrDescription"></param>
		/// <param name="p_InnerException"></param>
		public OverlappingCellException(string p_strErrDescription,Exception p_InnerException) : base(p_strErrDescription,p_InnerException)
		{
		}
	}

}
