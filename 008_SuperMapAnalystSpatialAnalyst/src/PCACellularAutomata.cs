/*
 * Part of a cellular automaton class that wraps a native principal component analysis object
 * through an unmanaged pointer and keeps the PCA eigen result it works from. It validates run
 * settings and sampling arguments, checks the license, raises static progress and flush events,
 * and releases the native object on disposal. The settings check reads the component count from
 * the stored eigen result, so that result must be in place before a parameter set is checked.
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
    /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATA_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCACellularAutomataParameter"/>
    public partial class PCACellularAutomata : IDisposable
    {
        static PCACellularAutomata()
        {
        }

        // Methods
        private void VerifyLicense()
        {
            // Verify runs under a lock on the license object, and any non-zero code becomes a
            // LicenseException carrying the message License.GetErrorMessage returns for that code.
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

        private unsafe GeoCore.UGPrincipalComponentAnalysisCA* m_pPCACA;

        /// <summary>
        /// Eigen result whose ComponentCount fixes how many component weights a parameter set must
        /// carry.
        /// </summary>
        private PCAEigenResult m_PrimaryComponentEigenResult;

        /// <summary>
        /// Checks run in a fixed order, and the first failure throws ObjectDisposedException with a
        /// message from RS. The order is: null parameter, then the nested CellularAutomataParameter
        /// through its own CheckParameter, then the weights, Alpha, IndexK and the conversion
        /// rules.
        /// </summary>
        private void CheckParameter(PCACellularAutomataParameter para)
        {
            bool test = para == null;   
            if (test)
            {
                throw new ObjectDisposedException("PCACellularAutomataParameter", RS.GetString(RS.ArgumentIsNull));
            }
            CellularAutomataParameter.CheckParameter(para.CellularAutomataParameter);
           
           
            // A null or empty weight array falls to the else branch and throws. Otherwise the
            // array's length must equal m_PrimaryComponentEigenResult.ComponentCount. That field
            // must be set, or reading ComponentCount throws NullReferenceException.
            test = para.ComponentWeights == null || 0 == para.ComponentWeights.Length;
            if (!test)
            {
                test = m_PrimaryComponentEigenResult.ComponentCount != para.ComponentWeights.Length;
                if (test)
                {
                    throw new ObjectDisposedException("PCACellularAutomataParameter.ComponentWeights and PCAEigenResult.ComponentCount must be the same length.", RS.GetString(RS.ArgumentInvalid));
                }
                int nLoopEndValue = para.ComponentWeights.Length;
                for (int Loopindex = 0; Loopindex < nLoopEndValue; Loopindex++)
                {
                    // Each weight must lie in (0, 1]. With two components, {0.5, 1.0} passes,
                    // while {0, 0.5} fails on the first weight.
                    test = para.ComponentWeights[Loopindex] <= 0 || para.ComponentWeights[Loopindex] > 1;
                    if (test)
                    {
                        throw new ObjectDisposedException("PCACellularAutomataParameter.ComponentWeights", RS.GetString(RS.MustBetween0And1));
                    }
                }
                // Alpha is an int, so only the values 1 through 10 pass.
                test = para.Alpha <= 0 || para.Alpha > 10;
                if (test)
                {
                    throw new ObjectDisposedException("para.Alpha", RS.GetString(RS.ArgumentOutOfRange));
                }
                // IndexK must be strictly between 0 and 100: the default 4 passes, while 0 and 100
                // both fail.
                test = para.IndexK <= 0 || para.IndexK >= 100;
                if (test)
                {
                    throw new ObjectDisposedException("para.IndexK", RS.GetString(RS.MustBetween0And100));
                }
                // At least one conversion rule is required; a null or empty dictionary throws.
                test = para.ConversionRules == null || para.ConversionRules.Count == 0;
                if (test)
                {
                    throw new ObjectDisposedException("PCACellularAutomataParameter.ConversionRules", RS.GetString(RS.ArgumentIsNull));
                }
            }
            else
            {
                throw new ObjectDisposedException("PCACellularAutomataParameter.ComponentWeights", RS.GetString(RS.ArgumentIsNull));
            }
        }

        /// <summary>
        /// Validates the sampling arguments. The ratio must lie in (0, 1] and at least 100 samples
        /// are required, so 99 samples or a ratio of 0 both throw.
        /// </summary>
        private void CheckParameter(int nSampleCount, double dComponentRatio)
        {
            bool test = dComponentRatio <= 0 || dComponentRatio > 1;
            if (test)
            {
                throw new ObjectDisposedException("dComponentRatio", RS.GetString(RS.MustBetween0And1));
            }
            test = nSampleCount < 100;
            if (test)
            {
                throw new ObjectDisposedException("nSampleCount", RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Private read access to the stored eigen result.
        /// </summary>
        private PCAEigenResult PCAEigenResult
        {
            get
            {
                return m_PrimaryComponentEigenResult;
            }
        }

        /// <summary>
        /// <para>${CAStep_remarks}</para>
        /// </summary>
        public static event SteppedEventHandler Stepped;

        /// <summary>
        /// Raised with a null sender; because the event is static, handlers hear from all
        /// instances.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }


        /// <summary>
        /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATA_Flush_HandlingEvent}</para>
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
        /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATA_PCACELLULARAUTOMATA_constructor_New}</para>
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch releases the native object through ReleaseNative.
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
        /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATA_PCACELLULARAUTOMATA_constructor_New1}</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after the release, so the runtime does not finalize this object later.
            GC.SuppressFinalize(this);
        }
    }
}
