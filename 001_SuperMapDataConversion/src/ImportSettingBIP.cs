/*
 * Holds BIP raster import settings, kept in the native parameter block m_pUGImportParams inherited
 * from ImportSetting. Every constructor calls Initialize, then either sets the source path and
 * target or copies another instance via Reset. If any step throws, the constructor disposes the
 * object. The properties cast the block to the raster parameter type, reach it through Module1
 * calls, and throw ObjectDisposedException once the pointer is null. IgnoreMode translates between
 * the managed and native enums.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public partial class ImportSettingBIP : ImportSetting
	{
		public ImportSettingBIP(string sourceFilePath, Datasource targetDatasource)
		{
			// fail turns true only after every step in try has finished; if Initialize or a setter
			// throws, it stays false and the finally releases the partly built object with
			// base.Dispose(true) before the exception propagates.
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

		public ImportSettingBIP(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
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

		public unsafe ImportSettingBIP(ImportSettingBIP importSettingBIP)
		{
			bool fail = false;
			try
			{
				// Both checks run before Initialize; a null native pointer on the source means it
				// was already disposed.
				if (importSettingBIP == null)
				{
					throw new System.ArgumentException("importSettingBIP", RS.GetString(RS.ArgumentIsNull));
				}

				if(importSettingBIP.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingBIP", RS.GetString(RS.HasDisposed));
				}
					
				Initialize();
				this.Reset(importSettingBIP);
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		public ImportSettingBIP()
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
		/// Copies the source through Reset, then records isDisposable in the base flag
		/// m_isDisposable.
		/// </summary>
		internal ImportSettingBIP(ImportSettingBIP importSettingBIP, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.Reset(importSettingBIP);
				this.m_isDisposable = isDisposable;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}
		internal unsafe void Reset(ImportSettingBIP importSettingUSGSDEM)
		{	
			// The BIP-specific native parameters go across through Module1.bxj first, then
			// base.Reset handles the settings common to all imports.
			Module1.bxj((UGC.UGBIPImportParams*)this.m_pUGImportParams, (UGC.UGBIPImportParams*)importSettingUSGSDEM.m_pUGImportParams);
			base.Reset(importSettingUSGSDEM);
		}
		
		public unsafe bool IsPyramidBuilt
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingBIP", RS.GetString(RS.HasDisposed));
				}
				// Any nonzero native value reads as true; the setter stores 1 or 0.
				return (byte)((Module1.bwy((UGC.UGRasterImportParams*)pUGImportParams) != 0) ? 1 : 0) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("importSettingBIP", RS.GetString(RS.HasDisposed));
				}
				Module1.bwx((UGC.UGRasterImportParams*)pUGImportParams, (byte)(value ? 1:0));
			}
		}

		public unsafe IgnoreMode IgnoreMode
		{
			get
			{
				IgnoreMode result;
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams != null)
				{
					UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.bxc((UGC.UGRasterImportParams*)pUGImportParams);
					// Native mode 1 maps to IgnoreSignal and native 2 to the managed value 2;
					// anything else, including 0, falls back to managed value 0. For example, a
					// native 5 reads as (IgnoreMode)0.
					if (ignoreMode != (UGC.UGRasterImportParams.IgnoreMode)1)
					{
						int ignoreModeValue;
						if (ignoreMode == (UGC.UGRasterImportParams.IgnoreMode)2)
						{
							ignoreModeValue = 2;
						}
						else
						{
							ignoreModeValue = 0;
						}
						result = (IgnoreMode)ignoreModeValue;
					}
					else
					{
						result = Conversion.IgnoreMode.IgnoreSignal;
					}
				}
				else
				{
					throw new System.ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
				}
				return result;
			}
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
				}
				UGC.UGRasterImportParams* ptr = (UGC.UGRasterImportParams*)pUGImportParams;
				switch (value)
				{
				case Conversion.IgnoreMode.IgnoreNone:
					Module1.bxb(ptr, (UGC.UGRasterImportParams.IgnoreMode)0);
					break;
				case Conversion.IgnoreMode.IgnoreSignal:
					Module1.bxb(ptr, (UGC.UGRasterImportParams.IgnoreMode)1);
					break;
				case Conversion.IgnoreMode.IgnoreBorder:
					Module1.bxb(ptr, (UGC.UGRasterImportParams.IgnoreMode)2);
					break;
				// Values outside the three named modes are rejected here and never reach native
				// code.
				default:
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
				}
			}
		}
	}
}
