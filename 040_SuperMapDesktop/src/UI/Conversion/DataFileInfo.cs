/*
 * Holds one data file's import state for the import UI: its type information, the ImportSetting,
 * the import result and the import state. The target data infos are read once from the
 * ImportSetting and cached. The multi-band methods work out which read modes a raster setting
 * allows from its setting type, its ImportingAsGrid flag and the first cached data info's band
 * count and pixel format. BuildDefaultSetting uses that list to choose a mode, then picks an
 * encode type by looking up ImportingAsGrid through reflection. ImportSetting must be assigned
 * before the cache or any of these methods is used.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using System.Reflection;

namespace SuperMap.Desktop.UI.Conversion
{
	/// <summary>
	/// 数据文件信息类，目前主要用于数据导入
	/// </summary>
	public class DataFileInfo
	{
		/// <summary>
		/// A new file starts as not yet imported with no cached data infos, so the first read of
		/// DataInfoCache loads them.
		/// </summary>
		public DataFileInfo()
		{
			this.m_dataInfoCache = null;
			this.m_state = ImportState.Unimporting;
		}

		private DataFileTypeInfo m_typeInfo;

		/// <summary>
		/// 数据文件类型信息
		/// </summary>
		/// <remarks>
		/// 最准确的放置位置应该是直接子类化 <see cref="SuperMap.Data.Conversion.ImportSetting"/>，但作为首先两个版本，没时间去作此项工作，在应用程序级别上做了一个功能加强。
		/// </remarks>
		public DataFileTypeInfo TypeInfo
		{
			get
			{
				return m_typeInfo;
			}
			set
			{
				m_typeInfo = value;
			}
		}

		private DataFileTypeInfo[] m_supportTypeInfos;

		public DataFileTypeInfo[] SupportTypeInfos
		{
			get
			{
				return m_supportTypeInfos;
			}
			set
			{
				m_supportTypeInfos = value;
			}
		}

		private ImportSetting m_importSetting;

		/// <summary>
		/// 导入参数设置
		/// </summary>
		public ImportSetting ImportSetting
		{
			get
			{
				return m_importSetting;
			}
			set
			{
				m_importSetting = value;
			}
		}
		/// <summary>
		/// Stays null until loaded. Once it holds a value it is not reloaded, so assigning a
		/// different ImportSetting later does not refresh it.
		/// </summary>
		private ImportDataInfos m_dataInfoCache;

		internal ImportDataInfos DataInfoCache
		{
			get
			{
				// The load dereferences m_importSetting, so reading this before ImportSetting is
				// set throws.
				if (this.m_dataInfoCache == null)
				{
					this.LoadDefaultDataInfoCache();
				}
				return m_dataInfoCache;
			}
		}

		/// <summary>
		/// Queries the setting only while the cache is null. A non-null but empty result is kept,
		/// so later calls return false without querying again.
		/// </summary>
		internal bool LoadDefaultDataInfoCache()
		{
			if (this.m_dataInfoCache == null)
			{
				this.m_dataInfoCache = this.m_importSetting.GetTargetDataInfos(string.Empty);
			}

			// True only when some target data info was found.
			return (this.m_dataInfoCache != null && this.m_dataInfoCache.Count > 0);
		}

		private ImportResult m_importResult;
		public ImportResult ImportResult
		{
			get
			{
				return m_importResult;
			}
			set
			{
				m_importResult = value;
			}
		}

		/// <summary>
		/// 返回指定影像文件支持的波段读取模式
		/// </summary>
		/// <returns></returns>
		internal MultiBandImportMode[] GetSupportMultiBandImportModes()
		{
			// SingleBand is added first, so it is always element 0; BuildDefaultSetting relies on
			// this for its last fallback.
			System.Collections.Generic.List<MultiBandImportMode> supportModes = new System.Collections.Generic.List<MultiBandImportMode>();
			try
			{
				supportModes.Add(MultiBandImportMode.SingleBand);
				supportModes.Add(MultiBandImportMode.MultiBand);

				// Importing as a grid rules out MultiBand for TIF, IMG and MrSID.
				if (
					(this.m_importSetting is ImportSettingTIF && (this.m_importSetting as ImportSettingTIF).ImportingAsGrid) ||
					(this.m_importSetting is ImportSettingIMG && (this.m_importSetting as ImportSettingIMG).ImportingAsGrid) ||
					(this.m_importSetting is ImportSettingMrSID && (this.m_importSetting as ImportSettingMrSID).ImportingAsGrid))
				{
					//以格网形式导入
					supportModes.Remove(MultiBandImportMode.MultiBand);
				}

				// Example: a TIF not imported as grid, with 3 bands of UBit8, gives SingleBand,
				// MultiBand and Composite. The same file with 1 band gives only SingleBand and
				// MultiBand.
				if (this.m_importSetting is ImportSettingTIF)
				{
					ImportDataInfoTIF tifDataInfo = this.DataInfoCache[0] as ImportDataInfoTIF;

					if ((tifDataInfo.BandCount == 3 || tifDataInfo.BandCount == 4) && tifDataInfo.PixelFormat == PixelFormat.UBit8)
					{
						supportModes.Add(MultiBandImportMode.Composite);
					}
				}
				else if (this.m_importSetting is ImportSettingIMG)
				{
					ImportDataInfoIMG imgDataInfo = this.DataInfoCache[0] as ImportDataInfoIMG;
					if ((imgDataInfo.BandCount == 3 || imgDataInfo.BandCount == 4) && imgDataInfo.PixelFormat == PixelFormat.UBit8)
					{
						supportModes.Add(MultiBandImportMode.Composite);
					}
				}
				else
				{
					// Any setting type other than TIF or IMG, including MrSID, gets Composite
					// without checking band count or pixel format.
					supportModes.Add(MultiBandImportMode.Composite);
				}
			}
			catch
			{
			}

			// If a check throws, the catch above leaves the list as built so far, so at least
			// SingleBand and MultiBand are returned.
			return supportModes.ToArray();
		}

		/// <summary>
		/// Linear search. A null array throws inside the try and yields false.
		/// </summary>
		internal static bool CantainMultiBandImportMode(MultiBandImportMode[] supportModes, MultiBandImportMode mode)
		{
			bool ret = false;
			try
			{
				foreach (MultiBandImportMode m in supportModes)
				{
					if (m == mode)
					{
						ret = true;
						break;
					}
				}
			}
			catch
			{
			}
			return ret;
		}

		/// <summary>
		/// 是否支持应用指定的波段读取模式
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		internal bool IsSupportMultiBandImportMode(MultiBandImportMode mode)
		{
			bool ret = false;
			try
			{
				// Rebuilds the supported list on every call, which reads the cached data info each
				// time.
				ret = CantainMultiBandImportMode(this.GetSupportMultiBandImportModes(), mode);
			}
			catch
			{
			}
			return ret;
		}

		/// <summary>
		/// 设置合理的导入设置
		/// </summary>
		internal void BuildDefaultSetting()
		{
			try
			{
				// For TIF and IMG the order of preference is Composite, then MultiBand, then the
				// first supported mode. Example: an IMG imported as grid with 4 UBit8 bands
				// supports SingleBand and Composite, so Composite is chosen.
				if (this.m_importSetting is ImportSettingTIF)
				{
					ImportSettingTIF tifSetting = this.m_importSetting as ImportSettingTIF;
					tifSetting.MultiBandImportMode = MultiBandImportMode.MultiBand;
					// The cache must be loaded before GetSupportMultiBandImportModes reads its
					// first entry.
					if (this.m_dataInfoCache == null)
					{
						this.LoadDefaultDataInfoCache();
					}

					MultiBandImportMode[] supportMode = this.GetSupportMultiBandImportModes();
					if (CantainMultiBandImportMode(supportMode, MultiBandImportMode.Composite))
					{
						tifSetting.MultiBandImportMode = MultiBandImportMode.Composite;
					}
					else if (CantainMultiBandImportMode(supportMode, MultiBandImportMode.MultiBand))
					{
						tifSetting.MultiBandImportMode = MultiBandImportMode.MultiBand;
					}
					else
					{
						// Reached only when neither Composite nor MultiBand is supported, which
						// leaves SingleBand.
						tifSetting.MultiBandImportMode = supportMode[0];
					}

				}
				else if (this.m_importSetting is ImportSettingIMG)
				{
					ImportSettingIMG imgSetting = this.m_importSetting as ImportSettingIMG;
					imgSetting.MultiBandImportMode = MultiBandImportMode.MultiBand;
					if (this.m_dataInfoCache == null)
					{
						this.LoadDefaultDataInfoCache();
					}

					MultiBandImportMode[] supportMode = this.GetSupportMultiBandImportModes();
					if (CantainMultiBandImportMode(supportMode, MultiBandImportMode.Composite))
					{
						imgSetting.MultiBandImportMode = MultiBandImportMode.Composite;
					}
					else if (CantainMultiBandImportMode(supportMode, MultiBandImportMode.MultiBand))
					{
						imgSetting.MultiBandImportMode = MultiBandImportMode.MultiBand;
					}
					else
					{
						imgSetting.MultiBandImportMode = supportMode[0];
					}
				}
				else if (this.m_importSetting is ImportSettingWOR)
				{
					ImportSettingWOR worSetting = this.m_importSetting as ImportSettingWOR;
					// Needs TargetDatasource to be set. Otherwise the exception is swallowed and
					// the encode type below is not set.
					worSetting.TargetWorkspace = worSetting.TargetDatasource.Workspace;
				}

				//一般性的设置
				//"导入为栅格"
				if (this.CanImportAsImage(this.m_importSetting))
				{
					Type type = this.m_importSetting.GetType();
					PropertyInfo pinfo = type.GetProperty("ImportingAsGrid");
					// The cast assumes ImportingAsGrid returns a bool.
					object gridObject = pinfo.GetValue(this.m_importSetting, null);
					if ((bool)gridObject == true)
					{
						//以格网形式导入时使用SGL编码
						this.m_importSetting.TargetEncodeType = EncodeType.SGL;
					}
					else
					{
						//以影像形式导入时使用DCT编码
						this.m_importSetting.TargetEncodeType = EncodeType.DCT;
					}
				}
				else if (this.m_importSetting is ImportSettingSIT)
				{
					// SIT has no ImportingAsGrid property, so it is given the image encoding
					// directly.
					this.m_importSetting.TargetEncodeType = EncodeType.DCT;
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// 判断导入参数设置是否可以支持把数据导入为影像数据
		/// </summary>
		/// <param name="setting">数据源导入参数设置</param>
		/// <returns>true 支持,false 不支持</returns>
		private bool CanImportAsImage(ImportSetting setting)
		{
			bool bRet = false;
			try
			{
				// Any setting that exposes a public ImportingAsGrid property counts, whatever that
				// property's type. A null setting throws here, is logged, and the method returns
				// false.
				Type type = setting.GetType();
				//只需判断是否存在名为 ImportingAsGrid 的属性，就可以判断是否支持以影像形式导入
				PropertyInfo pinfo = type.GetProperty("ImportingAsGrid");
				if (pinfo != null)
				{
					//支持以影像形式导入
					bRet = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return bRet;
		}

		private ImportState m_state;

		/// <summary>
		/// 获取或设置导入文件的状态
		/// </summary>
		/// <remarks>
		/// <list type="bullet">
		/// <item>导入状态包含未导入、导入完成和导入失败三种状态</item>
		/// </list>
		/// </remarks>
		internal SuperMap.Desktop.UI.Conversion.ImportState State
		{
			get
			{
				return m_state;
			}
			set
			{
				m_state = value;
			}
		}
	}
}
