using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The special-symbol table at work on the map page: which special symbols a feature code takes
    /// at a data scale, and the theme that draws a special symbol.
    /// </summary>
    internal static class SpecialSymbolProcess
    {
        /// <summary>
        /// Adds to specialSymbols every symbol configured for the code and dataset type whose scales
        /// hold the data scale; a code that the table holds with no symbol at that scale goes to noMatchGBIDs.
        /// </summary>
        internal static void GetSpecialSymbols(Dictionary<int, List<SpecialGBID>> dictionary, string gbId06, MappingDataScale dataScale, DatasetType datasetType, ref List<SpecialSymbol> specialSymbols, ref List<int> noMatchGBIDs)
        {
            int gbId = System.Convert.ToInt32(gbId06);
            bool found = false;
            foreach (List<SpecialGBID> specialGBIDs in dictionary.Values)
            {
                foreach (SpecialGBID specialGBID in specialGBIDs)
                {
                    if (specialGBID.GBID != gbId || specialGBID.DatasetType != datasetType.ToString())
                    {
                        continue;
                    }
                    found = true;
                    foreach (SpecialSymbol specialSymbol in specialGBID.SpecialSymbols)
                    {
                        if (specialSymbol.MappingDataScales.Contains(dataScale) && !specialSymbols.Contains(specialSymbol))
                        {
                            specialSymbols.Add(specialSymbol);
                        }
                    }
                }
            }
            if (found && specialSymbols.Count == 0 && !noMatchGBIDs.Contains(gbId))
            {
                noMatchGBIDs.Add(gbId);
            }
        }

        /// <summary>
        /// A unique theme on the symbol's field that draws every record with the special symbol, unturned.
        /// </summary>
        internal static ThemeUnique MakeDefaultDirectionUnique(DatasetVector dataset, SpecialSymbol specialSymbol)
        {
            ThemeUnique themeUnique = new ThemeUnique();
            themeUnique.UniqueExpression = specialSymbol.FieldName;
            themeUnique.DefaultStyle = _PluginAutoMapMaking.SetGeoStyle(specialSymbol.SymbolID, dataset.Type, 0);
            themeUnique.IsDefaultStyleVisible = true;
            return themeUnique;
        }
    }
}
