/*
 * Keyword tables for GSQL text: SQL clause words, the supported literal shape names and the
 * spatial function names, with the functions split into two lists.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  常量定义</summary>
	public struct GSQLConstant_Fields
	{
		public static readonly System.String SQL_SELECT = "SELECT";
		public static readonly System.String SQL_INSERT = "INSERT";
		public static readonly System.String SQL_FROM = "FROM";
		public static readonly System.String SQL_WHERE = "WHERE";
		/// <summary>
		/// AND and OR include surrounding spaces, so a substring search for " AND " does not hit
		/// the letters inside a word such as "BRAND".
		/// </summary>
		public static readonly System.String SQL_AND = " AND ";
		public static readonly System.String SQL_OR = " OR ";
		public static readonly System.String GEO_TYPE_POINT = "POINT";
		public static readonly System.String GEO_TYPE_LINESTRING = "LINESTRING";
		public static readonly System.String GEO_TYPE_POLYGON = "POLYGON";
		public static readonly System.String GEO_FUNCTION_WITHIN = "WITHIN";
		public static readonly System.String GEO_FUNCTION_CENTRIOD = "CENTRIOD";
		public static readonly System.String GEO_FUNCTION_AREA = "AREA";
		public static readonly System.String GEO_FUNCTION_LENGTH = "LENGTH";
		public static readonly System.String GEO_FUNCTION_BOUNDARY = "BOUNDARY";
		public static readonly System.String GEO_FUNCTION_DISTANCE = "DISTANCE";
		public static readonly System.String GEO_FUNCTION_INTERSECTS = "INTERSECTS";
		public static readonly System.String GEO_FUNCTION_CONTAINS = "CONTAINS";
		public static readonly System.String GEO_FUNCTION_DISJOINT = "DISJOINT";
		public static readonly System.String GEO_FUNCTION_OVERLAPS = "OVERLAPS";
		public static readonly System.String GEO_FUNCTION_TOUCHS = "TOUCHS";
		/// <summary>
		/// The two functions whose classes return a geometry (POINT for CENTRIOD, POLYGON for
		/// BOUNDARY); the shown classes for the FUNCTION_LEVEL1 names return INTERGER or DOUBLE.
		/// </summary>
		public static readonly System.String[] FUNCTION_LEVEL2 = new System.String[]{"CENTRIOD", "BOUNDARY"};
		/// <summary>
		/// DISJOINT appears twice; matchKeyword returns the first equal entry, so the second one
		/// never changes its result.
		/// </summary>
		public static readonly System.String[] FUNCTION_LEVEL1 = new System.String[]{"WITHIN", "DISJOINT", "LENGTH", "AREA", "DISTANCE", "INTERSECTS", "CONTAINS", "OVERLAPS", "TOUCHS", "DISJOINT"};
		/// <summary>
		/// Only literal shapes; GEOMETRY, which parseParam uses for field references, is not among
		/// them.
		/// </summary>
		public static readonly System.String[] SUPPORTED_GEOMETRY = new System.String[]{"POINT", "LINESTRING", "POLYGON"};
	}
}
