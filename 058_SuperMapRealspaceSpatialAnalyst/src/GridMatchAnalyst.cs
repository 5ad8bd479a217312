/*
 * Holds the license and the static Stepped progress event for terrain-matching analysis. The
 * static constructor copies the product list from GetRealspaceSpatialAnalystLicenses into a list
 * and verifies it once. VerifyLicense checks it again under a lock on sm_license and throws
 * LicenseException on a nonzero code.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	地形匹配分析。
	/// 	</summary>
	public static partial class GridMatchAnalyst
	{
		private static SuperMap.Data.License sm_license;
		private static SteppedEventHandler m_stepped;
		static GridMatchAnalyst()
		{
			List<ProductType> list = new List<ProductType>();
			list.AddRange(SuperMap.Data.Toolkit.GetRealspaceSpatialAnalystLicenses());
			sm_license = SuperMap.Data.Toolkit.VerifyLicense(list.ToArray());

		}
		private static void VerifyLicense()
		{
			System.Threading.Monitor.Enter(sm_license);
			int error = sm_license.Verify();
			System.Threading.Monitor.Exit(sm_license);
			if (error != 0)
			{
				string errorString = SuperMap.Data.License.GetErrorMessage(error);
				throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License), sm_license, errorString);
			}
		}
		internal static void OnStepped(SteppedEventArgs args)
		{
			if (GridMatchAnalyst.m_stepped != null)
			{
				m_stepped(null, args);
			}
		}
		/// 		<summary>
		/// 		地表匹配分析进度事件。
		/// 		</summary>
		public static unsafe event SteppedEventHandler Stepped
		{
			add
			{
				m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
			}
			remove
			{
				m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
				// Only when the last handler is removed is UGC_setNeedRaiseTerrainMatchEvent
				// called, with both arguments 0. Adding a handler makes no native call here.
				if (m_stepped == null)
				{
					UGC.UGC_setNeedRaiseTerrainMatchEvent(0, 0);
				}
			}
		}
	}
}
