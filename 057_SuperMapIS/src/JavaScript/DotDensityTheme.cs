/*
 * Copies a dot density theme between the SuperMap.IS.Utility type and the class of the same name
 * in this namespace, in either direction. A null theme converts to null, and the dot style is
 * converted through Style.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public class DotDensityTheme
	{
		public string caption;
		public string expression;
		public Style dotStyle;
		public double dotValue;
		public bool enabled;
		public string filter;
		public ForeignDataParam foreignDataParam;
		public double maxScale;
		public double minScale;

		/// <summary>
		/// The parameter type is written out in full because, inside this namespace, the bare name
		/// DotDensityTheme resolves to this class and not to the imported one.
		/// </summary>
		public static DotDensityTheme ConvertFrom( SuperMap.IS.Utility.DotDensityTheme themeR )
		{
			if ( null == themeR )
			{
				return null;
			}
			DotDensityTheme theme =new DotDensityTheme();
			theme.caption = themeR.Caption;
			// Style.ConvertFrom returns null for a null style, so a theme without a dot style
			// keeps dotStyle null.
			theme.dotStyle = Style.ConvertFrom( themeR.DotStyle );
			theme.dotValue = themeR.DotValue;
			theme.expression = themeR.Expression;
			theme.enabled = themeR.Enabled;
			theme.filter = themeR.Filter;
			theme.foreignDataParam = ForeignDataParam.ConvertFrom( themeR.ForeignDataParam );
			theme.maxScale = themeR.MaxScale;
			theme.minScale = themeR.MinScale;
			return theme;
		}

		public static SuperMap.IS.Utility.DotDensityTheme ConvertTo( DotDensityTheme themeJ )
		{
			if ( null == themeJ )
			{
				return null;
			}
			SuperMap.IS.Utility.DotDensityTheme theme = new SuperMap.IS.Utility.DotDensityTheme();
			theme.Caption = themeJ.caption;
			theme.DotStyle = Style.ConvertTo( themeJ.dotStyle );
			theme.DotValue = themeJ.dotValue;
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
