/*
 * Proximity analysis helper. Each constructor verifies the spatial-analyst license and keeps a
 * weak GCHandle to the instance. VerifyLicense re-checks that license under a lock.
 * CreateOutputDataset validates a target datasource and name before creating an empty vector
 * dataset of the requested type. The Stepped event forwards progress through OnStepped.
 */
namespace SuperMap.Realspace.SpatialAnalyst
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Threading;
	using SuperMap.Data;

	/// <summary>
	/// 空间邻近分析类。
	/// </summary>
	public class ProximityAnalyst3D
	{		
		// 临近分析工具的许可检查
		private static void VerifyLicense()
		{
			// The check runs while holding the monitor on the shared license object. A nonzero
			// result code is turned into a LicenseException with the library's message.
			Monitor.Enter(sm_license);
			int code = sm_license.Verify();
			Monitor.Exit(sm_license);
			if (code != 0)
			{
				string message = SuperMap.Data.License.GetErrorMessage(code);
				throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License), sm_license, message);
			}
		}

		// 创建输出数据集
		private static unsafe DatasetVector CreateOutputDataset(Datasource targetDatasource, string targetDatasetName, DatasetType type)
		{
			if (null == targetDatasource)
			{
				throw new ArgumentNullException("outputDatasource", RS.GetString(RS.ArgumentIsNull));
			}

			if (targetDatasource.ugcHandle == null)
			{
				throw new System.ObjectDisposedException("outputDatasource", RS.GetString(RS.HasDisposed));
			}

			// A name made only of spaces, such as "  ", trims to length 0 and is rejected with
			// StringIsEmpty. The duplicate check and the creation both use the untrimmed name.
			if (targetDatasetName != null && targetDatasetName.Trim().Length > 0)
			{
				if (targetDatasource.Datasets.Contains(targetDatasetName))
				{
					throw new System.ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "outputDatasetName");
				}

				DatasetVectorInfo info = new DatasetVectorInfo();
				info.Name = targetDatasetName;
				info.Type = type;
				// The new dataset is created from just its name and type. Every other
				// DatasetVectorInfo setting keeps its default.
				return targetDatasource.Datasets.Create(info);
			}
			else
			{
				throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "outputDatasetName");
			}						
		}

		internal void OnStepped(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				// The sender is null even though the event belongs to an instance.
				m_stepped(null, args);
			}
		}

		/// <summary>
		/// 无参的默认构造函数。
		/// </summary>
		public ProximityAnalyst3D()
		{
			// A weak handle does not keep the instance alive, so the handle can be stored without
			// extending the object's lifetime.
			GCHandle gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
		    m_selfHandle = gcHandle;
			// sm_license is static, so every new instance verifies again and replaces the shared
			// license object.
			sm_license = Toolkit.VerifyLicense(Toolkit.GetRealspaceSpatialAnalystLicenses());
		}

		/// <summary>
		/// 空间分析参与分析过程处理过程状态中间值获取事件。
		/// </summary>
		public event SteppedEventHandler Stepped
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

		private SteppedEventHandler m_stepped;
		GCHandle m_selfHandle;
		static SuperMap.Data.License sm_license;
	}
}
