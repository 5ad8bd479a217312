/*
 * Wraps a native profile result whose extend height is read and written through the native
 * geometry API. Alongside it, a static profile analysis class obtains a license in its type
 * initializer, and VerifyLicense checks that license under a lock. Profile members throw
 * ObjectDisposedException once the native pointer is null.
 */
using System;
using System.Threading;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
  /// <summary>
  /// 剖面分析结果类
  /// <para>
  /// 剖面分析功能主要实现对场景中的对象进行切割，显示其中一个剖面的效果。剖面分析之后用户可通过设置其结果
  /// Profile 对象的 ExtendHeight 属性，来调整剖面分析结果显示高度。
  /// </para>
  /// </summary>
  /// <seealso cref="ProfileAnalyst"/>
    public partial class Profile : IDisposable
    {        

        private Scene m_scene;

        /// <summary>
        /// Native profile object. Null means disposed, and both ExtendHeight accessors check for it
        /// before each native call.
        /// </summary>
        unsafe private UGC.UGProfile* m_pUGProfile;

        static SuperMap.Data.License sm_license=null;
        
        /// <summary>
        /// 剖面分析的延伸高度
        /// <para>
        /// 最终 Profile 分析结果的高度可以通过设置该属性进行调整。
        /// </para>
        /// </summary>
        unsafe public double ExtendHeight
        {
            get
            {
                // Copied to a local so that the null check and the native call use the same
                // pointer value.
                UGC.UGProfile* pUGProfile = m_pUGProfile;
                if (pUGProfile==null)
                {
                    throw (new ObjectDisposedException("Profile", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetProfileExtendHeight(pUGProfile));
            }
            set
            {
                UGC.UGProfile* pUGProfile = m_pUGProfile;
                if (pUGProfile == null)
                {
                    throw (new ObjectDisposedException("Profile", RS.GetString(RS.HasDisposed)));
                }
                UGC.UGGeometry3DAPI.Instance.SetProfileExtendHeight(pUGProfile, value);
            }
        }


        #region IDisposeable接口方法

        /// <summary>
        /// 释放剖面分析的分析结果。
        /// </summary>
        /// <param name="disposing">
		/// <see cref="T:System.Boolean"/> 
		/// 类型的值，表示是否释放 
		/// <see cref="T:SuperMap.Realspace.SpatialAnalyst.Profile"/>所有资源。
		/// </param>
        virtual protected void Dispose(bool disposing)
        {
            // Native memory is released only on an explicit Dispose. With disposing false nothing
            // is done.
            if (disposing)
            {
                DisposeUGCObject();
            }
        }
        /// <summary>
        /// 释放剖面分析分析结果的所有资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the GC not to run a finalizer for this object after the native release.
            System.GC.SuppressFinalize(this);
        }

        #endregion

    }

    /// <summary>
    /// 剖面分析工具类。
    /// </summary>
    /// <seealso cref="Profile"/>
    static public class ProfileAnalyst
    {
        static SuperMap.Data.License sm_license=null;
        #region 关于许可的方法

        static ProfileAnalyst()
        {
            // Runs once before the first use of ProfileAnalyst. VerifyLicense depends on this
            // field being non-null because it locks on it.
            sm_license = SuperMap.Data.Toolkit.VerifyLicense(SuperMap.Data.Toolkit.GetRealspaceSpatialAnalystLicenses());
        }
        // 验证一下License是否在License有效状态，不在则抛出异常
        static private void VerifyLicense()
        {
            // The lock serializes Verify calls on the shared license object across threads.
            Monitor.Enter(sm_license);
            int licenseState = sm_license.Verify();
            Monitor.Exit(sm_license);

            // Any nonzero state is an error. Its message comes from License.GetErrorMessage and is
            // thrown as a LicenseException.
            if (licenseState != 0)
            {
                string licenseMessage = SuperMap.Data.License.GetErrorMessage(licenseState);
                throw new LicenseException(typeof(SuperMap.Data.License), sm_license, licenseMessage);
            }
        }

        #endregion
    }
}
