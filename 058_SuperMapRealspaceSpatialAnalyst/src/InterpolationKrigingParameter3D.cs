/*
 * Wraps a native grid-options object that holds the Kriging settings for 3D interpolation. Each
 * property reads or writes the native value directly through the pointer m_pUGGridOptions, which
 * the base class holds. Every accessor throws ObjectDisposedException once that pointer is null.
 * Both constructors set m_Type to Kriging, and the parameterised one also pushes the variogram
 * mode to native code before returning. SetAlgorithmType turns m_Type into the native
 * interpolation method, and ToString joins the base text with the four Kriging values.
 */
namespace SuperMap.Realspace.SpatialAnalyst
{
	using System;
	using System.Text;
	using System.ComponentModel;
	using System.Security;

	using SuperMap.Data;

	/// <summary>
	/// 类用来设置或获取三维内插克里金法算法的参数。
	/// </summary>
	public class InterpolationKrigingParameter3D : InterpolationParameter3D
	{
		/// <summary>
		/// Algorithm kind reported by Type and checked by SetAlgorithmType. Both constructors
		/// assign Kriging, and no member in this class changes it afterwards.
		/// </summary>
		private InterpolationAlgorithmType m_Type;
		private DatasetGrid m_BarrierDataset;

		/// <summary>
		/// 类用来设置或获取三维内插克里金法算法的参数
		/// </summary>
		/// <param name="resolution">分辨率。指创建的栅格数据集的分辨率。</param>
		/// <param name="searchMode">计算每个格网点高程值时，临近点的搜索方法。它包括定长搜索、定数搜索和变长搜索三种方法。
		/// KDTREE_FIXED_COUNT:定点数搜索。每次计算取固定数目的点，来参与拟合运算;
		/// KDTREE_FIXED_RADIUS:定长搜索。搜索固定半径范围内的点参与运算;
		/// QUADTREE:变长搜索。变长搜索的参数包括搜索半径范围和期望点个数，一般选择这种方法。</param>
		/// <param name="searchRadius">搜索半径,它的值必须大于0。当用定长和变长搜索方法时，必须制定该值。当该值为0或大于临近点最大搜索半径（由系统程序计算得到）时，这两种方法不能使用。</param>
		/// <param name="expectedCount">期望点的个数。当采用定点数和变长搜索法时，必须制定该值，当该值大于某个格网中所有点的数量或当该值小于0时，该方法不能使用。</param>
		/// <param name="variogramMode">插值计算的方法。有以球状模型、指数模型、高斯模型和线性模型计算。</param>
		public InterpolationKrigingParameter3D(double resolution, SearchMode searchMode, double searchRadius,
			int expectedCount, VariogramMode variogramMode)
			: base(resolution, searchMode, searchRadius, expectedCount)
		{
			// If assigning VariogramMode throws, for example on an undefined enum value, the base
			// Dispose(true) runs and then the same exception is rethrown. The caller never
			// receives a reference to the half-built object, so it is disposed here instead.
			try
			{
				this.m_Type = InterpolationAlgorithmType.Kriging;
				this.VariogramMode = variogramMode;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// 的默认构造函数。
		/// </summary>
		public InterpolationKrigingParameter3D()
		{
			// Sets only the kind. Variogram, range, sill and nugget keep whatever values the
			// native options already hold.
			try
			{
				this.m_Type = InterpolationAlgorithmType.Kriging;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}		
		}

		/// <summary>
		/// 算法中的参数变程。	
		/// </summary>
		public unsafe double Range
		{
			get
			{
                // The pointer is copied into a local so that the null test and the native call see
                // the same value.
                UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
                if (null == pUGGridOptions)
                {
                    // 抛出异常。
                    throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
                }

                // No managed copy is kept, so every read goes to native code and also sees values
                // set through the same options by other code.
                return UGGridOptionsNative.UGC__UGGridOptions_GetRange(pUGGridOptions);
			}
			set
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));					
				}
				UGGridOptionsNative.UGC__UGGridOptions_SetRange(pUGGridOptions, value);				  					
			}
		}

		/// <summary>
		/// 算法中的参数基台值。
		/// </summary>
		public unsafe double Sill
		{
			get
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				return UGGridOptionsNative.UGC__UGGridOptions_GetSill(pUGGridOptions);
			}
			set
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				UGGridOptionsNative.UGC__UGGridOptions_SetSill(pUGGridOptions, value);								
			}
		}

		/// <summary>
		/// 算法中的参数块金值。
		/// </summary>
		public unsafe double Nugget
		{
			get
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				return UGGridOptionsNative.UGC__UGGridOptions_GetNugget(pUGGridOptions);
			}
			set
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				UGGridOptionsNative.UGC__UGGridOptions_SetNugget(pUGGridOptions, value);								
			}
		}

		/// <summary>
		/// 插值计算方法。
		/// </summary>
		public unsafe VariogramMode VariogramMode
		{
			get
			{
				UGC.UGGridOptions* pUGGridOptions = m_pUGGridOptions;
				if (null == pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				return (VariogramMode)UGGridOptionsNative.UGC__UGGridOptions_GetVariogramMode(pUGGridOptions);
			}
			set
			{
				if (null == m_pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
				// Rejects values that have no named member before the cast below. For example,
				// (VariogramMode)99 throws InvalidEnumArgumentException carrying 99. The cast
				// itself relies on the managed and native enums sharing numeric values.
				if (!Enum.IsDefined(typeof(VariogramMode), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(VariogramMode));
				}
				UGGridOptionsNative.UGC__UGGridOptions_SetVariogramMode(m_pUGGridOptions, (UGC.UGGridOptions.VariogramMode)value);
			}
		}

		/// <summary>
		/// 内插方法类型。
		/// </summary>
		public unsafe override InterpolationAlgorithmType Type
		{
			get
			{
				// Throws after disposal just like the native-backed properties, even though the
				// value comes from a managed field.
				if (null == m_pUGGridOptions)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("InterpolationKrigingParameter3D", RS.GetString(RS.HasDisposed));
				}
                return this.m_Type;
			}
		}

		/// <summary>
		/// 返回表示当前 InterpolationKrigingParameter3D 对象的字符串。
		/// </summary>
		/// <returns>InterpolationKrigingParameter3D 对象的字符串。</returns>
		public override string ToString()
		{
			// Every getter used here throws when the native pointer is null, so ToString on a
			// disposed instance throws instead of returning text.
			StringBuilder result = new StringBuilder();
			result.Append(base.ToString());
			result.Append(",Range=");
			result.Append(this.Range.ToString());
			result.Append(",Sill=");
			result.Append(this.Sill.ToString());
			result.Append(",Nugget=");
			result.Append(this.Nugget.ToString());
			result.Append(",VariogramMode=");
			result.Append(this.VariogramMode.ToString());			
			// The result reads as the base text followed by
			// ",Range=…,Sill=…,Nugget=…,VariogramMode=…" and this closing brace.
			result.Append("}");
			return result.ToString();
		}

		#region 本类及子类使用的内部函数

		private protected override unsafe void SetAlgorithmType()
		{
			// Writes UG_GRID_Kriging into the native options. Any other m_Type value throws
			// ArgumentException instead.
			if (this.m_Type == InterpolationAlgorithmType.Kriging)
			{
				UGGridOptionsNative.UGC__UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGC.UGGridOptions.InterpolationMethods.UG_GRID_Kriging);
			}
			else
			{
				throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
			}
		}

		#endregion
	}
}
