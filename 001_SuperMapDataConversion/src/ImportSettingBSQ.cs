/*
 * Holds BSQ raster import settings, stored in the native parameter block m_pUGImportParams
 * inherited from ImportSetting. Constructors run Initialize, then set the source and target or
 * copy from another ImportSettingBSQ through Reset. They dispose themselves if anything throws
 * partway. IsPyramidBuilt and IgnoreMode reinterpret the block as raster parameters and go through
 * Module1. Each access first checks the pointer and throws ObjectDisposedException when it is
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public partial class ImportSettingBSQ : ImportSetting
	{
		public ImportSettingBSQ(string sourceFilePath, Datasource targetDatasource)
		{
			// Set to true as the last statement of try, so it is false exactly when an exception
			// escaped. The finally then calls base.Dispose(true) on the half-built object before
			// the exception reaches the caller.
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

		public ImportSettingBSQ(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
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

		public unsafe ImportSettingBSQ(ImportSettingBSQ importSettingBSQ)
		{
			bool fail = false;
			try
			{
				// Validated before Initialize runs: null gives ArgumentException, and a source
				// whose native pointer is already null gives ObjectDisposedException.
				if (importSettingBSQ == null)
				{
					throw new System.ArgumentException("ImportSettingBSQ", RS.GetString(RS.ArgumentIsNull));
				}
				if (importSettingBSQ.m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingBSQ", RS.GetString(RS.HasDisposed));
				}
				Initialize();
				this.Reset(importSettingBSQ);
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}
		public ImportSettingBSQ()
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
		/// Copies another instance through Reset and then stores isDisposable in m_isDisposable.
		/// </summary>
		internal ImportSettingBSQ(ImportSettingBSQ importSettingBSQ, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
		{
			bool fail = false;
			try
			{
				Initialize();
				this.Reset(importSettingBSQ);
				this.m_isDisposable = isDisposable;
				fail = true;
			}
			finally
			{
				if (fail==false)
					base.Dispose(true);
			}
		}

		internal unsafe void Reset(ImportSettingBSQ importSettingUSGSDEM)
		{
			// BSQ-specific parameters are copied on the native side by Module1.bxr first, then
			// base.Reset carries over the settings shared by every import type.
			Module1.bxr((UGC.UGBSQImportParams*)this.m_pUGImportParams, (UGC.UGBSQImportParams*)importSettingUSGSDEM.m_pUGImportParams);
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
					throw new System.ObjectDisposedException("ImportSettingBSQ", RS.GetString(RS.HasDisposed));
				}
				// The native value counts as true whenever it is nonzero; writes store 1 or 0.
				return (byte)((Module1.bwy((UGC.UGRasterImportParams*)pUGImportParams) != 0) ? 1 : 0) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingBSQ", RS.GetString(RS.HasDisposed));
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
					// Native to managed: 1 gives IgnoreSignal, 2 gives (IgnoreMode)2, and every
					// other native value, 0 included, gives (IgnoreMode)0.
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
				// IgnoreNone maps to native 0, IgnoreSignal to 1 and IgnoreBorder to 2; any other
				// enum value throws InvalidEnumArgumentException.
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
				default:
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
				}
			}
		}
	}
}
