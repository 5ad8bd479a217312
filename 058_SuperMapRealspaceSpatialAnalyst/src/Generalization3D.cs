/*
 * Supplies shared support for three-dimensional vector generalization: a license check, creation
 * of an output vector dataset, and a static Stepped progress event. The static constructor gets
 * the license once from Toolkit.VerifyLicense. VerifyLicense checks it again under a lock and
 * throws LicenseException on any nonzero result. CreateOutputDataset checks the target datasource
 * and the name before it creates anything. OnStepped passes progress to subscribers with a null
 * sender.
 */
using System;
using SuperMap.Data;
namespace SuperMap.Realspace.SpatialAnalyst
{
	/// <summary>
	/// 三维综合操作类,提供了三维矢量综合所需要的方法
	/// </summary>
	/// <seealso cref="DissolveParameter3D" />
	public static partial class Generalization3D
	{
		private static SuperMap.Data.License sm_license;
		private static SteppedEventHandler m_stepped;
		static Generalization3D()
		{
			sm_license = Toolkit.VerifyLicense(Toolkit.GetRealspaceSpatialAnalystLicenses());
		}
		private static void VerifyLicense()
		{
			// The lock on sm_license keeps Verify calls from different threads one at a time. A
			// nonzero code is turned into a message by License.GetErrorMessage.
			System.Threading.Monitor.Enter(sm_license);
			int verify = sm_license.Verify();
			System.Threading.Monitor.Exit(sm_license);
			if (verify != 0)
			{
				string message = License.GetErrorMessage(verify);
				throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
			}
		}
		/// <summary>
		/// 创建输出数据集
		/// </summary>
		/// <param name="targetDatasource">指定的数据源对象。</param>
		/// <param name="targetDatasetName">指定的数据集名称。</param>
		/// <param name="type">数据集的类型</param>
		/// <returns>成功返回数据集对象</returns>
		private static unsafe DatasetVector CreateOutputDataset(Datasource targetDatasource, string targetDatasetName, DatasetType type)
		{
			if (targetDatasource == null)
			{
				throw new System.ArgumentNullException("outputDatasource", RS.GetString(RS.ArgumentIsNull));
			}
			if (targetDatasource.ugcHandle == null)
			{
				throw new System.ObjectDisposedException("outputDatasource", RS.GetString(RS.HasDisposed));
			}
			// A name that is null, empty or only whitespace, such as "  ", falls through to the
			// final StringIsEmpty throw. A name already in the datasource throws before a dataset
			// is created.
			if (targetDatasetName != null && targetDatasetName.Trim().Length > 0)
			{
				if (targetDatasource.Datasets.Contains(targetDatasetName))
				{
					throw new System.ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "outputDatasetName");
				}
				DatasetVectorInfo info = new DatasetVectorInfo();
				info.Name = targetDatasetName;
				info.Type = type;
				return targetDatasource.Datasets.Create(info);
			}
			throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "outputDatasetName");
		}
		/// 		<summary>
		/// 		进度条事件处理函数
		/// 		</summary>
		/// 		<param name="args">进度条事件参数</param>
		internal static void OnStepped(SteppedEventArgs args)
		{
			// Tested first so that raising progress with no subscribers does nothing.
			if (m_stepped != null)
			{
				m_stepped(null, args);
			}
		}
		/// 		<summary>
		/// 		进度条事件,此事件将在三维综合操作过程中返回进度事件
		/// 		</summary>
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
	}
}
