/*
 * Copies a range theme between the SuperMap.IS.Utility type and this namespace's class, in both
 * directions. A range theme holds break values, a style per range and per-item captions. It also
 * holds the shared theme settings such as expression, filter, scale limits and foreign data
 * parameter. Null input gives null output.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public class RangeTheme
	{
		public string caption;
		public string expression;
		public double[] breakValues;
		public Style[] displays;
		public bool enabled;
		public string filter;
		public double maxScale;
		public double minScale;
		public ForeignDataParam foreignDataParam;
		public string[] itemCaptions;

		public static RangeTheme ConvertFrom( SuperMap.IS.Utility.RangeTheme themeR )
		{
			if ( null == themeR )
			{
				return null;
			}
			RangeTheme theme =new RangeTheme();
			// The break value array is assigned directly rather than rebuilt. So, unlike displays
			// and itemCaptions, an empty breakValues array stays empty instead of becoming null.
			theme.breakValues = themeR.BreakValues;
			theme.caption = themeR.Caption;

			if ( themeR.Displays != null )
			{
				int nLength = themeR.Displays.Length;
				// Only a non-empty array is rebuilt, so a null source and a zero-length source
				// both leave displays null; for example, zero entries in Displays yields null on
				// the client.
				if ( nLength > 0 )
				{
					theme.displays = new Style[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						// Each entry goes through Style.ConvertFrom, which returns null for null,
						// so a null slot stays null at the same index.
						theme.displays[i] = Style.ConvertFrom( themeR.Displays[i] );
					}
				}
			}

			theme.expression = themeR.Expression;
			theme.enabled = themeR.Enabled;
			theme.filter = themeR.Filter;
			theme.foreignDataParam = ForeignDataParam.ConvertFrom( themeR.ForeignDataParam );
			theme.maxScale = themeR.MaxScale;
			theme.minScale = themeR.MinScale;

			if ( themeR.ItemCaptions != null )
			{
				int nLength = themeR.ItemCaptions.Length;
				if ( nLength > 0 )
				{
					theme.itemCaptions = new string[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						theme.itemCaptions[i] = themeR.ItemCaptions[i];
					}
				}
			}
			return theme;
		}

		public static SuperMap.IS.Utility.RangeTheme ConvertTo( RangeTheme themeJ )
		{
			if ( null == themeJ )
			{
				return null;
			}
			SuperMap.IS.Utility.RangeTheme theme = new SuperMap.IS.Utility.RangeTheme();
			theme.BreakValues = themeJ.breakValues;
			theme.Caption = themeJ.caption;

			if ( themeJ.displays != null )
			{
				int nLength = themeJ.displays.Length;
				if ( nLength > 0 )
				{
					theme.Displays = new SuperMap.IS.Utility.Style[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						theme.Displays[i] = Style.ConvertTo( themeJ.displays[i] );
					}
				}
			}

			theme.Expression = themeJ.expression;
			theme.Enabled = themeJ.enabled;
			theme.Filter = themeJ.filter;
			theme.ForeignDataParam = ForeignDataParam.ConvertTo( themeJ.foreignDataParam );
			theme.MaxScale = themeJ.maxScale;
			theme.MinScale = themeJ.minScale;

			if ( themeJ.itemCaptions != null )
			{
				int nLength = themeJ.itemCaptions.Length;
				if ( nLength > 0 )
				{
					theme.ItemCaptions = new string[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						theme.ItemCaptions[i] = themeJ.itemCaptions[i];
					}
				}
			}
			return theme;
		}
	}
}
