/*
 * Static helpers for 3D interpolation into grid datasets. The type initializer verifies the
 * spatial-analyst license once, and VerifyLicense re-checks it under a lock. CheckTargetParameter
 * resolves and validates the output datasource and dataset name, and a static Stepped event relays
 * progress. Because the event and the license are static, subscribers and license state are shared
 * by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// <summary>
	/// 提供通过离散模式的互插值生成栅格数据集方法。
	/// </summary>
	public static class Interpolator3D
	{
		static SuperMap.Data.License sm_license;

		static Interpolator3D()
		{
			sm_license = Toolkit.VerifyLicense(Toolkit.GetRealspaceSpatialAnalystLicenses());
		}

		private static void VerifyLicense()
		{
			// Verify runs while holding the monitor on the shared license object, so concurrent
			// callers check it one at a time. A nonzero code becomes a LicenseException carrying
			// the library's message for that code.
			Monitor.Enter(sm_license);
			int code = sm_license.Verify();
			Monitor.Exit(sm_license);
			if (code != 0)
			{
				string message = License.GetErrorMessage(code);
				throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License), sm_license, message);
			}
		}

		/// <summary>
		/// 检查输出参数是否合法
		/// </summary>
		/// <param name="sourceDataset">数据集</param>
		/// <param name="targetDatasource">目标数据源</param>
		/// <param name="targetDatasetName">目标数据集名</param>
		private static unsafe void CheckTargetParameter(Dataset sourceDataset, ref Datasource targetDatasource, ref string targetDatasetName)
		{
#pragma warning disable 252
			// A null or handle-less target falls back to the source dataset's datasource. The
			// fallback is written back through ref, so the caller uses it too. If there is no
			// source dataset either, ArgumentNullException is thrown.
			if (null == targetDatasource || null == targetDatasource.ugcHandle)
			{
				if (null == sourceDataset)
				{
					throw new ArgumentNullException("targetDatasource", RS.GetString(RS.ArgumentIsNull));
				}

				targetDatasource = sourceDataset.Datasource;				
			}

			// Checked again because the fallback datasource may itself have no handle.
			if (targetDatasource.ugcHandle == null)
			{
				throw new System.ObjectDisposedException("targetDatasource", RS.GetString(RS.HasDisposed));
			}
#pragma warning restore 252

			if (null == targetDatasetName)
			{
				throw new ArgumentException("targetDatasetName", RS.GetString(RS.NameCannotBeNull));				
			}

			string msg = null;
			bool valid = Toolkit.IsValidFieldInfoOrDatasetName(targetDatasetName, out msg);
			if (false == valid)
			{
				throw new ArgumentException(msg, "targetDatasetName");
			}

			// An existing dataset with the same name is refused, not overwritten.
			if (targetDatasource.Datasets.Contains(targetDatasetName))
			{
				throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "targetDatasetName");
			}
		}

		/// <summary>
		/// 内插生成栅格数据集过程状态中间值获取事件。
		/// </summary>
		public static event SteppedEventHandler Stepped
		{
			add
			{
				m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
			}
			remove
			{
				m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
			}
		}

		private static SteppedEventHandler m_stepped;
		internal static void OnStepped(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				// The sender is null because the event is static and has no owning instance.
				m_stepped(null, args);
			}
		}
	}
}
