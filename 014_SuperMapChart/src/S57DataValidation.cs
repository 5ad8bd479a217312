/*
 * Wraps a native chart validation object whose lifetime this class owns. Each constructor
 * allocates a raw native buffer and constructs the object in it. The second constructor and the
 * S57EditGroup setter pass an edit group's native handle to the validator. Dispose or the
 * finalizer frees the object and its buffer. The managed edit group is kept alongside, so its
 * getter returns the object that was set.
 */
namespace SuperMap.Chart
{
    using SuperMap.Data;
    using System;
    using System.Runtime.InteropServices;
    using UGC;

    public class S57DataValidation : IDisposable
    {
        private unsafe UGChartValidation* m_pChartValidation;
        private S57EditDatasetGroup m_s57EditGroup;

        public unsafe S57DataValidation()
        {
            UGChartValidation* ugChartValidationPtr;
            // The same byte size is passed to UGOperator.New here and to UGOperator.Delete in
            // Release and in the finally block; the two must stay equal.
            UGChartValidation* ptr = (UGChartValidation*) UGOperator.New(240UL);
            bool constructed = false;
            try
            {
                if (ptr != null)
                {
                    ugChartValidationPtr = UGC.NativeMethods.UGChartValidation_ConstructorInit(ptr);
                    constructed = true;
                }
                else
                {
                    ugChartValidationPtr = null;
                    constructed = true;
                }
            }
            finally
            {
                // constructed stays false only when ConstructorInit throws, and the finally block
                // then returns the buffer so it does not leak. If New returned null, the pointer
                // is simply stored as null.
                if (!constructed)
                {
                    UGOperator.Delete(ptr, 240UL);
                }
            }
            this.m_pChartValidation = ugChartValidationPtr;
            this.m_s57EditGroup = null;
        }

        public unsafe S57DataValidation(S57EditDatasetGroup s57EditGroup)
        {
            UGChartValidation* ugChartValidationPtr;
            UGChartValidation* ptr = (UGChartValidation*) UGOperator.New(240UL);
            bool constructed = false;
            try
            {
                if (ptr != null)
                {
                    ugChartValidationPtr = UGC.NativeMethods.UGChartValidation_ConstructorInit(ptr);
                    constructed = true;
                }
                else
                {
                    ugChartValidationPtr = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    UGOperator.Delete(ptr, 240UL);
                }
            }
            this.m_pChartValidation = ugChartValidationPtr;
            this.m_s57EditGroup = s57EditGroup;
            // A null group is accepted here and left unset on the native side, unlike the
            // S57EditGroup setter, which throws on null.
            if (s57EditGroup != null)
            {
                UGC.NativeMethods.UGChartValidation_SetS57EditGroup(this.m_pChartValidation, (UGS57EditDatasetGroup*) s57EditGroup.ugcHandle);
            }
        }

        private void Destruct()
        {
            this.Release();
        }

        private unsafe void Release()
        {
            UGChartValidation* ugChartValidationPtr;
            UGChartValidation* ptr = this.m_pChartValidation;
            // The native contents are freed before the buffer is deleted, and the pointer is
            // nulled afterwards, so a second Dispose or a later finalizer does nothing.
            if (ptr != null)
            {
                ugChartValidationPtr = ptr;
                UGC.NativeMethods.UGChartValidation_Free(ugChartValidationPtr);
                UGOperator.Delete(ugChartValidationPtr, 240UL);
                this.m_pChartValidation = null;
            }
        }

        public unsafe S57EditDatasetGroup S57EditGroup
        {
            get
            {
                return this.m_s57EditGroup;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("s57EditGroup", RS.GetString(RS.ArgumentIsNull));
                }
                // A group whose native handle is null counts as disposed and is rejected before
                // anything is stored.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("s57EditGroup", RS.GetString(RS.HasDisposed));
                }
                this.m_s57EditGroup = value;
                UGC.NativeMethods.UGChartValidation_SetS57EditGroup(this.m_pChartValidation, (UGS57EditDatasetGroup*) value.ugcHandle);
            }
        }

        internal unsafe UGChartValidation* ugcHandle
        {
            get
            {
                return this.m_pChartValidation;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destruct();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~S57DataValidation()
        {
            this.Dispose(false);
        }
    }
}
