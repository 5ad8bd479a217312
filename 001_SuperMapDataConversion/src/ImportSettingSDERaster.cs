/*
 * Configures an import of SDE raster data by wrapping a native SDE raster parameter block, reached
 * through the inherited m_pUGImportParams pointer. Three constructors pass the server, database,
 * user, password and port to InitSDERasterParms. Two of them also set a target, either an open
 * datasource or its connection info. If any step fails, the constructor disposes the half-built
 * object and rethrows. After construction, the properties read and write grid mode, pyramid
 * building and multi-band handling directly in the native block, each treating a null pointer as
 * disposed. Reset passes this block and another instance's block to a native helper, then calls
 * the base Reset.
 */
namespace SuperMap.Data.Conversion
{
    using OGDC;
    using SuperMap.Data;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using UGC;

    /// <summary>
    /// 类用来设置导入SDE栅格数据的参数。导入操作在设定完导入参数以后进行。
    /// </summary>
    /// <remarks>
    /// SDE(Spatial Database Engine)是 ESRI 使用高性能数据引擎进行地理数据储存管理的
    /// 技术，支持市面主流的大型关系数据库管理系统(RDBMS)，例如 Oracle, Microsoft
    /// SQL Server, IBM DB2 等。关于 SDE 的详细说明请参考 ESRI 的说明文档。
    /// <para>
    /// 接口类要求至少有 SDEServer, SDEDatabase, SDEUser, SDEPassWord, SDEPort 5 个参数。
    ///</para>
    /// </remarks>
    public partial class ImportSettingSDERaster : ImportSetting
    {
        // Methods
        /// <summary>
        /// 以指定的数据源信息设置类的 SDEServer、SDEDatabase、SDEUser、SDEPassWord、SDEPort 和导入目的地的数据源来初始化 ImportSettingSDERaster 类的新实例。        
        /// </summary>
        /// <param name="strServer">指定 SDE 导入的服务器名。</param>
        /// <param name="strDatabase">指定 SDE 导入的数据库名。</param>
        /// <param name="strUser">指定 SDE 导入的数据库登录用户名。</param>
        /// <param name="strPassword">指定 SDE 导入的数据库登录密码。</param>
        /// <param name="strPortName">指定 SDE 导入的端口名。</param>
        /// <param name="targetDatasource">导入目的地的数据源。</param>
        public ImportSettingSDERaster(string strServer, string strDatabase, string strUser, string strPassword, string strPortName, Datasource targetDatasource)
        {
            // The connection parameters are set before the target, and a failure in either step
            // lands in the same catch.
            try
            {
                this.InitSDERasterParms(strServer, strDatabase, strUser, strPassword, strPortName);
                this.TargetDatasource = targetDatasource;
            }
            catch
            {
                // A constructor that throws never returns an object the caller could dispose, so
                // this is the only point where the partly built instance can be cleaned up. The
                // bare throw keeps the original exception and its stack trace.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// 以指定的数据源信息设置 SDEServer、SDEDatabase、SDEUser、SDEPassWord、SDEPort 和导入目的地的数据源连接信息来初始化 ImportSettingSDERaster 类的新实例。        
        /// </summary>
        /// <param name="strServer">指定 SDE 导入的服务器名。</param>
        /// <param name="strDatabase">指定 SDE 导入的数据库名。</param>
        /// <param name="strUser">指定 SDE 导入的数据库登录用户名。</param>
        /// <param name="strPassword">指定 SDE 导入的数据库登录密码。</param>
        /// <param name="strPortName">指定 SDE 导入的端口名。</param>
        /// <param name="targetConnectionInfo">导入目的地数据源的连接信息。</param>
        public ImportSettingSDERaster(string strServer, string strDatabase, string strUser, string strPassword, string strPortName, DatasourceConnectionInfo targetConnectionInfo)
        {
            // Same flow as the Datasource overload, except the target is given as connection
            // information rather than an open datasource.
            try
            {
                this.InitSDERasterParms(strServer, strDatabase, strUser, strPassword, strPortName);
                // The assignment runs inside the try, so a rejected connection info also disposes
                // the instance before the exception propagates.
                this.TargetDatasourceConnectionInfo = targetConnectionInfo;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// 以指定的数据源信息设置类的 SDEServer、SDEDatabase、SDEUser、SDEPassWord、SDEPort 初始化 ImportSettingSDERaster 类的新实例。        
        /// </summary>
        /// <param name="strServer">指定 SDE 导入的服务器名。</param>
        /// <param name="strDatabase">指定 SDE 导入的数据库名。</param>
        /// <param name="strUser">指定 SDE 导入的数据库登录用户名。</param>
        /// <param name="strPassword">指定 SDE 导入的数据库登录密码。</param>
        /// <param name="strPortName">指定 SDE 导入的端口名。</param>
        public ImportSettingSDERaster(string strServer, string strDatabase, string strUser, string strPassword, string strPortName)
        {
            try
            {
                // This overload sets only the SDE connection parameters and assigns no target
                // datasource or connection info.
                this.InitSDERasterParms(strServer, strDatabase, strUser, strPassword, strPortName);
            }
            catch
            {
                // Same cleanup as the other constructors: dispose, then rethrow the original
                // exception unchanged.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The argument must be non-null, because its native pointer is read and handed on
        /// unchecked. The SDE-specific helper runs first, and base.Reset then handles the shared
        /// settings from the same source.
        /// </summary>
        internal unsafe void Reset(ImportSettingSDERaster importSettingSDERaster)
        {
            ImportSettingSDERaster.RasterImportSettingSDE((UGSdeRasterImportParams*) this.m_pUGImportParams, (UGSdeRasterImportParams*) importSettingSDERaster.m_pUGImportParams);
            base.Reset(importSettingSDERaster);
        }

        // Properties
        /// <summary>
        /// 获取或设置是否将栅格数据导入为栅格数据集，若不是，则导入为影像数据集。
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // Returns true only when the native mode is 3; every other stored mode reads
                    // as false.
                    return ImportSettingSDERaster.CppGetImportMode(importParmsPoint) == 3;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }

                // Starts from Raster so that assigning false always writes a definite mode; true
                // replaces it with Grid.
                UGImportParams.ImportMode mode = UGImportParams.ImportMode.Raster;
                if (value)
                {
                    mode = UGImportParams.ImportMode.Grid;
                }

                // The enum is cast to int because the native setter takes the mode as a plain
                // integer.
                ImportSettingSDERaster.CppSetImportMode(importParmsPoint, (int) mode);
            }
        }

        /// <summary>
        /// 获取或设置是否已经创建金字塔。
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    byte pyramidBuiltValue;
                    // A nonzero native result means built; the intermediate byte normalizes it to
                    // 0 or 1 before the bool test.
                    if (ImportSettingSDERaster.CppGetBuildPyramid((UGRasterImportParams*) importParmsPoint) == 0)
                    {
                        pyramidBuiltValue = 0;
                    }
                    else
                    {
                        pyramidBuiltValue = 1;
                    }
                    byte pyramidBuilt = pyramidBuiltValue;
                    return pyramidBuilt != 0;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // Only 1 or 0 is written, so the value set here reads back as the same bool.
                    ImportSettingSDERaster.CppSetBuildPyramid((UGRasterImportParams*) importParmsPoint, value ? ((byte) 1) : ((byte) 0));
                }
            }
        }

