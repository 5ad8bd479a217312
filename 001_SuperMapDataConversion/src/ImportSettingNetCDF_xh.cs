/*
 * Wraps a native NetCDF import parameter block, reached through the inherited m_pUGImportParams
 * pointer, and exposes it as properties that a data import reads. Each constructor first calls
 * Initialize, then either applies a source path and a target through the base setters or copies
 * another setting through Reset; if any step throws, the finally block disposes the half-built
 * instance. Every property reads the pointer into a local, throws ObjectDisposedException when it
 * is null, then casts it to the general or raster parameter view and calls a UGImportParamsAPI
 * getter or setter, translating between .NET booleans or enums and native flags or mode values.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>NetCDF 数据的导入设置类。该类主要用于将 NetCDF 格式文件导入到 数据源 中，为 数据导入类 提供参数设置。需要导入的 NetCDF 文件自身含有空间坐标信息。NetCDF 数据以二进制数据方式进行存储，由于其面向数组型并适合存取的独特数据结构，使其更适合于网络共享，目前常见的 NetCDF 数据包括气象，海洋，水文等数据。<para/>
    /// 	<para>
    /// 目前 SuperMap iDesktopX 支持导入 2.0版本和4.0版本的 NetCDF 数据，该版本的查看可以通过 NetCDF 软件自带的 NCDump 工具查看。另外 NetCDF 数据在导入过程中不支持导入像素格式为1位的数据。<para/>
    /// </para>
    ///     <para>对于 NetCDF 数据源的来源及导入说明如下：<para/>
    /// 	<list type="number">
    /// 		<item>
    /// 			<description>垂直方向上的多维扩展数据集如果是按地理坐标形式进行存储，则可将其导入到 SuperMap 数据源中，建议可用于叠加分析或栅格数据计算等操作。<para/></description>
    /// 		</item>
    /// 		<item>
    /// 			<description>具有时间轴（TimeDimension）的多维数据集在 SuperMap iDesktopX 中，如果以 Grid 的形式导入则只导入第一个时间轴上的数据。<para/></description>
    /// 		</item>
    /// 	</list>
    /// </para>
    /// </summary>
    /// <example>
    /// 以下代码演示了如何导入一个 NetCDF 文件至数据源：
    /// <code>
    /// //新建NetCDF导入设置类对象
    /// ImportSettingNetCDF setting = new ImportSettingNetCDF();
    /// //设置NetCDF文件路径
    /// setting.SourceFilePath = @"D:\Data\NetCDF\GlobalNetCDF\air.mon.mean.nc";
    /// //设置导入目标数据源
    /// setting.TargetDatasource = workspace.Datasources["World"];
    /// //此处设置的目标数据集为导入数据集名称的前缀，表示分块导入的数据集命名规则 Prefix01，Prefix02，Prefix03，Prefix04...。
    /// setting.TargetDatasetName = "Prefix";
    /// //在导入文件存在非法字符数据是否忽略文件，但其他文件正常导入
    /// setting.IgnoreMode = SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal;
    /// //设置导入模式为栅格数据导入（当此值设为false时为矢量数据集导入）
    /// setting.ImportingAsGrid = true;
    /// //为导入的每个栅格数据集创建金字塔；
    /// setting.IsPyramidBuilt = true;
    /// //当导入数据集中具有多波段的情况下，设置数据的导入模式
    /// setting.MultiBandImportMode = MultiBandImportMode.SingleBand;
    /// //将上述设置参数添加到dataImport中
    /// importer.ImportSettings.Add(setting);
    /// //执行导入，并通过result变量显示导入是否成功 
    /// DataImportResult result = importer.Run();
    /// </code>
    /// 该代码用于将 NetCDF 格式文件 air.mon.mean.nc 导入为 Grid 类型的栅格数据集。<para/>
    /// 以下代码演示了导入一个 NetCDF 文件至 Oracle 数据源时修改导入参数的方法：
    /// <code>
    /// //新建NetCDF导入设置类对象
    /// ImportSettingNetCDF setting = new ImportSettingNetCDF();
    /// //设置NetCDF文件路径
    /// setting.SourceFilePath = @"D:\Data\NetCDF\CHINA\chinatmax.nc";
    /// //设置导入数据集的编码类型为CP936（Windows下简体中文的标准编码）
    /// setting.TargetCharset = Charset.CodePage936;
    /// //设置导入目标数据源
    /// setting.TargetDatasource = workspace.Datasources["OracleData"];
    /// //设置导入目标数据集名称为NetCDF
    /// setting.TargetDatasetName = "NetCDF";
    /// //设置导入模式为矢量数据导入即：非栅格数据导入
    /// setting.ImportingAsGrid = false;
    /// //将上述设置参数添加到dataImport中
    /// importer.ImportSettings.Add(setting);
    /// //执行导入，并通过result变量显示导入是否成功 
    /// DataImportResult result = importer.Run();
    /// </code>
    /// 该代码用于将 NetCDF 格式文件 chinatmax.nc 导入为矢量格式保存到 Oracle 数据源。使用前需注意：如果该数据有多波段，使用该方法只导入第一波段数据;该方法导入文件中的数据集命名规则为 FileName01，FileName02，FileName03...。
    /// </example>
    public partial class ImportSettingNetCDF : ImportSetting {
        /// <overloads>
        /// <summary>
        /// 创建一个新的 NetCDF 导入设置类的实例对象。
        /// </summary>
        /// </overloads>
        /// <param name="sourceFilePath">需要导入的 NetCDF 文件路径。</param>
        /// <param name="targetDatasource">用以存储 NetCDF 数据的目标数据源。</param>
        /// <exception cref="ArgumentNullException"><paramref name="sourceFilePath"/> 为空。</exception>
        /// <exception cref="SuperMapException">NetCDF 文件路径无效。</exception>
        /// <exception cref="SuperMapException">目标数据源为空。</exception>
        /// <exception cref="SuperMapException">目标数据源已经被释放。</exception>
        public ImportSettingNetCDF(String sourceFilePath, Datasource targetDatasource) {
            // The flag turns true only after the last step succeeds, so any exception from
            // Initialize or either base setter leaves it false and the finally block calls
            // Dispose(true) before the exception propagates.
            bool dispose = false;
            try {
                Initialize();
                // Path and datasource go through the base setters, so their validation (null path,
                // invalid path, null or released datasource) raises the documented exceptions,
                // which this constructor's finally block turns into a dispose.
                base.SourceFilePath = sourceFilePath;
                base.TargetDatasource = targetDatasource;
                dispose = true;
            } finally {
                if (!dispose) {
                    Dispose(true);
                }
            }
        }
        /// <param name="sourceFilePath">需要导入的 NetCDF 文件路径。</param>
        /// <param name="targetConnectionInfo">用以存储目标数据集的数据源连接信息。</param>
        /// <exception cref="SuperMapException">目标数据源连接信息无效。</exception>
        /// <exception cref="SuperMapException">NetCDF 文件路径无效。</exception>
        public ImportSettingNetCDF(String sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) {
            bool dispose = false;
            try {
                Initialize();
                base.SourceFilePath = sourceFilePath;
                // Same sequence as the datasource overload, but the target is given as connection
                // information instead of an open datasource.
                base.TargetDatasourceConnectionInfo = targetConnectionInfo;
                dispose = true;
            } finally {
                if (!dispose) {
                    Dispose(true);
                }
            }
        }
        /// <param name="importSettingNetCDF">NetCDF 导入设置对象。</param>
        /// <exception cref="ArgumentNullException"><paramref name="importSettingNetCDF"/> 为空。</exception>
        /// <exception cref="SuperMapException">所需的导入设置已经被释放，无法创建。</exception>
        public unsafe ImportSettingNetCDF(ImportSettingNetCDF importSettingNetCDF) {
            bool dispose = false;
            try {
                // Both argument checks run before Initialize, so a null or already released source
                // still leaves the flag false and reaches Dispose(true) in the finally block.
                if (importSettingNetCDF == null) {
                    throw (new ArgumentNullException("importSettingNetCDF", RS.GetString(RS.ArgumentIsNull)));
                } else if (importSettingNetCDF.m_pUGImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                Initialize();
                // Reset runs after Initialize and copies into this instance's m_pUGImportParams,
                // so the copy starts from a freshly initialized block rather than from nothing.
                Reset(importSettingNetCDF);
                dispose = true;
            } finally {
                if (!dispose) {
                    Dispose(true);
                }
            }
        }
        /// <summary>
        /// 创建一个新的 NetCDF 导入设置类的实例对象。
        /// </summary>
        public ImportSettingNetCDF() {
            bool dispose = false;
            try {
                Initialize();
                dispose = true;
            } finally {
                if (!dispose) {
                    Dispose(true);
                }
            }
        }
        /// <exception cref="ArgumentException">这是内部导入设置。</exception>
        /// <exception cref="SuperMapException">所有者已经被释放。</exception>
        /// <exception cref="SuperMapException">所需的导入设置已经被释放，无法创建。</exception>
        internal ImportSettingNetCDF(ImportSettingNetCDF importSettingNetCDF, [MarshalAs(UnmanagedType.U1)] bool isDisposable) {
            bool dispose = false;
            try {
                Initialize();
                Reset(importSettingNetCDF);
                // m_isDisposable is assigned only after Reset succeeds, so a failed copy is
                // disposed by the finally block with whatever value the field held before.
                m_isDisposable = isDisposable;
                dispose = true;
            } finally {
                if (!dispose) {
                    Dispose(true);
                }
            }
        }
        /// <summary>
        /// Copies the NetCDF-specific native parameters from the source block into this one, then
        /// lets the base class copy its own state; both pointers are reinterpreted as NetCDF
        /// parameter blocks by the casts.
        /// </summary>
        internal unsafe void Reset(ImportSettingNetCDF importSettingNetCDF) {
            UGImportParamsAPI.UGNetCDFImportParamsAssign((UGC.UGNetCDFImportParams*)m_pUGImportParams, (UGC.UGNetCDFImportParams*)importSettingNetCDF.m_pUGImportParams);
            base.Reset(importSettingNetCDF);
        }
        /// <summary>
        /// 获取或设置是否将数据按照创建栅格数据集方式导入的布尔值。为 true 表示按照创建栅格数据集方式导入，为 false 则按照创建矢量数据集方式导入。默认为 false。
        /// </summary>
        public unsafe bool ImportingAsGrid {
            // The bool crosses the interop boundary as a one-byte value, the same U1 convention
            // used by the other boolean members here.
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                // Returns true only when the native mode equals GRID; VECTOR and any other mode
                // value read as false.
                return (UGImportParamsAPI.UGImportParamsGetImportMode(pImportParams) == (int)(UGC.UGImportParams.ImportMode.GRID) ? true : false);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                // true writes GRID and false writes VECTOR, so a value set here reads back
                // unchanged through the getter.
                UGC.UGImportParams.ImportMode importMode = value ? (UGC.UGImportParams.ImportMode.GRID) : (UGC.UGImportParams.ImportMode.VECTOR);
                UGImportParamsAPI.UGImportParamsSetImportMode(pImportParams, (int)importMode);
            }
        }
        /// <summary>
        /// 获取或设置是否构建金字塔的布尔值。为 true 表示构建金字塔，为 false 则不构建金字塔。默认为 false。
        /// </summary>
        public unsafe bool IsPyramidBuilt {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                // Any nonzero native result becomes 1 and then true, so a native value of 2 still
                // reads as true.
                byte pyramidBuilt = UGImportParamsAPI.UGRasterImportParamsIsMultiMipMap((UGC.UGRasterImportParams*)pImportParams) == 0 ? (byte)0 : (byte)1;
                return pyramidBuilt != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                // Writes exactly 1 or 0 through the raster view of the same native block.
                UGImportParamsAPI.UGRasterImportParamsSetMultiMipMap((UGC.UGRasterImportParams*)pImportParams, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置多波段的数据的导入模式。
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode {
            get {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }

                // Composite takes precedence: when the composited flag is nonzero the result is
                // Composite whatever the multiband flag holds. Example: composited 0 and
                // multibanded 1 gives MultiBand; both 0 gives SingleBand.
                bool isComposited = UGImportParamsAPI.UGRasterImportParamsIsComposited((UGC.UGRasterImportParams*)pImportParams) != 0 ? true : false;
                bool isMultiBanded = UGImportParamsAPI.UGRasterImportParamsIsMultiBanded((UGC.UGRasterImportParams*)m_pUGImportParams) != 0 ? true : false;
                return (isComposited ? (MultiBandImportMode.Composite) : (isMultiBanded ? (MultiBandImportMode.MultiBand) : (MultiBandImportMode.SingleBand)));
            }
            set {
                UGC.UGImportParams* pImportParams = m_pUGImportParams;
                if (pImportParams == null) {
                    throw (new ObjectDisposedException("importSettingNetCDF", RS.GetString(RS.HasDisposed)));
                }
                UGC.UGRasterImportParams* pRasterImportParams = (UGC.UGRasterImportParams*)pImportParams;

                // Every case writes both flags, so at most one of them is set afterward and each
                // mode reads back as the same value through the getter.
                switch (value) {
                    case MultiBandImportMode.SingleBand:
                        UGImportParamsAPI.UGRasterImportParamsSetMultiBanded(pRasterImportParams, 0);
                        UGImportParamsAPI.UGRasterImportParamsSetComposited(pRasterImportParams, 0);
                        break;
                    case MultiBandImportMode.MultiBand:
                        UGImportParamsAPI.UGRasterImportParamsSetMultiBanded(pRasterImportParams, 1);
                        UGImportParamsAPI.UGRasterImportParamsSetComposited(pRasterImportParams, 0);
                        break;
                    case MultiBandImportMode.Composite:
                        UGImportParamsAPI.UGRasterImportParamsSetMultiBanded(pRasterImportParams, 0);
                        UGImportParamsAPI.UGRasterImportParamsSetComposited(pRasterImportParams, 1);
                        break;
                    // A value outside the three defined modes throws before any native write, so
                    // the current flags stay as they were.
                    default:
                        throw (new InvalidEnumArgumentException("value", (int)value, typeof(MultiBandImportMode)));
                }
            }
        }
        /// <summary>
        /// 获取或设置是否对文件中非法值进行过滤处理的策略。
        /// </summary>
        public unsafe IgnoreMode IgnoreMode {
            get {
                UGC.UGImportParams* importParams = m_pUGImportParams;
                if (importParams == null) {
                    throw (new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed)));
                }

                // Native ignNONDATA maps to IgnoreSignal and ignBORDER to IgnoreBorder; ignNO and
                // any other native value fall through to IgnoreNone.
                switch (UGImportParamsAPI.UGRasterImportParamsGetIgnoreMode((UGC.UGRasterImportParams*)importParams)) {
                    case UGC.UGRasterImportParams.IgnoreMode.ignNONDATA:
                        return IgnoreMode.IgnoreSignal;
                    case UGC.UGRasterImportParams.IgnoreMode.ignBORDER:
                        return IgnoreMode.IgnoreBorder;
                    default:
                        return IgnoreMode.IgnoreNone;
                }
            }
            set {
                UGC.UGImportParams* importParams = m_pUGImportParams;
                if (importParams == null) {
                    throw (new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed)));
                }
                UGC.UGRasterImportParams* rasterImportParams = (UGC.UGRasterImportParams*)importParams;

                // Each defined mode maps to one native value, the reverse of the getter's mapping,
                // so a set value reads back unchanged.
                switch (value) {
                    case IgnoreMode.IgnoreNone:
                        UGImportParamsAPI.UGRasterImportParamsSetIgnoreMode(rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.ignNO);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGImportParamsAPI.UGRasterImportParamsSetIgnoreMode(rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.ignNONDATA);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGImportParamsAPI.UGRasterImportParamsSetIgnoreMode(rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.ignBORDER);
                        break;
                    // An undefined IgnoreMode value throws before the native setter is called,
                    // leaving the stored mode unchanged.
                    default:
                        throw (new InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode)));
                }
            }
        }
    }
}
