/*
 * An abstract base that owns one native spatial sample parameter and keeps the managed sampling
 * settings next to it. The constructor allocates and builds the native object, and the
 * SamplingFunctionParameter setter hands a function handle to it. Dispose releases the native
 * object and clears the pointer. Proportion, resolution and expand ratio are only stored in fields
 * here and are never written to the native object in this class.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using SuperMap.Data;
    using UGC.UGSamplingInference;

    public abstract class SamplingParameter : IDisposable
    {
        /// <summary>
        /// Owned native object. It is null after disposal, or if the allocation returned null.
        /// </summary>
        private protected unsafe UGSpatialSampleParameter* m_pSamplePara;
        protected bool m_bProportion;
        protected double m_dResolution;
        protected double m_dExpandRatio;
        protected SamplingFunctionParameter m_SamplingFunctionParameter;
        /// <summary>
        /// Set to true only after a function parameter has been accepted and passed to the native
        /// object.
        /// </summary>
        internal bool m_SetFunction;
        internal double m_dSpatialRelation;

        protected unsafe SamplingParameter()
        {
            this.m_bProportion = false;
            this.m_dResolution = 0.0;
            // The expand ratio starts at 0.1. Resolution starts at 0, and proportional mode starts
            // off.
            this.m_dExpandRatio = 0.1;
            this.m_SamplingFunctionParameter = null;
            // Allocates 224 bytes of raw native memory, and the object is then built inside that
            // block.
            UGSpatialSampleParameter* memory = (UGSpatialSampleParameter*) Module1.Allocate(224UL);
            UGSpatialSampleParameter* parameter = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    parameter = Module1.ConstructSpatialSampleParameter(memory);
                }
                // This flag is reached only if construction did not throw. If it did throw, the
                // finally block frees the raw block so the memory is not leaked.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete((void*) memory, 224UL);
                }
            }
            this.m_pSamplePara = parameter;
            this.m_SetFunction = false;
        }

        /// <summary>
        /// Destroys the native object and zeroes the pointer, so that a second call does nothing.
        /// </summary>
        private unsafe void ReleaseSampleParameter()
        {
            if (((IntPtr) this.m_pSamplePara) != IntPtr.Zero)
            {
                Module1.DestroySpatialSampleParameter(this.m_pSamplePara, 1u);
                this.m_pSamplePara = (UGSpatialSampleParameter*) 0L;
            }
        }

        private void Destroy()
        {
            this.ReleaseSampleParameter();
        }

        public bool IsProportion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bProportion;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bProportion = value;
            }
        }

        public double Resolution
        {
            get
            {
                return this.m_dResolution;
            }
            set
            {
                this.m_dResolution = value;
            }
        }

        public double ExpandRatio
        {
            get
            {
                return this.m_dExpandRatio;
            }
            set
            {
                this.m_dExpandRatio = value;
            }
        }

        public unsafe SamplingFunctionParameter SamplingFunctionParameter
        {
            get
            {
                return this.m_SamplingFunctionParameter;
            }
            set
            {
                // A null value, or one whose native handle is already gone, throws
                // ObjectDisposedException, and the current function parameter stays as it was.
                if ((value != null) && (value.ugcHandle != null))
                {
                    this.m_SamplingFunctionParameter = value;
                    Module1.SetInferenceParam(this.m_pSamplePara, value.ugcHandle);
                    this.m_SetFunction = true;
                }
                else
                {
                    throw new ObjectDisposedException("SamplingFunctionParameter", RS.GetString(RS.HasDisposed));
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths only release the native parameter, because this class holds no managed
            // resources of its own that need disposing.
            if (disposing)
            {
                this.ReleaseSampleParameter();
            }
            else
            {
                this.ReleaseSampleParameter();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
