/*
 * Converts one sheet, with its ID, name and extent, between the Utility-namespace Sheet and this
 * public-field form. Dataset's converters call these methods for each entry in its sheets.
 */
namespace SuperMap.IS.JavaScript
{
    public class Sheet
    {
        public int id;
        public string name;
        public MapRect bounds;

        public static Sheet ConvertFrom(SuperMap.IS.Utility.Sheet sheetR)
        {
            if (sheetR == null) return null;
            Sheet sheetJ = new Sheet();
            sheetJ.id = sheetR.ID;
            sheetJ.name = sheetR.Name;
            // Bounds are converted through MapRect only when present; otherwise they stay unset on
            // the new object.
            if (sheetR.Bounds != null)
            {
                sheetJ.bounds = MapRect.ConvertFrom(sheetR.Bounds);
            }
            return sheetJ;
        }

        public static SuperMap.IS.Utility.Sheet ConvertTo(Sheet sheetJ)
        {
            if (sheetJ == null) return null;
            SuperMap.IS.Utility.Sheet sheetR = new SuperMap.IS.Utility.Sheet();
            sheetR.ID = sheetJ.id;
            sheetR.Name = sheetJ.name;
            if (sheetJ.bounds != null)
            {
                sheetR.Bounds = MapRect.ConvertTo(sheetJ.bounds);
            }
            return sheetR;
        }
    }
}
