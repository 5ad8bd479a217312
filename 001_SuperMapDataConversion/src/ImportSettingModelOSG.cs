/*
 * Holds model import options, kept in the native parameter block m_pUGImportParams from
 * ImportSetting. Each constructor calls Initialize, then either sets the source and target or
 * copies another ImportSettingModelOSG through Reset. It disposes itself if that work throws.
 * ImportingAsCAD reads and writes the native import mode as a bool.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{	
	public partial class ImportSettingModelOSG : ImportSetting
	{
		public ImportSettingModelOSG(string sourceFilePath, Datasource targetDatasource)
		{
			// Assigned true as the last step of try, so it is false only when an exception left
			// the block; the finally then calls base.Dispose(true) on the partly constructed
			// object.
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

		public ImportSettingModelOSG(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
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

		public unsafe ImportSettingModelOSG(ImportSettingModelOSG importSettingModelOsg)
		{
			bool fail = false;
			try
			{
				// Null and already disposed sources are both rejected before Initialize runs.
				if (importSettingModelOsg == null)
				{
					throw new System.ArgumentException("importSettingModelOsg", RS.GetString(RS.ArgumentIsNull));
				}

				if(importSettingModelOsg.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingModelOsg", RS.GetString(RS.HasDisposed));
				}
					
				Initialize();
				this.Reset(importSettingModelOsg);
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public ImportSettingModelOSG()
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

		internal ImportSettingModelOSG(ImportSettingModelOSG importSettingModelOsg, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.Reset(importSettingModelOsg);
				this.m_isDisposable = isDisposable;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		internal unsafe void Reset(ImportSettingModelOSG importSettingModelOsg)
		{	
			// Model parameters go through Module1.cbi, the same call the 3DS and X model settings
			// use, followed by base.Reset for the common settings.
			Module1.cbi((UGC.UGModelImportParams*)this.m_pUGImportParams, (UGC.UGModelImportParams*)importSettingModelOsg.m_pUGImportParams);
			base.Reset(importSettingModelOsg);
		}
		public unsafe bool ImportingAsCAD
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelOSG", RS.GetString(RS.HasDisposed));
				}
				// Reads true only for native mode 1; the setter writes 1 for true and 0 for false.
				return (byte)((Module1.bxf(pUGImportParams) == 1) ? 1 : 0) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingModelOSG", RS.GetString(RS.HasDisposed));
				}
				Module1.bxe(pUGImportParams, value ? 1 : 0);
			}
		}
	}
}
