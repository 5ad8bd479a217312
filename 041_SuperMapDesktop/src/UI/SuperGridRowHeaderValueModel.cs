using System;
using SourceGrid.Cells.Models;
using SourceGrid;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 获取行标的值
	/// </summary>
	class SuperGridRowHeaderValueModel : IValueModel
	{
		#region IValueModel 成员

		/// <summary>
		/// 获取位置
		/// </summary>
		/// <param name="cellContext"></param>
		/// <returns></returns>
		public object GetValue(CellContext cellContext)
		{
			// The row index itself is shown as the row header text, so the header row shows 0 and
			// data rows start at 1.
			return cellContext.Position.Row;
		}

		/// <summary>
		/// 不支持
		/// </summary>
		/// <param name="cellContext"></param>
		/// <param name="p_Value"></param>
		public void SetValue(CellContext cellContext, object p_Value)
		{
			// Row numbers come from the position, so editing a row header always throws.
			throw new ApplicationException("Not supported");
		}

		#endregion
	}
}
