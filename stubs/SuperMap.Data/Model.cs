// Stand-in for the engine's SuperMap.Data.Model: plain; its native object is an empty block that lives until Dispose.
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class Model : IDisposable
    {
        private IntPtr m_handle = Marshal.AllocHGlobal(1);

        // Null once disposed, as the engine parts check.
        internal unsafe void* ugcHandle
        {
            get { return (void*)m_handle; }
        }

        public void Dispose()
        {
            if (m_handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_handle);
                m_handle = IntPtr.Zero;
            }
            GC.SuppressFinalize(this);
        }
    }
}
