// Stand-in for the engine's SuperMap.Plot.AnimationGO, the base of the plot animations: it holds the native animation that the derived classes drive.
using System;

namespace SuperMap.Plot
{
    public class AnimationGO : IDisposable
    {
        internal unsafe UGC.UGAnimationGO* m_pAnimation;

        internal unsafe UGC.UGAnimationGO* GetUGAnimation()
        {
            return m_pAnimation;
        }

        // The native animation belongs to its native group: the wrapper only lets go of it.
        public unsafe void Dispose()
        {
            m_pAnimation = null;
            GC.SuppressFinalize(this);
        }
    }
}
