/*
 * Defines the validation error categories and two S-57 error classes. Each constructor runs the
 * base constructor first and then sets m_eErrorType to its own category. S57SpatialError carries
 * result geometries, and S57IDError carries the faulting object ID and its reference IDs. Both
 * override Dispose(bool): the disposing path releases members and then disposes the base in a
 * finally, while the other path calls DisposeNativeResource before base.Dispose(false).
 */
using System;

namespace SuperMap.Chart
{
	/// <summary> S57检查错误类型 </summary>
	public enum S57ValidationErrorType
	{
		CellError = 0,
		IDError = 1,
		ChainNodeError = 2,
		FeatureError = 3,
		SpatialError = 4
	}

	/// <summary> 几何拓扑检查错误类 </summary>
	public class S57SpatialError : S57FeatureError
	{
		/// <summary>
		/// ResultGeometrys returns this same array, so a caller holding it sees entries set to null
		/// once disposal runs.
		/// </summary>
		internal SuperMap.Data.Geometry[] m_geometrys;
		internal S57SpatialError()
			: base()
		{
			// Assigned after the base constructor runs, so SpatialError is the category that
			// remains.
			m_eErrorType = S57ValidationErrorType.SpatialError;
		}

		#region 属性
		/// <summary>
		/// 第一次拓扑处理的结果目标
		/// </summary>
		public SuperMap.Data.Geometry[] ResultGeometrys
		{
			get { return m_geometrys; }
		}

		#endregion

		#region 相关函数的实现
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposableGeomteryArray();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeNativeResource();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// 释放可释放类型
		/// </summary>
		private void DisposableGeomteryArray()
		{
			// A null array is skipped, so a second call does nothing. Each non-null element is
			// disposed, and every slot is set to null before the array reference is dropped.
			if (m_geometrys != null)
			{
				for (int i = 0; i < m_geometrys.Length; i++)
				{
					// The cast throws InvalidCastException if an element does not implement
					// IDisposable, and this happens before the null check.
					IDisposable geometry = (IDisposable)m_geometrys[i];
					if (geometry != null)
					{
						geometry.Dispose();
					}
					m_geometrys[i] = null;
				}
				m_geometrys = null;
			}
		}

		/// <summary>
		/// 释放非可释放类型
		/// </summary>
		private void DisposeNativeResource()
		{
			((IDisposable)this).Dispose();
		}
		#endregion
	}

	/// <summary>  ID检查错误类 </summary> 
	public class S57IDError : S57Error
	{
		internal S57ObjectID m_errorObject;
		internal S57ObjectID[] m_referenceObjects;
		internal S57IDError()
			: base()
		{
			// Assigned after the base constructor runs, so IDError is the category that remains.
			m_eErrorType = S57ValidationErrorType.IDError;
		}

		#region 属性
		/// <summary>
		/// 错误的对象
		/// </summary>
		public S57ObjectID ErrorObject
		{
			get { return m_errorObject; }
		}

		/// <summary>
		/// 相关参考对象
		/// </summary>
		public S57ObjectID[] ReferenceObjects
		{
			get { return m_referenceObjects; }
		}
		#endregion

		#region 相关函数的实现
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// This method is empty, so on this path the only work is base.Dispose(true).
					DisposeMenberObjects();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeNativeResource();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// 释放可释放类型
		/// </summary>
		private void DisposeMenberObjects()
		{
		}

		/// <summary>
		/// 释放非可释放类型
		/// </summary>
		private void DisposeNativeResource()
		{
			((IDisposable)this).Dispose();
		}

		#endregion

	}
}
