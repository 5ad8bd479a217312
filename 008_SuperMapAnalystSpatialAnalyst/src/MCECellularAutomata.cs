/*
 * Part of a cellular automaton class that wraps a native multi-criteria evaluation object held
 * through an unmanaged pointer. This part provides the license check, progress and flush events
 * shared across the process, disposal that releases the native object, and a Kappa query answered
 * by native code. GetKappa needs the native pointer to be set and throws once it is null.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using SuperMap.Data;
using License = SuperMap.Data.License;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATA_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.MCECellularAutomataParameter"/>
    public partial class MCECellularAutomata : IDisposable
    {
        // Methods
        private void VerifyLicense()
        {
            // The license object is locked only around Verify. Any non-zero return code becomes a
            // LicenseException whose message comes from License.GetErrorMessage for that code.
            Monitor.Enter(this.sm_license);
            int ret = this.sm_license.Verify();
            Monitor.Exit(this.sm_license);
            if (ret != 0)
            {
                string messageTemplate = License.GetErrorMessage(ret);
                throw new LicenseException(typeof(License), this.sm_license, messageTemplate);
            }
        }

        // Fields
        private License sm_license;

        /// <summary>
        /// Native object queried by GetKappa. A null value makes GetKappa throw
        /// ObjectDisposedException.
        /// </summary>
        private unsafe GeoCore.UGMultiCriteriaEvaluationCA* m_pMCECA;

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// <para>${CAStep_remarks}</para>
        /// </summary>
        public static event SteppedEventHandler Stepped;

        /// <summary>
        /// Stepped and FlushedEvent are static, so handlers hear from every instance and always
        /// receive a null sender.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }


        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATA_Flush_HandlingEvent}</para>
        /// </summary>
        public static event CAFlushedEventHandler FlushedEvent;
        internal static void OnFlushed(CAFlushedEventArgs args)
        {
            if (FlushedEvent != null)
            {
                FlushedEvent(null, args);
            }
        }



        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATA_MCECELLULARAUTOMATA_constructor_New}</para>
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ReleaseNative, so the native object is released whichever value
            // of disposing is passed.
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }


        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATA_MCECELLULARAUTOMATA_constructor_New1}</para>
        /// </summary>
        public void Dispose()
        {
            // Once the native object is released, SuppressFinalize stops the runtime from running
            // a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATA_GetKappa_return}</para>
        /// </summary>
        public unsafe double GetKappa()
        {
            if (m_pMCECA == null)
            {
                throw new ObjectDisposedException("MCECellularAutomata", RS.GetString(RS.HasDisposed));
            }
            return Module1.GetKappa(m_pMCECA);
        }
    }
}
