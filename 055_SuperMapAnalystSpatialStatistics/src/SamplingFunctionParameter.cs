/*
 * Holds a native spatial sampling parameter block for the derived sampling parameter kinds and
 * frees it on disposal. The constructor allocates and initialises the block. Each read of the
 * handle first lets the derived class write its settings into the block, then returns the pointer.
 * A null pointer marks the object as disposed.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using SuperMap.Data;
using UGC;
using Array = System.Array;
using UGSamplingInference = UGC.UGSamplingInference;
namespace SuperMap.Analyst.SpatialStatistics
{
	/// <summary>
	///  <para>空间抽样类型参数的抽象基类</para>
	///   <para>功能介绍：</para>
	/// <para>
	/// SamplingFunctionParameter类为抽样类型参数的抽象基类，提供了抽样类型的通用参数，
	/// 在此类的基础上派生出用于判断的干扰函数类型、用于估计的参考函数类型以及超球扩充抽样的相关参数。
	/// </para>
	/// </summary>
	public abstract class SamplingFunctionParameter: IDisposable
	{
		///<summary>
		///指定抽样的数据类型
		///</summary>
		private protected SamplingFunctionType m_FunctionType;
		unsafe private protected UGC.UGSamplingInference.UGSpatialSampleParameter* m_pSamplePara;
		
		#region 构造函数和析构函数
		internal unsafe UGSamplingInference.UGSpatialSampleParameter * ugcHandle
		{
			get
			{
				// Runs before every handle read, so the native block holds the derived class's
				// current settings when it is passed on.
				SetSampleParameter();
				return this.m_pSamplePara;
			}
		}
		unsafe  private protected  SamplingFunctionParameter()
		{
			// The same byte size is passed to the release call below; the two must match.
			UGSamplingInference.UGSpatialSampleParameter * pBuffer = (UGSamplingInference.UGSpatialSampleParameter *)Module1.Allocate(224ul);
			bool constructed = false;
			UGSamplingInference.UGSpatialSampleParameter * pParameter = null;
			try
			{
				if (pBuffer != null)
				{
					pParameter = Module1.InitSpatialSampleParameter(pBuffer);
				}
				// Also reached when allocation returned null, which leaves the pointer null so the
				// object behaves as disposed.
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					// Frees the raw buffer only if initialisation threw, so a failed constructor
					// does not leak it.
					Module1.delete((void*)pBuffer, 224ul);
				}
			}
			this.m_pSamplePara = pParameter;
		}
		
		#endregion 构造函数和析构函数
		private unsafe  void ReleaseSampleParameter()
		{
			UGSamplingInference.UGSpatialSampleParameter * pSampleParameter = this.m_pSamplePara;
			if (pSampleParameter != null)
			{
				Module1.DestroySpatialSampleParameter(pSampleParameter, 1u);
				// Nulling the pointer makes repeated disposal a no-op.
				this.m_pSamplePara = null;
			}
		}
		/// <summary>
		/// 空间抽样的函数类型
		/// </summary>
		public unsafe SamplingFunctionType FunctionType
		{
			get
			{
				if (this.m_pSamplePara == null)
				{
					throw new ObjectDisposedException("SamplingFunctionParameter", String.Format("{0}", RS.GetString(RS.HasDisposed)));
				}
				return this.m_FunctionType;
			}
		}
		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing">由用户代码调用，该参数设置为 true。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual  void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches release the native block, so the same cleanup runs either way.
			if (disposing)
			{
				ReleaseSampleParameter();
			}
			else
			{
				ReleaseSampleParameter();
			}
		}

		/// <summary>
		/// 释放所有资源。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// 具体的参数设置由各派生类实现
		/// </summary>
		private protected unsafe abstract void SetSampleParameter();
	}
}
