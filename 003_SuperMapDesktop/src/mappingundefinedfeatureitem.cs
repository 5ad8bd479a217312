/*
 * Describes one feature code that has no defined symbol in a map-making dataset. It picks symbol
 * 100 from the workspace library for the dataset's geometry type and derives a feature category
 * from the first digit of the code. It also computes a normalised code and a new symbol ID from
 * the code and the datasource's data scale. All derived values are fixed in the constructor; the
 * setters change only the field they name.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class MappingUndefinedFeatureItem
    {
        /// <summary>
        /// Symbol ID looked up in the library chosen for the dataset type; if it is not found,
        /// Symbol stays null.
        /// </summary>
        private const int m_defaultSymbolID = 100;
        private MappingDataset m_mappingDataset = null;
        private int m_GB = 0;
        private int m_GB06 = 0;
        private int m_newSymbolID = 0;
        private FeatureType m_featureType;
        private Symbol m_symbol = null;
        private string m_name;

        public MappingUndefinedFeatureItem(MappingDataset mappingDataset, int GB)
        {
            m_mappingDataset = mappingDataset;

            SymbolLibrary symLibrary = null;
            if (mappingDataset.Dataset.Type == DatasetType.Point)
            {
                symLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
            }
            else if (mappingDataset.Dataset.Type == DatasetType.Line)
            {
                symLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
            }
            else if (mappingDataset.Dataset.Type == DatasetType.Region)
            {
                symLibrary = Application.ActiveApplication.Workspace.Resources.FillLibrary;
            }

            if (symLibrary != null)
            {
                // For datasets other than point, line or region, no library is chosen and Symbol
                // stays null.
                m_symbol = symLibrary.FindSymbol(m_defaultSymbolID);
            }

            try
            {
                m_featureType = FeatureType.BaseLocation;

                string gbText = GB.ToString();
                // Parses the first character of the code's decimal text. GB 21000 gives '2' and so
                // (FeatureType)2. A negative GB gives '-', which throws and falls back to
                // BaseLocation. A parsed category that is Undefined or missing from
                // FeatureTypeWrap.FeatureTypes also keeps BaseLocation.
                FeatureType featureType = (FeatureType)int.Parse(gbText[0].ToString());
                if (featureType != FeatureType.Undefined && FeatureTypeWrap.FeatureTypes.ContainsKey(featureType))
                {
                    m_featureType = featureType;
                }
            }
            catch
            {
                m_featureType = FeatureType.BaseLocation;
            }

            finally
            {
                // The finally block runs whether or not the parse failed. Example: GB 21000 gives
                // GB06 2010000; a 50000 data scale gives level "3", so NewSymbolID is 2010000*10+3
                // = 20100003. The data scale must fall in a GetScaleLevel range, or int.Parse of
                // the empty string throws out of the constructor.
                m_GB = GB;
                m_GB06 = GetGB06(m_GB);
                m_newSymbolID = m_GB06 * 10 + int.Parse(_PluginAutoMapMaking.GetScaleLevel((int)mappingDataset.MappingDatasource.DataScale));
            }
        }

        public MappingDataset MappingDataset
        {
            get
            {
                return m_mappingDataset;
            }
        }

        /// <summary>
        /// Setting GB does not recompute GB06 or NewSymbolID; they keep the values computed in the
        /// constructor.
        /// </summary>
        public int GB
        {
            get
            {
                return m_GB;
            }
            set
            {
                m_GB = value;
            }
        }

        public int GB06
        {
            get
            {
                return m_GB06;
            }
        }

        public int NewSymbolID
        {
            get
            {
                return m_newSymbolID;
            }
        }

        public FeatureType FeatureType
        {
            get
            {
                return m_featureType;
            }
            set
            {
                m_featureType = value;
            }
        }

        public Symbol Symbol
        {
            get
            {
                return m_symbol;
            }
            // A null value is ignored, so the previous symbol stays in place.
            set
            {
                if (value != null)
                {
                    m_symbol = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Five-digit codes move their first digit up one place and gain a trailing zero: 21000
        /// gives ((2)*100000 + 1000)*10 = 2010000. Six-digit codes only gain a trailing zero, so
        /// 210100 gives 2101000. Codes outside 10000 to 999999 are returned unchanged.
        /// </summary>
        internal int GetGB06(int gb)
        {
            int gb06 = gb;
            if (gb >= 10000 && gb < 1000000)
            {
                if (gb < 100000)
                {
                    gb06 = ((gb / 10000) * 100000 + gb % 10000) * 10;
                }
                else
                {
                    gb06 = gb * 10;
                }
            }

            return gb06;
        }
    }
}
