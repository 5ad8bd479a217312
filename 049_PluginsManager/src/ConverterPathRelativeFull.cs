using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;

namespace PluginsManager
{
	/// <summary>
	/// 全路径/相对路径转化类
	/// </summary>
	[ValueConversion(typeof(string), typeof(string))]
	public class ConverterPathRelativeFull : IValueConverter
	{
		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="value"></param>
		/// <param name="targetType"></param>
		/// <param name="parameter"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Both directions make sure the result ends in a separator, so callers can append a
			// file name directly.
			string path = _Toolkit.GetFullPath(value as string);
			// A path already ending in either '/' or '\' is kept as is, so it never gets a doubled
			// separator.
			if (!path.EndsWith(Path.AltDirectorySeparatorChar.ToString()) && !path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				path += Path.DirectorySeparatorChar;
			}
			return path;
		}

		/// <summary>
		/// 反转换
		/// </summary>
		/// <param name="value"></param>
		/// <param name="targetType"></param>
		/// <param name="parameter"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The result is relative and still ends with a separator.
			string path = _Toolkit.GetRelativePath(value as string);
			if (!path.EndsWith(Path.AltDirectorySeparatorChar.ToString()) && !path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				path += Path.DirectorySeparatorChar;
			}
			return path;
		}
	}
}
