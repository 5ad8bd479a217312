/*
 * Turns spreadsheet cell references into numbers. GetColumnNumByLetters reads the leading letters
 * as a 1-based base-26 column, and GetRowNumByLetters reads everything from the first digit on as
 * the row. Both return 0 for null, empty or unusable input, and write any exception's stack trace
 * to the application output instead of throwing.
 */
using System;
using System.Data.OleDb;

namespace SuperMap.Desktop
{
    /// <summary>
    /// excle 导入工具类
    /// </summary>
    class ExcelImportToolkit
    {
		/// <summary>
		/// 根据 excel 中表示列的字母获取列数
		/// </summary>
		/// <param name="letters"></param>
		/// <returns></returns>
		public static int GetColumnNumByLetters(string letters)
		{
			int colnum = 0;
			try
			{
				if (!string.IsNullOrEmpty(letters))
				{
					string key = letters.ToLower();
					// Ends as the index of the last letter in the leading run of letters, or stays
					// -1 when the first character is not a letter, so "12" gives column 0.
					int endlwtterIndex = -1;
					for (int i = 0; i < key.Length; i++)
					{
						if ((key[i] < 'a') || (key[i] > 'z'))
						{
							break;
						}
						endlwtterIndex = i;
					}
					if (endlwtterIndex >= 0)
					{
						int columnValue = 0;
						for (int i = endlwtterIndex; i >= 0; i--)
						{
							// Weights each letter by 26 raised to its distance from the last
							// letter, with a=1. For "AB" that is 2·1 + 1·26 = 28, and "AB12" gives
							// 28 too.
							columnValue += Convert.ToInt32((key[i] - 96) * Math.Pow(26, endlwtterIndex - i));
						}
						colnum = columnValue;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return colnum;
		} 

		/// <summary>
		/// 根据 excel 中表示列的字母获取行数
		/// </summary>
		/// <param name="letters"></param>
		/// <returns></returns>
		public static int GetRowNumByLetters(string letters)
		{
			int rownum = 0;
			try
			{
				if (!string.IsNullOrEmpty(letters))
				{
					string key = letters.ToLower();
					int endlwtterIndex = -1;
					for (int i = 0; i < key.Length; i++)
					{
						if ((key[i] >= '0') && (key[i] <= '9'))
						{
							endlwtterIndex = i;
							break;
						}
					}
					if (endlwtterIndex >= 0)
					{
						// Everything from the first digit on must be numeric: "B12" gives 12, but
						// "B1C" makes Convert throw and 0 is returned.
						rownum = Convert.ToInt32(key.Substring(endlwtterIndex));
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return rownum;
		}
	}
}
