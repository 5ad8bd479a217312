namespace SuperMap.Chart
{
    using UGC;

    /// <summary>
    /// Maps native dictionary enums to the public chart enums; it holds one shared native config
    /// instance.
    /// </summary>
    public static class DictionaryManagerChart
    {
        /// <summary>
        /// Fetched once when the type is first used and never released here.
        /// </summary>
        internal static unsafe UGS57Config* m_pEncConfig = NativeMethods.S57Config_GetInstance();

        static unsafe DictionaryManagerChart()
        {
        }

        /// <summary>
        /// The object class of an S-57 acronym (part 004's display setting form names classes by it). The native
        /// object catalogue stands nowhere, so the class carries the acronym as its names.
        /// </summary>
        public static FeatureInfoSpec GetFeatureInfoSpec(string acronym)
        {
            return new FeatureInfoSpec { Acronym = acronym, Name = acronym, LocalName = acronym };
        }

        /// <summary>
        /// The S-57 attribute of an acronym (part 004's property forms). The native attribute catalogue stands
        /// nowhere, so the attribute carries the acronym as its names, no type and no expected inputs.
        /// </summary>
        public static AttributeS57 GetAttributeS57(string acronym)
        {
            return new AttributeS57 { Acronym = acronym, Name = acronym, LocalName = acronym, AttributeExpectedInputs = new AttributeExpectedInputsS57[0] };
        }

        /// <summary>
        /// Any native value outside the four listed cases maps to None.
        /// </summary>
        internal static FeatureTypeChart ToFeatureType(UGS57DefineInfo.FeatureType eType)
        {
            switch (eType)
            {
                case UGS57DefineInfo.FeatureType.AA:
                    return FeatureTypeChart.Geo;

                case UGS57DefineInfo.FeatureType.AB:
                    return FeatureTypeChart.Meta;

                case UGS57DefineInfo.FeatureType.AC:
                    return FeatureTypeChart.Collection;

                case UGS57DefineInfo.FeatureType.AD:
                    return FeatureTypeChart.Cartographic;
            }
            return FeatureTypeChart.None;
        }

        internal static AttributeTypeChart ToAttributeType(UGS57DefineInfo.AttributeType eType)
        {
            // Shifts by one so that native value 1 maps to Enumerated and native value 6 to
            // FreeText; 0 and values above 6 map to None.
            switch ((int) (eType - 1))
            {
                case 0:
                    return AttributeTypeChart.Enumerated;

                case 1:
                    return AttributeTypeChart.List;

                case 2:
                    return AttributeTypeChart.Float;

                case 3:
                    return AttributeTypeChart.Integer;

                case 4:
                    return AttributeTypeChart.CodedString;

                case 5:
                    return AttributeTypeChart.FreeText;
            }
            return AttributeTypeChart.None;
        }
    }
}
