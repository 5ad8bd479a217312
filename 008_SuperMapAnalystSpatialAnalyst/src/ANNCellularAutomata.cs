/*
 * Wraps a native GeoCore neural-network cellular automaton in a licensed, disposable .NET object.
 * VerifyLicense checks the SuperMap license under a lock and turns a failure code into a
 * LicenseException. The two CheckParameter overloads validate training limits and network
 * settings, throwing at the first rule broken. Progress and per-step display notifications go
 * through the static Stepped and FlushedEvent events, which the internal OnStepped and OnFlushed
 * helpers raise with a null sender. Disposal makes the same cleanup call whether or not it is
 * explicit.
 */
using System;

using SuperMap.Data;
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 类 ANNCellularAutomata 是基于人工神经网络元胞自动机类。
	/// </summary>
    public partial class ANNCellularAutomata : IDisposable
    {
        // License for SuperMap product use
        private SuperMap.Data.License sm_license;
        /// <summary>
        /// Raw pointer to the native GeoCore automaton object, declared unsafe so it can only be
        /// read or set from unsafe code.
        /// </summary>
        private unsafe GeoCore.UGArtificialNeuralNetworkCA* m_pANNCA;
        private ANNTrainResult m_ANNTrainResult;
        //控制自动机模拟进度信息的 Stepped 事件。
		//控制自动机单步更新时并显示出来的 Flushed 事件。
		//m_stepped,m_Flushed是静态成员.
		private static CAFlushedEventHandler  m_Flushed;
        /// <summary>
        /// Both handler fields are static, so one subscription receives notifications raised for
        /// every instance, and subscriptions outlive the disposal of any instance.
        /// </summary>
        private static SuperMap.Data.SteppedEventHandler  m_stepped;
		
		//变量说明： m_bInitialization 是否初始化
		//m_bTrained 是否训练过
		private bool m_bInitialization;
		private bool m_bTrained;
		
		
		/// <summary>
		/// 判断License
		/// </summary>
		private void VerifyLicense()
		{
			// Verification is serialized by locking on the license object itself, so callers on
			// different threads do not run Verify on it at the same time.
			System.Threading.Monitor.Enter(sm_license);
			int nRtn = sm_license.Verify();
			System.Threading.Monitor.Exit(sm_license);
			// Any nonzero code counts as failure, and the text from GetErrorMessage becomes the
			// LicenseException message.
			if (nRtn != 0)
			{
				string msg = SuperMap.Data.License.GetErrorMessage(nRtn);
				throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License), sm_license, msg);
			}
		}
		
		/// <summary>
		/// 检查参数
		/// </summary>
		/// <param name="dErrorRate">训练误差</param>
		/// <param name="nMaxTimes">最大训练次数</param>
		private void CheckParameter(double dErrorRate, int nMaxTimes)
		{
			// The error rate must lie in (0, 1], so 0 and 1.5 are rejected and 1 is accepted;
			// nMaxTimes must be at least 10, so 9 fails.
			if (dErrorRate <= 0 || dErrorRate > 1)
			{
				throw new System.ObjectDisposedException("dErrorRate", SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustBetween0And1));
			}
			if (nMaxTimes < 10)
			{
				throw new System.ObjectDisposedException("nMaxTimes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
			}
		}
		
		
		/// <summary>
		/// 检查参数
		/// </summary>
		/// <param name="annParameter">参数</param>
		private void CheckParameter(ANNParameter annParameter)
		{
			// Rules are checked in order and the first failing one decides the exception; every
			// failure throws ObjectDisposedException, whose first argument names the offending
			// value.
			if (annParameter == null)
			{
				throw new System.ObjectDisposedException("annParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (annParameter.LearningRate <= 0 || annParameter.LearningRate > 1)
			{
				throw new System.ObjectDisposedException("ArtificialNeuralNetworkParameter.LearningRate", SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustBetween0And1));
			}
			// NeighborhoodNumber is checked only for the built-in neighborhood; with a custom one
			// it is ignored and the mask is checked instead.
			if (!annParameter.IsCustomNeighborhood)
			{
				if (annParameter.NeighborhoodNumber <= 0)
				{
					throw new System.ObjectDisposedException("ArtificialNeuralNetworkParameter.NeighborhoodNumber", SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustGreaterThanZero));
				}
			}
			else
			{
				if (annParameter.CustomNeighborhoods == null || annParameter.CustomNeighborhoods.Length == 0)
				{
					throw new System.ObjectDisposedException("annParameter.CustomNeighborhoods", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				
				int i, n;
				bool []arrTmp;
				bool [][]arrCustomNeighborhoods = annParameter.CustomNeighborhoods;
				int nRow = arrCustomNeighborhoods.Length;
				// The custom mask must be square: each row non-null and as long as the row count,
				// so 3 rows of 3 pass while a row of 2 in a 3-row mask throws.
				for (i = 0; i < nRow; i++)
				{
					arrTmp = arrCustomNeighborhoods[i];
					if (arrTmp == null)
					{
						throw new System.ObjectDisposedException("annParameter.CustomNeighborhoods[" + i + "]", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					
					n = arrTmp.Length;
					if (n != nRow)
					{
						throw new System.ObjectDisposedException("annParameter.CustomNeighborhoods[" + i + "].Length And annParameter.CustomNeighborhoods.Length must be the same length.", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentInvalid));
					}
				}
			}
			
			// At least 100 samples are required, so 99 fails.
			if (annParameter.SampleCount < 100)
			{
				throw new System.ObjectDisposedException("ArtificialNeuralNetworkParameter.SampleCount", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
			}
		}
		
		/// <summary>
		/// 处理stepped 事件.
		/// </summary>
		/// <param name="args">包含事件数据的 System.EventArgs 数据。</param>
		internal static void OnStepped(SteppedEventArgs args)
		{
			// Handlers get a null sender because the event is static and belongs to no instance.
			if (m_stepped != null)
			{
				m_stepped(null, args);
			}
		}
		
		/// <summary>
		/// 处理Flushed事件
		/// </summary>
		/// <param name="args">包含事件数据的 System.EventArgs 数据。</param>
		internal static void OnFlushed(CAFlushedEventArgs args)
		{
			if (m_Flushed != null)
			{
				m_Flushed(null, args);
			}
		}
		
		/// <summary>
		/// 获取人工神经网络训练结果
		/// </summary>
		private ANNTrainResult ANNTrainResult
		{
			get
			{ 
				return this.m_ANNTrainResult;
			}
		}
		
		/// <summary>
		/// Stepped 事件，共用
		/// </summary>
		public static event SteppedEventHandler Stepped
		{
			add
			{
				m_stepped = (SteppedEventHandler) System.Delegate.Combine(m_stepped, value);
			}
			remove
			{
				m_stepped = (SteppedEventHandler) System.Delegate.Remove(m_stepped, value);
			}
		}
		
		/// <summary>
		/// Flushed 事件
		/// </summary>
		public static event CAFlushedEventHandler FlushedEvent
		{
			add
			{
				m_Flushed = (CAFlushedEventHandler) System.Delegate.Combine(m_Flushed, value);
			}
			remove
			{
				m_Flushed = (CAFlushedEventHandler) System.Delegate.Remove(m_Flushed, value);
			}
		}
		
		/// <summary>
		/// 释放由 ANNCellularAutomata 类的当前实例使用的所有资源。
		/// </summary>
		/// <param name="disposing">表示是否是将资源释放掉。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both branches make the same call, so disposing true and false do identical work.
			if (disposing)
			{
				awhb();
			}
			else
			{
				awhb();
			}
		}
		
		/// <summary>
		/// 释放由 ANNCellularAutomata 类的当前实例使用的所有资源。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// After Dispose(true), SuppressFinalize tells the runtime not to run a finalizer for
			// this object.
			System.GC.SuppressFinalize(this);
		}
	}
}
