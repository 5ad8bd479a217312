/*
 * Translates a dataset description, with its identity, extent, elevation range, field names and
 * types, sheets and projection, between the Utility-namespace Dataset and this public-field form.
 * ConvertFrom and ConvertTo mirror each other: scalars are assigned, enum-typed values travel as
 * integers, and nested bounds, sheets and projection go to the MapRect, Sheet and PJCoordSys
 * converters. Arrays and the sheet collection are rebuilt element by element, so the two objects
 * share no array or list.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.IS.JavaScript
{
    public class Dataset
    {
        public int id;
        public string name;
        public bool vector;
        public int type;
        public MapRect bounds;
        public double maxZ;
        public double minZ;
        public string[] fields;
        public FieldType[] fieldTypes;
        public bool sheeted;
        public Sheet[] sheets;
        public PJCoordSys pJCoordSys;
        public bool pJCoordSysEnabled;

        public static Dataset ConvertFrom(SuperMap.IS.Utility.Dataset dsR)
        {
            if (dsR == null) return null;
            Dataset dsJ = new Dataset();
            dsJ.id = dsR.ID;
            dsJ.name = dsR.Name;
            dsJ.vector = dsR.Vector;
            // The layer type is stored as its integer value, and ConvertTo casts it back to
            // LayerType. C# enum casts are unchecked, so any integer, even one with no named
            // member, passes through unchanged.
            dsJ.type = (int)dsR.Type;
            // Nested objects are converted only when present; otherwise the field keeps its
            // default null.
            if (dsR.Bounds != null)
            {
                dsJ.bounds = MapRect.ConvertFrom(dsR.Bounds);
            }
            dsJ.maxZ = dsR.MaxZ;
            dsJ.minZ = dsR.MinZ;
            if (dsR.Fields != null)
            {
                // A new array of the same length is filled by index, so a later change to either
                // side's field list does not reach the other side.
                dsJ.fields = new string[dsR.Fields.Length];
                for (int i = 0; i < dsR.Fields.Length; i++)
                {
                    dsJ.fields[i] = dsR.Fields[i];
                }
            }
            if (dsR.FieldTypes != null)
            {
                dsJ.fieldTypes = new FieldType[dsR.FieldTypes.Length];
                for (int i = 0; i < dsR.FieldTypes.Length; i++)
                {
                    // Each field type is converted by a direct cast, so its numeric value carries
                    // over unchanged. The fields and fieldTypes arrays are copied separately, and
                    // their lengths are not checked against each other.
                    dsJ.fieldTypes[i] = (FieldType)dsR.FieldTypes[i];
                }
            }
            dsJ.sheeted = dsR.Sheeted;
            if (dsR.Sheets != null)
            {
                // The Utility side keeps sheets in an indexed collection with Count, which becomes
                // a fixed-size array here. Each sheet goes through Sheet.ConvertFrom, so a null
                // entry stays null.
                dsJ.sheets = new Sheet[dsR.Sheets.Count];
                for (int i = 0; i < dsR.Sheets.Count; i++)
                {
                    dsJ.sheets[i] = Sheet.ConvertFrom(dsR.Sheets[i]);
                }
            }
            if (dsR.PJCoordSys != null)
            {
                dsJ.pJCoordSys = PJCoordSys.ConvertFrom(dsR.PJCoordSys);
            }
            dsJ.pJCoordSysEnabled = dsR.PJCoordSysEnabled;
            return dsJ;
        }

        public static SuperMap.IS.Utility.Dataset ConvertTo(Dataset dsJ)
        {
            if (dsJ == null) return null;
            SuperMap.IS.Utility.Dataset dsR = new SuperMap.IS.Utility.Dataset();
            dsR.ID = dsJ.id;
            dsR.Name = dsJ.name;
            dsR.Vector = dsJ.vector;
            dsR.Type = (SuperMap.IS.Utility.LayerType)dsJ.type;
            if (dsJ.bounds != null)
            {
                dsR.Bounds = MapRect.ConvertTo(dsJ.bounds);
            }
            dsR.MaxZ = dsJ.maxZ;
            dsR.MinZ = dsJ.minZ;
            if (dsJ.fields != null)
            {
                dsR.Fields = new string[dsJ.fields.Length];
                int i = 0;
                // Copies names in array order with a manual counter, which gives the same result
                // as the indexed loop in ConvertFrom.
                foreach (string field in dsJ.fields)
                {
                    dsR.Fields[i] = field;
                    ++i;
                }
            }
            if (dsJ.fieldTypes != null)
            {
                dsR.FieldTypes = new SuperMap.IS.Utility.FieldType[dsJ.fieldTypes.Length];
                for (int i = 0; i < dsJ.fieldTypes.Length; i++)
                {
                    dsR.FieldTypes[i] = (SuperMap.IS.Utility.FieldType)dsJ.fieldTypes[i];
                }
            }
            dsR.Sheeted = dsJ.sheeted;
            if (dsJ.sheets != null)
            {
                // A null entry in the sheets array is added to the list as null, because
                // Sheet.ConvertTo maps null to null.
                dsR.Sheets = new List<SuperMap.IS.Utility.Sheet>();
                foreach (Sheet sheetJ in dsJ.sheets)
                {
                    SuperMap.IS.Utility.Sheet sheetR = Sheet.ConvertTo(sheetJ);
                    dsR.Sheets.Add(sheetR);
                }
            }
            if (dsJ.pJCoordSys != null)
            {
                dsR.PJCoordSys = PJCoordSys.ConvertTo(dsJ.pJCoordSys);
            }
            dsR.PJCoordSysEnabled = dsJ.pJCoordSysEnabled;
            return dsR;
        }
    }
}
