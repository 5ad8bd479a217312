/*
 * Turns a bound path string into a BitmapImage for display. An existing local file is loaded
 * through _Toolkit.GetBitmapImageByPath, any other absolute URI is loaded directly, and anything
 * else, including null or empty input, falls back to the packaged default logo. Exceptions are
 * swallowed, so the result may be null if loading throws. Only one-way binding is supported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace PluginsManager
{
	/// <summary>
	/// 路径解析位图转换
	/// </summary>
	[ValueConversion(typeof(string), typeof(BitmapImage))]
	public class ConverterPathBitmapImage : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			BitmapImage image = null;
			try
			{
				string filePath = value as string;
				Uri uri = null;
				if (filePath != null && filePath.Length > 0 && File.Exists(filePath))
				{
					image = _Toolkit.GetBitmapImageByPath(filePath);
				}
				else if (System.Uri.TryCreate(filePath, UriKind.Absolute, out uri))
				{
					image = new BitmapImage(uri);
				}
				if (image == null)
				{
					Uri uriDefault = new Uri("pack://application:,,,/Resources/itemlogo.png", UriKind.Absolute);
					image = new BitmapImage(uriDefault);
				}
			}
			catch
			{
			}
			return image;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
