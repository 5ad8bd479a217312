/*
 * Holds model import options in the native parameter block m_pUGImportParams inherited from
 * ImportSetting. Constructors set up that block with Initialize, then assign the source and target
 * or copy another ImportSettingModelX using Reset. They dispose the object if anything throws.
 * Both accessors of ImportingAsCAD throw ObjectDisposedException once the block pointer is null.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public partial class ImportSettingModelX : ImportSetting
	{
		public ImportSettingModelX(string sourceFilePath, Datasource targetDatasource)
		{
			// Only the final line of try sets this to true. When an earlier step throws, it stays
			// false, and the finally block releases the object with base.Dispose(true).
			bool fail = false;
			try
			{
				Initialize();
				this.SourceFilePath = sourceFilePath;
				this.TargetDatasource = targetDatasource;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public ImportSettingModelX(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.SourceFilePath = sourceFilePath;
				this.TargetDatasourceConnectionInfo = targetConnectionInfo;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public unsafe ImportSettingModelX(ImportSettingModelX ImportSettingModelX)
		{
			bool fail = false;
			try
			{
				if (ImportSettingModelX == null)
				{
					throw new System.ArgumentException("ImportSettingModelX", RS.GetString(RS.ArgumentIsNull));
				}
				
				if(ImportSettingModelX.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelX", RS.GetString(RS.HasDisposed));
				}
						
				Initialize();
				this.Reset(ImportSettingModelX);
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public ImportSettingModelX()
		{
			bool fail = false;
			try
			{
				Initialize();
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Builds a copy via Reset and then stores isDisposable in m_isDisposable.
		/// </summary>
		internal ImportSettingModelX(ImportSettingModelX ImportSettingModelX, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.Reset(ImportSettingModelX);
				this.m_isDisposable = isDisposable;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}
		internal unsafe void Reset(ImportSettingModelX ImportSettingModelX)
		{	
			// Model-specific native parameters are copied by Module1.cbi, then base.Reset copies
			// the settings every import type shares.
			Module1.cbi((UGC.UGModelImportParams*)this.m_pUGImportParams, (UGC.UGModelImportParams*)ImportSettingModelX.m_pUGImportParams);
			base.Reset(ImportSettingModelX);
		}
		
		public unsafe bool ImportingAsCAD
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelX", RS.GetString(RS.HasDisposed));
				}
				// Any native import mode other than exactly 1 reads as false.
				return (byte)((Module1.bxf(pUGImportParams) == 1) ? 1 : 0) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelX", RS.GetString(RS.HasDisposed));
				}
				// Writes mode 1 for true and 0 for false.
				Module1.bxe(pUGImportParams, value ? 1 : 0);
			}
		}
	}
}
