/*
 * Converts one layer's query result in both directions, with null in giving null out. Each record
 * goes through Record's converters. The field names and aliases are passed as they are. The field
 * types are cast one by one between the Utility and JavaScript FieldType enums. Because the cast
 * keeps the numeric value, the two enums must give the same number to the same type for the
 * mapping to hold.
 */
namespace SuperMap.IS.JavaScript
{
	public class Recordset
	{
		public Recordset()
		{
		}
		
		public static SuperMap.IS.Utility.Recordset ConvertTo(SuperMap.IS.JavaScript.Recordset rsJ)
		{
			if (rsJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.Recordset rs = new SuperMap.IS.Utility.Recordset();
				rs.LayerID = rsJ.layerId;
				rs.LayerName = rsJ.layerName;
				// Only null is skipped. An empty records array becomes an empty Records array.
				if (rsJ.records != null)
				{
                    rs.Records = new SuperMap.IS.Utility.Record[rsJ.records.Length];
					for (int i = 0; i < rsJ.records.Length; ++i)
					{
                        rs.Records[i] = SuperMap.IS.JavaScript.Record.ConvertTo(rsJ.records[i]);
					}
				}
				rs.ReturnFields = rsJ.returnFields;
				rs.ReturnFieldAliases = rsJ.returnFieldAliases;
				if (rsJ.returnFieldTypes != null)
				{
                    rs.ReturnFieldTypes = new SuperMap.IS.Utility.FieldType[rsJ.returnFieldTypes.Length];
					for (int i = 0; i < rsJ.returnFieldTypes.Length; ++i)
					{
                        // For example, a JavaScript FieldType with underlying value 4 becomes the
                        // Utility FieldType with value 4. Nothing checks that the member names
                        // match.
                        rs.ReturnFieldTypes[i] = (SuperMap.IS.Utility.FieldType)rsJ.returnFieldTypes[i];
					}
				}
				return rs;
			}
		}
		
		public static SuperMap.IS.JavaScript.Recordset ConvertFrom(SuperMap.IS.Utility.Recordset rsR)
		{
			if (rsR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.Recordset rs = new SuperMap.IS.JavaScript.Recordset();
				rs.layerId = rsR.LayerID;
				rs.layerName = rsR.LayerName;
				if (rsR.Records != null)
				{
					rs.records = new SuperMap.IS.JavaScript.Record[rsR.Records.Length];
					for (int i = 0; i < rsR.Records.Length; ++i)
					{
						rs.records[i] = SuperMap.IS.JavaScript.Record.ConvertFrom(rsR.Records[i]);
					}
				}
				rs.returnFields = rsR.ReturnFields;
				rs.returnFieldAliases = rsR.ReturnFieldAliases;
				if (rsR.ReturnFieldTypes != null)
				{
					rs.returnFieldTypes = new SuperMap.IS.JavaScript.FieldType[rsR.ReturnFieldTypes.Length];
					for (int i = 0; i < rsR.ReturnFieldTypes.Length; ++i)
					{
						rs.returnFieldTypes[i] = (SuperMap.IS.JavaScript.FieldType)rsR.ReturnFieldTypes[i];
					}
				}
				return rs;
			}
		}
		
		public int layerId;
		
		/// <summary>
		/// layerName starts empty only for instances built directly. Both converters overwrite it.
		/// </summary>
		public string layerName = "";
		
		public Record[] records;
		public string[] returnFields;
		public string[] returnFieldAliases;
		public FieldType[] returnFieldTypes;
	}
}
