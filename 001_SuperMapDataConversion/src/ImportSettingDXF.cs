/*
 * Holds the options for importing a DXF drawing. Almost every option lives in a native parameter
 * block reached through m_pUGImportParams, and only the spatial index is a managed reference. Each
 * property first throws ObjectDisposedException once that pointer is null. It then casts the
 * pointer to the general or AutoCAD parameter type and reads or writes one flag through a
 * UGC.PInvoke call, with native nonzero bytes read as true. Reset copies another instance's native
 * block, base state and spatial index into this one. ClearHandle and the dispose path drop the
 * spatial index before handing over to the base class. ImportingBlockAsPoint only takes effect
 * when ImportingAsCAD is already true, so the order in which callers set them matters.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// DXF 导入设置类。 
    /// </summary>
    public partial class ImportSettingDXF : ImportSetting
    {
        /// <summary>
        /// The one option with no native field behind it. Reset copies it by reference, and
        /// ClearHandle and FinalDisposeImp set it back to null.
        /// </summary>
        SpatialIndexInfo m_spatialIndexInfo;
        /// <summary>
        /// Writes convert type 1, which the ImportingAsCAD getter reads as true, so once this has
        /// run the setting starts in CAD mode. Unlike the DWG version, it leaves the
        /// invisible-layer flag at whatever the native block holds.
        /// </summary>
        private unsafe void SetDefaultValue()
        {
            UGC.UGImportParams* importParams;
            importParams = this.m_pUGImportParams;
            UGC.PInvoke.UGImportParams_SetConvertTopoType(importParams, 1);
        }

        /// <summary>
        /// Turns this setting into a copy of importSettingDXF in three steps: native DXF
        /// parameters, then base-class state, then the spatial index. The source is not checked for
        /// null here. A null source throws NullReferenceException on the first statement, before
        /// anything is copied.
        /// </summary>
        internal unsafe void Reset(ImportSettingDXF importSettingDXF)
        {
            // Hands both blocks, viewed as DXF parameters, to the native reset, with this instance
            // as the first argument and importSettingDXF as the second.
            UGC.PInvoke.UGDxfImportParams_Reset((UGC.UGDxfImportParams*)this.m_pUGImportParams,
                (UGC.UGDxfImportParams*)importSettingDXF.m_pUGImportParams);
            
            base.Reset(importSettingDXF);
            // Goes through both property accessors, so it throws ObjectDisposedException if either
            // instance has lost its native pointer. Afterwards both settings share one
            // SpatialIndexInfo object, so changing its fields through one setting shows up in the
            // other.
            SpatialIndex = importSettingDXF.SpatialIndex;
        }

        /// <summary>
        /// Drops the managed spatial index first, then lets the base class clear its own handle
        /// state. After this, SpatialIndex returns null until it is set again.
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
        /// Cleanup for an explicit Dispose. An instance marked non-disposable refuses with
        /// InvalidOperationException and keeps its spatial index reference.
        /// </summary>
        void FinalDispose()
        {
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
            }

            // Only reached when m_isDisposable is true, so the condition inside FinalDisposeImp
            // always holds on this path.
            FinalDisposeImp();
        }

        /// <summary>
        /// Cleanup for the finalizer path. It never throws. For a non-disposable instance it leaves
        /// the spatial index untouched, because the condition below is then false.
        /// </summary>
        void FinalDisposeImp()
        {
            if (m_isDisposable && !ReferenceEquals(m_spatialIndexInfo, null))
            {
                m_spatialIndexInfo = null;
            }
        }

        /// <summary>
        /// 设置或获取一个值，该值表示是否导入为 CAD 数据集。
        /// </summary>
        /// <remarks>导入 CAD 数据集，优点可以导入 CAD 数据集更多原始信息，比如样式等； 
        /// 其缺点就是可视化速度慢，曲线图层几何对象只能存储成线，面图层几何对象只能存储成面。
        /// </remarks>
        /// <example>
        /// 此示例实现了将一个面文件导入到数据源中。<br/>
        /// <code>
        /// ImportSettingDXF dxfImport = New ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = True;
        /// dxfImport.ImportingAsCAD 的值为 True 时，
        /// dxfImport.ImportingBlockAsPoint 和dxfImport.IgnoredLWPLineWidth 才有效
        /// </code>
        /// </example>
        /// 
        public unsafe bool ImportingAsCAD
        {
            // U1 marshals the bool as a single byte, in line with the byte flags that the
            // neighbouring setters pass to native code.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }

                // Only a stored convert type of exactly 1 reads as true. A value of 0, or any
                // other value the native block holds, reads as false.
                return UGC.PInvoke.UGImportParams_GetConvertTopoType(importParams)==1?true:false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Stores 1 for true and 0 for false. These are the same values that
                // SetDefaultValue writes and the getter compares against.
                if (value)
                {
                    UGC.PInvoke.UGImportParams_SetConvertTopoType(importParams, 1);
                }
                else
                {
                    UGC.PInvoke.UGImportParams_SetConvertTopoType(importParams, 0);
                }
            }
        }
        
        /// <summary>
        /// 返回空间索引信息。
        /// </summary>
        /// <example>此示例演示了如何将一个DXF文档导入到数据源中。
        /// <code>
        ///namespace ConversionSample
        /// {
        ///    class Program
        ///    {
        ///        static void Main(string[] args)
        ///        {
        ///            string strServer = "127.0.0.1:3050";
        ///            IServer iServer = ServerFactory.CreateServer(ServerType.ComponentServer, strServer);
        ///            Workspace workspace = new Workspace(iServer);
        ///            ConversionParameter parameter = new ConversionParameter();
        ///            parameter.SourceFilePath = @"D:\导入文件\面文件.dxf";
        ///            parameter.TargetFilePath = @"D:\导入文件";
        ///            ImportSettingDXF setting = new ImportSettingDXF(@"D:\导入文件\面文件.dxf", @"D:\导入文件");
        ///            SpatialIndexInfo spatialInfo = new SpatialIndexInfo();
        ///            spatialInfo.LeftBottom = new Point2D(100, 20);
        ///            spatialInfo.RightTop = new Point2D(120, 30);
        ///            spatialInfo.Year = DateTime.Now.Year;
        ///            spatialInfo.Month = DateTime.Now.Month;
        ///            spatialInfo.MetersPerUnit = SpatialIndexResolution.Normal;
        ///            setting.SpatialIndex = spatialInfo;
        ///            workspace.Import(new ImportSettings(setting));
        ///        }
        ///    }
        ///}
        ///</code>
        ///</example>
        /// <seealso cref="ImportSettingDXF"/>
        /// 
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                // This accessor reads no native data, yet it still throws after disposal. That
                // keeps it consistent with the properties that are backed by native data.
                if(this.m_pUGImportParams ==null)
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));

                return m_spatialIndexInfo;
            }
            set
            {
                // Accepts null, which clears the index. No copy is made, so later edits to the
                // object the caller passed show through the getter.
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }
        
        /// <summary>
        ///  设置或获取一个值，该值表示是否导入为块点。
        /// </summary>
        /// <example>
        /// 此示例实现了将一个面文件导入到数据源中。<br/>
        /// <code>
        /// //当导入成 CAD 时可以使用，用来确定是否将 CAD 中的快导入成块点或者复合对象。
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingBlockAsPoint= true;
        /// dxfImport.ImportingAsCAD = true;
        /// dxfImport.ImportingBlockAsPoint = true; //导入成功后每个块生成一点对象。
        /// </code>
        /// </example>
        /// 
        public unsafe bool ImportingBlockAsPoint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams * importParams = this.m_pUGImportParams;
                if (importParams == null)
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));

                // Any nonzero byte from the AutoCAD parameter view reads as true.
                return UGC.PInvoke.UGAcadImportParams_IsBlockTransAsPoint
                   ((UGC.UGAcadImportParams*)importParams) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The disposed check runs before the ImportingAsCAD read below. That read makes
                // its own check and would throw the same exception type.
                if (this.m_pUGImportParams == null)
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));

                // Writes only in CAD mode; otherwise the value is dropped without an error. For
                // example, with ImportingAsCAD false, setting this to true leaves the getter
                // returning its old value. Set ImportingAsCAD to true first.
                if (this.ImportingAsCAD)
                {
                    // Uses the pointer field directly rather than a local. Stores 1 for true and 0
                    // for false.
                    UGC.PInvoke.UGAcadImportParams_BlockTransAsPoint
                                ((UGC.UGAcadImportParams*)this.m_pUGImportParams, (byte)(value ? 1 : 0));
                }
               
            }
        }

        /// <summary>
        /// 设置或获取一个值，该值表示是否忽略十线宽。
        /// </summary>
        /// <remarks>当导入成 CAD 时，该设置可用。 当选择导出 CAD 时，是否忽略多段线的线宽设置。<br/>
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
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool IsLWPLineWidthIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));

                // Reads the polyline line-width flag through the AutoCAD parameter view. Any
                // nonzero value reads as true.
                return UGC.PInvoke.UGAcadImportParams_IsLWPLineWidthIgnored
                                                           ((UGC.UGAcadImportParams*)importParams) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Unlike ImportingBlockAsPoint, this setter writes in either import mode, so it
                // can be set before or after ImportingAsCAD.
                UGC.PInvoke.UGAcadImportParams_SetLWPLineWidthIgnored((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }
        #region 导入AutoCAD文件需要设置的参数
        
        /// <summary>
        /// 设置或获取生成曲线（DWG 及DXF 为生成圆弧）时分割曲线的片段数。
        /// </summary>
        /// <example>此示例演示了将 DXF 文档导入成数据集
        /// <code>
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.SourceFilePath = sourceFilePath;
        /// dxfImport.TargetDatasource = targetDatasource;
        /// dxfImport. CurveSegment= 300;
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDXF"/>
        /// 
        public unsafe int CurveSegment
        {
            get
            {
                UGC.UGImportParams* importParams=this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Returns whatever segment count the native block holds. No range check or
                // clamping is applied on the way out.
                return UGC.PInvoke.UGAcadImportParams_GetCurveSegments((UGC.UGAcadImportParams*)importParams);
            }
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Casts the int to uint with no range check. In the default unchecked context, -1
                // becomes 4294967295. Under checked arithmetic, the same cast throws
                // OverflowException.
                UGC.PInvoke.UGAcadImportParams_SetCurveSegments((UGC.UGAcadImportParams*)importParams, (uint)value);
            }
        }

        /// <summary>
        ///设置或获取一个值，该值表示是否导入 CAD 文档中附着的外部数据。
        /// </summary>
        /// <example>此示例实现了将一个 DXF 导入到数据源中。
        /// <code>
        ///  ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = false;
        /// dxfImport.ImportingBlockAsPoint = false;
        /// dxfImport.ImportingByLayer = false;
        /// dxfImport.ImportingExternalData = false;
        /// dxfImport.ImportingInvisibleLayer = false;
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool ImportingExternalData
        {
            // The native flag this property uses has the opposite sense, so the getter and setter
            // both invert it.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // The native flag marks external references as ignored. Native 0 therefore reads
                // as true and any nonzero value reads as false.
                return (UGC.PInvoke.UGAcadImportParams_IsExternalReferenceIgnored((UGC.UGAcadImportParams*)importParams) == 0) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Inverts before storing: true stores 0 and false stores 1. A set followed by a
                // get therefore returns the value that was set.
                byte ignored = (byte)(value ? 0 : 1);
                UGC.PInvoke.UGAcadImportParams_ExternalReferenceIgnored((UGC.UGAcadImportParams*)importParams, ignored);
            }
        }
        /// <summary>
        /// 设置一个值，该值表示是否按原始样式导入为 CAD 数据集。
        /// </summary>
        //当按原始样式导入时选择 TRUE ，则表示数据会按照 DWG 文件本身的样式信息（如线宽、线型等）进行导入。  
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool ImportingByLayer
        {
            // The property has only a setter, so the stored display-style flag cannot be read back
            // through this class.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Stores 1 for true and 0 for false in the native display-style flag, with no
                // check of the import mode.
                UGC.PInvoke.UGAcadImportParams_OnlyDisplayStyle((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 设置或获取一个值，该值表示是否导入 CAD 文档中的不可显图层数据。
        /// </summary>
        /// <remarks>CAD 中的不可显图层数据是指将 CAD 中图层封存或关闭后的数据。 <br/>
        /// 当选择FASLE时则忽略导出该图层，而选择TRUE则仍然将其导出成数据。 <br/>
        /// 如果没有对 CAD 图层进行过关闭或封存的操作，则该操作无作用。 <br/>
        ///</remarks>
        /// <example>
        /// //---------------------------------
        /// // ImportingInvisibleLayer
        /// // 说明：非CAD数据集 不可显示图层 无法导入且无效。
        /// //------------------------------------
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = false;
        /// dxfImport.ImportingBlockAsPoint = true;
        /// dxfImport.ImportingInvisibleLayer = false;//忽略导入不可显示图层
        /// </example>
        /// 
        public unsafe bool ImportingInvisibleLayer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // A native 1 reads as true.
                return (UGC.PInvoke.UGAcadImportParams_IsHiddenLayerTransed((UGC.UGAcadImportParams*)importParams) != 0) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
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
        /// 此示例实现了将一个 DXF 导入到数据源中。
        /// <code>
        /// ----------------------------------------
        /// // IsHiddenLayerIgnored
        /// //实际操作效果会导入隐藏对象为 CAD 文档。
        /// //------------------------------------
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// /--------------------------------
        /// //IsBlockAttributeIgnored
        /// //说明：仅可用于导入CAD。
        /// //------------------------------------
        /// dxfImport.ImportingAsCAD = false;
        /// dxfImport.IsBlockAttributeIgnored = true;   //忽略导入块中所包含的属性。
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool IsBlockAttributeIgnored
        {
            // Reads and writes the block-attribute flag through the AutoCAD parameter view, using
            // the same byte convention as the other flags.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDWG", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native byte reads as true.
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
                // Stores 1 for true and 0 for false. Unlike ImportingBlockAsPoint, no CAD-mode
                // check is made, so the value is always written.
                UGC.PInvoke.UGAcadImportParams_BlockAttributeIgnored
                    ((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 设置或获取一个值，该值表示是否导入为三维对象。
        /// </summary>
        /// <example>
        /// 此示例实现了将 DXF 导入到数据源中。
        /// <code>
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = true;
        /// //----------------------------------------
        /// // isImportingEmptyDataset
        /// //置否后实际操作效果会导出空数据集
        /// //------------------------------------
        /// dxfImport.IsImportAs3D = true;   //导入的图层数据集为 3 维
        /// dxfImport.IsImportEmptyDataset = true;   //导入空数据
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool IsImportAs3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Reads the 3D flag through the AutoCAD parameter view. Any nonzero value reads as
                // true.
                return (UGC.PInvoke.UGAcadImportParams_IsImportAs3D((UGC.UGAcadImportParams*)importParams) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Stores 1 for true and 0 for false, in either import mode.
                UGC.PInvoke.UGAcadImportParams_SetImportAs3D((UGC.UGAcadImportParams*)importParams, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 设置一个值，该值表示导入结果是否忽略空数据集。
        /// </summary>
        /// <example>
        /// 此示例实现了将一个 DXF 导入到数据源中。
        /// <code>
        /// ImportSettingDXF dxfImport = new ImportSettingDXF(sourceFilePath, targetDatasource);
        /// dxfImport.ImportingAsCAD = true;
        /// dxfImport.IsImportEmptyDataset = true;//导入空数据集为；当该值为 False 时，导入空数据集会返回错误信息。
        /// </code>
        /// </example>
        /// <seealso cref="ImportSettingDXF.ImportingAsCAD"/>
        /// 
        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Works on the general parameter type directly, without the AutoCAD cast that the
                // neighbouring properties use. Any nonzero value reads as true.
                return (UGC.PInvoke.UGImportParams_ConvertEmptyDataset(importParams) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams =this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDXF", RS.GetString(RS.HasDisposed));
                }
                // Stores 1 for true and 0 for false in the general import parameters.
                UGC.PInvoke.UGImportParams_SetConvertEmptyDataset(importParams, (byte)(value ? 1 : 0));
            }
        }
        #endregion

        /// <summary>
        /// On .NET Framework, this attribute lets handlers in this method observe corrupted-state
        /// exceptions. The body itself uses only try/finally.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The explicit path calls FinalDispose, which may throw for a non-disposable instance.
            // The finalizer path calls FinalDisposeImp, which never throws.
            if (disposing)
            {
                try
                {
                    FinalDispose();
                }
                finally
                {

                    // Runs even when FinalDispose throws, so base cleanup is never skipped. The
                    // InvalidOperationException then leaves Dispose after the base class has been
                    // disposed.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The finalizer path skips the m_isDisposable exception, so finalization
                    // cannot throw from this class's own cleanup.
                    FinalDisposeImp();
                }
                finally
                {

                    // Also sits in a finally block, so the base class always receives
                    // Dispose(false) on this path.
                    base.Dispose(false);
                }
            }
        }

    }
}
