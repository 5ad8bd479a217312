// Stand-in for the engine's SuperMap.Data.VersionConflictOption: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum VersionConflictOption
    {
        Mine,
        Target,
        Old,
        ConflictOptionCurrent = Mine,
        ConflictOptionTarget = Target,
        ConflictOptionCommon = Old,
    }
}
