/*
 * Wraps a native mosaic layer pointer as a Layer with no dataset and offers its image display
 * settings, which are created on first use. Dispose sends explicit disposal through ReleaseManaged
 * and finalization through ReleaseUnmanaged. In both cases the base Dispose runs afterwards, even
 * if that step throws.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// LayerMosaic类，可视化栅格图层。
	/// </summary>
	public class LayerMosaic : Layer
	{
		private LayerSettingImage m_settingImage;
		private DatasetMosaic m_dtMosaic;

		private void ReleaseUnmanaged()
		{
		}

		private void ReleaseManaged()
		{ 
		}

		internal unsafe LayerMosaic(UGC.UGLayerMosaic* pUGLayer, Layers layers)
            : base((UGC.UGLayer*)pUGLayer, layers, (Dataset)null)
		{   
			try
			{
				this.m_settingImage = null;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

        internal static unsafe LayerMosaic CreateUGCManagedIntance(UGC.UGLayerMosaic* pUGLayer, Layers layers)
        {
			LayerMosaic layerMosaic = new LayerMosaic(pUGLayer, layers);
            // The factory clears m_isDisposable on the new wrapper before handing it out.
            layerMosaic.m_isDisposable = false;
			return layerMosaic;
		}

		/// <summary>
		/// 返回可视栅格图层影像显示设置。
		/// </summary>
		/// <remarks>提供显示特殊影像类型相关属性接口。该对象不支持更新到服务器上。</remarks>
		public LayerSettingImage SettingImage
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
				}

				// Created lazily and cached, so every read after the first returns the same
				// LayerSettingImage instance.
				if (this.m_settingImage == null)
				{
					this.m_settingImage = new LayerSettingImage(this);
				}

				return this.m_settingImage;
			}
		}

		/// <summary>
		/// 释放对象。
		/// </summary>
		/// <param name="disposing">是否释放对象。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{			
				try
				{
					ReleaseManaged();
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
					ReleaseUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

	}
}
