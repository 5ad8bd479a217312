// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.ProjectionImage that part 058 uses and does not hold: plain, no native side behind it.
using System;
using System.Drawing;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class ProjectionImage
    {
        private unsafe void DisposeHandle()
        {
            NativeZero.Free(m_pUGProjectionImage);
            m_pUGProjectionImage = null;
        }

        // Without the engine there is no native image to hand over.
        private static unsafe void* ConvertorToUGImageData(Bitmap image)
        {
            return null;
        }
    }
}
