/*
 * Copies a graduated symbol theme between the SuperMap.IS.Utility type and this namespace's class
 * of the same name, in both directions. Each direction returns null for null input and copies the
 * scalar and expression fields one to one. The positive and negative styles are converted through
 * Style, the foreign data parameter through ForeignDataParam, and the graduated mode is carried as
 * an integer.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public class GraduatedSymbolTheme
	{
		public string caption;
		public string expression;
		public int graduatedMode;
		public bool enabled;
		public double definitionValue;
		public bool showNegative;
		public Style styleForPositive;
		public Style styleForNegative;
		public bool enableFlow;
		public bool onTop;
		public string filter;
		public ForeignDataParam foreignDataParam;
		public double maxScale;
		public double minScale;
		public string offsetXExpression;
		public string offsetYExpression;
		public bool offsetFixed;
		public static GraduatedSymbolTheme ConvertFrom( SuperMap.IS.Utility.GraduatedSymbolTheme themeR )
		{
			if ( null == themeR )
			{
				return null;
			}
			GraduatedSymbolTheme theme =new GraduatedSymbolTheme();
			theme.caption = themeR.Caption;
			theme.definitionValue = themeR.DefinitionValue;
			theme.enableFlow = themeR.EnableFlow;
			theme.expression = themeR.Expression;
			// The mode enum becomes its underlying integer. ConvertTo casts it back without a
			// range check, so an integer that matches no GraduatedMode member still reaches the
			// server object.
			theme.graduatedMode = (int)themeR.GraduatedMode;
			theme.showNegative = themeR.ShowNegative;
			// Style.ConvertFrom returns null for a null style, so a theme with only one of the two
			// styles set keeps the other one null.
			theme.styleForNegative = Style.ConvertFrom( themeR.StyleForNegative );
			theme.styleForPositive = Style.ConvertFrom( themeR.StyleForPositive );
			theme.enabled = themeR.Enabled;
			theme.onTop = themeR.OnTop ;
			theme.filter = themeR.Filter ;
			theme.offsetFixed = themeR.OffsetFixed ;
			theme.offsetXExpression = themeR.OffsetXExpression ;
			theme.offsetYExpression = themeR.OffsetYExpression ;
			theme.foreignDataParam = ForeignDataParam.ConvertFrom( themeR.ForeignDataParam );
			theme.maxScale = themeR.MaxScale;
			theme.minScale = themeR.MinScale;
			return theme;
		}

		public static SuperMap.IS.Utility.GraduatedSymbolTheme ConvertTo( GraduatedSymbolTheme themeJ )
		{
			if ( null == themeJ )
			{
				return null;
			}
			SuperMap.IS.Utility.GraduatedSymbolTheme theme = new SuperMap.IS.Utility.GraduatedSymbolTheme();
			theme.Caption = themeJ.caption;
			theme.DefinitionValue = themeJ.definitionValue;
			theme.EnableFlow = themeJ.enableFlow;
			theme.Expression = themeJ.expression;
			theme.GraduatedMode = (GraduatedMode)themeJ.graduatedMode;
			theme.ShowNegative = themeJ.showNegative;
			theme.StyleForNegative = Style.ConvertTo( themeJ.styleForNegative );
			theme.StyleForPositive = Style.ConvertTo( themeJ.styleForPositive );
			theme.Enabled = themeJ.enabled;
			theme.OnTop = themeJ.onTop;
			theme.Filter = themeJ.filter;
			// The offset expressions and offsetFixed are copied as they are; nothing here
			// evaluates or checks them.
			theme.OffsetFixed = themeJ.offsetFixed;
			theme.OffsetXExpression = themeJ.offsetXExpression;
			theme.OffsetYExpression = themeJ.offsetYExpression;
			theme.ForeignDataParam = ForeignDataParam.ConvertTo( themeJ.foreignDataParam );
			theme.MaxScale = themeJ.maxScale;
			theme.MinScale = themeJ.minScale;
			return theme;
		}
	}
}
