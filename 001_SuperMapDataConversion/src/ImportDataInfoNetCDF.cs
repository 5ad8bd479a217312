/*
 * Exposes read-only metadata of a NetCDF raster source: width, height, pixel format, band count,
 * resolution and the file's variable names. The values come from fields declared on the
 * ImportDataInfo base and from m_strVariableNames, and this class writes none of them. Each
 * accessor first checks the base class's m_rasterHasDisposed flag and throws
 * ObjectDisposedException once it is set. All reads must therefore happen before the info object
 * is disposed.
 */
using System;
using System.Collections.Generic;
namespace SuperMap.Data.Conversion
{    // ImportDataInfoNetCDF
	/// <summary>  
	/// <para>NetCDF栅格数据集导入信息类，主要用于获取NetCDF栅格数据集的相关信息。该类不能创建新对象，只能通过ImporterNetCDF.GetRasterInfo方法获取已有对象。</para>  
	/// </summary>  
	/// <seealso cref="ImporterNetCDF"/>  
	/// <seealso cref="ImportDataInfo"/>  
	
	public class ImportDataInfoNetCDF : ImportDataInfo
	{
		/// <summary>
		/// Holds the names of the file's variables. It may be null, and GetVariableNames passes
		/// that on as a null result.
		/// </summary>
		protected List<string> m_strVariableNames;
		/// <summary>  
		/// <para>返回NetCDF栅格数据集的宽度。</para>  
		/// </summary>  
		public int Width
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
				}
				return m_width;
			}
		}
		
		/// <summary>  
		/// <para>返回NetCDF栅格数据集的高度。</para>  
		/// </summary>  
		public int Height
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
				}
				return m_height;
			}
		}
		
		/// <summary>  
		/// <para>返回NetCDF栅格数据集的像素格式。</para>  
		/// </summary>  
		public PixelFormat PixelFormat
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
				}
				return m_pixelFormat;
			}
		}
		
		/// <summary>  
		/// <para>返回NetCDF栅格数据集的波段数。</para>  
		/// </summary>  
		public int BandCount
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
				}
				return m_bandCount;
			}
		}
		
		/// <summary>  
		/// <para>返回NetCDF栅格数据集的单位分辨率，即地面Wkt投影情况下的每个像素点所占的距离。</para>  
		/// </summary>  
		public double Resolution
		{
			get
			{
				if (m_rasterHasDisposed)
				{
					throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
				}
				return m_resolution;
			}
		}
		
		/// <summary>  
		/// <para>返回NetCDF文件的变量名称</para>  
		/// </summary>  
		///<returns>返回的字符串数据</returns>  
		public string[] GetVariableNames()
		{
			if (m_rasterHasDisposed)
			{
				throw new System.ObjectDisposedException("ImportDataInfoNetCDF", RS.GetString(RS.HasDisposed));
			}
			
			// A null list comes back as null, not as an empty array, so callers must check for it.
			// Otherwise ToArray gives a fresh array, and edits to that array leave this list
			// unchanged.
			List<string> variableNames = m_strVariableNames;
			if ((null == variableNames))
			{
				 return null;
			}
			 return variableNames.ToArray();
		}
	}
}
