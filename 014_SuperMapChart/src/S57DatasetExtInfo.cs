/*
 * Attaches S-57 chart information to a dataset through a native extension object that this class
 * allocates and owns. The public constructor and the Dataset setter build that object in a raw
 * native buffer from the dataset's native handle. The getters and setters read or write its
 * dataset type and feature code, and Update and IsChartDataset call into it. Dispose or the
 * finalizer destroys it and frees the buffer. Every member that uses the native object throws
 * ObjectDisposedException when its pointer is null, which is also the state the internal
 * constructor leaves.
 */
namespace SuperMap.Chart
{
    using SuperMap.Data;
    using System;
    using System.Runtime.InteropServices;
    using UGC;

    public class S57DatasetExtInfo : IDisposable
    {
        /// <summary>
        /// Null after the internal constructor and after disposal; the Dataset setter allocates it
        /// when it is null.
        /// </summary>
        private unsafe UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo;
        private Dataset m_dataset;

        internal unsafe UGS57DatasetExtInfo* ugcHandle
        {
            get
            {
                return this.m_pUGS57DatasetExtInfo;
            }
        }

        public unsafe S57DatasetExtInfo(Dataset dataset)
        {
            // A null dataset and a dataset whose native handle is null both throw
            // ObjectDisposedException, not ArgumentNullException.
            if (dataset == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            this.m_dataset = dataset;
            UGDataset* ugcHandle = (UGDataset*) dataset.ugcHandle;
            if (ugcHandle == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            // The byte size given to New must match the one given to Delete here, in Destruct and
            // in the Dataset setter.
            UGS57DatasetExtInfo* pBuffer = (UGS57DatasetExtInfo*) UGOperator.New(0x48UL);
            bool constructed = false;
            UGS57DatasetExtInfo* pExtInfo;
            try
            {
                if (pBuffer != null)
                {
                    pExtInfo = UGC.NativeMethods.UGS57DatasetExtInfo___Init__(pBuffer, ugcHandle);
                    constructed = true;
                }
                else
                {
                    pExtInfo = null;
                    constructed = true;
                }
            }
            finally
            {
                // constructed stays false only if the native initializer throws, and the buffer is
                // then returned. A null buffer from New leaves the pointer null.
                if (!constructed)
                {
                    UGOperator.Delete(pBuffer, 0x48UL);
                }
            }
            this.m_pUGS57DatasetExtInfo = pExtInfo;
        }

        /// <summary>
        /// Leaves both fields null, so every member except the Dataset property, Dispose and the
        /// static IsChartDataset throws until Dataset is set.
        /// </summary>
        internal unsafe S57DatasetExtInfo()
        {
            this.m_pUGS57DatasetExtInfo = null;
            this.m_dataset = null;
        }

        private unsafe void Destruct()
        {
            UGS57DatasetExtInfo* ugs57DatasetExtInfoPtr;
            UGS57DatasetExtInfo* ptr = this.m_pUGS57DatasetExtInfo;
            // Destroys the native contents before freeing the buffer, then nulls the pointer so a
            // repeated call skips both; the dataset reference is dropped either way.
            if (ptr != null)
            {
                ugs57DatasetExtInfoPtr = ptr;
                UGC.NativeMethods.UGS57DatasetExtInfo___Dest__(ugs57DatasetExtInfoPtr);
                UGOperator.Delete(ugs57DatasetExtInfoPtr, 0x48UL);
                this.m_pUGS57DatasetExtInfo = null;
            }
            this.m_dataset = null;
        }

        private void Release()
        {
            this.Destruct();
        }

        public unsafe Dataset Dataset
        {
            get
            {
                return this.m_dataset;
            }
            set
            {
                if (value == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                this.m_dataset = value;
                UGDataset* ugcHandle = (UGDataset*) value.ugcHandle;
                if (ugcHandle == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                // An existing native object is reused: its contents are freed and it is
                // initialized again in place for the new dataset, without reallocating the buffer.
                // A new buffer is allocated only when the pointer is null, as in the public
                // constructor.
                UGS57DatasetExtInfo* pCurrent = this.m_pUGS57DatasetExtInfo;
                if (pCurrent != null)
                {
                    UGC.NativeMethods.UGS57DatasetExtInfo_Free(pCurrent);
                    UGC.NativeMethods.UGS57DatasetExtInfo_Init(this.m_pUGS57DatasetExtInfo, ugcHandle);
                }
                else
                {
                    UGS57DatasetExtInfo* pExtInfo;
                    UGS57DatasetExtInfo* pBuffer = (UGS57DatasetExtInfo*) UGOperator.New(0x48UL);
                    bool constructed = false;
                    try
                    {
                        if (pBuffer != null)
                        {
                            pExtInfo = UGC.NativeMethods.UGS57DatasetExtInfo___Init__(pBuffer, ugcHandle);
                            constructed = true;
                        }
                        else
                        {
                            pExtInfo = null;
                            constructed = true;
                        }
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            UGOperator.Delete(pBuffer, 0x48UL);
                        }
                    }
                    this.m_pUGS57DatasetExtInfo = pExtInfo;
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Update()
        {
            UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
            if (m_pUGS57DatasetExtInfo == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            // The native call returns an integer, and any nonzero value is reported as true.
            return (UGC.NativeMethods.UGS57DatasetExtInfo_Update(m_pUGS57DatasetExtInfo) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsChartDataset()
        {
            UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
            if (m_pUGS57DatasetExtInfo == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            return (UGC.NativeMethods.UGS57DatasetExtInfo_IsChartDataset(m_pUGS57DatasetExtInfo) != 0);
        }

        /// <summary>
        /// The static form needs no extension object. It passes the dataset's own native handle
        /// straight to the native check, after the same two null checks as the constructor.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsChartDataset(Dataset dataset)
        {
            if (dataset == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            if (dataset.ugcHandle == null)
            {
                throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
            }
            return (UGC.NativeMethods.UGS57DatasetExtInfo_IsChartDataset((UGDataset*) dataset.ugcHandle) != 0);
        }

        public unsafe S57DatasetType S57DatasetType
        {
            get
            {
                UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
                // Both accessors check the pointer first, so a disposed or never-bound instance
                // throws here.
                if (m_pUGS57DatasetExtInfo == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                // Any native value not listed below falls through to NONE. For example, a native
                // S57VE comes back as S57DatasetType.S57VE, while a native NONE or an unlisted
                // value returns S57DatasetType.NONE.
                S57DatasetType none = S57DatasetType.NONE;
                switch (UGC.NativeMethods.UGS57DatasetExtInfo_GetS57DatasetType(m_pUGS57DatasetExtInfo))
                {
                    case UGS57ExtInfo.UGS57DatasetType.S57FEATURE:
                        return S57DatasetType.S57FEATURE;

                    case UGS57ExtInfo.UGS57DatasetType.S57DSID:
                        return S57DatasetType.S57DSID;

                    case UGS57ExtInfo.UGS57DatasetType.S57VI:
                        return S57DatasetType.S57VI;

                    case UGS57ExtInfo.UGS57DatasetType.S57VC:
                        return S57DatasetType.S57VC;

                    case UGS57ExtInfo.UGS57DatasetType.S57VE:
                        return S57DatasetType.S57VE;

                    case UGS57ExtInfo.UGS57DatasetType.S57FVE:
                        return S57DatasetType.S57FVE;

                    case UGS57ExtInfo.UGS57DatasetType.S57FVP:
                        return S57DatasetType.S57FVP;

                    case UGS57ExtInfo.UGS57DatasetType.S57RS:
                        return S57DatasetType.S57RS;
                }
                return none;
            }
            set
            {
                UGS57ExtInfo.UGS57DatasetType t;
                UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
                if (m_pUGS57DatasetExtInfo == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                // Each managed value maps to the native member of the same name. NONE and any
                // value outside the enum, such as a cast integer, are both written as native NONE.
                switch (value)
                {
                    case S57DatasetType.S57FEATURE:
                        t = UGS57ExtInfo.UGS57DatasetType.S57FEATURE;
                        break;

                    case S57DatasetType.S57DSID:
                        t = UGS57ExtInfo.UGS57DatasetType.S57DSID;
                        break;

                    case S57DatasetType.S57VI:
                        t = UGS57ExtInfo.UGS57DatasetType.S57VI;
                        break;

                    case S57DatasetType.S57VC:
                        t = UGS57ExtInfo.UGS57DatasetType.S57VC;
                        break;

                    case S57DatasetType.S57VE:
                        t = UGS57ExtInfo.UGS57DatasetType.S57VE;
                        break;

                    case S57DatasetType.S57FVE:
                        t = UGS57ExtInfo.UGS57DatasetType.S57FVE;
                        break;

                    case S57DatasetType.S57FVP:
                        t = UGS57ExtInfo.UGS57DatasetType.S57FVP;
                        break;

                    case S57DatasetType.S57RS:
                        t = UGS57ExtInfo.UGS57DatasetType.S57RS;
                        break;

                    case S57DatasetType.NONE:
                        t = UGS57ExtInfo.UGS57DatasetType.NONE;
                        break;

                    default:
                        t = UGS57ExtInfo.UGS57DatasetType.NONE;
                        break;
                }
                UGC.NativeMethods.UGS57DatasetExtInfo_SetS57DatasetType(m_pUGS57DatasetExtInfo, t);
            }
        }

        public unsafe int FeatureCode
        {
            get
            {
                UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
                if (m_pUGS57DatasetExtInfo == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                // The code is read from and written to the native object directly, without a
                // managed cache and with no range check on this side.
                return UGC.NativeMethods.UGS57DatasetExtInfo_GetFeatureCode(m_pUGS57DatasetExtInfo);
            }
            set
            {
                UGS57DatasetExtInfo* m_pUGS57DatasetExtInfo = this.m_pUGS57DatasetExtInfo;
                if (m_pUGS57DatasetExtInfo == null)
                {
                    throw new ObjectDisposedException("S57DatasetExtInfo", RS.GetString(RS.HasDisposed));
                }
                UGC.NativeMethods.UGS57DatasetExtInfo_SetFeatureCode(m_pUGS57DatasetExtInfo, value);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in Destruct, since Release only forwards to it, so the native
            // object is destroyed whether disposal is explicit or comes from the finalizer.
            if (disposing)
            {
                this.Release();
            }
            else
            {
                this.Destruct();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after an explicit Dispose avoids a second pass; the nulled
            // pointer would make that pass do nothing anyway.
            GC.SuppressFinalize(this);
        }

        ~S57DatasetExtInfo()
        {
            this.Dispose(false);
        }
    }
}
