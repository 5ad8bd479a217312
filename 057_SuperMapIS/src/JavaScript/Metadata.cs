/*
 * Converts a metadata record, its contents text and the parameters it came from, between the
 * Utility-namespace object and this public-field form, and hands the nested parameters to
 * MetadataParam's converters.
 */
namespace SuperMap.IS.JavaScript
{
    public class Metadata
    {
        public string contents;
        public MetadataParam param;

        public static Metadata ConvertFrom(SuperMap.IS.Utility.Metadata mdR)
        {
            if (mdR == null) return null;
            Metadata md = new Metadata();
            md.contents = mdR.Contents;
            // MetadataParam's converters already map null to null, so this check only skips the
            // call; a missing param stays unset.
            if (mdR.Param != null)
            {
                md.param = MetadataParam.ConvertFrom(mdR.Param);
            }
            return md;
        }

        public static SuperMap.IS.Utility.Metadata ConvertTo(Metadata mdJ)
        {
            if (mdJ == null) return null;
            SuperMap.IS.Utility.Metadata md = new SuperMap.IS.Utility.Metadata();
            md.Contents = mdJ.contents;
            if (mdJ.param != null)
            {
                md.Param = MetadataParam.ConvertTo(mdJ.param);
            }
            return md;
        }
    }
}
