/*
 * Exposes the read-only width, height, pixel format and resolution of a VRT raster, built from a
 * native RasterInfo pointer passed to the ImportDataInfo base. Each getter checks the base class's
 * m_rasterHasDisposed flag and throws ObjectDisposedException once it is set. Otherwise it returns
 * the matching base field unchanged.
 */
using System;
namespace SuperMap.Data.Conversion
{    // ImportDataInfoVRT
	/// <summary>  
	/// <para>VRT栅格数据集导入信息类，主要用于获取VRT栅格数据集的相关信息。该类不能创建新对象，只能通过ImporterVRT.GetRasterInfo方法获取已有对象。</para>  
	/// </summary>  
	/// <seealso cref="ImporterVRT"/>  
	/// <seealso cref="ImportDataInfo"/>  
	
	public class ImportDataInfoVRT : ImportDataInfo
	{
		/// <summary>
		/// Internal, so only this assembly creates instances. The pointer goes straight to the base
		/// constructor, and this class keeps no reference to it.
		/// </summary>
		internal unsafe ImportDataInfoVRT(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
		{
		}
		
		/// <summary>  
		/// <para>返回VRT栅格数据集的宽度。</para>  
		/// </summary>  
		public int Width
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoVRT", RS.GetString(RS.HasDisposed));
				}
				return m_width;
			}
		}
		
		/// <summary>  
		/// <para>返回VRT栅格数据集的高度。</para>  
		/// </summary>  
		public int Height
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoVRT", RS.GetString(RS.HasDisposed));
				}
				return m_height;
			}
		}
		
		/// <summary>  
		/// <para>返回VRT栅格数据集的像素格式。</para>  
		/// </summary>  
		public PixelFormat PixelFormat
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoVRT", RS.GetString(RS.HasDisposed));
				}
				return m_pixelFormat;
			}
		}
		
		/// <summary>  
		/// <para>返回VRT栅格数据集的单位分辨率，即地面Wkt投影情况下的每个像素点所占的距离。设置在栅格数据集导入时生效。</para>  
		/// </summary>  
		public double Resolution
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoVRT", RS.GetString(RS.HasDisposed));
				}
				return m_resolution;
			}
		}
	}
}
