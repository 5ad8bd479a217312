// Stand-in for the engine's SuperMap.Mapping.ChartObjectInfo: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ChartObjectInfo
    {
        internal void ClearHandle() { }
        public string Acronym { get; set; }
        public string Name { get; internal set; }
        public string LongName { get; internal set; }
        public long FeatureID { get; internal set; }
        public int RecordsetID { get; internal set; }
        public string AgencyToken { get; internal set; }
        public int Code { get; internal set; }
        public string LocalName { get; internal set; }
        public string S57FeatureTypeName { get; internal set; }
        public GeometryType GeometryType { get; internal set; }
        public string MasterLongName { get; internal set; }
        public string CollectionLongName { get; internal set; }
        public double Depth { get; internal set; }
        public SuperMap.Chart.ChartAttributeInfo[] S57Attributes { get; internal set; }

        /// <summary>
        /// Sets the value of the object's S-57 attribute with this acronym; false when it has none.
        /// </summary>
        public bool SetS57AttributeValue(string acronym, object value)
        {
            foreach (SuperMap.Chart.ChartAttributeInfo attribute in S57Attributes)
            {
                if (attribute.Acronym == acronym)
                {
                    attribute.m_Value = value;
                    return true;
                }
            }
            return false;
        }
    }
}
