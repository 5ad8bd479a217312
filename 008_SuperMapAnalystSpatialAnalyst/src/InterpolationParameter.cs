/*
 * Defines interpolation settings backed by a native grid-options object, plus density and
 * inverse-distance-weighted subclasses. Most properties read or write that native object through
 * the pointer and throw ObjectDisposedException once the pointer is null, which is how a disposed
 * instance is recognized. Each subclass supplies SetAlgorithmType, which the internal ugcHandle
 * accessor calls the first time the handle is read, so the algorithm type reaches the native
 * options only once and only on demand. Subclasses also narrow which search modes they accept and
 * extend ToString, which the base leaves without a closing brace.
 */
using SuperMap.Data;
using SuperMap.Data.SuperMapUGC;
using System;
using System.Runtime.ExceptionServices;
using System.Text;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 内插参数抽象基类。提供内插参数的属性和方法
	/// </summary>
	///  <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationRBFParameter"/>
	///  <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationIDWParameter"/>
	///  <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationKrigingParameter"/>
	public abstract partial class InterpolationParameter : IDisposable
	{
		/// <summary>
		/// Becomes true once ugcHandle has pushed the algorithm type, so later reads skip
		/// SetAlgorithmType.
		/// </summary>
		private bool m_hasSet;
		/// <summary>
		/// Backs NoValue, whose accessors touch only this field.
		/// </summary>
		private double m_NoValue;
		/// <summary>
		/// Native options pointer shared with subclasses. Null means the instance has been
		/// disposed, and every guarded member checks it first.
		/// </summary>
		private protected unsafe GeoCore.UGGridOptions* m_pUGGridOptions;
		/// <summary>
		/// Hands the options to internal consumers only after the subclass's algorithm type has
		/// been applied to them.
		/// </summary>
		internal unsafe GeoCore.UGGridOptions* ugcHandle
		{
			get
			{
				if (!this.m_hasSet)
				{
					// Running this on first access rather than during construction means it runs
					// after every constructor in the chain has finished.
					SetAlgorithmType();
					this.m_hasSet = true;
				}
				return this.m_pUGGridOptions;
			}
		}
		/// <summary>
		/// Search mode kept on the managed side; the SearchMode property, the QuadTree-only
		/// properties and ToString all branch on it.
		/// </summary>
		private protected SearchMode m_searchMode;
		/// <summary>
		/// Passes the pointer to Module1.avwz, deletes it, and then clears the field. The null
		/// check makes a repeated call do nothing, and the cleared field is what makes guarded
		/// members throw ObjectDisposedException afterwards.
		/// </summary>
		private unsafe void FreeGridOptions()
		{
			GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
			if (options != null)
			{
				Module1.avwz(options);
				Module1.delete(options);
				this.m_pUGGridOptions = null;
			}
		}
		/// <summary>
		/// Adds nothing over FreeGridOptions. Dispose(true) goes through this method, while
		/// Dispose(false) calls FreeGridOptions directly.
		/// </summary>
		private void DisposeGridOptions()
		{
			this.FreeGridOptions();
		}
		/// <summary>
		/// 设置广义强度值的分辨率，既内插对象分辨率。
		/// <para>
		/// 默认值为0，表示以范围值域内最小正数乘以 1.05 作为分辨率进行内插计算。
		/// 值应该大于等于0，“0”表示以范围值域内最小正数乘以 1.05作为分辨率进行内插计算。
		/// 如果待内插的数据集的离散度非常大，指定小的分辨率将使内插出的栅格非常大。
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// 分辨率指实地上与数据库中一个坐标系单位长度相对应的距离,分辨率就是栅格细化的程度。
		/// 如果空间数据的坐标系单位用米来度量的话，则分辨率的单位就是米/像元。
		/// 分辨率影响内插出的栅格的大小和范围，进而影响内插的精度和内插的过程。
		/// 一般来说，为了尽可能还原真实的地形条件，进行较精确的统计分析，
		/// 分辨率应该尽可能的指定得小一些，那么内插出来的栅格图像的精度也相对高一些。
		/// 但是由于增加栅格的分辨率将大大加大栅格的数据量，
		/// 同时也将对数据的处理速度和计算机的 I/O 能力要求增加，一般栅格的分辨率都在1-100 的范围。
		/// 遇到分辨率选定不佳的时候，此时可以看出内插的程序已经开始执行，
		/// 但是却始终无法产生正确的结果栅格图像或者数据，此时应该认真分析内插出的栅格的大致范围及大小。
		/// 这时可以适当的缩小栅格的范围或者增加分辨率以减小栅格规模。
		/// </para>
		/// </remarks>
		/// <exception cref="System.ArgumentException">其值应该大于等于0，否则抛出ArgumentException异常。</exception>
		/// <seealso cref="SuperMap.Data.DatasetGrid"/>
		public unsafe double Resolution
		{
			get
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return Module1.avxd(options);
			}
			set
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Only negatives are rejected; 0 is allowed and stored. For example, -1 throws
				// ArgumentException and the native resolution keeps its previous value.
				if (value < 0.0)
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "value");
				}
				Module1.avxc(options ,value);
			}
		}
		/// <summary>
		/// kd-tree搜索方式,默认为<see cref="SearchMode.KdTreeFixedRadius"/>
		/// </summary>
		/// <exception cref="System.ArgumentException">该属性必须为下述值之一：<br/>
		/// <see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.KdTreeFixedRadius"/><br/>
		/// <see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.KdTreeFixedCount"/>
		/// </exception>
		/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.SearchMode"/>
		public virtual unsafe SearchMode SearchMode
		{
			get
			{
				if (this.m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Returned from the managed field rather than read back from the native options.
				return this.m_searchMode;
			}
			set
			{
				if (this.m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Only the disposal check applies at this level. Subclass overrides refuse the
				// modes they cannot use and then forward here through base.SearchMode.
				this.m_searchMode = value;
			}
		}
		/// <summary>
		/// 获取或设置二叉树节点中最大点数，即四叉树中的每一个节点的最大点数。<br/>
		/// 只有当 SearchMode 字段为<see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.QuadTree"/>时，参数才是有效的。
		/// </summary>
		/// <exception cref="System.ArgumentException">该属性必须大于0，否则抛出ArgumentException异常</exception>
		public unsafe int MaxPointCountInNode
		{
			get
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Both the getter and the setter require QuadTree, so in any other mode even
				// reading the value throws ArgumentException.
				if (this.m_searchMode != SearchMode.QuadTree)
				{
					throw new ArgumentException("InterpolationParameter SearchMode", Data.RS.GetString(Data.RS.ArgumentInvalid));
				}
				return Module1.awbg(options);
			}
			set
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				if (this.m_searchMode != SearchMode.QuadTree)
				{
					throw new ArgumentException("InterpolationParameter SearchMode", Data.RS.GetString(Data.RS.ArgumentInvalid));
				}
				// Checked after the mode test, so in the wrong mode the mode error is raised even
				// for a value of 0.
				if (value <= 0)
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "value");
				}
				Module1.awbf(options ,value);
			}
		}
		/// <summary>
		/// 获取或设置进行内插计算的最大点数目。<br/>
		/// 如果总的点数目大于该参数，则进行再细分，直到每一个小范围内的点数小于该属性值。
		/// 在目标点密度比较大而该值设置过小的情况下，可能导致进行多次四叉树分裂才能完成对指定的目标点附近点的搜索，
		/// 从而大大降低插值速度;同样该参数值设置太大的时候，可能导致生成的插值面质量不好，
		/// 因为所参与内插的点过多可能会导致较大的误差。<br/>
		/// 只有当属性 SearchMode 字段为<see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.QuadTree"/>时，参数才是有效的。
		/// </summary>
		/// <exception cref="System.ArgumentException">该属性必须大于0，否则抛出ArgumentException异常</exception>
		public unsafe int MaxPointCountForInterpolation
		{
			get
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				if (this.m_searchMode != SearchMode.QuadTree)
				{
					throw new ArgumentException("InterpolationParameter SearchMode", Data.RS.GetString(Data.RS.ArgumentInvalid));
				}
				return Module1.awbi(options);
			}
			set
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				if (this.m_searchMode != SearchMode.QuadTree)
				{
					throw new ArgumentException("InterpolationParameter SearchMode", Data.RS.GetString(Data.RS.ArgumentInvalid));
				}
				// Same order as MaxPointCountInNode: first the disposal check, then the mode
				// check, then the value check.
				if (value <= 0)
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "value");
				}
				Module1.awbh(options ,value);
			}
		}
		/// <summary>
		/// 获取或设置数据集的内插空值，空值将被忽略。
		/// </summary>
		public double NoValue
		{
			// Neither accessor checks for disposal, so NoValue stays readable and writable after
			// Dispose.
			get
			{
				return this.m_NoValue;
			}
			set
			{
				this.m_NoValue = value;
			}
		}

		/// <summary>
		/// 返回表示当前参数的字符串,格式为“{Bounds=[Left=0,Bottom=0,Right=0,Top=0],ExpectedCount=18,Resolution=0,SearchMode=KdTreeFixedRadius,SearchRadius=0,Type=IDW}”
		/// </summary>
		public override unsafe string ToString()
		{
			// Throws ObjectDisposedException on a disposed instance before building anything.
			if (this.m_pUGGridOptions == null)
			{
				throw new ObjectDisposedException("InterpolationParameter", Data.RS.GetString(Data.RS.HasDisposed));
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Bounds=");
			// Each value is read through its property, so any property that throws aborts the
			// whole string.
			Rectangle2D rectangle2D = this.Bounds;
			stringBuilder.Append(rectangle2D.ToString());
			stringBuilder.Append(",ExpectedCount=");
			int count = this.ExpectedCount;
			stringBuilder.Append(count.ToString());
			stringBuilder.Append(",Resolution=");
			double resolution = this.Resolution;
			stringBuilder.Append(resolution.ToString());
			stringBuilder.Append(",SearchMode=");
			stringBuilder.Append(this.SearchMode.ToString());
			stringBuilder.Append(",SearchRadius=");
			double searchRadius = this.SearchRadius;
			stringBuilder.Append(searchRadius.ToString());
			stringBuilder.Append(",Type=");
			stringBuilder.Append(this.Type.ToString());
			// The two QuadTree-only counts are appended only in that mode, because their getters
			// throw ArgumentException in every other mode.
			if (this.m_searchMode == SearchMode.QuadTree)
			{
				stringBuilder.Append(",MaxPointCountInNode=");
				count = this.MaxPointCountInNode;
				stringBuilder.Append(count.ToString());
				stringBuilder.Append(",MaxPointCountForInterpolation=");
				count = this.MaxPointCountForInterpolation;
				stringBuilder.Append(count.ToString());
			}
			// No closing brace is added here; each override below appends its own fields and then
			// the brace.
			return stringBuilder.ToString();
		}
		/// <summary>
		/// 当派生类重写时，负责重写插值类型的设置。
		/// </summary>
		private protected abstract void SetAlgorithmType();
		/// <summary>
		/// 释放当前实例占用的资源。
		/// </summary>
		/// <param name="disposing">是否由 Dispose 方法调用。</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both branches end in FreeGridOptions, so the native options are freed the same way
			// whether or not disposal was explicit.
			if (disposing)
			{
				this.DisposeGridOptions();
				return;
			}
			this.FreeGridOptions();
		}
		/// <summary>
		/// 内插参数的插值类型
		/// </summary>
		public abstract  InterpolationAlgorithmType Type { get;}
		/// <summary>
		/// 关闭当前实例，释放非托管内存空间。调用该方法之后，该实例将无效。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Tells the runtime not to finalize this object, since its native options are already
			// freed.
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// 密度插值的参数类，派生自 <see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationParameter"/>
	/// </summary>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType"/>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationDensityParameter"/>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.SearchMode"/>
	public class InterpolationDensityParameter : InterpolationParameter
	{
		/// <summary>
		/// 构造密度插值的参数类对象。
		/// </summary>
		/// <param name="resolution">内插分辨率。</param>
        /// <param name="searchRadius">用于内插时指示搜索半径</param>
        public InterpolationDensityParameter(double resolution, double searchRadius)
			: base(resolution, SearchMode.KdTreeFixedRadius, searchRadius, 12)
		{
		}
		/// <summary>
		///  构造密度插值的参数类对象。
		/// </summary>
		public InterpolationDensityParameter()
			: base(0, SearchMode.KdTreeFixedRadius, 0, 12)
		{
		}
		/// <summary>
		/// kd-tree搜索方式,只支持<see cref="SearchMode.KdTreeFixedRadius"/>，
		/// 设置为支持类型以外的类型将抛出System.ArgumentException。
		/// </summary>
		/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.SearchMode"/>
		public override SearchMode SearchMode
		{
			get
			{
				return base.SearchMode;
			}
			set
			{
				// Refuses QuadTree, KdTreeFixedCount and None. Any other value, such as
				// KdTreeFixedRadius, goes to the base setter, which still checks for disposal.
				if ((value == SearchMode.QuadTree) || (value == SearchMode.KdTreeFixedCount) || (value == SearchMode.None))
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.UnsupportedType), "value");
				}
				base.SearchMode = value;
			}
		}
		/// <summary>
		/// 密度方法插值的类型，返回<see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.DENSITY"/>
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">当实例已释放时发生</exception>
		/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType"/>
		public override unsafe InterpolationAlgorithmType Type
		{
			get
			{
				// The result is constant, but like the other guarded members it still throws
				// ObjectDisposedException after Dispose.
				if (this.m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationDensityParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return InterpolationAlgorithmType.DENSITY;
			}
		}
		/// <summary>
		/// 返回表示当前参数的字符串,格式为“{Bounds=[Left=0,Bottom=0,Right=0,Top=0],ExpectedCount=18,Resolution=0,SearchMode=KdTreeFixedRadius,SearchRadius=0,Type=Density}”。
		/// </summary>
		public override string ToString()
		{
			// Density adds no fields of its own, so this override only closes the base text. For
			// example, base text ending in Type=Density becomes text ending in Type=Density}.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(base.ToString());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		private protected override unsafe void SetAlgorithmType()
		{
			// Passes the options pointer and InterpolationMethods.emDensity to the native layer;
			// ugcHandle calls this once, on its first read.
			Module1.avwx(m_pUGGridOptions, GeoCore.UGGridOptions.InterpolationMethods.emDensity);
		}
	}
	/// <summary>
	/// 距离反比加权内插的参数类，派生自 <see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationParameter"/>。
	/// <para>
	/// 距离反比加权进行内插的公式是通过对所有已知点的值进行距离加权平均求出。
	/// 一个点的权重等于其距离的倒数的指数（幂值）。
	/// </para>
	/// <para>
	/// 由于考虑到每个点到被估计点的距离因素，反距离加权进行内插的一个特点是，
	/// 被估计点的值只能是在所有参与计算的已知点的值域之间。 
	/// 当在一个平坦的曲面内要搜索的参与内插计算的点数很少的时候，这种内插方式可以比较准确地反映实际。
	/// </para>
	/// <para>
	/// 在该类中提供幂值设置的属性(Power)，以供用户指定幂值大小；
	/// 在默认状态下，该值为 2。
	/// </para>
	/// </summary>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType"/>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationIDWParameter"/>
	/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.SearchMode"/>
	public class InterpolationIDWParameter : InterpolationParameter
	{
		/// <summary>
		/// Backs the read-only BreakDataset property; the constructors do not set it, so it starts
		/// null.
		/// </summary>
		private DatasetVector m_BreakDataset;
		/// <summary>
		/// 构造内插的参数类对象。
		/// </summary>
		/// <param name="resolution">内插分辨率。</param>
		/// <param name="mode">内插对象进行内插时的搜索方式。</param>
        /// <param name="searchRadius">用于内插时指示搜索半径</param>
        /// <param name="expectedCount">指定的用于内插的点数</param>
        /// <param name="power">距离反比加权的幂值</param>
        public InterpolationIDWParameter(double resolution, SearchMode mode, double searchRadius, int expectedCount, int power)
			: base(resolution, mode, searchRadius, expectedCount)
		{
			// If setting Power throws, for example because power 0 raises ArgumentException, the
			// finally block disposes the base options before the exception leaves the constructor.
			// This matters because the caller never receives an object it could dispose.
			bool success = false;
			try
			{
				this.Power = power;
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// 构造内插的参数类对象。
		/// </summary>
		/// <param name="resolution">内插分辨率。</param>
		/// <param name="mode">内插对象进行内插时的搜索方式。</param>
        /// <param name="searchRadius">用于内插时指示搜索半径</param>
        /// <param name="expectedCount">指定的用于内插的点数</param>
        public InterpolationIDWParameter(double resolution, SearchMode mode, double searchRadius, int expectedCount)
			: base(resolution, mode, searchRadius, expectedCount)
		{
		}
		/// <summary>
		///  构造内插的参数类对象。
		/// </summary>
		public InterpolationIDWParameter()
		{
		}
		/// <summary>
		/// 指定一个距离指数，用于放大或缩小反距离方法内插计算的效果。取值为大于0的数值。
		/// <para>
		/// 有效取值为大于0的数值，默认为2。
		/// </para>
		/// <para>
		/// 此幂值对内插结果有以下影响（此处距离指的是相邻两个对象的距离）：
		/// “0&lt;幂&lt;1.0”的功能相当于采用的多项式阶在增加，不过这种幂增加时，距离的影响仍然起着较大作用；
		/// 当幂&gt;1时，距离对点影响的衰减程度随着幂的增加而增加，点的缓冲判断变得困难，内插表面可能存在脆弱点；
		/// 当幂=2的时候，在线和面特征构成的长波区域表面会有一个低落的形象；
		/// 当幂&gt;=3的时候，如果邻域样本点集中不均，插值结果表面会出现有不规则拉伸现象；
		/// 当幂&lt;=3的时候，在单元线和面特征构成的长波区域表面会有一个低落的现象产生；
		/// </para>
		/// <para>
		/// 同时也可以设定分隔点（断裂面）数据集。该数据集中的线目标没有任何属性项，并且点不能去向表面，
		/// 但是用此数据集搭建边界。在表面到达这些边界之后，停止向其他的方向上增长;
		/// </para>
		/// <para>
		/// 分隔值： 采用分隔数据集的值必须是 TRUE，表示保留特征作为边界。 是 FALSE，表示不保留特征作为边界。
		/// 默认情况下为 FALSE，也就意味着分隔点就是普通的点。
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentException">若该参数小于等于0，抛出ArgumentException异常</exception>
		public unsafe int Power
		{
			get
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Read from the native options on every call, not cached on the managed side.
				return Module1.awap(options);
			}
			set
			{
				GeoCore.UGGridOptions* options = this.m_pUGGridOptions;
				if (options == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Zero and negatives are rejected after the disposal check. For example, Power = 0
				// throws ArgumentException and the native value keeps its previous setting.
				if (value <= 0)
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "value");
				}
				Module1.awao(options ,value);
			}
		}
		/// <summary>
		/// 指定一个分隔点（断裂面）数据集，该数据集中的线目标没有任何属性项，并且点不能进入表面，
		/// 但是用此数据集搭建边界。在表面到达这些边界之后，停止向其他的方向上增长。
		/// <para>
		/// 分隔值： 采用数据集的值必须是 True 或者 False。
		/// True 表示保留特征作为边界 False 表示不保留特征作为边界。
		/// 默认情况下为 False，也就意味着分隔点就是普通的点。
		/// </para>
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">当实例已释放时发生</exception>
		public unsafe DatasetVector BreakDataset
		{
			get
			{
				// Checks for disposal even though the value comes from a managed field, matching
				// the other guarded accessors.
				if (m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return m_BreakDataset;
			}
		}
		/// <summary>
		/// kd-tree搜索方式,距离反比加权设置时只支持<see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.KdTreeFixedCount"/>，
		/// <see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.KdTreeFixedRadius"/>
		/// 和<see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.None"/>,设置为支持类型以外的类型将抛出System.ArgumentException。
		/// </summary>
		/// <exception cref="System.ArgumentException">当 value 为 <see cref="SuperMap.Analyst.SpatialAnalyst.SearchMode.QuadTree"/>时发生</exception>
		/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.SearchMode"/>
		public override SearchMode SearchMode
		{
			get
			{
				return base.SearchMode;
			}
			set
			{
				// Only QuadTree is refused. KdTreeFixedCount, KdTreeFixedRadius and None all pass
				// to the base setter, which still checks for disposal.
				if (value == SearchMode.QuadTree)
				{
					throw new ArgumentException(Data.RS.GetString(Data.RS.UnsupportedType), "value");
				}
				base.SearchMode = value;
			}
		}
		/// <summary>
		/// 距离反比插值的类型，返回<see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.IDW"/>
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">当实例已释放时发生</exception>
		/// <seealso cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType"/>
		public override unsafe InterpolationAlgorithmType Type
		{
			get
			{
				if (this.m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Constant result returned after the disposal check, mirroring the density class.
				return InterpolationAlgorithmType.IDW;
			}
		}
		/// <summary>
		/// 返回表示当前参数的字符串,格式为“{Bounds=[Left=0,Bottom=0,Right=0,Top=0],ExpectedCount=18,Resolution=0,SearchMode=KdTreeFixedRadius,SearchRadius=0,Type=IDW,Power=2,BreakDataset=}”。
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(base.ToString());
			stringBuilder.Append(",Power=");
			// Reading Power goes back to the native options, so this line throws if the instance
			// was disposed after the base text was built.
			int power = this.Power;
			stringBuilder.Append(power.ToString());
			stringBuilder.Append(",BreakDataset=");
			// StringBuilder.Append with a null object appends nothing, so a null break dataset
			// leaves the text ending in BreakDataset=}.
			stringBuilder.Append(this.BreakDataset);
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}

		private protected override unsafe void SetAlgorithmType()
		{
			// Same as the density version but with InterpolationMethods.emIDW, and likewise run
			// once by ugcHandle on its first read.
			Module1.avwx(m_pUGGridOptions, GeoCore.UGGridOptions.InterpolationMethods.emIDW);
		}
	}
}
