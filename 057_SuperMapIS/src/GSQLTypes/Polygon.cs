/*
 * Holds a polygon as a list of LineString rings and renders it as text or as a Utility Geometry.
 * transfer and ToString both join the rings' own strings inside parentheses and differ only in
 * prefix and separators. toGeometry flattens the points of every ring, in order, into one MapCoord
 * array.
 */
using System;

namespace SuperMap.IS.GSQLTypes
{
	using System.Collections;
	using Geometry = SuperMap.IS.Utility.Geometry;
	using FeatureType = SuperMap.IS.Utility.FeatureType;
	using MapCoord = SuperMap.IS.Utility.MapCoord;
	
	/// <summary>  
	/// * <p>Title: 多边形类</p>
	/// * <p>Description: 多边形类</p>
	/// </summary>
	public class Polygon
	{
		virtual public IList Lines
		{
			get
			{
				return lines;
			}
			
			set
			{
				this.lines = value;
			}
			
		}
		/// <summary>
		/// Elements must be LineString: every method casts them, and any other element throws
		/// InvalidCastException.
		/// </summary>
		private IList lines;
		
		public Polygon(IList list)
		{
			this.lines = list;
		}
		
		/// <summary>  * 资料转换字符串
		/// * @return
		/// </summary>
		public virtual System.String transfer()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("(");
			// A null list yields "()".
			if (lines != null)
			{
				for (int i = 0; i < lines.Count; i++)
				{
					LineString line = (LineString) lines[i];
					sb.Append(line.ToString());
					// A comma goes only between rings, so rings A and B give "(A,B)".
					if (i < lines.Count - 1)
					{
						sb.Append(",");
					}
				}
			}
			sb.Append(")");
			return sb.ToString();
		}
		
		/// <summary>  * 转换成字符串
		/// * @return
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("Polygon (");
			if (lines != null)
			{
				// No separator here, so rings A and B give "Polygon (AB)".
				for (int i = 0; i < lines.Count; i++)
				{
					LineString line = (LineString) lines[i];
					sb.Append(line.ToString());
				}
			}
			sb.Append(")");
			return sb.ToString();
		}
		
		/// <summary>  * 转换成 <see cref="Geometry"/> 对象
		/// * @return <see cref="Geometry"/> 对象
		/// </summary>
		public virtual Geometry toGeometry()
		{
			Geometry geometry = new Geometry();
			geometry.Feature = FeatureType.Polygon;
			// With a null list the Geometry comes back with only Feature set.
			if (lines != null)
			{
				System.Collections.ArrayList coordList = new System.Collections.ArrayList();
				for (int i = 0; i < lines.Count; i++)
				{
					LineString line = (LineString) lines[i];
					IList points = line.Points;
					for (int j = 0; j < points.Count; j++)
					{
						Point point = (Point) points[j];
						MapCoord coord = point.toMapCoord();
						coordList.Add(coord);
					}
				}
				MapCoord[] coords = (MapCoord[])ICollectionSupport.ToArray(coordList, new MapCoord[coordList.Count]);
				geometry.Points = coords;
				// Parts holds a single value regardless of ring count: two rings of 5 points each
				// give {9}, and an empty list gives {-1}.
				geometry.Parts = new int[]{coords.Length - 1};
			}
			return geometry;
		}
	}
}
