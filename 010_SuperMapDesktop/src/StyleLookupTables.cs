/*
 * Three shared static tables that map strings to integers, reached through the class and not
 * through an instance.
 */
using System.Collections.Generic;

using SuperMap.Data;
using SuperMap.UI;

internal class StyleLookupTables
{
    internal static Dictionary<string, int> GeoStyleValues;
    internal static Dictionary<string, int> ColorSchemeValues;
    internal static Dictionary<string, int> OtherValues;
}
