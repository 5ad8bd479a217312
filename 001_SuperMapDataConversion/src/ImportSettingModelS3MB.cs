using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace SuperMap.Data.Conversion
{    // ImportSettingModelS3MB
	/// <summary>  
	/// <para>  
	/// <para>S3MB模型数据转换器的导入设置类，主要用于设置 S3MB 模型数据集导入设置的各种参数。</para>  
	/// <para>该类可以创建新对象，也可以通过 ImporterModelS3MB.GetImportSetting() 方法获得已有的设置对象。</para>  
	/// </para>  
	/// </summary>  
	/// <seealso cref="ImporterModelS3MB"/>  
	/// <seealso cref="ImportSetting"/>  
	/// <seealso cref="Datasource"/>  
	
	public class ImportSettingModelS3MB : ImportSetting
	{
		/// <summary>  
		/// <para>带参数的构造函数。用指定的源文件路径和目标数据源构造一个新的 S3MB 模型数据集导入设置信息对象。</para>  
		/// </summary>  
		/// <param name="sourceFilePath">指定的源文件路径，文件格式必须为S3MB。</param>  
		/// <param name="targetDatasource">指定的源目标数据源对象，必须是已经打开的数据源。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="sourceFilePath"/> 或 <paramref name="targetDatasource"/> 为 null 时抛出异常。</exception>  
		public ImportSettingModelS3MB(string sourceFilePath, Datasource targetDatasource)
		{
			// If Initialize or a setter throws, the finally block disposes the native params
			// before the exception propagates.
			bool success = false;
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasource = targetDatasource;
				success = true;
			}
			finally
			{
				if ((!success))
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>  
		/// <para>带参数的构造函数。用指定的源文件路径和目标数据源连接信息构造一个新的 S3MB 模型数据集导入设置信息对象。</para>  
		/// </summary>  
		/// <param name="sourceFilePath">指定的源文件路径，文件格式必须为S3MB。</param>  
		/// <param name="targetConnectionInfo">指定的目标数据源的连接参数类对象。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="sourceFilePath"/> 或 <paramref name="targetConnectionInfo"/> 为 null 时抛出异常。</exception>  
		/// <exception cref="System.ArgumentException">当 <paramref name="targetConnectionInfo"/> 的 Alias 为 null 或长度为 0 时抛出异常。</exception>  
		public ImportSettingModelS3MB(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
		{
			bool success = false;
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasourceConnectionInfo = targetConnectionInfo;
				success = true;
			}
			finally
			{
				if ((!success))
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>  
		/// <para>拷贝构造函数。创建新对象，该对象的属性值均为源对象的属性值。</para>  
		/// </summary>  
		/// <param name="importSettingModelS3mb">ImportSettingModelS3MB对象。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="importSettingModelS3mb"/> 为 null 时抛出异常。</exception>  
		/// <exception cref="System.ObjectDisposedException">当 <paramref name="importSettingModelS3mb"/> 已经释放时抛出异常。</exception>  
		public unsafe ImportSettingModelS3MB(ImportSettingModelS3MB importSettingModelS3mb)
		{
			bool success = false;
			try
			{
				// A null source raises ArgumentException, not the ArgumentNullException named in
				// the XML comment above.
				if (null == importSettingModelS3mb)
				{
					throw new System.ArgumentException("importSettingModelS3mb", RS.GetString(RS.ArgumentIsNull));
				}
				
				// A released source has null params; copying from it would read freed native
				// state.
				if (importSettingModelS3mb.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingModelS3mb", RS.GetString(RS.HasDisposed));
				}
				
				// Initialize has to run before Reset, since Reset copies into this object's
				// params.
				Initialize();
				Reset(importSettingModelS3mb);
				success = true;
			}
			finally
			{
				if ((!success))
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>  
		/// <para>默认构造函数。构造一个新的 S3MB 模型数据集导入设置信息的空对象。</para>  
		/// </summary>  
		public ImportSettingModelS3MB()
		{
			bool success = false;
			try
			{
				Initialize();
				success = true;
			}
			finally
			{
				if ((!success))
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// This internal copy skips the null and disposal checks, so the source must be live.
		/// </summary>
		internal ImportSettingModelS3MB(ImportSettingModelS3MB importSettingModelS3mb, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
		{
			bool success = false;
			try
			{
				Initialize();
				Reset(importSettingModelS3mb);
				m_isDisposable = isDisposable;
				success = true;
			}
			finally
			{
				if ((!success))
				{
					base.Dispose(true);
				}
			}
		}
		#region 方法
		
		internal unsafe void Reset(ImportSettingModelS3MB importSettingModelS3mb)
		{
			// S3MB uses the same model param copy as OBRITO, then copies the shared base settings.
			Module1.duv((UGC.UGModelImportParams*)m_pUGImportParams, (UGC.UGModelImportParams*)importSettingModelS3mb.m_pUGImportParams);
			base.Reset(importSettingModelS3mb);
		}
		#endregion
		
		#region 属性
		
		/// <summary>  
		/// <para>返回或设置是否按照 CAD 的方式进行转换。</para>  
		/// </summary>  
		/// <value><para>如果按照 CAD 的方式进行转换则返回 true, 否则返回 false，默认值为 False。</para></value>  
		public unsafe bool ImportingAsCAD
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelS3MB", RS.GetString(RS.HasDisposed));
				}
				// Only native mode 1 reads as CAD.
				byte isCAD = (((1 == Module1.dpr(ptr))) ? ((byte)1) : ((byte)0));
				return (isCAD != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams.ImportMode mode;
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelS3MB", RS.GetString(RS.HasDisposed));
				}
				// false writes GIS mode and true writes CAD mode, so the previous mode is always
				// overwritten.
				mode = UGC.UGImportParams.ImportMode.ModeGIS;
				UGC.UGImportParams.ImportMode selectedMode;
				if (value) {
					selectedMode = UGC.UGImportParams.ImportMode.ModeCAD;
				} else {
					selectedMode = mode;
				}
				mode = selectedMode;
				Module1.dpq(ptr, (int)mode);
			}
		}
		
		/// <summary>  
		/// <para>返回或设置是否对模型的几何进行分解。</para>  
		/// </summary>  
		/// <value><para>如果对模型的几何进行分解则返回 true, 否则返回 false，默认值为 false。</para></value>  
		public unsafe bool Decompose
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelS3MB", RS.GetString(RS.HasDisposed));
				}
				
				byte decompose = (((0 == Module1.dva((UGC.UGModelImportParams*)ptr))) ? ((byte)0) : ((byte)1));
				return (decompose != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelS3MB", RS.GetString(RS.HasDisposed));
				}
				
				Module1.duz((UGC.UGModelImportParams*)ptr, ((value ? ((byte)1) : ((byte)0))));
			}
		}
		#endregion
	}
}
