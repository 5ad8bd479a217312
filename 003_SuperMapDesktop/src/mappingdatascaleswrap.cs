/*
 * Keeps a static two-way lookup between the seven MappingDataScale values and their localized
 * display names, read from resources. The static constructor fills the dictionary once before
 * first use, and the two lookups only read it.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal static class MappingDataScalesWrap
    {
        private static Dictionary<MappingDataScale, string> m_dataScales;

        static MappingDataScalesWrap()
        {
            MappingDataScalesWrap.Initialize();
        }

        private static void Initialize()
        {
            // If the dictionary already exists, Initialize returns without adding anything; a
            // second fill would throw on the duplicate keys.
            if (MappingDataScalesWrap.m_dataScales != null)
            {
                return;
            }

            // The capacity of 7 matches the seven entries added below, and Add would throw if a
            // key were repeated.
            MappingDataScalesWrap.m_dataScales = new Dictionary<MappingDataScale, string>(7);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S1000000, Properties.AutoMapMakingResources.String_MappingDataScale_S1000000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S250000, Properties.AutoMapMakingResources.String_MappingDataScale_S250000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S50000, Properties.AutoMapMakingResources.String_MappingDataScale_S50000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S10000, Properties.AutoMapMakingResources.String_MappingDataScale_S10000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S5000, Properties.AutoMapMakingResources.String_MappingDataScale_S5000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S2000, Properties.AutoMapMakingResources.String_MappingDataScale_S2000);
            MappingDataScalesWrap.m_dataScales.Add(MappingDataScale.S500, Properties.AutoMapMakingResources.String_MappingDataScale_S500);
        }

        /// <summary>
        /// A key that is not in the table throws KeyNotFoundException, which is logged, and the
        /// method returns "Unknown".
        /// </summary>
        internal static string GetDataScaleName(MappingDataScale dataScale)
        {
            string dataScaleName = "Unknown";
            try
            {
                dataScaleName = MappingDataScalesWrap.m_dataScales[dataScale];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dataScaleName;
        }

        /// <summary>
        /// Scans the entries and returns the first one whose name matches with an ordinal ==. When
        /// nothing matches, including for null, it returns S1000000, which looks the same as a real
        /// match on that scale's name.
        /// </summary>
        internal static MappingDataScale GetDataScale(string dataScaleName)
        {
            MappingDataScale dataScale = MappingDataScale.S1000000;
            try
            {
                foreach (KeyValuePair<MappingDataScale, string> item in MappingDataScalesWrap.m_dataScales)
                {
                    if (item.Value == dataScaleName)
                    {
                        dataScale = item.Key;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dataScale;
        }
    }
}
