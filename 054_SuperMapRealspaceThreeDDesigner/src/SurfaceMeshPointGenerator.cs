/*
 * Wraps a native surface-mesh parameter generator: the constructor allocates a 120-byte native
 * block and builds the object in place, ugcHandle hands the raw pointer to other code, HasW reads
 * and writes its first byte, and Dispose destroys and frees it.
 */
using System;
using System.Runtime.InteropServices;


namespace SuperMap.Realspace.ThreeDDesigner
{
    public unsafe class SurfaceMeshPointGenerator : IDisposable
    {
        private UGC.UGSurfaceMeshParamGenerator* m_pParam;

        public SurfaceMeshPointGenerator()
        {
            // The 120 here must match the size passed to Delete and the struct layout below.
            UGC.UGSurfaceMeshParamGenerator* pMemory = (UGC.UGSurfaceMeshParamGenerator*)NativeMethods.New(120);
            bool bConstructed = false;
            UGC.UGSurfaceMeshParamGenerator* pParam = null;
            try
            {
                if (pMemory != null)
                {
                    pParam = NativeMethods.ConstructSurfaceMeshParamGenerator(pMemory);
                }
                bConstructed = true;
            }
            finally
            {
                // If construction threw, bConstructed is still false, so the raw block is freed
                // here; on success m_pParam takes ownership of it.
                if (!bConstructed)
                {
                    NativeMethods.Delete(pMemory, 120);
                }
            }
            m_pParam = pParam;
        }

        private void Clear()
        {
            if (m_pParam != null)
            {
                NativeMethods.DestroySurfaceMeshParamGenerator(m_pParam);
                NativeMethods.Delete(m_pParam, 120);
            }
            // Nulling the pointer makes a second Clear or Dispose a no-op.
            m_pParam = null;
        }



        internal void* ugcHandle
        {

            get
            {
                return m_pParam;
            }


        }

        public Boolean HasW
        {

            get
            {
                // The flag is stored in the first byte of the native object, and any nonzero byte
                // reads as true.
                return *(byte*)m_pParam != 0;
            }
            set
            {
                *(Boolean*)m_pParam = value;
            }

        }
        #region IDisposable 成员

        protected virtual void Dispose(Boolean bDisposing)
        {
            if (bDisposing)
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct UGSurfaceMeshParamGenerator
    {
        private long m_data;
    }
}
