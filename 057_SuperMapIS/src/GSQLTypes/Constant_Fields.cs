/*
 * Shared string constants for parameter and return type names and comparison operators; the type
 * names equal the literals the operation classes assign to returnType and allowedTypes.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 常量定义</p>
	/// * <p>Description: 常量定义</p>
	/// </summary>
	public struct Constant_Fields
	{
		public static readonly System.String INTERGER = "INTERGER";
		public static readonly System.String DOUBLE = "DOUBLE";
		public static readonly System.String FLOAT = "FLOAT";
		public static readonly System.String STRING = "STRING";
		public static readonly System.String POINT = "POINT";
		public static readonly System.String POLYGON = "POLYGON";
		public static readonly System.String LINESTRING = "LINESTRING";
		public static readonly System.String GEOMETRY = "GEOMETRY";
		/// <summary>
		/// Two-character operators are placed before their one-character prefixes, so a scan that
		/// tries them in this order finds "&gt;=" in "a&gt;=1" before "&gt;".
		/// </summary>
		public static readonly System.String[] OPERATORS = new System.String[]{">=", "<=", "<>", "=", ">", "<"};
		public static readonly System.String EQUAL = "=";
		public static readonly System.String NOTLITTLE = ">=";
		public static readonly System.String GREAT = ">";
		public static readonly System.String LITTLE = "<";
		public static readonly System.String NOTGREATE = "<=";
		/// <summary>
		/// UNEQUAL is "!=", while OPERATORS lists "&lt;&gt;" and has no "!=" entry.
		/// </summary>
		public static readonly System.String UNEQUAL = "!=";
	}
}
