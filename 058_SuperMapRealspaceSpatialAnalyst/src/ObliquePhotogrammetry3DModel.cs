using System;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using SuperMap.Data;


namespace SuperMap.Realspace.SpatialAnalyst
{
	/// <summary>
	/// 从倾斜摄影模型生成数字表面模型（以下简称DSM）和数字正射影像（以下简称DOM）
	/// <para>
	/// 可以把第三方倾斜摄影生成的数据转换成DSM或DOM数据。<br />
	/// DSM是数字地形模型（以下简称DTM）的一种，目前DSM的生产方式主要是把立体像对进行密集匹配，得到每个 
	/// 像素的高程信息，从而得到数字表面模型。DSM主要用于在数字摄影测量中纠正影像上的地物投影差。<br />
	/// 在摄影测量生产中，由于影像上地面目标的不规则，以及像片有一定的倾斜，在用单张相片进行量测时，地面目标的影像 
	/// 也会有局部差异，从而导致地面目标的影像位置发生偏差。如果不消除这种偏差，就不能获得正确的量测结果，这种偏差叫做像点位移。<br />
	/// 消除像点位移，可由正射影像生成沿着Z方向没有起伏的平面，得到与水平面平行的各种线划图。<br />
	/// DOM是数字正射影像模型，它是对扫描处理后的数字化影像，通过对每个像元进行投影差改正，镶嵌，按图幅范围剪裁，最终形成的栅格数据模型。<br />
	/// </para>
	/// </summary>
	public partial class ObliquePhotogrammetry3DModel : IDisposable
	{
		Scene m_scene;
		private SteppedEventHandler m_stepped;
		GCHandle m_selfHandle;
		// 是否创建一个新的数据集
		private bool m_bCreateNewDataset;

		// 内部调用的函数，通知模型转换结束
		internal void OnStepFinished(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				// The sender is this instance, unlike the static analysers, which pass null.
				m_stepped(this, args);
			}
		}
		static SuperMap.Data.License sm_license;
		/// <summary>
		/// <see cref="ObliquePhotogrammetry3DModel"/> 模型生成 数字正射影像与表面模型对象的构造函数。
		/// </summary>
		/// <param name="scene"><see cref="Scene"/> 场景对象。</param>
		public ObliquePhotogrammetry3DModel(Scene scene)
		{
			// The license is verified on every construction, and the result replaces the static
			// field shared by all instances.
			List<SuperMap.Data.ProductType> list = new List<SuperMap.Data.ProductType>();
			list.AddRange(SuperMap.Data.Toolkit.GetRealspaceSpatialAnalystLicenses());
			sm_license = SuperMap.Data.Toolkit.VerifyLicense(list.ToArray());
			// 初始化工作 
			GCHandle gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
			m_selfHandle = gcHandle;
			m_scene = scene;
			// By default the results go into a newly created dataset.
			m_bCreateNewDataset = true;
		}

		private void DisposeImp()
		{
			m_scene = null;
		}

		/// <summary>
		/// 把倾斜摄影模型转换成数字正射影像
		/// <para>
		/// DOM 生成过程是先利用倾斜摄影 Mesh 数据的 DSM，然后根据该 DSM 把倾斜摄影的影像纠正到升符图像上。
		/// 不同角度的影像在纠正时，若有遮挡区域则会产生投影到数字表面模型上的是其它区域而不是自身的影像，
		/// 此时该两个区域在DOM生成后都是被遮挡的部分。
		/// </para>
		/// </summary>
		/// <param name="targetDataset">生成的 DOM 数据存储在数据集中，若为 null 则新建一个数据源保存数据集。</param>
		/// <param name="bounds">范围2D矩形</param>
		/// <param name="camHeight">相机高度，即相机 z 坐标。</param>
		/// <param name="additionalHeight">附加高度，即相机 z 坐标。</param>
		/// <returns>成功返回分辨率1024*1024的数据集。</returns>
		public string ModelToDSM(Dataset targetDataset, Rectangle2D bounds, double camHeight, double additionalHeight)
		{
			return Model2DSM(targetDataset, bounds, camHeight, additionalHeight);
		}

