using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// DWG 导入设置类。
    /// </summary>
    public partial class ImportSettingDWG : ImportSetting
    {
        /// <summary>
        /// Cached managed copy of the spatial index settings; the native parameter block does not
        /// hold it, so Reset copies it separately and ClearHandle and dispose drop it.
        /// </summary>
        SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// Defaults written straight into the native block: topology type 1, which the
        /// ImportingAsCAD getter reads back as true, and a flag of 1 passed to
        /// InvisibleLayerTransed.
        /// </summary>
        unsafe void SetDefaultValue()
        {
            UGC.UGAcadImportParams* importParams;
            importParams = (UGC.UGAcadImportParams*)this.m_pUGImportParams;
            // The cast goes through UGAcadImportParams and back to UGImportParams, so both views
            // must address the same native object.
            UGC.PInvoke.UGImportParams_SetConvertTopoType((UGC.UGImportParams*)importParams, 1);
            // ImportingInvisibleLayer's setter passes 1 for true, so this default reads back as
            // ImportingInvisibleLayer being true.
            UGC.PInvoke.UGAcadImportParams_InvisibleLayerTransed(importParams, 1);
        }

        /// <summary>
        /// Copies every setting from another DWG setting: native DWG parameters first, then the
        /// base fields, then the cached spatial index.
        /// </summary>
        internal unsafe void Reset(ImportSettingDWG settingDWG)
        {
            // Both pointers are cast to the DWG parameter type, so the source must hold a live,
            // unreleased handle; no null check is made here.
            UGC.PInvoke.UGDwgImportParams_Reset((UGC.UGDwgImportParams*)this.m_pUGImportParams,
                (UGC.UGDwgImportParams*)settingDWG.m_pUGImportParams);
            
            // Runs after the native copy so the base reset applies on top of the copied native
            // parameters.
            base.Reset(settingDWG);
            // Assigns the same SpatialIndexInfo reference, not a copy, so both settings objects
            // share one instance.
            SpatialIndex = settingDWG.SpatialIndex;
        }

        /// <summary>
        /// Drops the cached spatial index before the base releases the native handle, so no object
        /// keeps a stale index.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }

            base.ClearHandle();
        }

        /// <summary>
        /// Explicit dispose path: refuses to dispose a setting created as non-disposable instead of
        /// releasing it silently.
        /// </summary>
        void FinalDispose()
        {
            // m_isDisposable is false for settings owned by another object, which then manages
            // their lifetime.
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
            }

            FinalDisposeImp();
        }

        /// <summary>
        /// Shared cleanup for both dispose paths; it never throws, so the finalizer path can call
        /// it too.
        /// </summary>
        void FinalDisposeImp()
        {
            // Only clears the cache when disposal is allowed, so a non-disposable setting keeps
            // its spatial index.
            if (m_isDisposable && !ReferenceEquals(m_spatialIndexInfo, null))
            {
                m_spatialIndexInfo = null;
            }
        }

        /// <summary>
        /// 设置或获取一个值，该值表示是否导入为 CAD 数据集。
        /// </summary>
        /// <remarks><para>导入 CAD 数据集，优点可以导入 CAD 数据集更多原始信息，比如样式等； 
        /// 其缺点就是可视化速度慢，曲线图层几何对象只能存储成线，面图层几何对象只能存储成面。 </para>
        /// <para>导入非 CAD 数据集，曲线图层几何对象可以存储成曲线（SuperMap.Data.GeoCurve），
        /// 面图层几何对象可以存储成面（SuperMap.Data.GeoRegion）。 其优点就是可视化速度快。 缺点是对原始样式支持不够。 </para></remarks>
        /// <example>此示例演示了如何将一个 DWG 文档导入到数据源中。
        /// <code>
        ///   using System;
        ///   using SuperMap.Data;
        ///   using SuperMap.Data.Conversion;
        /// 
        ///    namespace ConversionSample
        ///     {    
        ///        class ImportSettingDWG_ImportingAsCAD
        ///         {
        ///            public static void Method()
        ///             {
        ///                   using (Workspace workspace = new Workspace())
        ///                 {
        ///                   ConversionParameter parameter = new ConversionParameter();
        ///                   ImportSettingDWG setting = new ImportSettingDWG("CAD导入.dwg", "D:/CAD导入", true);
        ///                   setting.ImportingAsCAD = true;
        ///                   parameter.Encodetype = EncodeType.DCT;
        ///                   workspace.Import(new ImportSettings(setting), parameter);
        ///                }
        ///            }
        ///        }
        ///    }
        /// </code>
        /// </example>
        /// 
        public unsafe bool ImportingAsCAD
        {
            // Marshals the bool as a single byte so native callers see 0 or 1.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Every accessor reads the handle into a local first, so the null check and the
                // native call use the same pointer.
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    // A null handle means the object was disposed; the check stops the native call
                    // from getting a null pointer.
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }

                // Only topology type 1 counts as CAD; any other stored value reads as false.
                return UGC.PInvoke.UGImportParams_GetConvertTopoType(importParams) == 1 ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // The enum is cast to int for the native call, so ImportMode.Cad is assumed to be
                // 1 to match the getter's comparison.
                UGC.UGImportParams.ImportMode mode = UGC.UGImportParams.ImportMode.NonCAD;
                mode = value ? UGC.UGImportParams.ImportMode.Cad : UGC.UGImportParams.ImportMode.NonCAD;
                UGC.PInvoke.UGImportParams_SetConvertTopoType(importParams, (int)mode);
            }
        }

        /// <summary>
        /// 返回空间索引信息。
        /// </summary>
        /// <example>此示例演示了如何将一个DWG文档到数据源中。
        /// <code>
        ///         using (Workspace workspace = new Workspace())
        ///         {
        ///             ConversionParameter parameter = new ConversionParameter();
        ///             parameter.SourceFilePath = @"D:\导入文件\CAD导入.dwg";
        ///             parameter.TargetFilePath = @"D:\导入文件";
        ///             ImportSettingDWG setting1 = new ImportSettingDWG(@"D:\导入文件\CAD导入.dwg", @"D:\导入文件");
        ///             SpatialIndexInfo spatialInfo = new SpatialIndexInfo();
        ///             spatialInfo.LeftBottom = new Point2D(100, 20);
        ///             spatialInfo.RightTop = new Point2D(120, 30);
        ///             spatialInfo.Year = DateTime.Now.Year;
        ///             spatialInfo.Month = DateTime.Now.Month;
        ///             spatialInfo.MetersPerUnit = SpatialIndexResolution.Normal;
        ///             setting1.SpatialIndex = spatialInfo;
        ///             workspace.Import(new ImportSettings(setting1),parameter);
        ///         }   
        /// </code>
        /// </example>
        /// 
        public unsafe SpatialIndexInfo SpatialIndex
        {
            // Read-only here; the value is only assigned through Reset.
            get
            {
               // Throws after disposal even though the cached field is managed, keeping the
               // disposed behaviour the same as the other accessors.
               if (this.m_pUGImportParams == null)
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));

                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }
        
        /// <summary>
        ///  设置或获取一个值，该值表示是否导入为块点。
        /// </summary>
        /// <remarks>当导入成 CAD 时可以使用，用来确定是否将 CAD 中的快导入成块点或者复合对象。 </remarks>
        /// <example>
        /// 此示例实现了将一个面文件导入到数据源中。<br/>
        /// <code>
        /// //当导入成 CAD 时可以使用，用来确定是否将 CAD 中的快导入成块点或者复合对象。
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingBlockAsPoint= true;
        /// dxfImport.ImportingBlockAsPoint = true; //导入成功后每个块生成一点对象。
        /// </code>
        /// </example>
        /// <seealso cref="SuperMap.Data.DatasourceConnectionInfo"/>
        /// <seealso cref="SuperMap.Data.Datasource"/>
        /// <seealso cref="SuperMap.Data.Datasources"/>
        /// 
        public unsafe bool ImportingBlockAsPoint
        {
            // Any nonzero native flag reads as true.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));

                return UGC.PInvoke.UGAcadImportParams_IsBlockTransAsPoint
                                         ((UGC.UGAcadImportParams*)importParams) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Written whether or not ImportingAsCAD is set; in this class ImportingAsCAD does
                // not gate it.
                UGC.PInvoke.UGAcadImportParams_BlockTransAsPoint((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 设置或获取一个值，该值表示是否忽略十线宽。
        /// </summary>
        /// <remarks>
        /// 当导入成 CAD 时，该设置可用。 当选择导出 CAD 时，是否忽略多段线的线宽设置。<br/>
        /// 若不忽略则读取多段线线条宽度做为几何对象的线宽。
        /// 如果导入成非 CAD 方式则默认保留多段线的线宽。 该设置只与导入有关。
        /// </remarks>
        /// <example>
        /// 此示例实现了将一个 DWG 导入到数据源中。
        /// <code>
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.ImportingAsCAD = false;
        /// dwgImport.IsLWPLineWidthIgnored = true;  //忽略多段线的线宽设置
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDWG.ImportingAsCAD"/>
        /// 
        public unsafe bool IsLWPLineWidthIgnored
        {
            // Marshals as one byte, like the other bool accessors.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));

                // Nonzero native flag means the polyline width is ignored.
                return UGC.PInvoke.UGAcadImportParams_IsLWPLineWidthIgnored
                                                           ((UGC.UGAcadImportParams*)importParams) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                UGC.PInvoke.UGAcadImportParams_SetLWPLineWidthIgnored((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }

        #region 导入AutoCAD文件需要设置的参数

        /// <summary>
        /// 设置或获取生成曲线（DWG 及DXF 为生成圆弧）时分割曲线的片段数。 
        /// </summary>
        /// <example>此示例演示了将 DWG 文档导入成数据集。
        /// <code>
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.SourceFilePath = sourceFilePath;
        /// dwgImport.TargetDatasource = targetDatasource;
        /// dwgImport.CurveSegment = 300;
        /// </code>
        /// </example>
        /// <seealso cref="CurveSegment"/>
        /// 
        public unsafe int CurveSegment
        {
            // The native count is unsigned and is cast to int on read, so values above
            // int.MaxValue come back negative.
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Reads back what the setter wrote, through the same unsigned/int cast.
                return UGC.PInvoke.UGAcadImportParams_GetCurveSegments((UGC.UGAcadImportParams*)importParams);
            }
            // No range check: a negative value wraps to a large unsigned count through the uint
            // cast, e.g. -1 becomes 4294967295.
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                UGC.PInvoke.UGAcadImportParams_SetCurveSegments((UGC.UGAcadImportParams*)importParams, (uint)value);
            }
        }

        /// <summary>
        ///设置或获取一个值，该值表示是否导入 CAD 文档中附着的外部数据。
        /// </summary>
        /// <example>此示例实现了将一个 DWG 导入到数据源中。
        /// <code>
        /// //---------------------------------
        /// //ImportingExternalData;
        /// //说明：总开关为否，则外部数据集的参数失效；针对单个外部数据集设置该参数，需总开关为TRUE。
        /// //------------------------------------
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.ImportingAsCAD = false;
        /// dwgImport.ImportingBlockAsPoint = false;
        /// dwgImport.ImportingByLayer = true;
        /// //导入成功后 Block 和 XRef部分会将几何对象放入
        /// //特定的专门用于存储 Block 和 XRef 信息的图层中。
        /// dwgImport.ImportingExternalData = true; //导入附着外部数据
        /// //导入成功后会形成3个数据集，分别存储与 CAD 外 部参照数据集具有相同图层结构的数据。
        /// //附着外部数据集与CAD共享参数control。
        /// dwgImport.ImportingInvisibleLayer = false;
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDWG.ImportingAsCAD"/>
        /// 
        public unsafe bool ImportingExternalData
        {
            // The property is phrased positively, but the native flag is an ignore flag, so every
            // value is inverted.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // A native 0 (not ignored) reads as true.
                return (UGC.PInvoke.UGAcadImportParams_IsExternalReferenceIgnored((UGC.UGAcadImportParams*)importParams) == 0) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Inverted on write: true stores 0 and false stores 1.
                byte ignored = (byte)(value ? 0 : 1);
                UGC.PInvoke.UGAcadImportParams_ExternalReferenceIgnored((UGC.UGAcadImportParams*)importParams, ignored);
            }
        }
        /// <summary>
        /// 设置一个值，该值表示是否按原始样式导入为 CAD 数据集。
        /// </summary>
        /// <remarks>当按原始样式导入时选择 TRUE ，则表示数据会按照 DWG 文件本身的样式信息（如线宽、线型等）进行导入。 </remarks>
        /// <seealso cref="ImportSettingDWG.ImportingAsCAD"/>
        /// 
        public unsafe bool ImportingByLayer
        {
            // Setter only; the value cannot be read back through this class.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Stored under the native OnlyDisplayStyle flag, with true written as 1.
                UGC.PInvoke.UGAcadImportParams_OnlyDisplayStyle((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 设置或获取一个值，该值表示是否导入 CAD 文档中的不可显图层数据。
        /// </summary>
        /// <remarks>
        /// CAD 中的不可显图层数据是指将 CAD 中图层封存或关闭后的数据。 <br/>
        /// 当选择FASLE时则忽略导出该图层，而选择TRUE则仍然将其导出成数据。 <br/>
        /// 如果没有对 CAD 图层进行过关闭或封存的操作，则该操作无作用。
        /// </remarks>
        /// <example>
        /// 此示例实现了将一个 DWG 导入到数据源中。
        /// <code>
        /// //---------------------------------
        /// // ImportingInvisibleLayer
        /// // 说明：非CAD数据集 不可显示图层 无法导入且无效。
        /// //------------------------------------
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = false;
        /// dxfImport.ImportingBlockAsPoint = true;
        /// dxfImport.ImportingInvisibleLayer = false;//忽略导入不可显示图层  <see cref="SuperMap.Data.Conversion.ImportSettingDWG"/>
        /// </code>
        /// </example>
        /// 
        public unsafe bool ImportingInvisibleLayer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // A native 1 reads as true, so the default of 1 from SetDefaultValue reads as
                // true.
                return (UGC.PInvoke.UGAcadImportParams_IsHiddenLayerTransed((UGC.UGAcadImportParams*)importParams) != 0) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // true stores 1 and false stores 0.
                byte transed = (byte)(value ? 1 : 0);
                UGC.PInvoke.UGAcadImportParams_InvisibleLayerTransed((UGC.UGAcadImportParams*)importParams, transed);
            }
        }
        /// <summary>
        /// 设置一个值，该值表示是否忽略导入块中所包含的属性。
        /// </summary>
        /// <example>
        /// 此示例实现了将一个 DWG 导入到数据源中。
        /// <code>
        /// //---------------------------------
        /// // IsBlockAttributeIgnored
        /// // 说明：仅可用于导入CAD。
        /// //------------------------------------
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.ImportingAsCAD = true;
        /// dwgImport.IsBlockAttributeIgnored = false;
        /// //----------------------------------------
        /// // isImportingEmptyDataset
        /// //置否后实际操作效果会导出空数据集   <see cref="SuperMap.Data.Conversion.ImportSettingDWG"/>
        /// //------------------------------------
        ///
        ///dwgImport.IsImportAs3D = true;   //导入的图层数据集为 3 维
        ///dwgImport.IsImportEmptyDataset = true;   //导入空数据
        ///</code>
        ///</example>
        ///<seealso cref="ImportSettingDWG.ImportingAsCAD"/>
        ///
        public unsafe bool IsBlockAttributeIgnored
        {
            // Not inverted: a nonzero native flag means attributes are ignored.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                return (UGC.PInvoke.UGAcadImportParams_IsBlockAttributeIgnored((UGC.UGAcadImportParams*)importParams) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                UGC.PInvoke.UGAcadImportParams_BlockAttributeIgnored
                    ((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 设置或获取一个值，该值表示是否导入为三维对象。
        /// </summary>
        /// <example>
        /// 此示例实现了将 DWG 导入到数据源中。
        /// <code>
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.ImportingAsCAD = true;
        /// dwgImport.IsImportAs3D = true;//导入的图层数据集为 3 维
        /// </code>
        /// </example>
        /// 
        public unsafe bool IsImportAs3D
        {
            // Nonzero means 3D import.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                return (UGC.PInvoke.UGAcadImportParams_IsImportAs3D((UGC.UGAcadImportParams*)importParams) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                UGC.PInvoke.UGAcadImportParams_SetImportAs3D((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 设置一个值，该值表示导入结果是否忽略空数据集。
        /// </summary>
        /// <example>
        /// 此示例实现了将一个 DWG 导入到数据源中。
        /// <code>
        /// ImportSettingDWG dwgImport = new ImportSettingDWG(sourceFilePath, targetDatasource);
        /// dwgImport.ImportingAsCAD = true;
        /// dwgImport.IsImportEmptyDataset = true;//导入空数据集为；当该值为 False 时，导入空数据集会返回错误信息。
        /// </code>
        /// </example>
        /// 
        public unsafe bool IsImportEmptyDataset
        {
            // This flag sits on the base import parameters, not the CAD-specific ones, so no CAD
            // cast is needed.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Nonzero means empty datasets are converted.
                return (UGC.PInvoke.UGImportParams_ConvertEmptyDataset(importParams) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                UGC.PInvoke.UGImportParams_SetConvertEmptyDataset(importParams, (byte)(value ? 1 : 0));
            }
        }

        #endregion

        /// <summary>
        /// Lets the cleanup still run when a native call raises a corrupted-state exception, which
        /// .NET 4 would otherwise not hand to managed code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true for an explicit Dispose and false for finalization.
            if (disposing)
            {
                // The finally makes sure the base handle is released even when FinalDispose throws
                // for a non-disposable instance.
                try
                {
                    FinalDispose();
                }
                finally
                {

                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path calls the non-throwing cleanup so finalization never raises
                // an exception.
                try
                {
                    FinalDisposeImp();
                }
                finally
                {

                    base.Dispose(false);
                }
            }
        }
    }
}
