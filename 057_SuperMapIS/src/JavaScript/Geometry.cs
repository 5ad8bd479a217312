/*
 * Converts a geometry between the SuperMap.IS.Utility Geometry and this namespace's Geometry, in
 * either direction. A geometry holds a feature type, an ID, a part array, a point array and
 * optional area and text styles. Points and styles are handed to the MapCoord, Style and TextStyle
 * converters.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public sealed class Geometry
	{
		public int feature;
		public int id;
		public int[] parts;
		public MapCoord[] points;
		public Style style;
		public TextStyle textStyle;

		public static Geometry ConvertFrom( SuperMap.IS.Utility.Geometry geometryR )
		{
			if ( null == geometryR )
			{
				return null;
			}
			
			Geometry g = new Geometry();
			// The feature type travels as its integer value. The cast back to FeatureType in
			// ConvertTo does no range check, so any integer set on the client side reaches the
			// server object unchanged.
			g.feature = (int)geometryR.Feature;
			g.id = geometryR.ID;
			if ( null != geometryR.Parts )
			{
				g.parts = new int[geometryR.Parts.Length];
				for ( int i = 0; i < geometryR.Parts.Length; i++ )
				{
					g.parts[i] = geometryR.Parts[i];
				}
			}
			if ( null != geometryR.Points )
			{
				g.points = new MapCoord[geometryR.Points.Length];
				for ( int i = 0; i < geometryR.Points.Length; i++ )
				{
					g.points[i] = MapCoord.ConvertFrom( geometryR.Points[i] );
				}
			}
			if ( null != geometryR.Style )
			{
				g.style = Style.ConvertFrom( geometryR.Style );
			}
			if ( null != geometryR.TextStyle )
			{
				g.textStyle = TextStyle.ConvertFrom( geometryR.TextStyle );
			}
			return g;
		}

		public static SuperMap.IS.Utility.Geometry ConvertTo( Geometry geometryJ )
		{
			if ( null == geometryJ )
			{
				return null;
			}
			
			// Utility resolves to SuperMap.IS.Utility here because the code sits inside the
			// SuperMap.IS namespace.
			Utility.Geometry g = new SuperMap.IS.Utility.Geometry();
			g.Feature = (FeatureType)geometryJ.feature;
			g.ID = geometryJ.id;
			if ( null != geometryJ.parts )
			{
				g.Parts = new int[ geometryJ.parts.Length ];
				for ( int i = 0; i < geometryJ.parts.Length; i++ )
				{
					g.Parts[i] = geometryJ.parts[i];
				}
			}
			if ( null != geometryJ.points )
			{
				g.Points = new SuperMap.IS.Utility.MapCoord[ geometryJ.points.Length ];
				for ( int i = 0; i < geometryJ.points.Length; i++ )
				{
					g.Points[i] = MapCoord.ConvertTo( geometryJ.points[i] );
				}
			}
			if ( null != geometryJ.style )
			{
				g.Style = Style.ConvertTo( geometryJ.style );
			}
			if ( null != geometryJ.textStyle )
			{
				g.TextStyle = TextStyle.ConvertTo( geometryJ.textStyle );
			}
			return g;
		}
	}
}
