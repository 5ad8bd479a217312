using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The names of the two GB standards, as the pre-processing page's GB type column shows them.
    /// </summary>
    internal static class GBTypeWrap
    {
        internal static string GetGBTypeName(GBType gbType)
        {
            return gbType == GBType.GB1992 ? AutoMapMakingResources.String_Mapping_Standard1992 : AutoMapMakingResources.String_Mapping_Standard2006;
        }

        internal static GBType GetGBType(string gbTypeName)
        {
            return gbTypeName == AutoMapMakingResources.String_Mapping_Standard1992 ? GBType.GB1992 : GBType.GB2006;
        }
    }
}
