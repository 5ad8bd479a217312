using System;
using System.Windows;
using System.Windows.Data;

namespace PluginsManager
{
	/// <summary>
	/// 反转控件可见性
	/// </summary>
	[ValueConversion(typeof(Visibility), typeof(Visibility))]
	public class ConverterVisibilityRevert : IValueConverter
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
			// Both Hidden and Collapsed become Visible; Visible becomes Collapsed.
			var v = (Visibility)value;
			return v == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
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
			var v = (Visibility)value;
			return v == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
		}
	}

	/// <summary>
	/// Visible only in the Normal window state; Maximized and Minimized collapse.
	/// </summary>
	[ValueConversion(typeof(WindowState), typeof(Visibility))]
	public class ConverterWindowStateVisibility : IValueConverter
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
			var v = (WindowState)value;
			return v == WindowState.Normal ? Visibility.Visible : Visibility.Collapsed;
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
			// ConvertBack returns a Visibility rather than a WindowState.
			var v = (Visibility)value;
			return v == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
		}
	}
}
