/*
 * Owns one native solar-radiation parameter object for the life of a managed instance. The
 * constructor allocates raw memory through Module1, constructs the native object in it and keeps
 * the pointer, while ugcHandle hands that pointer to internal callers. Dispose releases and frees
 * the native object and clears the pointer, so any later release finds null and does nothing.
 */
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_CLASS_SOLARRADIATIONPARAMETER_DESCRIPTION
    /// </para>
    /// </summary>
    public partial class SolarRadiationParameter : IDisposable
    {
        #region 字段
        /// <summary>
        /// Native pointer owned by this instance; it is null when allocation returned null or after
        /// the object has been disposed.
        /// </summary>
        private unsafe GeoCore.UGSolarRadiationParameter* m_pUGCParameter;
        #endregion

        #region 构造函数
        public SolarRadiationParameter()
        {
            unsafe
            {
                // Raw memory is obtained first and the native object is built into it in a second
                // step.
                GeoCore.UGSolarRadiationParameter* memory = (GeoCore.UGSolarRadiationParameter*)Module1.@new(336UL);
                bool constructed = false;
                GeoCore.UGSolarRadiationParameter* parameter = null;
                try
                {
                    // When allocation yields null, the construct call is skipped and the handle
                    // stays null while constructed is still set to true.
                    if (memory != null)
                    {
                        parameter = Module1.ConstructSolarRadiationParameter(memory);
                    }
                    constructed = true;
                }
                finally
                {
                    // The memory is freed only when the construct call threw before constructed
                    // was set, so a half-built object does not leak and a built one is not freed
                    // twice.
                    if (!constructed)
                    {
                        Module1.delete(memory);
                    }
                }
                m_pUGCParameter = parameter;
            }

        }
        #endregion

        #region 属性

        /// <summary>
        /// Exposes the raw pointer to internal code; callers must not keep it past Dispose, after
        /// which it reads null.
        /// </summary>
        internal unsafe GeoCore.UGSolarRadiationParameter* ugcHandle
        {
            get
            {
                return m_pUGCParameter;
            }
        }

        #endregion

        #region 方法

        private void _cs_delete_SolarRadiationParameter()
        {
            unsafe
            {
                // The native object is released before its memory is deleted, and the field is
                // cleared afterwards, so a second call sees null and does nothing.
                GeoCore.UGSolarRadiationParameter* p = m_pUGCParameter;
                if (p != null)
                {
                    Module1.ReleaseSolarRadiationParameter(p);
                    Module1.delete(p);
                    m_pUGCParameter = null;
                }
            }
        }

        private void ReleaseParameter()
        {
            _cs_delete_SolarRadiationParameter();
        }

        #endregion

        #region 重写方法
        #region 析构函数

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in the same deletion; ReleaseParameter only forwards to
            // _cs_delete_SolarRadiationParameter.
            if (disposing)
            {
                ReleaseParameter();
            }
            else
            {
                _cs_delete_SolarRadiationParameter();
            }
        }

        /// <summary>
        /// Frees the native object right away and tells the garbage collector not to run
        /// finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

    }
}
