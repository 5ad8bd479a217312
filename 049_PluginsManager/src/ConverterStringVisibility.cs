using System;
using System.Globalization;
using System.Windows.Data;

namespace PluginsManager
{
	/// <summary>
	/// 字符串为空则显示，否则隐藏
	/// </summary>
	public class ConverterStringVisibility : IValueConverter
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
			// This is inverted on purpose: null or empty shows the element, and any other text or
			// a non-string collapses it.
			return string.IsNullOrEmpty(value as string) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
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
			// Reverse binding is not supported and always yields null.
			return null;
		}
	}
}
