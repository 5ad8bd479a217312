// Stand-in for the engine's SuperMap.Realspace.Root3D: the one 3D root of the process; plain, no native root behind it.
using System;

namespace SuperMap.Realspace
{
    public class Root3D
    {
        private static readonly Root3D s_instance = new Root3D();

        private Root3D()
        {
        }

        public static Root3D SingleInstance
        {
            get { return s_instance; }
        }

        internal unsafe void* ugcHandle
        {
            get { return null; }
        }
    }
}