        /// <summary>
        /// 获取或设置是否将多通道图像导入为单波段图像或者为影像数据集，默认的是单波段图像。
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    int compositeFlag;
                    // Composite is tested first: if its flag is set, the getter returns Composite
                    // without considering the multi-band flag.
                    if (ImportSettingSDERaster.CPPGetMultiBandImportModeAsComp((UGRasterImportParams*) importParmsPoint) == 0)
                    {
                        compositeFlag = 0;
                    }
                    else
                    {
                        compositeFlag = 1;
                    }
                    bool isComposite = compositeFlag != 0;
                    int multiBandFlag;
                    if (ImportSettingSDERaster.CheckIfMultiBand((UGRasterImportParams*) this.m_pUGImportParams) == 0)
                    {
                        multiBandFlag = 0;
                    }
                    else
                    {
                        multiBandFlag = 1;
                    }
                    bool isMultiBand = multiBandFlag != 0;
                    // Once this branch is passed, the composite flag is known to be clear, and
                    // only the multi-band flag decides the result.
                    if (isComposite)
                    {
                        return MultiBandImportMode.Composite;
                    }
                    int mode;
                    if (!isMultiBand)
                    {
                        mode = 0;
                    }
                    else
                    {
                        mode = 1;
                    }
                    // The 0 or 1 is cast directly to the enum, so the outcome depends on which
                    // MultiBandImportMode members hold those numeric values.
                    return (MultiBandImportMode) mode;
                }
            }

            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("importSettingSDERaster", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams* pUGRasterImportParams = (UGRasterImportParams*) importParmsPoint;

                // Each case sets both native flags so that no more than one stays on. Clearing
                // composite matters for SingleBand and MultiBand, because the getter reports
                // Composite whenever that flag is set. For example, going from Composite to
                // SingleBand writes composite 0 and then multi-band false.
                switch (value)
                {
                    case MultiBandImportMode.SingleBand:
                        ImportSettingSDERaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 0);
                        ImportSettingSDERaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, false);
                        return;
                    case MultiBandImportMode.MultiBand:
                        ImportSettingSDERaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 0);
                        ImportSettingSDERaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, true);
                        return;
                    // Multi-band is cleared before composite is switched on, the reverse of the
                    // other two cases, leaving composite as the last flag written.
                    case MultiBandImportMode.Composite:
                        ImportSettingSDERaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, false);
                        ImportSettingSDERaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 1);
                        return;
                    // An undefined enum value throws InvalidEnumArgumentException, and neither
                    // native flag is changed.
                    default:
                        throw new InvalidEnumArgumentException("value", (int) value, typeof(MultiBandImportMode));
                }

            }
        }
    }
}
