// Stand-in for SuperMap.Realspace.ThreeDDesigner.ImportSetting3D, which part 054's ImportSetting3Ds holds and the part does not: plain; its native object is an empty block until its handle is cleared.
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public class ImportSetting3D
    {
        private IntPtr m_handle = Marshal.AllocHGlobal(1);

        internal unsafe void* ugcHandle
        {
            get { return (void*)m_handle; }
        }

        // The collection keeps its own copy of each setting.
        internal static ImportSetting3D CreateInstanse(ImportSetting3D importSetting)
        {
            return new ImportSetting3D();
        }

        internal void ClearHandle()
        {
            if (m_handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_handle);
                m_handle = IntPtr.Zero;
            }
        }
    }
}
