// Stand-in for the engine's SuperMap.Realspace.SceneType: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum SceneType
    {
        Globe,
        GLOBE,
        Flat,
        Local,
        Orbit,
        NonEarth,
        SPHERE,
        PLANE,
        GlobeUnProjected,
        LOCAL = Local
    }
}
