using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace SuperMap.Data.Conversion
{    // ImportSettingModelOBRITO
	/// <summary>  
	/// <para>  
	/// <para>S3M模型数据转换器的导入设置类，主要用于设置 OBRITO 模型数据集导入设置的各种参数。</para>  
	/// <para>该类可以创建新对象，也可以通过 ImporterModelOBRITO.GetImportSetting() 方法获得已有的设置对象。</para>  
	/// </para>  
	/// </summary>  
	/// <seealso cref="ImporterModelOBRITO"/>  
	/// <seealso cref="ImportSetting"/>  
	/// <seealso cref="Datasource"/>  
	
	public class ImportSettingModelOBRITO : ImportSetting
	{
		/// <summary>  
		/// <para>带参数的构造函数。用指定的源文件路径和目标数据源构造一个新的 OBRITO 模型数据集导入设置信息对象。</para>  
		/// </summary>  
		/// <param name="sourceFilePath">指定的源文件路径，文件格式必须为S3M。</param>  
		/// <param name="targetDatasource">指定的源目标数据源对象，必须是已经打开的数据源。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="sourceFilePath"/> 或 <paramref name="targetDatasource"/> 为 null 时抛出异常。</exception>  
		public ImportSettingModelOBRITO(string sourceFilePath, Datasource targetDatasource)
		{
			// success stays false if Initialize or a property setter throws, and the finally then
			// releases the half-built native params before the exception leaves the constructor.
			bool success = false;
			try
			{
				Initialize();
				// Argument validation is left to the property setters; the failure path below
				// releases the native params allocated by Initialize.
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
		/// <para>带参数的构造函数。用指定的源文件路径和目标数据源连接信息构造一个新的 OBRITO 模型数据集导入设置信息对象。</para>  
		/// </summary>  
		/// <param name="sourceFilePath">指定的源文件路径，文件格式必须为S3M。</param>  
		/// <param name="targetConnectionInfo">指定的目标数据源的连接参数类对象。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="sourceFilePath"/> 或 <paramref name="targetConnectionInfo"/> 为 null 时抛出异常。</exception>  
		/// <exception cref="System.ArgumentException">当 <paramref name="targetConnectionInfo"/> 的 Alias 为 null 或长度为 0 时抛出异常。</exception>  
		public ImportSettingModelOBRITO(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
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
		/// <param name="importSettingModelObrito">ImportSettingModelS3M对象。</param>  
		/// <exception cref="System.ArgumentNullException">当 <paramref name="importSettingModelObrito"/> 为 null 时抛出异常。</exception>  
		/// <exception cref="System.ObjectDisposedException">当 <paramref name="importSettingModelObrito"/> 已经释放时抛出异常。</exception>  
		public unsafe ImportSettingModelOBRITO(ImportSettingModelOBRITO importSettingModelObrito)
		{
			bool success = false;
			try
			{
				// A null source throws ArgumentException, not the ArgumentNullException named in
				// the XML comment above.
				if (null == importSettingModelObrito)
				{
					throw new System.ArgumentException("importSettingModelObrito", RS.GetString(RS.ArgumentIsNull));
				}
				
				// A released source has null params, and copying from it would read freed native
				// state.
				if (importSettingModelObrito.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingModelObrito", RS.GetString(RS.HasDisposed));
				}
				
				// Initialize must come before Reset, because Reset copies into this object's
				// native params.
				Initialize();
				Reset(importSettingModelObrito);
				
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
		/// <para>默认构造函数。构造一个新的 OBRITO 模型数据集导入设置信息的空对象。</para>  
		/// </summary>  
		public ImportSettingModelOBRITO()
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
		/// Unlike the public copy constructor, this one does not check the source for null or
		/// disposal, so callers must pass a live setting.
		/// </summary>
		internal ImportSettingModelOBRITO(ImportSettingModelOBRITO importSettingModelObrito, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
		{
			bool success = false;
			try
			{
				Initialize();
				Reset(importSettingModelObrito);
				// isDisposable is stored after the copy; it controls whether a caller may dispose
				// this instance.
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
		
		internal unsafe void Reset(ImportSettingModelOBRITO importSettingModelObrito)
		{
			Module1.duv((UGC.UGModelImportParams*)m_pUGImportParams, (UGC.UGModelImportParams*)importSettingModelObrito.m_pUGImportParams);
			base.Reset(importSettingModelObrito);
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
					throw new System.ObjectDisposedException("ImportSettingModelOBRITO", RS.GetString(RS.HasDisposed));
				}
				// Only native mode 1 reads as CAD; any other mode reads as false.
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
					throw new System.ObjectDisposedException("ImportSettingModelOBRITO", RS.GetString(RS.HasDisposed));
				}
				// false stores GIS mode and true stores CAD mode, replacing whatever mode was set
				// before.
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
					throw new System.ObjectDisposedException("ImportSettingModelOBRITO", RS.GetString(RS.HasDisposed));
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
					throw new System.ObjectDisposedException("ImportSettingModelOBRITO", RS.GetString(RS.HasDisposed));
				}
				
				Module1.duz((UGC.UGModelImportParams*)ptr, ((value ? ((byte)1) : ((byte)0))));
			}
		}
		#endregion
	}
}
