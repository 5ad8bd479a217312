/*
 * Exposes static mesh-processing operations on Model and Skeleton objects: simplification,
 * duplicate vertex and triangle removal, topology correction, normal recomputation, splitting and
 * merging. Each method checks its arguments and then hands the native handles to a single Module1
 * routine; where a bool is returned, true means that routine gave a non-zero result. Model methods
 * pass both modelSrc and a caller-supplied modelResult, while Skeleton methods pass only the
 * skeleton's handle. The static constructor verifies the 3D designer licence before any method
 * runs, and progress is published through the Stepped event.
 */
namespace SuperMap.Realspace.ThreeDDesigner
{
	using System;
	using System.ComponentModel;
	using System.Resources;
	using SuperMap.Data;

	using UGC;

    /// <summary>
	/// 模型操作类。
	/// </summary>
	public static class ModelBuilder3D
	{
		#region 构造函数
		static ModelBuilder3D()
        {
			// Runs once, before the first static member is used.
			sm_license = Toolkit.VerifyLicense(Toolkit.Get3DDesignerLicenses());
		} 
		#endregion

		private static SuperMap.Data.License		sm_license;
		/// <summary>
		/// Handler list behind Stepped; it is null until a handler is added and again once all
		/// handlers are removed.
		/// </summary>
		private static SteppedEventHandler	m_stepped;

		internal static void OnStepped(SteppedEventArgs args)
		{
			// The sender is null because there is no instance; nothing happens without
			// subscribers.
			if (ModelBuilder3D.m_stepped != null)
			{
				ModelBuilder3D.m_stepped(null, args);
			}
		}

		/// <summary>
		/// 导出进度通知。
		/// </summary>
		public static event SteppedEventHandler Stepped
		{
			add
			{
				// Delegate.Combine appends, so a handler added twice fires twice per step.
				ModelBuilder3D.m_stepped = (SteppedEventHandler)Delegate.Combine(ModelBuilder3D.m_stepped, value);
			}
			remove
			{
				ModelBuilder3D.m_stepped = (SteppedEventHandler)Delegate.Remove(ModelBuilder3D.m_stepped, value);
			}
		}

		/// <summary>
		/// 数据集压缩。压缩比例越小数据误差越小。输入参数modelSrc一般是叶子节点，即：网格。
		/// </summary>
		/// <param name="modelSrc">待压缩的原始模型</param>
		/// <param name="modelResult">数据压缩处理之后的结果。</param>
		/// <param name="dbRatio">偏差比率。取值范围为[0,1],值越大，压缩的力度越大，越多的顶点会被裁减</param>
		/// <param name="bConstrainBorder">边界锁定选项。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>压缩是否成功。</returns>
		public unsafe static bool Simplify(Model modelSrc, Model modelResult, double dbRatio, bool bConstrainBorder)
		{
			// The source is checked before the result, so when both are null the exception names
			// modelSrc.
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			// A released model has a null ugcHandle; it is rejected here, so no null pointer
			// reaches Module1.
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// bConstrainBorder is passed as byte 1 or 0, and the result becomes true only when
			// Module1.cdx returns non-zero. dbRatio is forwarded unchecked, so the [0,1] range is
			// not enforced here.
			return Module1.cdx((UGModelNode*)modelSrc.ugcHandle, dbRatio, (UGModelNode*)modelResult.ugcHandle, (byte)((!bConstrainBorder) ? 0 : 1)) != 0;
		}

		/// <summary>
		/// 数据集压缩。压缩比例越小数据误差越小。输入参数modelSrc一般是叶子节点，即：网格。
		/// </summary>
		/// <param name="modelSrc">待压缩的原始模型</param>
		/// <param name="modelResult">数据压缩处理之后的结果。</param>
		/// <param name="dbRatio">边数缩减比例，[0,1]之间</param>
		/// <param name="dbThreshold">最大缩减量，[0,180]之间</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>压缩是否成功。</returns>
		public unsafe static bool Simplify(Model modelSrc, Model modelResult, double dbRatio, double dbThreshold)
		{
			// The four checks run in the same order as in the other overload: source null, source
			// released, result null, result released.
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Unlike the other overload, this one depends on Root3D.SingleInstance: its handle
			// goes through Module1.cdq, and that result becomes the first argument to Module1.ccb.
			UGRoot3D* ugcHandle = (UGRoot3D*)Root3D.SingleInstance.ugcHandle;
			// Ratio and threshold are passed before the result node. Neither the [0,1] range nor
			// the [0,180] range is checked here.
			return Module1.ccb(Module1.cdq(ugcHandle), (UGModelNode*)modelSrc.ugcHandle, dbRatio, dbThreshold, (UGModelNode*)modelResult.ugcHandle) != 0;
		}

