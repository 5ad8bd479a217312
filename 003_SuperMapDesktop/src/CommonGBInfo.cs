namespace SuperMap.Desktop
{
    /// <summary>
    /// A feature code of the display standard (GB 2006 code, its name and feature class) and the symbol it is drawn with;
    /// the unique-value themes of the map-making wizard are made of these.
    /// </summary>
    internal class CommonGBInfo
    {
        public CommonGBInfo()
        {
        }

        /// <param name="gbId92">The matching code of the 1992 standard, 0 where there is none.</param>
        public CommonGBInfo(int gbId06, int symbolId, string caption, int gbId92, FeatureType featureType)
        {
            this.GBID06 = gbId06;
            this.SymbolId = symbolId;
            this.Caption = caption;
            this.GBID92 = gbId92;
            this.FeatureType = featureType;
        }

        public int GBID06 { get; set; }

        public int GBID92 { get; set; }

        public int SymbolId { get; set; }

        public string Caption { get; set; }

        public FeatureType FeatureType { get; set; }
    }
}
