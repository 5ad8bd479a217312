/*
 * Holds model import settings, keeping its options in the native block m_pUGImportParams inherited
 * from ImportSetting. Constructors initialize that block, then fill in the source and target or
 * copy another instance with Reset. They dispose themselves when a step throws. ImportingAsCAD
 * maps a bool onto the native import mode through Module1.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public partial class ImportSettingModel3DS : ImportSetting
	{
		public ImportSettingModel3DS(string sourceFilePath, Datasource targetDatasource)
		{
			// Becomes true only when the whole try block completed. Otherwise the finally disposes
			// the half-built object through base.Dispose(true), and the exception continues to the
			// caller.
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

		public ImportSettingModel3DS(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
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

		public unsafe ImportSettingModel3DS(ImportSettingModel3DS ImportSettingModel3DS)
		{
			bool fail = false;
			try
			{
				if (ImportSettingModel3DS == null)
				{
					throw new System.ArgumentException("ImportSettingModel3DS", RS.GetString(RS.ArgumentIsNull));
				}
				
				if(ImportSettingModel3DS.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModel3DS", RS.GetString(RS.HasDisposed));
				}
						
				Initialize();
				this.Reset(ImportSettingModel3DS);
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public ImportSettingModel3DS()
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

		internal ImportSettingModel3DS(ImportSettingModel3DS ImportSettingModel3DS, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.Reset(ImportSettingModel3DS);
				this.m_isDisposable = isDisposable;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}
		internal unsafe void Reset(ImportSettingModel3DS ImportSettingModel3DS)
		{	
			// Copies the native parameters with Module1.cbi, cast to the model parameter type,
			// before base.Reset copies the shared settings.
			Module1.cbi((UGC.UGModelImportParams*)this.m_pUGImportParams, (UGC.UGModelImportParams*)ImportSettingModel3DS.m_pUGImportParams);
			base.Reset(ImportSettingModel3DS);
		}
		
		public unsafe bool ImportingAsCAD
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModel3DS", RS.GetString(RS.HasDisposed));
				}
				// True only when the native import mode is exactly 1; 0 or any other value reads
				// as false.
				return (byte)((Module1.bxf(pUGImportParams) == 1) ? 1 : 0) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModel3DS", RS.GetString(RS.HasDisposed));
				}
				UGC.UGImportParams.ImportMode opt = 0;
				UGC.UGImportParams.ImportMode importMode;
				// true selects native import mode 1, and false selects mode 0, the value held in
				// opt.
				if (value)
					importMode = (UGC.UGImportParams.ImportMode)1;
				else
					importMode = opt;
				Module1.bxe(pUGImportParams, (int)importMode);
			}
		}
	}
}
