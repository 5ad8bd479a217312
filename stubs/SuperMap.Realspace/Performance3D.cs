// Stand-in for the engine's SuperMap.Realspace.Performance3D, the scene performance check that part 019 runs.
// Measuring a scene needs the native 3D engine: every check answers an empty result (no evaluation).
using System;

namespace SuperMap.Realspace
{
    public class Performance3D
    {
        public Performance3DResult Check(Scene scene)
        {
            if (scene == null)
            {
                throw new ArgumentNullException("scene");
            }
            return new Performance3DResult(string.Empty, new string[0]);
        }
    }
}
