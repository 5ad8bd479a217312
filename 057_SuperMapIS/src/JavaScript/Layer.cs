/*
 * Converts a map layer between the SuperMap.IS.Utility Layer and this namespace's Layer, in both
 * directions. Each direction copies the display settings, scale range, and raster and grid values
 * field by field. The attached style and each theme go through their own type's converter, and the
 * layer type is carried as an integer. The two methods visit the fields in the same order, and a
 * field left out of either one is lost on a round trip.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public class Layer
	{
		//图层ID
		public int id;
		public string name;
		public string caption;
		public int type;
		public bool visible;
		public bool queryable;
		public double minScale;
		public double maxScale;
		public string displayFilter;
		public UniqueTheme themeUnique;
		public RangeTheme themeRange;
		public LabelTheme themeLabel;
		public DotDensityTheme themeDotDensity;
		public GraduatedSymbolTheme themeGraduatedSymbol;
		public GraphTheme themeGraph;
		public Style style;
		public RelQueryTableInfo[] relQueryTableInfos;
		public GridRangeTheme themeGridRange;
		public CustomTheme themeCustom;
		public string displaySortClause;
		public int rasterOpaqueRate;
		public int rasterBrightness;
		public int rasterContrast;
		public int gridNoDataValue;
		public int gridNoDataColor;
		public bool symbolScalable;
		public double symbolScaleDefinition;
		public bool crossroadOptimized;
		public bool antiAlias;
		/// <summary>
		/// Every theme field is converted whether or not the layer uses it. The unique, range, dot
		/// density and graduated symbol converters shown here return null for a null theme, so
		/// those unused themes stay null on the client.
		/// </summary>
		public static Layer ConvertFrom( SuperMap.IS.Utility.Layer layerR )
		{
			if (null == layerR)
			{
				return null;
			}

			Layer layer = new Layer();
			layer.id = layerR.ID;
			layer.name = layerR.Name;
			layer.caption = layerR.Caption;
			layer.visible = layerR.Visible;
			layer.queryable = layerR.Queryable;
			layer.minScale = layerR.MinScale;
			layer.maxScale = layerR.MaxScale;
			layer.displayFilter = layerR.DisplayFilter;
			layer.style = Style.ConvertFrom( layerR.Style );
			layer.themeUnique = UniqueTheme.ConvertFrom( layerR.ThemeUnique );
			layer.themeRange = RangeTheme.ConvertFrom( layerR.ThemeRange );
			layer.themeLabel = LabelTheme.ConvertFrom( layerR.ThemeLabel );
			layer.themeDotDensity = DotDensityTheme.ConvertFrom( layerR.ThemeDotDensity );
			layer.themeGraduatedSymbol = GraduatedSymbolTheme.ConvertFrom( layerR.ThemeGraduatedSymbol );
			layer.themeGraph = GraphTheme.ConvertFrom( layerR.ThemeGraph );
			// The layer type enum becomes its integer value. ConvertTo casts it back to LayerType
			// without a range check.
			layer.type = (int)layerR.Type;

			// The relation table array is rebuilt only when it has at least one entry, so an empty
			// source gives a null field rather than an empty array. For example, a zero-length
			// array converts to null, and ConvertTo turns that null back into null.
			if ( layerR.RelQueryTableInfos != null && layerR.RelQueryTableInfos.Length > 0 )
			{
				layer.relQueryTableInfos = new RelQueryTableInfo[ layerR.RelQueryTableInfos.Length ];
				for ( int i = 0; i < layerR.RelQueryTableInfos.Length; i++ )
				{
					// Null entries are skipped and stay null in the new array, so indexes line up
					// with the source: a source of [a, null, b] gives [A, null, B].
					if ( null != layerR.RelQueryTableInfos[i] )
					{
						layer.relQueryTableInfos[i] = RelQueryTableInfo.ConvertFrom( layerR.RelQueryTableInfos[i] );
					}
				}
			}
			layer.themeGridRange = GridRangeTheme.ConvertFrom( layerR.ThemeGridRange );
			layer.themeCustom = CustomTheme.ConvertFrom( layerR.ThemeCustom );
			layer.displaySortClause = layerR.DisplaySortClause;
			// Raster and grid values are copied as plain integers; no range is checked or clamped
			// here.
			layer.rasterOpaqueRate = layerR.RasterOpaqueRate;
			layer.rasterBrightness = layerR.RasterBrightness;
			layer.rasterContrast = layerR.RasterContrast;
			layer.gridNoDataValue = layerR.GridNoDataValue;
			layer.gridNoDataColor = layerR.GridNoDataColor;
			layer.symbolScalable = layerR.SymbolScalable;
			layer.symbolScaleDefinition = layerR.SymbolScaleDefinition;
			layer.crossroadOptimized = layerR.CrossroadOptimized;
			layer.antiAlias = layerR.AntiAlias;
			return layer;
		}

		public static SuperMap.IS.Utility.Layer ConvertTo( Layer layerJ )
		{
			if ( null == layerJ )
			{
				return null;
			}

			SuperMap.IS.Utility.Layer layer = new SuperMap.IS.Utility.Layer();
			layer.ID = layerJ.id;
			layer.Name = layerJ.name;
			layer.Caption = layerJ.caption;
			layer.Visible = layerJ.visible;
			layer.Queryable = layerJ.queryable;
			layer.MinScale = layerJ.minScale;
			layer.MaxScale = layerJ.maxScale;
			layer.DisplayFilter = layerJ.displayFilter;
			layer.Style = Style.ConvertTo( layerJ.style );
			layer.ThemeUnique = UniqueTheme.ConvertTo( layerJ.themeUnique );
			layer.ThemeRange = RangeTheme.ConvertTo( layerJ.themeRange );
			layer.ThemeLabel = LabelTheme.ConvertTo( layerJ.themeLabel );
			layer.ThemeDotDensity = DotDensityTheme.ConvertTo( layerJ.themeDotDensity );
			layer.ThemeGraduatedSymbol = GraduatedSymbolTheme.ConvertTo( layerJ.themeGraduatedSymbol );
			layer.ThemeGraph = GraphTheme.ConvertTo( layerJ.themeGraph );
			layer.Type = (LayerType)layerJ.type;

			if ( layerJ.relQueryTableInfos != null && layerJ.relQueryTableInfos.Length > 0 )
			{
				layer.RelQueryTableInfos = new SuperMap.IS.Utility.RelQueryTableInfo[ layerJ.relQueryTableInfos.Length ];
				for ( int i = 0; i < layerJ.relQueryTableInfos.Length; i++ )
				{
					// As in ConvertFrom, null slots are kept in place so that positions match.
					if ( null != layerJ.relQueryTableInfos[i] )
					{
						layer.RelQueryTableInfos[i] = RelQueryTableInfo.ConvertTo( layerJ.relQueryTableInfos[i] );
					}
				}
			}
			layer.ThemeGridRange = GridRangeTheme.ConvertTo( layerJ.themeGridRange );
			layer.ThemeCustom = CustomTheme.ConvertTo( layerJ.themeCustom );
			layer.DisplaySortClause = layerJ.displaySortClause;
			layer.RasterOpaqueRate = layerJ.rasterOpaqueRate;
			layer.RasterBrightness = layerJ.rasterBrightness;
			layer.RasterContrast = layerJ.rasterContrast;
			layer.GridNoDataValue = layerJ.gridNoDataValue;
			layer.GridNoDataColor = layerJ.gridNoDataColor;
			layer.SymbolScalable = layerJ.symbolScalable;
			layer.SymbolScaleDefinition = layerJ.symbolScaleDefinition;
			layer.CrossroadOptimized = layerJ.crossroadOptimized;
			layer.AntiAlias = layerJ.antiAlias;
			return layer;
		}
	}
}
