/*
 * Copies a unique value theme between the SuperMap.IS.Utility type and this namespace's class, in
 * both directions. The theme holds a default style plus three arrays: styles, values and item
 * captions. Each array is rebuilt separately under the same rule, followed by the shared
 * expression, filter, scale and foreign data settings. Null input gives null output.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public class UniqueTheme
	{
		public string caption;
		public Style defaultStyle;
		public string expression;
		public bool enabled;
		public Style[] displays;
		public string[] values;
		public string[] itemCaptions;
		public bool onTop;
		public string filter;
		public double maxScale;
		public double minScale;
		public ForeignDataParam foreignDataParam;
		public static UniqueTheme ConvertFrom( SuperMap.IS.Utility.UniqueTheme themeR )
		{
			if ( null == themeR )
			{
				return null;
			}
			UniqueTheme theme =new UniqueTheme();
			theme.caption = themeR.Caption;
			// Style.ConvertFrom returns null for null, so a theme with no default style keeps
			// defaultStyle null.
			theme.defaultStyle = Style.ConvertFrom( themeR.DefaultStyle );

			// The three arrays are converted independently and their lengths are never compared,
			// so differing counts pass through as they are; for example, three displays and two
			// values come out as three and two.
			if ( themeR.Displays != null )
			{
				int nLength = themeR.Displays.Length;
				if ( nLength > 0 )
				{
					theme.displays = new Style[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						theme.displays[i] = Style.ConvertFrom( themeR.Displays[i] );
					}
				}
			}

			if ( themeR.Values != null )
			{
				int nLength = themeR.Values.Length;
				// A zero-length source leaves the field null, just as a null source does, so an
				// empty values array comes back from a round trip as null rather than empty.
				if ( nLength > 0 )
				{
					theme.values = new string[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						theme.values[i] = themeR.Values[i];
					}
				}
			}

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
			theme.expression = themeR.Expression;
			theme.enabled = themeR.Enabled;
			theme.filter = themeR.Filter;
			theme.foreignDataParam = ForeignDataParam.ConvertFrom( themeR.ForeignDataParam );
			theme.maxScale = themeR.MaxScale;
			theme.minScale = themeR.MinScale;
			return theme;
		}

		public static SuperMap.IS.Utility.UniqueTheme ConvertTo( UniqueTheme themeJ )
		{
			if ( null == themeJ )
			{
				return null;
			}
			SuperMap.IS.Utility.UniqueTheme theme = new SuperMap.IS.Utility.UniqueTheme();
			theme.Caption = themeJ.caption;
			theme.DefaultStyle = Style.ConvertTo( themeJ.defaultStyle );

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

			if ( themeJ.values != null )
			{
				int nLength = themeJ.values.Length;
				if ( nLength > 0 )
				{
					theme.Values = new string[nLength];
					for ( int i = 0; i < nLength; i++ )
					{
						// The strings are copied slot by slot into a new array, so later edits to
						// one array's slots don't show in the other.
						theme.Values[i] = themeJ.values[i];
					}
				}
			}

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
			theme.Expression = themeJ.expression;
			theme.Enabled = themeJ.enabled;
			theme.Filter = themeJ.filter;
			theme.ForeignDataParam = ForeignDataParam.ConvertTo( themeJ.foreignDataParam );
			theme.MaxScale = themeJ.maxScale;
			theme.MinScale = themeJ.minScale;
			return theme;
		}
	}
}