		/// <summary>
		/// 把倾斜摄影模型转换成数字正射影像，DOM 生成过程是先利用倾斜摄影 Mesh 数据的 DSM，然后根据该 DSM 把倾斜摄影的影像纠正到升符图像上。
		/// 不同角度的影像在纠正时，若有遮挡区域则会产生投影到数字表面模型上的是其它区域而不是自身的影像，此时该两个区域在DOM生成后都是被遮挡的部分。
		/// </summary>
		/// <param name="targetDataset">生成的 DOM 数据存储在数据集中，若为 null 则新建一个数据源保存数据集。</param>
		/// <param name="bounds">范围2D矩形</param>
		/// <param name="camHeight">相机高度，即相机 z 坐标。</param>
		/// <returns>成功返回分辨率1024*1024的数据集。</returns>
		public string ModelToDSM(Dataset targetDataset, Rectangle2D bounds, double camHeight)
		{
			// This overload passes 0 as the additional height.
			return Model2DSM(targetDataset, bounds, camHeight, 0);
		}

		/// <summary>
		/// 把倾斜摄影模型转换成数字正射影像，DOM 生成过程是先利用倾斜摄影 Mesh 数据的 DSM，然后根据该 DSM 把倾斜摄影的影像纠正到升符图像上。
		/// 不同角度的影像在纠正时，若有遮挡区域则会产生投影到数字表面模型上的是其它区域而不是自身的影像，此时该两个区域在DOM生成后都是被遮挡的部分。
		/// </summary>
		/// <param name="targetDatasource">输出结果数据集所在的数据源。</param>
		/// <param name="dtName">数据集名字：只能包含字母、数字和下划线。</param>
		/// <param name="bounds">范围2D矩形</param>
		/// <param name="dResolution">生成的 DOM 栅格数据集的分辨率。</param>
		/// <param name="camHeight">相机高度，即相机 z 坐标。</param>
		/// <param name="additionalHeight">附加高度，即相机 z 坐标。</param>
		/// <returns>成功返回分辨率1024*1024的数据集。</returns>
		public string ModelToDSM(Datasource targetDatasource, string dtName, Rectangle2D bounds, double dResolution, double camHeight, double additionalHeight)
		{
			return Model2DSM(targetDatasource, dtName, bounds, dResolution, camHeight, additionalHeight);
		}

		/// <summary>
		/// 把倾斜摄影模型转换成数字正射影像，DOM 生成过程是先利用倾斜摄影 Mesh 数据的 DSM，然后根据该 DSM 把倾斜摄影的影像纠正到升符图像上。
		/// 不同角度的影像在纠正时，若有遮挡区域则会产生投影到数字表面模型上的是其它区域而不是自身的影像，此时该两个区域在DOM生成后都是被遮挡的部分。
		/// </summary>
		/// <param name="targetDatasource">输出结果数据集所在的数据源。</param>
		/// <param name="dtName">数据集名字：只能包含字母、数字和下划线。</param>
		/// <param name="bounds">范围2D矩形</param>
		/// <param name="dResolution">生成的 DOM 栅格数据集的分辨率。</param>
		/// <param name="camHeight">相机高度，即相机 z 坐标。</param>
		/// <returns>成功返回分辨率1024*1024的数据集。</returns>
		public string ModelToDSM(Datasource targetDatasource, string dtName, Rectangle2D bounds, double dResolution, double camHeight)
		{
			// As above, the additional height defaults to 0.
			return Model2DSM(targetDatasource, dtName, bounds, dResolution, camHeight, 0);
		}

		/// <summary>
		/// 把倾斜摄影模型转换成数字正射影像过程状态中间值获取事件
		/// </summary>
		public unsafe event SteppedEventHandler Stepped
		{
			add
			{
				m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
			}
			remove
			{
				// When the last handler is removed, the native step callback for this instance is
				// unregistered through its handle pointer.
				SteppedEventHandler remainingHandlers = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
				m_stepped = remainingHandlers;
				if (remainingHandlers == null)
				{
					IntPtr selfHandlePointer = GCHandle.ToIntPtr(m_selfHandle);
					UGRenderEnvNative.RemoveObliquePhotoModel_OnStepped(0L, (void*)selfHandlePointer);
				}
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Disposing only drops the scene reference.
				m_scene = null;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
