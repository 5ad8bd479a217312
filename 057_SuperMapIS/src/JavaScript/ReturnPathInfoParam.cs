/*
 * Copies the six path-information options between the Utility ReturnPathInfoParam and this form,
 * one to one, in both directions. Null input returns null. The two booleans ask for a path table
 * and a path guide. The four strings name the edge and node fields and set the guide's separator
 * and unit.
 */
namespace SuperMap.IS.JavaScript
{
	public class ReturnPathInfoParam
	{
		public ReturnPathInfoParam()
		{
		}
		
		public static SuperMap.IS.Utility.ReturnPathInfoParam ConvertTo(SuperMap.IS.JavaScript.ReturnPathInfoParam rppJ)
		{
			if (rppJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.ReturnPathInfoParam rpp = new SuperMap.IS.Utility.ReturnPathInfoParam();
				rpp.EdgeNameField = rppJ.edgeNameField;
				rpp.NodeNameField = rppJ.nodeNameField;
				// Each flag is copied as it stands, so a false on one side stays false on the
				// other.
				rpp.ReturnPathTable = rppJ.returnPathTable;
				rpp.ReturnPathGuide = rppJ.returnPathGuide;
				rpp.PathGuideSeparator = rppJ.pathGuideSeparator;
				rpp.PathGuideUnit = rppJ.pathGuideUnit;
				return rpp;
			}
		}
		
		public static SuperMap.IS.JavaScript.ReturnPathInfoParam ConvertFrom(SuperMap.IS.Utility.ReturnPathInfoParam rppR)
		{
			if (rppR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.ReturnPathInfoParam rpp = new SuperMap.IS.JavaScript.ReturnPathInfoParam();
				rpp.edgeNameField = rppR.EdgeNameField;
				rpp.nodeNameField = rppR.NodeNameField;
				rpp.returnPathTable = rppR.ReturnPathTable;
				rpp.returnPathGuide = rppR.ReturnPathGuide;
				rpp.pathGuideSeparator = rppR.PathGuideSeparator;
				rpp.pathGuideUnit = rppR.PathGuideUnit;
				return rpp;
			}
		}
		
		/// <summary>
		/// All fields are plain values, so a new instance has both flags false and all four strings
		/// null.
		/// </summary>
		public bool returnPathTable;
		
		public string nodeNameField;
		
		public string edgeNameField;
		
		public bool returnPathGuide;
		
		public string pathGuideSeparator;
		
		public string pathGuideUnit;
	}
}
