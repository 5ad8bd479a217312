/*
 * Converts a metadata query between the Utility-namespace object, which keeps its filters as a
 * dictionary, and this public-field form, which splits them into parallel filterKeys and
 * filterValues arrays. ConvertFrom walks the dictionary and writes each key and value at the same
 * index. ConvertTo rebuilds a Dictionary<string, string> from the arrays and pairs them by
 * position. Contents, the entity count condition and the bounds are carried across too, the bounds
 * through MapRect's converters.
 */
using System.Collections.Generic;

namespace SuperMap.IS.JavaScript
{
    public class MetadataQueryParam
    {
        public string datasource;
        public string[] filterKeys;
        public string[] filterValues;
        public string contents;
        public string entityCountCondition;
        public MapRect bounds;

        public static MetadataQueryParam ConvertFrom(SuperMap.IS.Utility.MetadataQueryParam mdqpR)
        {
            if (mdqpR == null) return null;
            MetadataQueryParam mdqp = new MetadataQueryParam();
            mdqp.datasource = mdqpR.Datasource;
            // A null or empty filter dictionary leaves both arrays null, so this side never gets
            // empty filter arrays.
            if (mdqpR.Filters != null && mdqpR.Filters.Count > 0)
            {
                mdqp.filterKeys = new string[mdqpR.Filters.Count];
                mdqp.filterValues = new string[mdqpR.Filters.Count];
                // The non-generic enumerator gives Key and Value as object, which is why they are
                // cast to string; entries come out in the dictionary's enumeration order.
                System.Collections.IDictionaryEnumerator ider = (System.Collections.IDictionaryEnumerator)mdqpR.Filters.GetEnumerator();
                int i = 0;
                while (ider.MoveNext())
                {
                    mdqp.filterKeys[i] = (string)ider.Key;
                    mdqp.filterValues[i] = (string)ider.Value;
                    i++;
                }
            }
            mdqp.contents = mdqpR.Contents;
            mdqp.entityCountCondition = mdqpR.EntityCountCondition;
            if (mdqpR.Bounds != null)
            {
                mdqp.bounds = MapRect.ConvertFrom(mdqpR.Bounds);
            }
            return mdqp;
        }

        public static SuperMap.IS.Utility.MetadataQueryParam ConvertTo(MetadataQueryParam mdqpJ)
        {
            if (mdqpJ == null) return null;
            SuperMap.IS.Utility.MetadataQueryParam  mdqp = new SuperMap.IS.Utility.MetadataQueryParam();
            mdqp.Datasource = mdqpJ.datasource;
            // An empty or null filterKeys array leaves Filters unset, whatever filterValues holds.
            if (mdqpJ.filterKeys != null && mdqpJ.filterKeys.Length > 0)
            {
                mdqp.Filters = new Dictionary<string, string>();
                int i = 0;
                int count = 0;
                if (mdqpJ.filterValues != null)
                {
                    count = mdqpJ.filterValues.Length;
                }
                foreach (string key in mdqpJ.filterKeys)
                {
                    string val = string.Empty;
                    // Values pair with keys by position. For example, keys [a, b, c] with values
                    // [1] give a→1, and b and c each get string.Empty; values past the last key
                    // are dropped. Dictionary.Add throws on a repeated or null key.
                    if (i < count)
                    {
                        val = mdqpJ.filterValues[i];
                    }
                    mdqp.Filters.Add(key, val);
                    i++;
                }
            }
            mdqp.Contents = mdqpJ.contents;
            mdqp.EntityCountCondition = mdqpJ.entityCountCondition;
            if (mdqpJ.bounds != null)
            {
                mdqp.Bounds = MapRect.ConvertTo(mdqpJ.bounds);
            }
            return mdqp;
        }
    }
}
