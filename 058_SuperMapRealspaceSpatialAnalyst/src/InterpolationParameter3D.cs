/*
 * Abstract base for three-dimensional interpolation parameters. It owns a native grid-options
 * object in m_pUGGridOptions, which subclasses also read and write. Most properties test that
 * pointer for null, throw ObjectDisposedException if it is null, check the value and forward to
 * UGC calls. SearchMode is kept only in the managed field m_searchMode, and the two quadtree point
 * limits work only when it is QuadTree. Internal callers reach the native pointer through
 * ugcHandle, whose first read makes the subclass set its algorithm type. Disposal destroys and
 * deletes the native object and then sets the pointer to null.
 */
using System;
using System.Text;
using ExceptionServices = System.Runtime.ExceptionServices;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	三维插值参数基类。
	/// 	</summary>
	/// 	<seealso cref="InterpolationIDWParameter3D" />
	public abstract partial class InterpolationParameter3D : IDisposable
	{
		/// <summary>
		/// Records whether SetAlgorithmType has run. The ugcHandle getter sets it, so the subclass
		/// method runs once, on the first read.
		/// </summary>
		private bool m_hasSet;
        private protected unsafe UGC.UGGridOptions* m_pUGGridOptions;
        private protected SearchMode m_searchMode;
        /// <summary>
        /// On the first read, SetAlgorithmType sets the subclass's algorithm on the native options
        /// and m_hasSet is raised. Later reads just return m_pUGGridOptions.
        /// </summary>
        internal unsafe UGC.UGGridOptions* ugcHandle
		{
			get
			{
				if (!m_hasSet)
				{
					this.SetAlgorithmType();
					m_hasSet = true;
				}
                return m_pUGGridOptions;
			}
		}

		private unsafe void CleanUndisposedObjects()
		{
			// Copying to a local and setting the field to null after destroy and delete makes a
			// second call do nothing. It also makes every accessor report the object as disposed.
			UGC.UGGridOptions* hGridOptions = m_pUGGridOptions;
			if (hGridOptions != null)
			{
				UGC.UGGridOptions_destroy(hGridOptions);
				UGC.UGC_delete(hGridOptions);
				m_pUGGridOptions = (UGC.UGGridOptions*)0;
			}
		}

		/// <summary>
		/// Releases the resources used by this disposable object.
		/// </summary>
		private void DisposeObjects()
		{
			CleanUndisposedObjects();
		}
		/// 		<summary>
		/// 		插值分析类型
		/// 		</summary>
		/// 		<value>插值分析类型</value>
		public abstract InterpolationAlgorithmType Type
		{
			get;
		}
		private protected abstract void SetAlgorithmType();
		/// 		<summary>
		/// 		栅格分辨率
		/// 		</summary>
		/// 		<value>栅格分辨率</value>
		public unsafe double Resolution
		{
			get
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGC.UGGridOptions_getCellSize(gridOptionsPointer);
			}
			set
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Only negative values are rejected, so a resolution of 0 reaches
				// UGGridOptions_setCellSize while -0.5 throws.
				if (value < 0)
				{
					throw new ArgumentException(RS.GetString(SuperMap.Data.RS.MustGreaterThanZero), "value");
				}
				UGC.UGGridOptions_setCellSize(gridOptionsPointer, value);
			}
		}
		/// 		<summary>
		/// 		分析查找范围定义方式
		/// 		</summary>
		/// 		<value>当采用四叉树查询的时候，返回QuadTree 。</value>
		public virtual unsafe SearchMode SearchMode
		{
			get
			{
				if(m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(RS.HasDisposed));
				}
                // Read from the managed field, not the native options; the setter likewise makes
                // no native call.
                return m_searchMode;
			}
			set
			{
				if(m_pUGGridOptions == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(RS.HasDisposed));
				}
				m_searchMode = value;
			}
		}
		/// 		<summary>
		/// 		每个节点的最大点个数，仅在四叉树查找方式下可用。
		/// 		</summary>
		/// 		<value>节点最大点数</value>
		public unsafe int MaxPointCountInNode
		{
			get
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
                // Checked after the disposal test. Outside QuadTree mode both the getter and the
                // setter throw ArgumentException. In QuadTree mode the setter also rejects 0 and
                // below.
                if (this.m_searchMode != SuperMap.Realspace.SpatialAnalyst.SearchMode.QuadTree)
                {
					throw new ArgumentException("InterpolationParameter3D SearchMode", RS.GetString(SuperMap.Data.RS.ArgumentInvalid));
                }
				return UGC.UGGridOptions_getNodeMaxPointCount(gridOptionsPointer);
			}
			set
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
                if (this.m_searchMode != SuperMap.Realspace.SpatialAnalyst.SearchMode.QuadTree)
                {
					throw new ArgumentException("InterpolationParameter3D SearchMode", RS.GetString(SuperMap.Data.RS.ArgumentInvalid));
                }
				if( value <= 0)
				{
					throw new ArgumentException(RS.GetString( SuperMap.Data.RS.MustGreaterThanZero), "value");
				}
				UGC.UGGridOptions_setNodeMaxPointCount(gridOptionsPointer, value);
			}
		}
		/// 		<summary>
		/// 		参与插值计算的最大点数，仅在四叉树查找方式下可用。
		/// 		</summary>
		/// 		<value>参与插值计算的最大点数</value>
		public unsafe int MaxPointCountForInterpolation
		{
			get
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(RS.HasDisposed));
				}
                if (this.m_searchMode != SuperMap.Realspace.SpatialAnalyst.SearchMode.QuadTree)
                {
                    throw new ArgumentException("InterpolationParameter3D SearchMode", RS.GetString(RS.ArgumentInvalid));
                }
				return UGC.UGGridOptions_getInterpolationMaxPointCount(gridOptionsPointer);
			}
			set
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationParameter3D",
						RS.GetString(RS.HasDisposed));
				}
                if (this.m_searchMode != SuperMap.Realspace.SpatialAnalyst.SearchMode.QuadTree)
                {
                    throw new ArgumentException("InterpolationParameter3D SearchMode", RS.GetString(RS.ArgumentInvalid));
                }
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				UGC.UGGridOptions_setInterpolationMaxPointCount(gridOptionsPointer, value);
			}
		}

		/// 		<summary>
		/// 		格式化表示对象的方法
		/// 		</summary>
		/// 		<returns>表示对象的字符串</returns>
		public override unsafe String ToString()
		{
			// The disposal test runs first, so a disposed object throws ObjectDisposedException
			// before any text is built.
			if (m_pUGGridOptions == null)
			{
				throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
			}
			StringBuilder buf = new StringBuilder();
			// The opening brace is left unclosed so that a subclass can append its own fields and
			// the closing brace, as InterpolationIDWParameter3D does.
			buf.Append("{Bounds=");
			 Rectangle2D bounds = this.Bounds;
			buf.Append(bounds.ToString());
			buf.Append(",ExpectedCount=");
			int expCount = this.ExpectedCount;
			buf.Append(expCount.ToString());
			buf.Append(",Resolution=");
			double resolution = this.Resolution;
			buf.Append(resolution.ToString());
			buf.Append(",SearchMode=");
			buf.Append(this.SearchMode.ToString());
			buf.Append(",SearchRadius=");
            double radius = this.SearchRadius;
			buf.Append(radius.ToString());
			buf.Append(",Type=");
			buf.Append(this.Type.ToString());
			// The quadtree limits are added only in QuadTree mode, because their getters throw
			// ArgumentException in any other mode.
			if (m_searchMode == SuperMap.Realspace.SpatialAnalyst.SearchMode.QuadTree)
			{
                buf.Append(",MaxPointCountInNode=");
                int maxPointPerNode = this.MaxPointCountInNode;
                buf.Append(maxPointPerNode.ToString());
				buf.Append(",MaxPointCountForInterpolation=");
				int maxCount = this.MaxPointCountForInterpolation;
				buf.Append(maxCount.ToString());
			}
			return buf.ToString();
		}
		/// <summary>
		/// Releases the unmanaged resources used by the object, and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">Set to true to release both managed and unmanaged resourses; false to release
		/// only unmanaged resources.</param>
		[ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both branches end in CleanUndisposedObjects, either directly or through
			// DisposeObjects. So the native options are freed by both Dispose(true) and
			// Dispose(false).
			if (disposing)
			{
				// release all resources
				this.DisposeObjects();
			}
			else
			{
				CleanUndisposedObjects();
			}
		}
		/// 		<summary>
		/// 		释放由该插值操作所占用的非托管资源。
		/// 		</summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Suppresses finalization because the native options have already been freed.
			GC.SuppressFinalize(this);
		}
	}
}
