// Stand-in for the engine's SuperMap.Realspace.Feature3DSearchOption: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum Feature3DSearchOption
    {
        AllFeatures,
        None,
        Attribute,
        ByFeatureID,
        Default,
        ID,
        IDandFocus,
        ExactName
    }
}