		/// <summary>
		/// 去除重复顶点,已过时。改用方法RemoveDuplicateVertex2。
		/// </summary>
		/// <param name="modelSrc">原始网格对象</param>
		/// <param name="modelResult">去除重复顶点后的网格对象</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理结果。</returns>
		[Obsolete]
		public unsafe static int RemoveDuplicateVertex(Model modelSrc, Model modelResult)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Returns Module1.cdt's integer unchanged; the Obsolete attribute only warns callers
			// at compile time.
			return Module1.cdt((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle);
		}

		/// <summary>
		/// 去除重复顶点
		/// </summary>
		/// <param name="skeleton">骨架</param>
		/// <exception cref="System.ArgumentNullException">当传递至skeleton参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至skeleton参数已释放时发生此异常。</exception>
		/// <returns>去重后的顶点个数。</returns>
		public unsafe static int RemoveDuplicateVertex2(Skeleton skeleton)
		{
			// The skeleton overloads take no result object; the native routine receives only this
			// handle.
			if (skeleton == null)
			{
				throw new ArgumentNullException("skeletonSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (skeleton.ugcSkeletonHandle == null)
			{
				throw new ObjectDisposedException("skeletonSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Calls the skeleton form of Module1.cac with a fixed last argument of 0.0, the same
			// value the Model overload passes.
			return Module1.cac((UGModelSkeleton*)skeleton.ugcSkeletonHandle, 0.0);
		}

		/// <summary>
		/// 去除重复顶点
		/// </summary>
		/// <param name="modelSrc">原始网格对象</param>
		/// <param name="modelResult">去除重复顶点后的网格对象</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>去重后的顶点个数。</returns>
		public unsafe static int RemoveDuplicateVertex2(Model modelSrc, Model modelResult)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Uses the same routine name as the skeleton overload, with source and result nodes
			// plus the fixed 0.0. The integer is returned as is, not reduced to a bool.
			return Module1.cac((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle, 0.0);
		}

		/// <summary>
		/// 去除重复顶点同时融合发现的法线
		/// </summary>
		/// <param name="skeleton">骨架对象</param>
		/// <exception cref="System.ArgumentNullException">当传递至skeleton参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至skeleton参数已释放时发生此异常。</exception>
		/// <returns>处理结果。</returns>
		public unsafe static int RemoveDuplicateVertex2WithNormal(Skeleton skeleton)
		{
			if (skeleton == null)
			{
				throw new ArgumentNullException("skeleton", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (skeleton.ugcSkeletonHandle == null)
			{
				throw new ObjectDisposedException("skeleton", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Module1.ced's integer is returned as is.
			return Module1.ced((UGModelSkeleton*)skeleton.ugcSkeletonHandle);
		}

		/// <summary>
		/// 去除Mesh中未使用的顶点。已过时，改用方法RemoveDuplicateVertex2。
		/// </summary>
		/// <param name="modelSrc">原始网格对象</param>
		/// <param name="modelResult">去除未使用顶点后的网格对象</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>去重后的顶点个数。</returns>
		[Obsolete]
		public unsafe static int RemoveUnreferencedVertex(Model modelSrc, Model modelResult)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Module1.cdu's integer is returned unchanged.
			return Module1.cdu((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle);
		}

		/// <summary>
		/// 去除Mesh中的重复三角形
		/// </summary>
		/// <param name="skeleton">骨架模型对象</param>
		/// <exception cref="System.ArgumentNullException">当传递至skeleton参数为null或已释放时发生此异常。</exception>
		/// <returns>是否处理成功</returns>
		public unsafe static bool RemoveDuplicateTriangle(Skeleton skeleton)
		{
			// A single check covers both null and a released handle, so both cases throw
			// ArgumentNullException rather than ObjectDisposedException.
			if (skeleton != null && skeleton.ugcSkeletonHandle != null)
			{
				// A non-zero result from Module1.cdv becomes true.
				return Module1.cdv((UGModelSkeleton*)skeleton.ugcSkeletonHandle) != 0;
			}
			throw new ArgumentNullException("skeleton", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
		}

		/// <summary>
		/// 矫正模型骨架的拓扑。在法线融合，顶点融合，重复三角形去除后需要进行拓扑矫正
		/// </summary>
		/// <param name="skeleton">骨架</param>
		/// <exception cref="System.ArgumentNullException">当传递至skeleton参数为null或已释放时发生此异常。</exception>
		/// <returns>处理成功返回true,失败或无需处理返回false</returns>
		public unsafe static bool CorrectTopology(Skeleton skeleton)
		{
			if (skeleton != null && skeleton.ugcSkeletonHandle != null)
			{
				// Uses the same combined check as RemoveDuplicateTriangle and likewise maps a
				// non-zero Module1.cdw result to true.
				return Module1.cdw((UGModelSkeleton*)skeleton.ugcSkeletonHandle) != 0;
			}
			throw new ArgumentNullException("skeleton", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
		}

		/// <summary>
		/// 计算模型法线。只更新有变化的Mesh，没有变化的对象没有进行任何修改。
		/// </summary>
		/// <param name="modelSrc">待计算法线的模型对象。树状结构。</param>
		/// <param name="modelResult">计算法线后的结果模型</param>
		/// <param name="normalMode">法线更新模式。</param>
		/// <param name="dAngle">用于指定计算节点法线时，折角的容限。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>操作是否成功。</returns>
		public unsafe static bool ReComputeNormal(Model modelSrc, Model modelResult, NormalComputeMode normalMode, double dAngle)
		{
			// Only the handles of the two root models are checked here; nodes further down the
			// tree are left to the native call.
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// normalMode is cast by numeric value to UGC.NormalComputeMode, so the two enums must
			// keep matching underlying values. Note that dAngle is passed before the mode.
			return Module1.ccg((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle, dAngle, (UGC.NormalComputeMode)normalMode) != 0;
		}

		/// <summary>
		/// 集合切分
		/// </summary>
		/// <param name="modelSrc">待切分的原始模型。树状结构。</param>
		/// <param name="modelResult">切分后的结果。</param>
		/// <param name="dThreshold">分割的距离容限。当该值为所有分割块Radius的一半时，可以最大程度消除空块。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理结果。</returns>
		public unsafe static int Split(Model modelSrc, Model modelResult, double dThreshold)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Both Split overloads and SplitSkeleton call Module1.cce. Here the third argument is
			// fixed at 1 and the threshold is passed through unchecked.
			return Module1.cce((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle, 1, dThreshold);
		}

		/// <summary>
		/// 集合切分。调用该接口时将顶点坐标精度设置为0。
		/// </summary>
		/// <param name="modelSrc">待切分的原始模型。树状结构。</param>
		/// <param name="modelResult">切分后的结果。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理成功互空块数量。</returns>
		public unsafe static int Split(Model modelSrc, Model modelResult)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Equivalent to Split(modelSrc, modelResult, 0.0): the same cce call with 1 and a 0.0
			// threshold, returning the integer unchanged.
			return Module1.cce((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle, 1, 0.0);
		}

		/// <summary>
		/// 根据顶点位置对Mesh中的顶点进行分类合并。
		/// </summary>
		/// <param name="modelSrc">待合并的原始模型。树状结构。</param>
		/// <param name="modelResult">切分后的结果。</param>
		/// <param name="bVertexPositionConsidered">是否考虑顶点坐标。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理成功返回true,失败或无需处理返回false</returns>
		public unsafe static bool SplitSkeleton(Model modelSrc, Model modelResult, bool bVertexPositionConsidered)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Uses the same Module1.cce routine as Split. With true, the call matches
			// Split(modelSrc, modelResult) exactly, but the integer is reduced to a bool: a result
			// of 3 returns true and 0 returns false. With false, the third argument becomes 0.
			return Module1.cce((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle, (byte)((!bVertexPositionConsidered) ? 0 : 1), 0.0) != 0;
		}

		/// <summary>
		/// 根据材质合并Mesh中的图形。已过时，改用方法MergeSkeleton。
		/// </summary>
		/// <param name="modelSrc">待合并的原始模型。树状结构。</param>
		/// <param name="modelResult">切分后的结果。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理成功返回true,失败或无需处理返回false</returns>
		[Obsolete]
		public unsafe static bool CombineSkeletonByMaterial(Model modelSrc, Model modelResult)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Calls Module1.ccf, the same routine MergeSkeleton uses when bHasLOD is true.
			return Module1.ccf((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle) != 0;
		}

		/// <summary>
		/// 合并Mesh中的图形
		/// </summary>
		/// <param name="modelSrc">待合并的原始模型。树状结构。</param>
		/// <param name="modelResult">切分后的结果。</param>
		/// <param name="bHasLOD">模型是否具有细节层次。</param>
		/// <exception cref="System.ArgumentNullException">当传递至modelSrc和modelResult参数为null时发生此异常。</exception>
		/// <exception cref="System.ObjectDisposedException">当传递至modelSrc和modelResult参数已释放时发生此异常。</exception>
		/// <returns>处理成功返回true,失败或无需处理返回false</returns>
		public unsafe static bool MergeSkeleton(Model modelSrc, Model modelResult, bool bHasLOD)
		{
			if (modelSrc == null)
			{
				throw new ArgumentNullException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelSrc.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelSrc", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (modelResult == null)
			{
				throw new ArgumentNullException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (modelResult.ugcHandle == null)
			{
				throw new ObjectDisposedException("modelResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// bHasLOD picks the routine: true uses Module1.ccf, matching
			// CombineSkeletonByMaterial, and false uses Module1.cch. Either result becomes true
			// only when non-zero.
			if (bHasLOD)
			{
				return Module1.ccf((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle) != 0;
			}
			return Module1.cch((UGModelNode*)modelSrc.ugcHandle, (UGModelNode*)modelResult.ugcHandle) != 0;
		}
	}

}
