// Stand-in for the engine's SuperMap.Realspace.Scene: plain, only the members that callers use.
using System;

namespace SuperMap.Realspace
{
    public class Scene
    {
    }
}
