/*
 * Maps nine geographic feature types to display names taken from the AutoMapMakingResources
 * strings, and converts in both directions. The static constructor fills one shared dictionary
 * before any member is used. GetFeatureTypeName reads it by key, while GetFeatureType scans its
 * values to find the type for a name. FeatureTypes hands out that same dictionary instance, so any
 * entry a caller adds or removes through it changes what both lookups return.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地理要素类型包装
    /// </summary>
    internal static class FeatureTypeWrap
    {
        /// <summary>
        /// 地理要素类型集合
        /// </summary>
        private static Dictionary<FeatureType, string> m_featureTypes;
        /// <summary>
        /// 地理要素类型集合
        /// </summary>
        public static Dictionary<FeatureType, string> FeatureTypes
        {
            get { return m_featureTypes; }
        }

        /// <summary>
        /// 静态构造
        /// </summary>
        static FeatureTypeWrap()
        {
            // Runs once, before the first access to any static member, so m_featureTypes is filled
            // before GetFeatureTypeName or GetFeatureType can read it.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private static void Initialize()
        {
            // Returns early once the dictionary exists, so a second call cannot re-add keys, which
            // Add would reject with an ArgumentException.
            if (m_featureTypes != null)
                return;

            // A capacity of 9 matches the nine entries added below, so the dictionary does not
            // have to grow while it is being filled.
            m_featureTypes = new Dictionary<FeatureType, string>(9);
            m_featureTypes.Add(FeatureType.Undefined, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_Undefined);
            m_featureTypes.Add(FeatureType.BaseLocation, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_BaseLocation);
            m_featureTypes.Add(FeatureType.River, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_River);
            m_featureTypes.Add(FeatureType.SettlementPlaceAndFacilities, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_SettlementPlaceAndFacilities);
            m_featureTypes.Add(FeatureType.Transportation, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_Transportation);
            m_featureTypes.Add(FeatureType.PipleLine, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_PipleLine);
            m_featureTypes.Add(FeatureType.BoundaryAndPolitical, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_BoundaryAndPolitical);
            m_featureTypes.Add(FeatureType.Landform, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_Landform);
            m_featureTypes.Add(FeatureType.VegetationAndSoilProperty, SuperMap.Desktop.Properties.AutoMapMakingResources.String_FeatureType_VegetationAndSoilProperty);
        }

        /// <summary>
        /// 根据地理要素类型获取对应的名称
        /// </summary>
        internal static string GetFeatureTypeName(FeatureType featureType)
        {
            // This is an indexer lookup, so a FeatureType value with no entry here throws
            // KeyNotFoundException instead of returning a default name.
            return m_featureTypes[featureType];
        }

        /// <summary>
        /// 根据地理要素类型名称获取对应的地理要素类型
        /// </summary>
        internal static FeatureType GetFeatureType(string featureTypeName)
        {
            // Undefined is the result whenever no display name matches, including a null or empty
            // name that equals no entry.
            FeatureType featureType = FeatureType.Undefined;
            try
            {
                foreach (var keyValues in m_featureTypes)
                {
                    // The comparison ignores case and uses current-culture rules. The first
                    // matching entry in enumeration order wins, so if two types shared a display
                    // name, only one of them could ever be returned.
                    if (string.Equals(keyValues.Value, featureTypeName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        featureType = keyValues.Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only logged, as its stack trace, to the application's output.
                // The method then still returns the current value of featureType.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return featureType;
        }
    }
}
