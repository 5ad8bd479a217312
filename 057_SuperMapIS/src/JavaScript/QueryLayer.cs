/*
 * Converts one layer's query settings in both directions. The clauses, layer name, ID and field
 * list are copied directly. Each related-table entry goes through RelQueryTableInfo's converters.
 * The highlight is converted only when present. The clause and name fields start as empty strings,
 * but ConvertFrom overwrites them even with null.
 */
namespace SuperMap.IS.JavaScript
{
	public class QueryLayer
	{
		public QueryLayer()
		{
		}
		
		public static SuperMap.IS.Utility.QueryLayer ConvertTo(SuperMap.IS.JavaScript.QueryLayer qlJ)
		{
			if (qlJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.QueryLayer ql = new SuperMap.IS.Utility.QueryLayer();
				ql.GroupClause = qlJ.groupClause;
				// layerId maps to ID and layerName maps to Name.
				ql.ID = qlJ.layerId;
				ql.Name = qlJ.layerName;
				ql.ReturnFields = qlJ.returnFields;
				ql.SortClause = qlJ.sortClause;
				ql.WhereClause = qlJ.whereClause;
				// Only null is skipped here. An empty array is kept, so 0 entries give a
				// zero-length RelQueryTableInfos array.
				if (qlJ.relQueryTableInfos != null)
				{
                    ql.RelQueryTableInfos = new SuperMap.IS.Utility.RelQueryTableInfo[qlJ.relQueryTableInfos.Length];
					for (int i = 0; i < qlJ.relQueryTableInfos.Length; ++i)
					{
                        ql.RelQueryTableInfos[i] = SuperMap.IS.JavaScript.RelQueryTableInfo.ConvertTo(qlJ.relQueryTableInfos[i]);
					}
				}
				// When highlight is null, ql.Highlight is never assigned and keeps whatever value
				// the Utility QueryLayer starts with.
				if (qlJ.highlight != null)
				{
					ql.Highlight = SuperMap.IS.JavaScript.Highlight.ConvertTo(qlJ.highlight);
				}
				return ql;
			}
		}
		
		public static SuperMap.IS.JavaScript.QueryLayer ConvertFrom(SuperMap.IS.Utility.QueryLayer qlR)
		{
			if (qlR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.QueryLayer ql = new SuperMap.IS.JavaScript.QueryLayer();
				ql.groupClause = qlR.GroupClause;
				ql.layerId = qlR.ID;
				ql.layerName = qlR.Name;
				ql.returnFields = qlR.ReturnFields;
				ql.sortClause = qlR.SortClause;
				ql.whereClause = qlR.WhereClause;
				if (qlR.RelQueryTableInfos != null)
				{
					ql.relQueryTableInfos = new SuperMap.IS.JavaScript.RelQueryTableInfo[qlR.RelQueryTableInfos.Length];
					for (int i = 0; i < qlR.RelQueryTableInfos.Length; ++i)
					{
						ql.relQueryTableInfos[i] = SuperMap.IS.JavaScript.RelQueryTableInfo.ConvertFrom(qlR.RelQueryTableInfos[i]);
					}
				}
				if (qlR.Highlight != null)
				{
					ql.highlight = SuperMap.IS.JavaScript.Highlight.ConvertFrom(qlR.Highlight);
				}
				return ql;
			}
		}
		
		/// <summary>
		/// The empty-string defaults apply only to instances built directly.
		/// </summary>
		public string groupClause = "";
		
		public int layerId;
		
		public string layerName = "";
		
		public string[] returnFields;
		
		public string sortClause = "";
		
		public string whereClause = "";
		
		public RelQueryTableInfo[] relQueryTableInfos;
		
		public Highlight highlight;
	}
}
