using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PluginsManager
{
	/// <summary>
	/// 可见性和布尔值转换
	/// </summary>
	[ValueConversion(typeof(Boolean), typeof(System.Windows.Visibility))]
	public class ConverterBooleanVisibility : IValueConverter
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
			// The unboxing cast throws on null or non-bool input, and Collapsed is used, not
			// Hidden, so no layout space is kept.
			return (Boolean)(value as Object) ? Visibility.Visible : Visibility.Collapsed;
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
			// Hidden and Collapsed both map back to false.
			return (Visibility)(value as Object) == System.Windows.Visibility.Visible;
		}
	}
}
